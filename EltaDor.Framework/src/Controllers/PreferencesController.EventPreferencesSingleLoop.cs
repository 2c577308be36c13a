/*
 * Loads per-segment, per-event notification switches from a preferences DataTable into static
 * fields of PreferencesController. PopulateEventPreferences1 walks _eventPreferencesDetailTable
 * once. For each row it matches the MarketSegment text against a fixed list of segment names and
 * the EventName text against the events that segment handles, then converts that row's flag
 * columns into the matching static fields. Values are written row by row as the loop runs, into
 * fields shared across the partial class, so the table must be filled before this method is
 * called. Rows for the "All Exchange" segment can also run a database query that replaces a client
 * code list held on ConfigurationService.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Collections;
using EltaDor.TradeAPI;

using Newtonsoft.Json;
using System.Web;
using System.Web.Script.Serialization;




namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {



        /// <summary>
        /// Takes no arguments and returns nothing; its whole effect is assigning static fields and,
        /// for some "All Exchange" rows, two ConfigurationService lists. No field is reset before
        /// the loop, so any segment and event pair without a row keeps whatever value it held
        /// before the call, whether its default or a value from an earlier run. Calling it twice
        /// over the same table ends in the same field values as calling it once, apart from running
        /// the client-group queries again.
        /// </summary>
        public static void PopulateEventPreferences1()
        {
            #region EventPreferencesTable

            // An absent or empty table makes the call a silent no-op: nothing is written, no error
            // is raised, and switches loaded earlier stay in force. The three checks short-circuit
            // from left to right, so Rows is read only after the table reference is known to be
            // non-null.
            if ((_eventPreferencesDetailTable != null) && (_eventPreferencesDetailTable.Rows != null) && (_eventPreferencesDetailTable.Rows.Count > 0))
            {
                // Rows are handled in table order and each is independent of the others. The
                // exception is two rows with the same segment and event, which write the same
                // fields, so the later row wins. Example: an "NSE EQ"/"Order Error" row with
                // OnEvent_Beep true followed by another with OnEvent_Beep false leaves
                // _onNSEOrderErrorEventBeep false.
                foreach (DataRow dataRow in _eventPreferencesDetailTable.Rows)
                {
                    #region NSE

                    // Segment matching uses string.Equals with one string argument, an ordinal,
                    // case-sensitive comparison of the whole text. "NSE EQ" matches, but "nse eq",
                    // "NSE  EQ" or "NSE EQ " with a trailing space match nothing, and the row is
                    // skipped. A DBNull cell's text equals none of the segment names either. The
                    // column is looked up by name in every test, so a table with no MarketSegment
                    // column throws from the indexer on the first row.
                    if (dataRow["MarketSegment"].ToString().Equals("NSE EQ"))
                    {
                        #region NSE
                        // The event name selects one of six cases. Any other text, including a
                        // different spelling or case, hits no case, and because there is no
                        // default branch the row changes nothing but still ends at the continue
                        // below.
                        switch (dataRow["EventName"].ToString())
                        {
                            // Each case in the exchange blocks reads the same five columns in the
                            // same order, so a row that reaches a case needs all five columns. If
                            // the table lacks one, the indexer throws ArgumentException after the
                            // assignments before it in that case have already been made.
                            case "Order Error":
                                // Convert.ToBoolean accepts a bool, a number (nonzero gives true)
                                // or the text "True"/"False" in any case. A DBNull cell throws
                                // InvalidCastException and other text throws FormatException.
                                // Nothing in this method catches, so such a cell stops the whole
                                // load partway, with earlier rows applied and later rows not.
                                _onNSEOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                // The column is read under the exact name OnEvent_FlaseMessageBar,
                                // so the table must use that spelling. Its value becomes the
                                // FlashMessage field of each event.
                                _onNSEOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                // In the exchange segments the OnEvent_MessageBox column feeds the
                                // MessageBoxAutoClose field. The separate OnEvent_MessageBoxShow
                                // column on the next line feeds MessageBoxShow. The two flags are
                                // stored independently, so both can be true at once.
                                _onNSEOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                // IsNotificationMessage is the fifth and last flag read for
                                // exchange events. In the "All" segment the same column feeds the
                                // NotificationOnTaskbar fields instead.
                                _onNSEOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                // The break leaves only the switch. Control then reaches the
                                // continue after the switch, so no later segment test runs for
                                // this row.
                                break;
                            // Example: a row with MarketSegment "NSE EQ", EventName "Order
                            // Confirmation" and flags true, false, true, false, true in column
                            // order sets the NSE order confirmation beep, flash, auto-close, show
                            // and notification fields to exactly those values, in that order.
                            case "Order Confirmation":
                                _onNSEOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            // Trade Confirmation and Fully Trade Confirmation are separate cases
                            // matched on the full text. A "Fully Trade Confirmation" row never
                            // touches the plain Trade Confirmation fields, and a "Trade
                            // Confirmation" row never touches the fully-traded ones.
                            case "Trade Confirmation":
                                _onNSETradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSETradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSETradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSETradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSETradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onNSEFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            // Each event case writes only its own five fields and never another
                            // event's or another segment's flags. The order in which event rows
                            // appear in the table therefore matters only for duplicates of the
                            // same segment and event.
                            case "Stop Loss Triggered":
                                _onNSEStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            // Frozen Orders is the last of six events handled by nine exchange
                            // segments. The OFSNSE block at the end handles only three of them.
                            case "Frozen Orders":
                                _onNSEFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Once a segment has matched, continue skips the remaining segment tests.
                        // Every comparison is an exact match, so at most one segment can match a
                        // row anyway; the continue only avoids the repeated column lookups and
                        // comparisons that follow.
                        continue;
                    }


                    #endregion

                    #region NSEFO

                    // NSE FO rows follow the same six-event, five-column pattern as NSE EQ but
                    // write the _onNSEFO fields. Worked example: MarketSegment "NSE FO", EventName
                    // "Stop Loss Triggered", flags true, false, true, false, true. The row fails
                    // the "NSE EQ" test and matches here. It sets
                    // _onNSEFOStopLossTriggeredEventBeep true, the FlashMessage field false,
                    // MessageBoxAutoClose true, MessageBoxShow false and NotificationMessage true,
                    // then moves to the next row.
                    if (dataRow["MarketSegment"].ToString().Equals("NSE FO"))
                    {
                        #region NSEFO
                        // EventName is read fresh from the row and compared exactly. A leading or
                        // trailing space in the event text makes the row match no case here, even
                        // though its segment matched.
                        switch (dataRow["EventName"].ToString())
                        {
                            // These fields carry the NSEFO prefix, so they are kept apart from the
                            // NSE EQ fields above. Changing one block's case does not affect the
                            // other segment.
                            case "Order Error":
                                _onNSEFOOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFOOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFOOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFOOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFOOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onNSEFOOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFOOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFOOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFOOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFOOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onNSEFOTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFOTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFOTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFOTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFOTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onNSEFOFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFOFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFOFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFOFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFOFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onNSEFOStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFOStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFOStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFOStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFOStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onNSEFOFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNSEFOFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNSEFOFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNSEFOFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNSEFOFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }
                        #endregion

                        // Ends this NSE FO row so that it is not tested against the remaining
                        // segment names.
                        continue;
                    }

                    #endregion

                    #region NCDEX

                    // The value must equal "NCDEX" exactly. A variant with extra text or different
                    // letter case is tested against every later segment name and then ignored.
                    if (dataRow["MarketSegment"].ToString().Equals("NCDEX"))
                    {
                        #region NCDEX
                        // Same six events and five columns as the other exchange blocks, writing
                        // the _onNCDEX fields.
                        switch (dataRow["EventName"].ToString())
                        {
                            case "Order Error":
                                _onNCDEXOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNCDEXOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNCDEXOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNCDEXOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNCDEXOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onNCDEXOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNCDEXOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNCDEXOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNCDEXOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNCDEXOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onNCDEXTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNCDEXTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNCDEXTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNCDEXTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNCDEXTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onNCDEXFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNCDEXFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNCDEXFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNCDEXFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNCDEXFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onNCDEXStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNCDEXStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNCDEXStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNCDEXStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNCDEXStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onNCDEXFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onNCDEXFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onNCDEXFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onNCDEXFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onNCDEXFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Ends the row after an NCDEX match, whether or not its event name hit a
                        // case.
                        continue;
                    }

                    #endregion

                    #region MCXSX

                    // MCXSX is tested before MCX, but Equals compares whole strings, so neither
                    // can capture the other's rows. Reordering the segment blocks would not change
                    // which fields a given row writes.
                    if (dataRow["MarketSegment"].ToString().Equals("MCXSX"))
                    {
                        #region MCXSX
                        // Example: an "MCXSX" row with EventName "Frozen Orders" writes the five
                        // _onMCXSXFrozenOrders fields and leaves every _onMCX field untouched.
                        switch (dataRow["EventName"].ToString())
                        {
                            case "Order Error":
                                _onMCXSXOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXSXOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXSXOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXSXOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXSXOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onMCXSXOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXSXOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXSXOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXSXOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXSXOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onMCXSXTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXSXTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXSXTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXSXTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXSXTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onMCXSXFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXSXFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXSXFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXSXFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXSXFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onMCXSXStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXSXStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXSXStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXSXStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXSXStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onMCXSXFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXSXFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXSXFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXSXFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXSXFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Ends the MCXSX row, so it never reaches the MCX test below.
                        continue;
                    }

                    #endregion

                    #region MCX

                    // Exact match on "MCX". Rows whose segment is "MCXSX" already took the
                    // continue above, and would not equal this text anyway.
                    if (dataRow["MarketSegment"].ToString().Equals("MCX"))
                    {
                        #region MCX
                        // Writes the _onMCX fields for the same six events, reading the same five
                        // columns.
                        switch (dataRow["EventName"].ToString())
                        {
                            case "Order Error":
                                _onMCXOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onMCXOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onMCXTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onMCXFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onMCXStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onMCXFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMCXFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMCXFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMCXFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onMCXFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Ends the MCX row before the currency segment tests.
                        continue;
                    }

                    #endregion

                    #region CDNSE

                    // CDNSE and CDBSE are separate segments with their own field sets. Each must
                    // have its own rows in the table to be configured; a CDNSE row never fills
                    // CDBSE fields.
                    if (dataRow["MarketSegment"].ToString().Equals("CDNSE"))
                    {
                        #region CDNSE
                        // Example: a CDNSE "Order Error" row with all five flags false turns off
                        // every notification channel for CDNSE order errors and nothing else.
                        switch (dataRow["EventName"].ToString())
                        {
                            case "Order Error":
                                _onCDNSEOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDNSEOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDNSEOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDNSEOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDNSEOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onCDNSEOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDNSEOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDNSEOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDNSEOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDNSEOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onCDNSETradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDNSETradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDNSETradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDNSETradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDNSETradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onCDNSEFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDNSEFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDNSEFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDNSEFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDNSEFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onCDNSEStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDNSEStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDNSEStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDNSEStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDNSEStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onCDNSEFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDNSEFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDNSEFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDNSEFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDNSEFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Ends the CDNSE row.
                        continue;
                    }

                    #endregion

                    #region CDBSE

                    // Exact match on "CDBSE"; rows for this segment fill only the _onCDBSE fields.
                    if (dataRow["MarketSegment"].ToString().Equals("CDBSE"))
                    {
                        #region CDBSE
                        // Same six-case switch. An event name this switch does not handle leaves
                        // every CDBSE field unchanged.
                        switch (dataRow["EventName"].ToString())
                        {
                            case "Order Error":
                                _onCDBSEOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDBSEOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDBSEOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDBSEOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDBSEOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onCDBSEOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDBSEOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDBSEOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDBSEOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDBSEOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onCDBSETradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDBSETradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDBSETradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDBSETradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDBSETradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onCDBSEFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDBSEFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDBSEFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDBSEFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDBSEFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onCDBSEStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDBSEStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDBSEStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDBSEStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDBSEStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onCDBSEFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onCDBSEFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onCDBSEFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onCDBSEFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onCDBSEFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Ends the CDBSE row.
                        continue;
                    }

                    #endregion

                    #region BSEFO

                    // The "BSE FO" block comes before "BSE". As with MCX and MCXSX, exact matching
                    // keeps "BSE FO" rows out of the BSE fields and the reverse.
                    if (dataRow["MarketSegment"].ToString().Equals("BSE FO"))
                    {
                        #region BSEFO
                        // Writes the _onBSEFO fields for the six exchange events.
                        switch (dataRow["EventName"].ToString())
                        {
                            case "Order Error":
                                _onBSEFOOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFOOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFOOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFOOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFOOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onBSEFOOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFOOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFOOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFOOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFOOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onBSEFOTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFOTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFOTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFOTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFOTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onBSEFOFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFOFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFOFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFOFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFOFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onBSEFOStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFOStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFOStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFOStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFOStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onBSEFOFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFOFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFOFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFOFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFOFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Ends the BSE FO row.
                        continue;
                    }

                    #endregion

                    #region BSE

                    // BSE is the last of the nine exchange segments that handle the full set of
                    // six events.
                    if (dataRow["MarketSegment"].ToString().Equals("BSE"))
                    {
                        #region BSE
                        // Example: a BSE "Trade Confirmation" row with OnEvent_Beep 1 and the
                        // other four columns 0 gives _onBSETradeConfirmationEventBeep true and the
                        // other four BSE trade confirmation fields false, because
                        // Convert.ToBoolean treats any nonzero number as true.
                        switch (dataRow["EventName"].ToString())
                        {
                            case "Order Error":
                                _onBSEOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Order Confirmation":
                                _onBSEOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Trade Confirmation":
                                _onBSETradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSETradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSETradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSETradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSETradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Fully Trade Confirmation":
                                _onBSEFullyTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFullyTradeConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFullyTradeConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFullyTradeConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFullyTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Stop Loss Triggered":
                                _onBSEStopLossTriggeredEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEStopLossTriggeredFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEStopLossTriggeredMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEStopLossTriggeredMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEStopLossTriggeredNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            case "Frozen Orders":
                                _onBSEFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onBSEFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onBSEFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onBSEFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onBSEFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }
                        #endregion

                        // Ends the BSE row.
                        continue;
                    }

                    #endregion

                    #region All

                    // The "All" segment holds settings that are not tied to one exchange and uses
                    // its own event names. The six exchange event names do nothing here, and these
                    // three names do nothing in the exchange blocks.
                    if (dataRow["MarketSegment"].ToString().Equals("All"))
                    {
                        #region Common
                        // Rows here read only four flag columns; OnEvent_MessageBoxShow is not
                        // consulted. A DBNull in that column therefore causes no exception for
                        // these rows.
                        switch (dataRow["EventName"].ToString())
                        {
                            // Surveillance alerts map OnEvent_MessageBox to a single MessageBox
                            // field rather than an auto-close and show pair.
                            case "Surveillance Alert":
                                _onSurveiilanceAlertEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onSurveiilanceAlertFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onSurveiilanceAlertMessageBox = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                // IsNotificationMessage feeds the NotificationOnTaskbar field here
                                // and in the other two common events.
                                _onSurveiilanceAlertNotificationOnTaskbar = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            // Market Status uses the same four columns as the surveillance case
                            // and writes them into the _onMarketStatusAlert fields.
                            case "Market Status":
                                _onMarketStatusAlertEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onMarketStatusAlertFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onMarketStatusAlertMessageBox = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onMarketStatusAlertNotificationOnTaskbar = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            // Server Messages fields start with _serverMessage rather than _on.
                            // Otherwise the four columns map the same way as the two cases above.
                            case "Server Messages":
                                _serverMessageEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _serverMessageFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _serverMessageMessageBox = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _serverMessageNotificationOnTaskbar = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }

                        #endregion

                        // Ends the row here, even when its event name matched none of the three
                        // cases.
                        continue;
                    }

                    #endregion

                    #region All Exchange

                    // All Exchange rows use a column set that no other segment reads:
                    // AllExchangeBeep, AllExchangePopUp, AllExchNotificationMessage,
                    // ClientGroupName and UserPermission. The per-exchange OnEvent columns are not
                    // read for these rows.
                    if (dataRow["MarketSegment"].ToString().Equals("All Exchange"))
                    {
                        #region All Exchange

                        // When the trading source from ConfigurationService equals "7", the whole
                        // block is skipped and the row writes nothing. The continue below still
                        // runs, so the row cannot reach the OFSNSE test. The source is read again
                        // for each All Exchange row, so each row sees its value at that moment.
                        if (!ConfigurationService.getTradingSource().Equals("7"))
                        {
                            #region Common
                            // Only Order Confirmation and Trade Confirmation are handled here.
                            // Other event names write nothing and run no query.
                            switch (dataRow["EventName"].ToString())
                            {
                                // Writes three flags and two text values, then may replace
                                // ConfigurationService.OrderGroupClient with a list loaded from
                                // the database.
                                case "Order Confirmation":
                                    // These flags also go through Convert.ToBoolean. A DBNull in
                                    // AllExchangeBeep throws and stops the rest of the load,
                                    // including the group query below.
                                    _onAllExchOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["AllExchangeBeep"]);
                                    // AllExchangePopUp feeds the AutoPopUp field. All Exchange
                                    // rows have no separate flash-message or message-box flag.
                                    _onAllExchOrderConfirmationAutoPopUp = Convert.ToBoolean(dataRow["AllExchangePopUp"]);
                                    _onAllExchOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["AllExchNotificationMessage"]);
                                    // The group name is taken as text. The same cell is read again
                                    // for the comparison and for the query, so all three uses see
                                    // the same value.
                                    _onAllExchOrderConfirmationGroupName = Convert.ToString(dataRow["ClientGroupName"]);
                                    // UserPermission is stored as text as it stands; nothing here
                                    // checks it against other values.
                                    _onAllExchOrderConfirmationUser = Convert.ToString(dataRow["UserPermission"]);
                                    // The exact text "All Client" skips the lookup and leaves
                                    // OrderGroupClient unchanged rather than cleared. A client
                                    // list loaded by an earlier call stays in place until another
                                    // query replaces it. The comparison is ordinal and
                                    // case-sensitive, so "all client" runs a query for a group of
                                    // that name.
                                    if (!Convert.ToString(dataRow["ClientGroupName"]).Equals("All Client"))
                                    {
                                        // A new MapClientDAL is created for each row that needs a
                                        // lookup. The using block disposes it as soon as the call
                                        // returns, including when the call throws.
                                        using (MapClientDAL mapClientDAL = new MapClientDAL())
                                        {
                                            // The query text is built by concatenation, with every
                                            // single quote in the group name doubled so that it
                                            // stays inside the quoted SQL literal. For example, a
                                            // group named Desk's Group becomes GroupName =
                                            // 'Desk''s Group'. The result of GetListDetails is
                                            // assigned to OrderGroupClient, replacing the previous
                                            // reference.
                                            ConfigurationService.OrderGroupClient = mapClientDAL.GetListDetails("Select ClientCode from ClientGroupMap where GroupName = '" + Convert.ToString(dataRow["ClientGroupName"]).Replace("'", "''") + "'");
                                        }
                                    }
                                    // Leaves the event switch. The continue after the
                                    // trading-source check then ends the row.
                                    break;
                                // Trade Confirmation mirrors the Order Confirmation case field for
                                // field but keeps its own group and user values and fills
                                // TradeGroupClient. Order and trade confirmations can therefore be
                                // scoped to different client groups.
                                case "Trade Confirmation":
                                    _onAllExchTradeConfirmationEventBeep = Convert.ToBoolean(dataRow["AllExchangeBeep"]);
                                    _onAllExchTradeConfirmationAutoPopUp = Convert.ToBoolean(dataRow["AllExchangePopUp"]);
                                    _onAllExchTradeConfirmationNotificationMessage = Convert.ToBoolean(dataRow["AllExchNotificationMessage"]);
                                    _onAllExchTradeConfirmationGroupName = Convert.ToString(dataRow["ClientGroupName"]);
                                    _onAllExchTradeConfirmationUser = Convert.ToString(dataRow["UserPermission"]);
                                    // Same "All Client" rule as above: that exact text skips the
                                    // query and leaves TradeGroupClient as it was.
                                    if (!Convert.ToString(dataRow["ClientGroupName"]).Equals("All Client"))
                                    {
                                        using (MapClientDAL mapClientDAL = new MapClientDAL())
                                        {
                                            // Each Trade Confirmation row that names a group runs
                                            // one query. Duplicate rows run it again, and the last
                                            // row's result is the one kept.
                                            ConfigurationService.TradeGroupClient = mapClientDAL.GetListDetails("Select ClientCode from ClientGroupMap where GroupName = '" + Convert.ToString(dataRow["ClientGroupName"]).Replace("'", "''") + "'");
                                        }
                                    }
                                    break;
                            }


                            #endregion
                        }

                        #endregion
                        // Runs whether or not the trading-source check let the block execute, so
                        // All Exchange rows never reach the OFSNSE test.
                        continue;
                    }

                    #endregion

                    #region OFSNSE

                    // OFSNSE rows write their own _onOFSNSE fields and handle only three of the
                    // exchange events.
                    if (dataRow["MarketSegment"].ToString().Equals("OFSNSE"))
                    {
                        #region OFSNSE
                        // Trade Confirmation, Fully Trade Confirmation and Stop Loss Triggered
                        // have no case here. OFSNSE rows with those names change nothing, and no
                        // fields for them are written by this method.
                        switch (dataRow["EventName"].ToString())
                        {
                            // The five columns map to the five fields exactly as in the other
                            // exchange blocks, MessageBox to auto-close and MessageBoxShow to
                            // show.
                            case "Order Error":
                                _onOFSNSEOrderErrorEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onOFSNSEOrderErrorEventFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onOFSNSEOrderErrorEventMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onOFSNSEOrderErrorEventMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onOFSNSEOrderErrorEventNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            // Example: an OFSNSE "Order Confirmation" row with
                            // OnEvent_MessageBoxShow true and the rest false enables only
                            // _onOFSNSEOrderConfirmationMessageBoxShow for this event.
                            case "Order Confirmation":
                                _onOFSNSEOrderConfirmationEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onOFSNSEOrderConfirmationFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onOFSNSEOrderConfirmationMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onOFSNSEOrderConfirmationMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onOFSNSEOrderConfirmationNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                            // Frozen Orders is the third and last event this segment handles.
                            case "Frozen Orders":
                                _onOFSNSEFrozenOrdersEventBeep = Convert.ToBoolean(dataRow["OnEvent_Beep"]);
                                _onOFSNSEFrozenOrdersFlashMessage = Convert.ToBoolean(dataRow["OnEvent_FlaseMessageBar"]);
                                _onOFSNSEFrozenOrdersMessageBoxAutoClose = Convert.ToBoolean(dataRow["OnEvent_MessageBox"]);
                                _onOFSNSEFrozenOrdersMessageBoxShow = Convert.ToBoolean(dataRow["OnEvent_MessageBoxShow"]);
                                _onOFSNSEFrozenOrdersNotificationMessage = Convert.ToBoolean(dataRow["IsNotificationMessage"]);
                                break;
                        }
                        #endregion
                        // This is the last segment test. A row whose segment equals none of the
                        // twelve names tested in this loop reaches the end of the loop body
                        // without writing anything.
                        continue;
                    }
                    #endregion
                }
            }
            #endregion
        }

 

    }
}
