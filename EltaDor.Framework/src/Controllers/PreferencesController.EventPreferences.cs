/*
 * Copies event notification settings from a shared preferences DataTable into static boolean
 * flags, one flag for each market segment, event and notification option. PopulateEventPreferences
 * is the entry point: it reads the class-level _eventPreferencesDetailTable and hands it to a
 * populator for each segment, then to the combined populators. Each populator narrows the table
 * with a DataView RowFilter on MarketSegment and EventName and copies the matching rows with
 * ToTable. It then maps each row's PreferenceKey to a flag, which is set when PreferenceValue
 * converts to an integer above zero. A flag with no matching row keeps the value it held before,
 * so the table must be loaded before this runs.
 */
using System;
using EltaDor.Collections;
using System.Data;
using EltaDor.Utility;
using EltaDor.DAL;
using System.Windows.Forms;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController {

        /// <summary>
        /// Refreshes the event flags from _eventPreferencesDetailTable and can be called again
        /// after that table is reloaded to reapply settings; when the table is null or has no rows
        /// it does nothing, and every flag keeps its earlier value.
        /// </summary>
        public static void PopulateEventPreferences()
        {
            // The outer catch is empty, so anything thrown directly in this block is dropped
            // without logging and the calls after it are skipped. For example, a null from
            // getTradingSource would make the Equals call throw, skipping both combined
            // populators. The two segment populators in this file catch and log their own
            // exceptions, so a failure inside either of them does not stop the calls that follow.
            try
            {
                // Checks Rows and Count as well as the table reference, so an empty table skips
                // every populator and leaves all flags unchanged.
                if (_eventPreferencesDetailTable != null && _eventPreferencesDetailTable.Rows != null && _eventPreferencesDetailTable.Rows.Count > 0)
                {
                    // The two populators in this file each build their own DataView and write only
                    // their own segment's flags, so neither depends on having run before or after
                    // the other.
                    PopulateNSEEQEventPreferences(_eventPreferencesDetailTable);
                    PopulateNSEFOEventPreferences(_eventPreferencesDetailTable);
                    PopulateNCDEXEventPreferences(_eventPreferencesDetailTable);
                    PopulateMCXSXEventPreferences(_eventPreferencesDetailTable);
                    PopulateMCXEventPreferences(_eventPreferencesDetailTable);
                    PopulateCDNSEEventPreferences(_eventPreferencesDetailTable);
                    PopulateCDBSEEventPreferences(_eventPreferencesDetailTable);
                    PopulateBSEFOEventPreferences(_eventPreferencesDetailTable);
                    PopulateBSEEventPreferences(_eventPreferencesDetailTable);
                    PopulateOFSNSEEventPreferences(_eventPreferencesDetailTable);
                    // String.Equals here is ordinal and case-sensitive, so only the exact text 7
                    // skips the all-exchange populator; a value such as " 7" with a leading space
                    // still runs it.
                    if (!ConfigurationService.getTradingSource().Equals("7"))
                    {
                        PopulateALLExchEventPreferences(_eventPreferencesDetailTable);
                    }

                    // Runs after the segment populators and for every trading source value; it is
                    // skipped only when an earlier statement in this try block throws past its own
                    // handler.
                    PopulateAllEventPreferences(_eventPreferencesDetailTable);
                }
         
            }
            catch
            { 
            }
        }


        /// <summary>
        /// Fills the NSE EQ flags, the _onNSE fields without an FO infix, for six events: Order
        /// Error, Order Confirmation, Trade Confirmation, Fully Trade Confirmation, Stop Loss
        /// Triggered and Frozen Orders. Each event is read with the same five keys.
        /// </summary>
        static void PopulateNSEEQEventPreferences(DataTable eventPreferencesTable)
        {
            try
            {
                // One view over the caller's table is reused for all six events, and only its
                // RowFilter changes between blocks; the source table itself is never modified.
                DataView _EventsPreferencsView = new DataView(eventPreferencesTable);
                // RowFilter string comparisons follow the source DataTable's CaseSensitive
                // setting, which is false unless set. The switch below is different: it compares
                // PreferenceKey case-sensitively.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE EQ' and EventName='Order Error'";
                // ToTable copies the filtered rows into a new DataTable, so the loop walks a
                // snapshot that later RowFilter changes on the same view cannot affect.
                DataTable _EventsPreferencsTable = _EventsPreferencsView.ToTable();


                // Rows are applied in view order. If the table holds two rows with the same key
                // for this segment and event, the later row's value wins; a key with no row leaves
                // its flag untouched.
                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        // The switch compares PreferenceKey by exact, case-sensitive text. A key
                        // with different casing, or any key not listed, falls to default and is
                        // ignored without logging.
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // PreferenceValue must convert to Int32: 1 or 5 gives true, and 0
                                // or -1 gives false. DBNull or non-numeric text such as "yes"
                                // throws and jumps to the catch, so no later flag in this method
                                // is assigned on that call.
                                _onNSEOrderErrorEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            // The case label is matched against the stored key text exactly as
                            // written, so changing its spelling here would stop stored rows from
                            // setting the flash-message flag.
                            case "OnEvent_FlaseMessageBar":
                                _onNSEOrderErrorEventFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            // The OnEvent_MessageBox key sets the MessageBoxAutoClose flag, while
                            // OnEvent_MessageBoxShow below sets the separate MessageBoxShow flag.
                            // The two are assigned independently and can both be true.
                            case "OnEvent_MessageBox":
                                _onNSEOrderErrorEventMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEOrderErrorEventMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            // IsNotificationMessage is the only key without the OnEvent_ prefix;
                            // it sets this event's NotificationMessage flag.
                            case "IsNotificationMessage":
                                _onNSEOrderErrorEventNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            default:
                                break;
                        }
                    }
                }
                

                // Uses the same five-key mapping as the Order Error block, now writing the Order
                // Confirmation flags. These field names drop the word Event except on the Beep
                // flag (for example _onNSEOrderConfirmationEventBeep beside
                // _onNSEOrderConfirmationFlashMessage), so edits must use the exact field names.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE EQ' and EventName='Order Confirmation'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEOrderConfirmationEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEOrderConfirmationFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEOrderConfirmationMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEOrderConfirmationMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEOrderConfirmationNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Each block reassigns the filter and takes a fresh ToTable copy, so a row for one
                // event can never set another event's flags.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE EQ' and EventName='Trade Confirmation'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSETradeConfirmationEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSETradeConfirmationFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSETradeConfirmationMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSETradeConfirmationMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSETradeConfirmationNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // RowFilter equality compares whole values, not prefixes, so 'Fully Trade
                // Confirmation' rows and 'Trade Confirmation' rows stay separate even though one
                // name contains the other.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE EQ' and EventName='Fully Trade Confirmation'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFullyTradeConfirmationEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFullyTradeConfirmationFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEFullyTradeConfirmationMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFullyTradeConfirmationMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFullyTradeConfirmationNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // If an earlier block threw, this block never runs on that call, and the Stop Loss
                // Triggered flags keep their previous values.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE EQ' and EventName='Stop Loss Triggered'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEStopLossTriggeredEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEStopLossTriggeredFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEStopLossTriggeredMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEStopLossTriggeredMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEStopLossTriggeredNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Frozen Orders is the last NSE EQ event read; rows for this segment with any
                // other EventName are never examined by this method.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE EQ' and EventName='Frozen Orders'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFrozenOrdersEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFrozenOrdersFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEFrozenOrdersMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFrozenOrdersMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFrozenOrdersNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is passed as the log's source label. The exception is not
                // rethrown, so PopulateEventPreferences carries on to the NSE FO populator.
                ErrorLogger.HandleError("PopulateNSEEQEventPreferences", ex);
            }
        }


        /// <summary>
        /// Fills the NSE FO flags, the _onNSEFO fields, using the same six events, five keys and
        /// filter-then-snapshot steps as the NSE EQ method. Only the MarketSegment literal and the
        /// target fields differ.
        /// </summary>
        static void PopulateNSEFOEventPreferences(DataTable eventPreferencesTable)
        {
            // Exceptions are logged and not rethrown here too, so after a failure the NSE FO flags
            // may be only partly updated.
            try
            {
                // This view is separate from the one in the NSE EQ method but is built over the
                // same caller table, so neither method's filter affects the other.
                DataView _EventsPreferencsView = new DataView(eventPreferencesTable);
                // The literal 'NSE FO' must match the stored MarketSegment text. If it does not,
                // every filter here returns zero rows, and all NSE FO flags keep their prior
                // values with nothing logged.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE FO' and EventName='Order Error'";

                DataTable _EventsPreferencsTable = _EventsPreferencsView.ToTable();


                // Example: the rows (NSE FO, Order Error, OnEvent_Beep, 1) and (NSE FO, Order
                // Error, OnEvent_MessageBox, 0) set _onNSEFOOrderErrorEventBeep to true and
                // _onNSEFOOrderErrorEventMessageBoxAutoClose to false. The other three Order Error
                // flags stay unchanged.
                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFOOrderErrorEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFOOrderErrorEventFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            // As in the NSE EQ method, OnEvent_MessageBox writes the AutoClose
                            // flag and not the Show flag.
                            case "OnEvent_MessageBox":
                                _onNSEFOOrderErrorEventMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFOOrderErrorEventMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFOOrderErrorEventNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            default:
                                break;
                        }
                    }
                }


                // As with NSE EQ, the Order Confirmation field names omit Event except on the Beep
                // flag.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE FO' and EventName='Order Confirmation'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFOOrderConfirmationEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFOOrderConfirmationFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEFOOrderConfirmationMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFOOrderConfirmationMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFOOrderConfirmationNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // A non-numeric PreferenceValue in any earlier NSE FO block ends the method there,
                // so these Trade Confirmation flags would not be refreshed on that call.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE FO' and EventName='Trade Confirmation'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFOTradeConfirmationEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFOTradeConfirmationFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEFOTradeConfirmationMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFOTradeConfirmationMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFOTradeConfirmationNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Reads only rows whose EventName equals 'Fully Trade Confirmation' exactly; the
                // Trade Confirmation rows above are excluded by the whole-value comparison.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE FO' and EventName='Fully Trade Confirmation'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFOFullyTradeConfirmationEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFOFullyTradeConfirmationFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEFOFullyTradeConfirmationMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFOFullyTradeConfirmationMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFOFullyTradeConfirmationNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // The pattern is unchanged; a missing row for any of the five keys simply leaves
                // the matching Stop Loss Triggered flag as it was.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE FO' and EventName='Stop Loss Triggered'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFOStopLossTriggeredEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFOStopLossTriggeredFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEFOStopLossTriggeredMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFOStopLossTriggeredMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFOStopLossTriggeredNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // This last NSE FO block writes the Frozen Orders flags; rows for any other NSE FO
                // event name are never read.
                _EventsPreferencsView.RowFilter = "MarketSegment = 'NSE FO' and EventName='Frozen Orders'";
                _EventsPreferencsTable = _EventsPreferencsView.ToTable();

                foreach (DataRow dr in _EventsPreferencsTable.Rows)
                {
                    if (dr != null)
                    {
                        switch (dr["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNSEFOFrozenOrdersEventBeep = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onNSEFOFrozenOrdersFlashMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onNSEFOFrozenOrdersMessageBoxAutoClose = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onNSEFOFrozenOrdersMessageBoxShow = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onNSEFOFrozenOrdersNotificationMessage = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // The error is logged under this method's name and swallowed, so the caller goes
                // on to the next segment populator.
                ErrorLogger.HandleError("PopulateNSEFOEventPreferences", ex);
            }

        }



    }
}
