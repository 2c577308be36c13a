/*
 * Turns rows of an event-preference table into static boolean flags on PreferencesController, one
 * flag per combination of market segment, event and display option. Each of the two methods builds
 * one DataView over the table. For each event it resets the view's RowFilter to that segment and
 * event, copies the matching rows with ToTable, and switches on PreferenceKey to choose which
 * field PreferenceValue sets. The flags are static, so their values persist between calls, and an
 * option with no row in the table keeps its earlier value. The two methods touch separate fields,
 * so either can run first, and a failure in one does not stop the other.
 */
using System;
using System.Data;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
      
       /// <summary>
       /// Loads the beep, flash bar, message box auto-close, message box show and notification
       /// flags for the cash segment, covering six events: Order Error, Order Confirmation, Trade
       /// Confirmation, Fully Trade Confirmation, Stop Loss Triggered and Frozen Orders. The table
       /// must have MarketSegment, EventName, PreferenceKey and PreferenceValue columns, or the
       /// filter and lookups throw and are caught and logged by the catch.
       /// </summary>
       private static void PopulateBSEEventPreferences(DataTable eventPreferencesTable)
        {
            // The catch logs any failure, so flags set before it keep their new values
            // and every flag after it keeps its prior value. One bad row, such as a
            // PreferenceValue that is not an integer, can leave this segment partly loaded, with
            // the error written to the error log.
            try
            {
                // The view itself copies nothing. Each RowFilter assignment below re-evaluates it
                // against the table's current rows, and one view serves all six events in turn.
                DataView dvBSEEventPref = new DataView(eventPreferencesTable);
                // The filter tests equality, so 'BSE' matches only rows whose MarketSegment is
                // exactly BSE. A row holding 'BSE FO' is not picked up here and belongs to the FO
                // method below. String comparison in a filter follows the table's CaseSensitive
                // setting, which is false by default, so 'bse' would match as well.
                dvBSEEventPref.RowFilter = "MarketSegment = 'BSE' and EventName='Order Error'";
                // ToTable copies the filtered rows into a new DataTable with the same columns. The
                // loop therefore walks a snapshot, and reassigning RowFilter for the next event
                // does not disturb it.
                DataTable bseOrderErrorPref = dvBSEEventPref.ToTable();
                // If no row has this segment and event, the loop body never runs and the five
                // Order Error flags keep the values they held before the call.
                foreach (DataRow row in bseOrderErrorPref.Rows)
                {
                    if (row != null)
                    {
                        // A C# string switch compares ordinally and is case-sensitive, so a stored
                        // key must match a case label character for character. 'onevent_beep', or
                        // a key with a trailing space, falls to default and is ignored. A DBNull
                        // key turns into an empty string through ToString and is ignored the same
                        // way.
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // Any value above zero turns the flag on, and zero or a negative
                                // number turns it off. For example, a PreferenceValue of "1" gives
                                // 1 > 0, so true, while "0" and "-1" both give false. Text such as
                                // "1.5" or "true" throws a FormatException, which jumps to the
                                // catch and skips every later row and event.
                                _onBSEOrderErrorEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            // The case label spells the key OnEvent_FlaseMessageBar, and stored
                            // rows must use exactly that spelling to set the flash-message flag. A
                            // row keyed OnEvent_FlashMessageBar falls to default and leaves the
                            // flag unchanged.
                            case "OnEvent_FlaseMessageBar":
                                _onBSEOrderErrorEventFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                // The key OnEvent_MessageBox sets the field ending in
                                // MessageBoxAutoClose, and OnEvent_MessageBoxShow in the next case
                                // sets the MessageBoxShow field. The two keys differ only by the
                                // Show suffix.
                                _onBSEOrderErrorEventMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onBSEOrderErrorEventMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "IsNotificationMessage":
                                // If the filtered copy holds the same key twice for one event,
                                // each row is assigned in turn, and the later row's value is the
                                // one that remains.
                                _onBSEOrderErrorEventNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            // Keys not listed above are skipped without error, and the loop moves
                            // on to the next row.
                            default:
                                break;
                        }
                    }
                }

                //-------------------------------- Order Confirmation Event Picerence -----------------------

                dvBSEEventPref.RowFilter = "MarketSegment = 'BSE' and EventName='Order Confirmation'";
                // Reassigning RowFilter replaces the previous filter rather than adding to it, so
                // this copy holds only the BSE Order Confirmation rows.
                DataTable bseOrderConfirmationPref = dvBSEEventPref.ToTable();
                foreach (DataRow row in bseOrderConfirmationPref.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // From this block on, only the beep field has Event in its name;
                                // the other four fields omit it, unlike in the Order Error block.
                                // When editing a case, take the field names from their
                                // declarations rather than from the block above.
                                _onBSEOrderConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onBSEOrderConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onBSEOrderConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onBSEOrderConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onBSEOrderConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            default:
                                break;
                        }
                    }
                }

                //-------------------------------- Trade Confirmation Event Preference -----------------------

                dvBSEEventPref.RowFilter = "MarketSegment = 'BSE' and EventName='Trade Confirmation'";
                // Trade Confirmation and Fully Trade Confirmation are separate EventName values
                // compared by exact equality, so rows for one event never set flags for the other.
                DataTable bseTradeConfirmationPref = dvBSEEventPref.ToTable();
                foreach (DataRow row in bseTradeConfirmationPref.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onBSETradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onBSETradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onBSETradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onBSETradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onBSETradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            default:
                                break;
                        }
                    }
                }

                //--------------------- FullyTrade Confirmation Event Preference --------------------

                dvBSEEventPref.RowFilter = "MarketSegment = 'BSE' and EventName='Fully Trade Confirmation'";
                // The event name here contains spaces. A stored name written as
                // FullyTradeConfirmation matches no filter in this method, and these five flags
                // stay as they were.
                DataTable bseFullyTradeConfirmationPref = dvBSEEventPref.ToTable();
                foreach (DataRow row in bseFullyTradeConfirmationPref.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onBSEFullyTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onBSEFullyTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onBSEFullyTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onBSEFullyTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onBSEFullyTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            default:
                                break;
                        }
                    }
                }

                //--------------------- StopLoss Triggered Event Preference ---------------------

                dvBSEEventPref.RowFilter = "MarketSegment = 'BSE' and EventName='Stop Loss Triggered'";
                // A block runs only if every earlier block finished without throwing. For example,
                // a non-numeric value in an Order Error row means the Stop Loss Triggered flags
                // are never read on that call.
                DataTable bseStopLossTriggeredPref = dvBSEEventPref.ToTable();
                foreach (DataRow row in bseStopLossTriggeredPref.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onBSEStopLossTriggeredEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onBSEStopLossTriggeredFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onBSEStopLossTriggeredMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onBSEStopLossTriggeredMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onBSEStopLossTriggeredNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            default:
                                break;
                        }
                    }
                }

                //----------------------- Frozen Orderss Event Preference ---------------------

                dvBSEEventPref.RowFilter = "MarketSegment = 'BSE' and EventName='Frozen Orders'";
                // Frozen Orders is read last, so it is skipped whenever any of the five earlier
                // blocks throws.
                DataTable bseFrozenOrdersPref = dvBSEEventPref.ToTable();
                foreach (DataRow row in bseFrozenOrdersPref.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // These fields are assigned only from rows that passed the 'BSE'
                                // filter, so a Frozen Orders row in the 'BSE FO' segment cannot
                                // reach them.
                                _onBSEFrozenOrdersEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onBSEFrozenOrdersFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBox":
                                _onBSEFrozenOrdersMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "OnEvent_MessageBoxShow":
                                _onBSEFrozenOrdersMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            case "IsNotificationMessage":
                                _onBSEFrozenOrdersNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is passed with this method's name and is not rethrown, so the
                // caller continues normally with whatever flags were set before the failure.
                ErrorLogger.HandleError("PopulateBSEEventPreferences", ex);
            }
        }

       /// <summary>
       /// Mirror of PopulateBSEEventPreferences for the 'BSE FO' segment, with identical keys,
       /// parsing rules and failure handling. A change to the key spellings or the parsing in one
       /// method must be made in the other too.
       /// </summary>
       private static void PopulateBSEFOEventPreferences(DataTable eventPreferencesTable)
       {
           // As in the cash method, any exception ends loading for the rest of this segment
           // and is written to the error log. Flags already set stay set.
           try
           {
               // This method builds its own view instead of sharing the BSE method's, so neither
               // method depends on the filter the other left behind.
               DataView dvBSEEventPref = new DataView(eventPreferencesTable);
               // 'BSE FO', with its single space, must equal MarketSegment exactly. A value such
               // as 'BSEFO' matches nothing in either method and leaves every BSE FO flag
               // unchanged.
               dvBSEEventPref.RowFilter = "MarketSegment = 'BSE FO' and EventName='Order Error'";
               DataTable bseOrderErrorPref = dvBSEEventPref.ToTable();
               foreach (DataRow row in bseOrderErrorPref.Rows)
               {
                   if (row != null)
                   {
                       // The case labels repeat the BSE method's keys, including the
                       // OnEvent_FlaseMessageBar spelling. They are separate literals, so editing
                       // one method does not change the other.
                       switch (row["PreferenceKey"].ToString())
                       {
                           case "OnEvent_Beep":
                               // Uses the same rule as the cash segment: values above zero are on,
                               // and DBNull or non-numeric text throws into the catch.
                               _onBSEFOOrderErrorEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_FlaseMessageBar":
                               _onBSEFOOrderErrorEventFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBox":
                               // As in the BSE method, the OnEvent_MessageBox key sets the
                               // AutoClose field, not the Show field.
                               _onBSEFOOrderErrorEventMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBoxShow":
                               _onBSEFOOrderErrorEventMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "IsNotificationMessage":
                               _onBSEFOOrderErrorEventNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           default:
                               break;
                       }
                   }
               }

               //-------------------------------- Order Confirmation Event Picerence -----------------------

               dvBSEEventPref.RowFilter = "MarketSegment = 'BSE FO' and EventName='Order Confirmation'";
               // Each ToTable call builds a new table from the filter in force at that moment, so
               // this copy is independent of the Order Error copy above.
               DataTable bseOrderConfirmationPref = dvBSEEventPref.ToTable();
               foreach (DataRow row in bseOrderConfirmationPref.Rows)
               {
                   if (row != null)
                   {
                       switch (row["PreferenceKey"].ToString())
                       {
                           case "OnEvent_Beep":
                               // From here on, only the beep field names include Event, which
                               // matches the BSE method's naming for the same events.
                               _onBSEFOOrderConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_FlaseMessageBar":
                               _onBSEFOOrderConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBox":
                               _onBSEFOOrderConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBoxShow":
                               _onBSEFOOrderConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "IsNotificationMessage":
                               _onBSEFOOrderConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           default:
                               break;
                       }
                   }
               }

               //-------------------------------- Trade Confirmation Event Preference -----------------------

               dvBSEEventPref.RowFilter = "MarketSegment = 'BSE FO' and EventName='Trade Confirmation'";
               // Trade Confirmation rows for 'BSE FO' are filtered apart from Fully Trade
               // Confirmation rows by exact EventName equality.
               DataTable bseTradeConfirmationPref = dvBSEEventPref.ToTable();
               foreach (DataRow row in bseTradeConfirmationPref.Rows)
               {
                   if (row != null)
                   {
                       switch (row["PreferenceKey"].ToString())
                       {
                           case "OnEvent_Beep":
                               _onBSEFOTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_FlaseMessageBar":
                               _onBSEFOTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBox":
                               _onBSEFOTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBoxShow":
                               _onBSEFOTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "IsNotificationMessage":
                               _onBSEFOTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           default:
                               break;
                       }
                   }
               }

               //--------------------- FullyTrade Confirmation Event Preference --------------------

               dvBSEEventPref.RowFilter = "MarketSegment = 'BSE FO' and EventName='Fully Trade Confirmation'";
               // If an earlier 'BSE FO' row held a bad value, execution never reaches this filter,
               // and these flags keep their previous values.
               DataTable bseFullyTradeConfirmationPref = dvBSEEventPref.ToTable();
               foreach (DataRow row in bseFullyTradeConfirmationPref.Rows)
               {
                   if (row != null)
                   {
                       switch (row["PreferenceKey"].ToString())
                       {
                           case "OnEvent_Beep":
                               _onBSEFOFullyTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_FlaseMessageBar":
                               _onBSEFOFullyTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBox":
                               _onBSEFOFullyTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBoxShow":
                               _onBSEFOFullyTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "IsNotificationMessage":
                               _onBSEFOFullyTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           default:
                               break;
                       }
                   }
               }

               //--------------------- StopLoss Triggered Event Preference ---------------------

               dvBSEEventPref.RowFilter = "MarketSegment = 'BSE FO' and EventName='Stop Loss Triggered'";
               // Stop Loss Triggered rows in the 'BSE' segment cannot reach these fields, because
               // the filter requires MarketSegment to be 'BSE FO'.
               DataTable bseStopLossTriggeredPref = dvBSEEventPref.ToTable();
               foreach (DataRow row in bseStopLossTriggeredPref.Rows)
               {
                   if (row != null)
                   {
                       switch (row["PreferenceKey"].ToString())
                       {
                           case "OnEvent_Beep":
                               _onBSEFOStopLossTriggeredEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_FlaseMessageBar":
                               _onBSEFOStopLossTriggeredFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBox":
                               _onBSEFOStopLossTriggeredMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBoxShow":
                               _onBSEFOStopLossTriggeredMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "IsNotificationMessage":
                               _onBSEFOStopLossTriggeredNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           default:
                               break;
                       }
                   }
               }

               //----------------------- Frozen Orderss Event Preference ---------------------

               dvBSEEventPref.RowFilter = "MarketSegment = 'BSE FO' and EventName='Frozen Orders'";
               // Frozen Orders is read last for this segment as well, so any earlier failure in
               // this method leaves these five flags as they were.
               DataTable bseFrozenOrdersPref = dvBSEEventPref.ToTable();
               foreach (DataRow row in bseFrozenOrdersPref.Rows)
               {
                   if (row != null)
                   {
                       switch (row["PreferenceKey"].ToString())
                       {
                           case "OnEvent_Beep":
                               // A value of "2" gives 2 > 0, so true, just as "1" does. Any
                               // positive integer turns the flag on.
                               _onBSEFOFrozenOrdersEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_FlaseMessageBar":
                               _onBSEFOFrozenOrdersFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBox":
                               _onBSEFOFrozenOrdersMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "OnEvent_MessageBoxShow":
                               _onBSEFOFrozenOrdersMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           case "IsNotificationMessage":
                               _onBSEFOFrozenOrdersNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                               break;

                           default:
                               break;
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               // This passes the method's own name, so failures from the two segments carry
               // different labels. As in the BSE method, the exception does not propagate to the
               // caller.
               ErrorLogger.HandleError("PopulateBSEFOEventPreferences", ex);
           }
       }
       
    }
}
