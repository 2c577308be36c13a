/*
 * Reads event-notification preferences from a DataTable whose rows carry MarketSegment, EventName,
 * PreferenceKey and PreferenceValue columns, and copies them into static fields of the partial
 * PreferencesController class. Four private methods each handle one segment value: NCDEX, All,
 * OFSNSE and All Exchange. Each builds one DataView over the table, sets its RowFilter to a
 * segment and event name, and copies the matching rows with ToTable. It then switches on
 * PreferenceKey to pick the field to set. Most values become flags by testing PreferenceValue
 * above zero, while the All Exchange method also stores text and may load client codes through
 * MapClientDAL into ConfigurationService. Each method logs its own exceptions instead of
 * rethrowing them.
 */
using System;
//----------------
using EltaDor.DAL;
using System.Data;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        #region "Private Functions"
        /// <summary>
        /// Reads the NCDEX rows for six event types into the matching static flags. A key with no
        /// row leaves its flag as it was, so values from an earlier load carry over. Any exception
        /// is logged and not rethrown, which also skips every event type after the failing one.
        /// </summary>
        private static void PopulateNCDEXEventPreferences(DataTable eventPreferencesTable)
        {
            try
            {
                // One view serves all six blocks, and each block replaces its RowFilter. The view
                // only filters, so the caller's table is not changed by this method.
                DataView dvNCDEXEvents = new DataView(eventPreferencesTable);
                // MarketSegment and EventName must be columns of the table. An unknown column name
                // in the filter throws as soon as it is set, and the catch below then logs it and
                // skips every block. Both parts are whole-value equality tests, not prefix
                // matches, and whether letter case matters follows the table's CaseSensitive
                // setting.
                dvNCDEXEvents.RowFilter = "MarketSegment = 'NCDEX' and EventName='Order Error'";

                // ToTable copies the rows the filter currently passes into a new table, so the
                // loop reads a snapshot. If no rows match, the table is empty, the loop body never
                // runs, and all five Order Error flags keep their earlier values.
                DataTable dtNCDEXEvents = dvNCDEXEvents.ToTable();
                // Rows are read in table order. If two rows share a PreferenceKey for this event,
                // the later row's value is the one left in the field.
                foreach (DataRow row in dtNCDEXEvents.Rows)
                {
                    if (row != null)
                    {
                        // The key is compared with the case labels exactly, letter case included.
                        // A key that matches no label is ignored, and a DBNull key becomes text
                        // that matches none of them. A table without a PreferenceKey column makes
                        // this indexer throw, and the catch logs that.
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // A PreferenceValue above zero turns the flag on, and zero or a
                                // negative value turns it off. For example, 1 or 5 give true,
                                // while 0 or -1 give false. A DBNull or non-numeric value throws
                                // here and ends the whole method through the catch, which logs it.
                                _onNCDEXOrderErrorEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            // This label must match the key text stored in the table character for
                            // character. Changing its spelling here without changing the stored
                            // rows would leave the flash flag unread for every event in this file.
                            case "OnEvent_FlaseMessageBar":
                                _onNCDEXOrderErrorEventFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                // OnEvent_MessageBox drives the auto-close flag, while
                                // OnEvent_MessageBoxShow in the next case drives the show flag, so
                                // the two keys set separate fields.
                                _onNCDEXOrderErrorEventMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onNCDEXOrderErrorEventMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onNCDEXOrderErrorEventNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Setting a new RowFilter replaces the previous one rather than adding to it, so
                // the next ToTable call returns only this event's rows.
                dvNCDEXEvents.RowFilter = "MarketSegment = 'NCDEX' and EventName='Order Confirmation'";

                dtNCDEXEvents = dvNCDEXEvents.ToTable();
                foreach (DataRow row in dtNCDEXEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNCDEXOrderConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onNCDEXOrderConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onNCDEXOrderConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onNCDEXOrderConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onNCDEXOrderConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Trade Confirmation and Fully Trade Confirmation below are separate event names.
                // Because the filter tests equality, rows of one never reach the other's block.
                dvNCDEXEvents.RowFilter = "MarketSegment = 'NCDEX' and EventName='Trade Confirmation'";

                dtNCDEXEvents = dvNCDEXEvents.ToTable();
                foreach (DataRow row in dtNCDEXEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNCDEXTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onNCDEXTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onNCDEXTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onNCDEXTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onNCDEXTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                dvNCDEXEvents.RowFilter = "MarketSegment = 'NCDEX' and EventName='Fully Trade Confirmation'";

                dtNCDEXEvents = dvNCDEXEvents.ToTable();
                foreach (DataRow row in dtNCDEXEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNCDEXFullyTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onNCDEXFullyTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onNCDEXFullyTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onNCDEXFullyTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onNCDEXFullyTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Stop Loss Triggered uses the same five keys and the same above-zero rule as the
                // blocks before it.
                dvNCDEXEvents.RowFilter = "MarketSegment = 'NCDEX' and EventName='Stop Loss Triggered'";

                dtNCDEXEvents = dvNCDEXEvents.ToTable();
                foreach (DataRow row in dtNCDEXEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNCDEXStopLossTriggeredEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onNCDEXStopLossTriggeredFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onNCDEXStopLossTriggeredMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onNCDEXStopLossTriggeredMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onNCDEXStopLossTriggeredNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Frozen Orders is the last NCDEX block, so an exception in any earlier block
                // leaves all five Frozen Orders flags at their previous values.
                dvNCDEXEvents.RowFilter = "MarketSegment = 'NCDEX' and EventName='Frozen Orders'";

                dtNCDEXEvents = dvNCDEXEvents.ToTable();
                foreach (DataRow row in dtNCDEXEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onNCDEXFrozenOrdersEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onNCDEXFrozenOrdersFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onNCDEXFrozenOrdersMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onNCDEXFrozenOrdersMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onNCDEXFrozenOrdersNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Flags assigned before the exception keep their new values. After a failure, the
                // NCDEX flags can therefore be a mix of this load and an earlier one.
                ErrorLogger.HandleError("PopulateNCDEXEventPreferences", ex);
            }
        }

        /// <summary>
        /// Loads the three event names of the All segment: Surveillance Alert, Market Status and
        /// Server Messages. Only four keys are read per event, and there is no
        /// OnEvent_MessageBoxShow case here, so such rows are skipped. As in the other methods, a
        /// missing key keeps the old field value, and the first exception is logged and ends the
        /// remaining blocks.
        /// </summary>
        private static void PopulateAllEventPreferences(DataTable eventPreferencesTable)
        {
            try
            {
                DataView dvAllEvents = new DataView(eventPreferencesTable);
                // The filter is an equality test, so the value 'All' does not pick up the 'All
                // Exchange' rows that PopulateALLExchEventPreferences reads.
                dvAllEvents.RowFilter = "MarketSegment = 'All' and EventName='Surveillance Alert'";

                DataTable dtAllEvents = dvAllEvents.ToTable();
                foreach (DataRow row in dtAllEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onSurveiilanceAlertEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onSurveiilanceAlertFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                // In this segment, OnEvent_MessageBox sets a plain message box
                                // flag rather than an auto-close flag.
                                _onSurveiilanceAlertMessageBox = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                // IsNotificationMessage here fills the event's taskbar
                                // notification field.
                                _onSurveiilanceAlertNotificationOnTaskbar = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Reuses the same view with a new filter. The Surveillance Alert fields set above
                // keep their new values even if this block fails.
                dvAllEvents.RowFilter = "MarketSegment = 'All' and EventName='Market Status'";

                dtAllEvents = dvAllEvents.ToTable();
                foreach (DataRow row in dtAllEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMarketStatusAlertEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMarketStatusAlertFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onMarketStatusAlertMessageBox = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onMarketStatusAlertNotificationOnTaskbar = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Server Messages is the last block, so a failure in either earlier block leaves
                // these four fields unchanged.
                dvAllEvents.RowFilter = "MarketSegment = 'All' and EventName='Server Messages'";

                dtAllEvents = dvAllEvents.ToTable();
                foreach (DataRow row in dtAllEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _serverMessageEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _serverMessageFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _serverMessageMessageBox = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _serverMessageNotificationOnTaskbar = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As with NCDEX, fields set before the exception keep their new values and the
                // rest keep their old ones.
                ErrorLogger.HandleError("PopulateAllEventPreferences", ex);
            }
        }

        /// <summary>
        /// Loads the OFSNSE rows for Order Error, Order Confirmation and Frozen Orders only. Other
        /// OFSNSE event names in the table are not read. Failure handling is the same as for NCDEX:
        /// the first exception is logged and ends the remaining blocks.
        /// </summary>
        private static void PopulateOFSNSEEventPreferences(DataTable eventPreferencesTable)
        {

            try
            {
                // Follows the same pattern as the NCDEX method, using the OFSNSE segment. The keys
                // and the above-zero rule are identical, and only three event names are read.
                DataView dvOFSNSEEvents = new DataView(eventPreferencesTable);
                dvOFSNSEEvents.RowFilter = "MarketSegment = 'OFSNSE' and EventName='Order Error'";

                DataTable dtOFSNSEEvents = dvOFSNSEEvents.ToTable();
                foreach (DataRow row in dtOFSNSEEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onOFSNSEOrderErrorEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onOFSNSEOrderErrorEventFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onOFSNSEOrderErrorEventMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onOFSNSEOrderErrorEventMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onOFSNSEOrderErrorEventNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Replacing the filter keeps the view and table from the Order Error block; the
                // new ToTable result holds only Order Confirmation rows.
                dvOFSNSEEvents.RowFilter = "MarketSegment = 'OFSNSE' and EventName='Order Confirmation'";

                dtOFSNSEEvents = dvOFSNSEEvents.ToTable();
                foreach (DataRow row in dtOFSNSEEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onOFSNSEOrderConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onOFSNSEOrderConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onOFSNSEOrderConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onOFSNSEOrderConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onOFSNSEOrderConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }

                // Frozen Orders is the last OFSNSE block, so a failed conversion in either earlier
                // block leaves these five flags unchanged.
                dvOFSNSEEvents.RowFilter = "MarketSegment = 'OFSNSE' and EventName='Frozen Orders'";

                dtOFSNSEEvents = dvOFSNSEEvents.ToTable();
                foreach (DataRow row in dtOFSNSEEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onOFSNSEFrozenOrdersEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onOFSNSEFrozenOrdersFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBox":
                                _onOFSNSEFrozenOrdersMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onOFSNSEFrozenOrdersMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "IsNotificationMessage":
                                _onOFSNSEFrozenOrdersNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // OFSNSE flags set before the exception keep their new values.
                ErrorLogger.HandleError("PopulateOFSNSEEventPreferences", ex);
            }
        }
        /// <summary>
        /// Loads the All Exchange preferences for Order Confirmation and then for Trade
        /// Confirmation. Both blocks write the same fields for the beep, pop-up, notification,
        /// group name and user keys, so for any key present in both, the Trade Confirmation value
        /// is the one kept. For example, AllExchangeBeep 1 under Order Confirmation and 0 under
        /// Trade Confirmation leaves _onAllExchTradeConfirmationEventBeep false. Only the client
        /// lists are kept apart: Order Confirmation fills ConfigurationService.OrderGroupClient and
        /// Trade Confirmation fills ConfigurationService.TradeGroupClient.
        /// </summary>
        private static void PopulateALLExchEventPreferences(DataTable eventPreferencesTable)
        {
            try
            {
                DataView dvAllExchEvents = new DataView(eventPreferencesTable);
                // The segment text 'All Exchange' contains a space and must equal the stored value
                // in full. Rows with 'All' belong to PopulateAllEventPreferences instead.
                dvAllExchEvents.RowFilter = "MarketSegment = 'All Exchange' and EventName='Order Confirmation'";

                DataTable dtAllExchEvents = dvAllExchEvents.ToTable();
                foreach (DataRow row in dtAllExchEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "AllExchangeBeep":
                                // Same conversion rule as the other segments: above zero is on. A
                                // null or non-numeric value throws, and the catch then logs it and skips
                                // the Trade Confirmation block as well.
                                _onAllExchTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "AllExchangePopUp":
                                _onAllExchTradeConfirmationAutoPopUp = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "AllExchNotificationMessage":
                                _onAllExchTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            // The group name is stored as text before any lookup, so the field
                            // holds the name even if the query that follows throws.
                            case "ClientGroupName":
                                _onAllExchTradeConfirmationGroupName = Convert.ToString(row["PreferenceValue"]);
                                // String.Equals here is an ordinal, case-sensitive comparison, so
                                // only the exact text All Client skips the lookup. Any other
                                // value, including All Client in different letter case, runs the
                                // query. When the lookup is skipped, OrderGroupClient keeps
                                // whatever an earlier load put there.
                                if (Convert.ToString(row["PreferenceValue"]).Equals("All Client"))
                                {
                                    // This break leaves the switch, not the foreach, so the next
                                    // row is still processed.
                                    break;
                                }
                                else
                                {
                                    // The break inside the using block still calls Dispose on the
                                    // DAL object before control leaves the switch. Dispose also
                                    // runs if the query throws.
                                    using (MapClientDAL _objMapClientGroupNameDAL = new MapClientDAL())
                                    {
                                        // The group name is placed inside a single-quoted SQL
                                        // literal, and each apostrophe in it is doubled first so
                                        // the name stays within one literal. For example, a name
                                        // A'B is sent as 'A''B'. The query result replaces
                                        // OrderGroupClient.
                                        ConfigurationService.OrderGroupClient = _objMapClientGroupNameDAL.GetListDetails("Select ClientCode from ClientGroupMap where GroupName = '" + Convert.ToString(row["PreferenceValue"]).Replace("'", "''") + "'");
                                        break;
                                    }
                                }
                            // UserPermission is stored as the raw text of PreferenceValue. Like
                            // ClientGroupName, it goes through no numeric conversion, so a
                            // non-numeric value does not throw here.
                            case "UserPermission":
                                _onAllExchTradeConfirmationUser = Convert.ToString(row["PreferenceValue"]);
                                break;
                        }
                    }
                }


                // Runs after the Order Confirmation block, so its assignments to the shared fields
                // overwrite the ones made above.
                dvAllExchEvents.RowFilter = "MarketSegment = 'All Exchange' and EventName='Trade Confirmation'";

                dtAllExchEvents = dvAllExchEvents.ToTable();
                foreach (DataRow row in dtAllExchEvents.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "AllExchangeBeep":
                                _onAllExchTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "AllExchangePopUp":
                                _onAllExchTradeConfirmationAutoPopUp = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "AllExchNotificationMessage":
                                _onAllExchTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                break;
                            case "ClientGroupName":
                                _onAllExchTradeConfirmationGroupName = Convert.ToString(row["PreferenceValue"]);
                                // Uses the same All Client test as above, but a skipped lookup
                                // here leaves TradeGroupClient unchanged.
                                if (Convert.ToString(row["PreferenceValue"]).Equals("All Client"))
                                {
                                    break;
                                }
                                else
                                {
                                    using (MapClientDAL _objMapClientGroupNameDAL = new MapClientDAL())
                                    {
                                        // Uses the same apostrophe doubling as the Order
                                        // Confirmation block. The result goes to TradeGroupClient,
                                        // so the two events keep separate client lists even though
                                        // they share one group name field.
                                        ConfigurationService.TradeGroupClient = _objMapClientGroupNameDAL.GetListDetails("Select ClientCode from ClientGroupMap where GroupName = '" + Convert.ToString(row["PreferenceValue"]).Replace("'", "''") + "'");
                                        break;
                                    }
                                }
                            case "UserPermission":
                                _onAllExchTradeConfirmationUser = Convert.ToString(row["PreferenceValue"]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the Order Confirmation block skips the whole Trade Confirmation
                // block, so neither TradeGroupClient nor the shared fields receive that block's
                // values.
                ErrorLogger.HandleError("PopulateALLExchEventPreferences", ex);
            }
        }
    }

    #endregion
}
