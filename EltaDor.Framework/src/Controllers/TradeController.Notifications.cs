/*
 * Builds and routes order and report data for the trade controller. Report column names are mapped
 * to header and format rows, and an outgoing order request is turned into a TradesEntity whose
 * status is later adjusted for modify and cancel responses. Report changes are either queued by
 * report name or applied at once to the shared ReportDataCache, which sets refresh flags and, for
 * other reports, calls UpdateView on the registered views. Static helpers fill an entity from the
 * scrip master lookup, and small DAL wrappers load client maps, index mappings and report
 * timestamps, each opening and disposing its own DAL object.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using EltaDor.DAL;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Controllers
{

    public partial class TradeController : ITradeController, ITradeMessageView
    {
        #region Business Specific Methods

        /// <summary>
        /// Adds a row with the mapped column header name and datatype for the given report column
        /// </summary>
        /// <param name="tableName">The report name</param>
        /// <param name="columnName">The column name</param>
        /// <param name="reportTable">The table the mapped row is added to</param>
        /// 
        protected void GetMappedColumn(string tableName, string columnName, ref DataTable reportTable)
        {
            // Appends one descriptor row to reportTable, with the display header in column 0 and
            // the format name in column 1, so the table must already have at least two columns.
            // The report name picks a mapper dictionary without regard to case. Some names share a
            // mapper: ORDERHISTORY uses the ORDERSBOOK one, MYNETPOSITION the NETPOSITION one, and
            // DYNAMICDEALERCLIENTMAP the DEALERCLIENTMAP one.
            DataRow row = reportTable.NewRow();
            string[] retColumnName;
            Dictionary<string, string[]> newTableName = null;

            // A report name not listed here leaves the mapper null, so every column of that report
            // goes to the fallback branch below.
            switch (tableName.ToUpper())
            {
                case "ORDERSBOOK":
                    newTableName = _ordersBookColumnMapper;
                    break;
                case "TRADE":
                    newTableName = _tradeColumnMapper;
                    break;
                case "NETPOSITION":
                case "MYNETPOSITION":
                    newTableName = _netPositionColumnMapper;
                    break;
                case "CLIENTMARGIN":
                    newTableName = _clientMarginColumnMapper;
                    break;
                case "DPHOLDINGREPORT":
                    newTableName = _DPHoldingColumnMapper;
                    break;
                case "DEALERCLIENTMAP":
                case "DYNAMICDEALERCLIENTMAP":
                    newTableName = _ClientInfoMapper;
                    break;
                case "ORDERHISTORY":
                    newTableName = _ordersBookColumnMapper;
                    break;
                case "DELIVERYREPORT":
                    newTableName = _DeliveryMargin;
                    break;
                case "EXERCISEREPORT":
                    newTableName = _ExerciseReportMapper;
                    break;
                case "OBLIGATION":
                    newTableName = _ObligationColumnMapper;
                    break;
                case "FADEALERPOOLAREA":
                    newTableName = _DealerPoolColumnMapper;
                    break;
                case "MTFPOSITION":
                    newTableName = _MTFPositionColumnMapper;
                    break;
            }

            /* A column without a mapping is added with header as ColumnName and Format as String.
            */
            if (newTableName != null && newTableName.ContainsKey(columnName.ToUpper()))
            {
                // The lookup key is the upper-cased column name, so mapper keys must be stored in
                // upper case. Each value array must hold at least the header at index 0 and the
                // format at index 1.
                retColumnName = newTableName[columnName.ToUpper()];
                row[0] = retColumnName[0];
                row[1] = retColumnName[1];
            }
            else
            {
                row[0] = columnName;
                row[1] = "string";
            }
            // One row is added per call, so calling twice for the same column adds two descriptor
            // rows.
            reportTable.Rows.Add(row);
        }


        /// <summary>
        /// Copies all the values from tradingobject to tradesEntity
        /// </summary>
        /// <param name="responseString">The response string</param>
        /// <param name="tradingObj">The Orders trading object</param>
        /// <returns>returns TradesEntity object</returns>
        /// 
        protected TradesEntity CreateOrderObject(string responseString, TradingObject tradingObj)
        {
            // Builds a fresh entity from the order request. Most fields are read by name or by
            // column-id constant and converted with ToString, which needs GetValue to return
            // non-null for each of those keys. Fields read through Convert.ToString get an empty
            // string instead when the value is null.
            TradesEntity tradesEntity = new TradesEntity();

            tradesEntity.Source = tradingObj.GetValue("Source").ToString();
            tradesEntity.Scrip = tradingObj.GetValue("Scrip").ToString();
            tradesEntity.SymbolScripID = tradingObj.GetValue(TradingObject.COLUMNDEFID_SYMBOL).ToString();
            tradesEntity.InstrumentName = tradingObj.GetValue(TradingObject.COLUMNDEFID_INSTRUMENTNAME).ToString();
            tradesEntity.ScripCode = tradingObj.GetValue(TradingObject.COLUMNDEFID_CODE).ToString();
            tradesEntity.Series = tradingObj.GetValue(TradingObject.COLUMNDEFID_SERIES).ToString();
            tradesEntity.ExpiryDate = tradingObj.GetValue(TradingObject.COLUMNDEFID_EXPIRYDATE).ToString();
            tradesEntity.StrikePrice = tradingObj.GetValue(TradingObject.COLUMNDEFID_STRIKEPRICE).ToString();
            tradesEntity.OptionType = tradingObj.GetValue(TradingObject.COLUMNDEFID_OPTIONTYPE).ToString();
            tradesEntity.ScripName = Convert.ToString(tradingObj.GetValue(TradingObject.COLUMNDEFID_SCRIPNAME));
            tradesEntity.Quantity = tradingObj.GetValue("Quantity").ToString();
            // The requested quantity also seeds TotalQuantity and OriginalRemainingQty, since
            // nothing has been filled when the entity is created.
            tradesEntity.TotalQuantity = tradesEntity.Quantity;
            tradesEntity.OriginalRemainingQty = tradesEntity.Quantity;
            tradesEntity.MinQuantity = tradingObj.GetValue("MinQuantity").ToString();
            tradesEntity.DisclosedQuantity = tradingObj.GetValue("DisclosedQuantity").ToString();
            tradesEntity.Price = tradingObj.GetValue("Price").ToString();
            tradesEntity.TriggerPrice = tradingObj.GetValue("TriggerPrice").ToString();
            tradesEntity.BuySellIndicator = tradingObj.GetValue("buysellindicator").ToString();
            tradesEntity.ClientCode = tradingObj.GetValue("ClientCode").ToString();
            tradesEntity.Exchange = tradingObj.GetValue("Exchange").ToString();
            tradesEntity.MarketOrder = tradingObj.GetValue("Market").ToString();
            tradesEntity.OrderTerms = tradingObj.GetValue("OrderTerms").ToString();
            // TermValidity is copied only when it is non-empty and the order terms are GTD, VTD or
            // GTT. For any other terms it is not set here.
            if (!string.IsNullOrEmpty(tradingObj.GetValue("TermValidity").ToString()))
            {
                if (tradesEntity.OrderTerms == "GTD" || tradesEntity.OrderTerms == "VTD")
                {
                    tradesEntity.TermValidity = tradingObj.GetValue("TermValidity").ToString();

                }
            }
            if (!string.IsNullOrEmpty(tradingObj.GetValue("TermValidity").ToString()) && tradesEntity.OrderTerms == "GTT")
            {
                tradesEntity.TermValidity = tradingObj.GetValue("TermValidity").ToString();
            }
            tradesEntity.DeliveryTerms = tradingObj.GetValue("DeliveryTerms").ToString();
            tradesEntity.MarketSegment = tradingObj.GetValue("MarketSegment").ToString();
            tradesEntity.Currency = tradingObj.GetValue("Currency").ToString();
            tradesEntity.OrderPlacedBy = tradingObj.GetValue("OrderPlacedBy").ToString();
            tradesEntity.Remarks = tradingObj.GetValue("Remarks").ToString();
            tradesEntity.MatchInd = tradingObj.GetValue("matchInd").ToString();
            tradesEntity.SingleFillIndicator = tradingObj.GetValue(1507).ToString();
            tradesEntity.TradingAccount = tradingObj.GetValue("TradingAccount").ToString();
            tradesEntity.BuySellType = tradingObj.GetValue("BuySellType").ToString();
            tradesEntity.CounterPartyBrokerID = tradingObj.GetValue("CounterPartyBrokerId").ToString();
            // An SPLCLI account reference is stored as CLI, and every other value is copied
            // unchanged.
            if (tradingObj.GetValue("accRefCode").Equals("SPLCLI"))
            {
                tradesEntity.AccRefCode = "CLI";
            }
            else
            {
                tradesEntity.AccRefCode = tradingObj.GetValue("accRefCode").ToString();
            }
            tradesEntity.SpreadScrip = tradingObj.GetValue("spreadScrip").ToString();
            tradesEntity.AuctionNo = tradingObj.GetValue("AuctionNo").ToString();
            tradesEntity.DeliveryFlag = tradingObj.GetValue("DeliveryFlag").ToString();
            tradesEntity.ProductType = tradingObj.GetValue("ProductType").ToString();//MTF Order
            tradesEntity.AMOBulkIndicator = tradingObj.GetValue("AMOBulkIndicator").ToString();//AMO & Bulk Order with normal product type
            tradesEntity.AONFlag = tradingObj.GetValue("AONFlag").ToString();//AON Order
            // Takes the order id from the response text between the first '=' and the following
            // '@'. For example "Order=12345@X\0" splits to "12345@X\0", trimming NULs and spaces
            // gives "12345@X", and the part before '@' is "12345". A response without '=' gives an
            // empty id. For CONFIRM or DELETE actions this value is replaced further down.
            tradesEntity.OREOrderID = responseString.Contains("=") ? responseString.Split('=')[1].TrimEnd('\0').Trim().Split('@')[0] : "";
            tradesEntity.ProtPer = tradingObj.GetValue(TradingObject.COLUMNDEFID_PROTECTIONPERCENTAGE).ToString();
            tradesEntity.RemainingQty = tradingObj.GetValue(169).ToString();
            // An AMO or VTD bulk indicator takes precedence over the request's OrderType when
            // choosing the order category.
            if (tradesEntity.AMOBulkIndicator.Equals("AMO"))
            {
                tradesEntity.OrderCategory = "AMO";
            }
            else if (tradesEntity.AMOBulkIndicator.Equals("VTD"))
            {
                tradesEntity.OrderCategory = "VTD";
            }
            else
            {
                tradesEntity.OrderCategory = tradingObj.GetValue("OrderType").ToString();
            }
            // The request's Type decides the starting status. AMO and VTD are stored directly and
            // get the message "Success" when no message is set yet. Every other type starts as
            // INPROCESS.
            if (tradingObj.GetValue("Type").Equals("AMO"))
            {
                tradesEntity.OrderStatus = "AMO";
                if (string.IsNullOrEmpty(tradesEntity.ErrorMessage))
                {
                    tradesEntity.ErrorMessage = "Success";
                }
            }
            else if (tradingObj.GetValue("Type").Equals("VTD"))
            {
                tradesEntity.OrderStatus = "VTD";
                if (string.IsNullOrEmpty(tradesEntity.ErrorMessage))
                {
                    tradesEntity.ErrorMessage = "Success";
                }
            }
            else
            {
                tradesEntity.OrderStatus = "INPROCESS";
            }
            // All three timestamps come from the local clock but use different formats. OrderDate
            // is day-first, OrderTime is 24-hour, and LastModifiedDate is month-first 12-hour with
            // an AM/PM designator, so any code parsing them must use the matching pattern.
            tradesEntity.OrderDate = DateTime.Now.ToString("dd/MM/yyyy");
            tradesEntity.OrderTime = DateTime.Now.ToString("HH:mm:ss");
            tradesEntity.ExerciseType = tradingObj.GetValue(TradingObject.COLUMNDEFID_TRADE_EXERCISETYPE).ToString();
            // StrikePrice (read here by name) and InstrumentName below are read a second time.
            // These later reads overwrite the earlier assignments, so they are the values the
            // entity ends up with.
            tradesEntity.StrikePrice = tradingObj.GetValue("StrikePrice").ToString();
            tradesEntity.ClientName = tradingObj.GetValue(TradingObject.COLUMNDEFID_CLIENTNAME).ToString();
            tradesEntity.CommonCode = tradingObj.GetValue(662).ToString();
            tradesEntity.BookType = tradingObj.GetValue(TradingObject.COLUMNDEFID_TRADE_BOOKTYPE).ToString();
            // to store last modified date.
            tradesEntity.LastModifiedDate = Convert.ToDateTime(DateTime.Now).ToString("MM-dd-yyyy hh:mm:ss tt");
            tradesEntity.InstrumentName = tradingObj.GetValue(TradingObject.COLUMNDEFID_INSTRUMENTNAME).ToString();
            //to store order exercise id in exchange
            if (tradingObj.GetValue(TradingObject.COLUMNDEFID_TRADE_ACTION).ToString().Equals("CONFIRM") || tradingObj.GetValue(TradingObject.COLUMNDEFID_TRADE_ACTION).ToString().Equals("DELETE"))
            {
                // For CONFIRM or DELETE actions, the id carried in the request replaces the one
                // parsed from the response text.
                tradesEntity.OREOrderID = tradingObj.GetValue(TradingObject.COLUMNDEFID_TRADE_OREORDERID).ToString();
            }
            tradesEntity.TradeType = tradingObj.GetValue(619).ToString();

            // Slice fields are filled only when a slice type is present. Such orders get the
            // identifier SLICEORDER and start with the slice status Submitted.
            if (!String.IsNullOrEmpty(Convert.ToString(tradingObj.GetValue(TradingObject.COLUMNDEFID_SLICE_TYPE))))
            {

                tradesEntity.SliceIdentifier = "SLICEORDER";
                tradesEntity.SliceSeqNumber = Convert.ToString(tradingObj.GetValue(3174));
                tradesEntity.SliceStatus = "Submitted";
                tradesEntity.SliceType = Convert.ToString(tradingObj.GetValue(TradingObject.COLUMNDEFID_SLICE_TYPE));
                tradesEntity.SliceScheduledTime = Convert.ToString(tradingObj.GetValue(TradingObject.COLUMNDEFID_SLICE_SCHEDULEDTIME));
                tradesEntity.SliceCreatedTime = Convert.ToString(tradingObj.GetValue(TradingObject.COLUMNDEFID_SLICE_CREATEDTIME));
            }
            //Setting flag to false for removing the record which was getting stuck.
            tradesEntity.InprocessOrderModifyCancel = false;
            return tradesEntity;
        }

        /// <summary>
        /// Notifies the controls subscribed to a order
        /// </summary>
        /// <param name="message">messgage to the clients</param>
        /// <param name="updateType">The report name</param>
        /// <param name="tradingObject">The kernel response</param>
        /// <param name="rows">The refreshed view</param>
        private void NotifyControls(String message, UpdateType updateType, TradingObject tradingObject, TradesEntity tradesEntity, object[] rows)
        {
            try
            {
                // Exercise orders also push the first refreshed row to EXERCISEREPORT. The order
                // type is compared after upper-casing, and when rows is non-null it must have at
                // least one element.
                if (rows != null && tradingObject != null && tradingObject.GetValue(TradingObject.COLUMNDEFID_TRADE_ORDERTYPE).ToString().ToUpper() == "EXERCISE")
                {
                    SendAsyncNotification("EXERCISEREPORT", updateType, rows[0]);
                }
                //Send notification to all the registered views, this will take care of driver views also
                if (tradingObject != null && _orderViewMapping.ContainsKey(tradingObject))
                {
                    // The view registered for this order object gets the message once. The mapping
                    // entry is removed afterwards whether DisplayMessage succeeded or threw,
                    // because the inner catch swallows its errors, so a later call for the same
                    // object finds no view.
                    ITradeMessageView tradeMessageView = _orderViewMapping[tradingObject];
                    if (tradeMessageView != null)
                    {
                        try
                        {
                            tradeMessageView.DisplayMessage(message);
                        }
                        catch
                        {
                            //Nothing todo
                        }
                    }
                    _orderViewMapping.Remove(tradingObject);
                }
            }
            catch (Exception ex)
            {
                //error in exception to be logged
                if (ConfigurationService.isLogApplicationActivityMessage())
                {
                    // Failures are written to the error log only when application activity logging
                    // is enabled. Otherwise they are dropped silently.
                    ErrorLogger.Errorlog(DateTime.Now.ToString() + " : OnPlaceOrderResponse:NotifyControl :" + ex.Message);
                }
            }
        }

        protected void SendNotification(string reportName, UpdateType updateType, object row)
        {
            // Enqueues the change instead of applying it. Names are compared with exact case:
            // ORDERSBOOK has its own queue, NETPOSITION and MYNETPOSITION share one, and every
            // other name goes to the general queue, including case variants of the names above.
            // Each holder carries the name, update type and row as given.
            if (reportName.Equals("ORDERSBOOK"))
            {
                OrderBookNotificationQueue.Enqueue(new NotificationQueueHolder(reportName, updateType, row));
            }
            else if (reportName.Equals("NETPOSITION") || reportName.Equals("MYNETPOSITION"))
            {
                NetPositionNotificationQueue.Enqueue(new NotificationQueueHolder(reportName, updateType, row));
            }
            else
            {
                NotificationQueue.Enqueue(new NotificationQueueHolder(reportName, updateType, row));
            }
        }

        /// <summary>
        /// Sends the message log row to the message log views
        /// </summary>
        /// <param name="Msg">The message</param>
        /// <param name="UpdateType">The updated type</param>
        /// <param name="msgLogRow">The row to be inserted</param>
        public void UpdateMessageLog(string Msg, UpdateType UpdateType, DataRow msgLogRow)
        {
            try
            {
                // add or update any other report which contains this scrip also
                SendAsyncNotification("MESSAGELOG", UpdateType.RowInsert, msgLogRow);
            }
            catch { }
        }

        /// <summary>
        /// Async Update the NetPosition report in the report data cache
        /// </summary>
        /// <param name="reportName">The report name</param>
        /// <param name="updateType">The UpdateType</param>
        /// <param name="tradesEntity"> The Orders object</param>
        /// <param name="row">The CM Order Details</param>
        protected void AsyncUpdateNetPosition(string reportName, UpdateType updateType, TradesEntity tradesEntity, object row)
        {
            // Writes straight into the cache under the given report name, without notifying views
            // or setting refresh flags. A null row does nothing.
            if (row != null)
            {
                DataRow cmRow = row as DataRow;

                EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, cmRow, updateType);
            }
        }

        /// <summary>
        /// Send the UpdateView to View ordesbook and Netposition report asynchrounusly
        /// </summary>
        /// <param name="reportName">Current Report Name. Eg. Orderbook, Tradebook</param>
        /// <param name="row">Row which will be updated</param>
        /// <param name="updateType">Update Type for Orderbook - RowInsert,UpdateType</param>
        protected void SendAsyncNotification(string reportName, UpdateType updateType, object row)
        {
            try
            {
                // Applies one report change at once. It writes to the shared ReportDataCache when
                // the configuration allows, builds a scrip key for net position rows, and sets the
                // refresh flags. For reports without a flag it calls UpdateView on each registered
                // view.
                DataRow dataRow = null;
                string[] key = null;
                string mCurrentReportName = reportName;
                bool isUpdated = false;
                //Send notification to all the registered views
                if ((registeredViews != null) && (registeredViews.Count > 0))
                {
                    // The name is normalised only for the checks below. Cache writes still use the
                    // original reportName, so MYNETPOSITION rows stay under that name in the
                    // cache.
                    if (mCurrentReportName.Equals("MYNETPOSITION"))
                    {
                        mCurrentReportName = "NETPOSITION";
                    }
                    if (mCurrentReportName.Equals("DPHOLDINGREPORTVIEW") || mCurrentReportName.Equals("ASSETREPORTVIEW"))
                    {
                        mCurrentReportName = "DPHOLDINGREPORT";
                    }
                    //Store the data in the In-memory data for further requests
                    dataRow = row as DataRow;
                    // Net position rows are cached when the dealer has client type A with an
                    // active client and all-clients data is off, or when in-memory net position
                    // data is enabled.
                    if (Equals(mCurrentReportName, "NETPOSITION") && ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryReportsDataNetposition))
                    {
                        isUpdated = EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    else if ((Equals(mCurrentReportName, "ORDERSBOOK") || Equals(mCurrentReportName, "TRADE"))
                        && ((ConfigurationService.getTradingSource().Equals("7")) || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryOrderAndTrade))
                        && ConfigurationService.inMemoryReportsDataNetposition)
                    {
                        // Order and trade rows also need inMemoryReportsDataNetposition, on top of
                        // the trading-source "7", single-client or in-memory order conditions.
                        isUpdated = EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    else if (Equals(mCurrentReportName, "DPHOLDINGREPORT")
                        && ((ConfigurationService.getTradingSource().Equals("7")) || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryAssetReport)))
                    {
                        isUpdated = EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    else if (registeredViews.ContainsKey(mCurrentReportName) && (row != null))
                    {
                        // Fallback for any report with views registered under the normalised name
                        // and a non-null row. isUpdated keeps the cache's return value and stays
                        // false when no branch matched.
                        isUpdated = EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    if (Equals(mCurrentReportName, "BULKORDER"))
                    {
                        // BULKORDER changes count as updated whatever the cache returned.
                        isUpdated = true;
                    }
                    if (Equals(mCurrentReportName.ToUpper(), "NETPOSITION") && dataRow != null)
                    {
                        // The key holds six parts: exchange, upper-cased DFC scrip code, UMC,
                        // scrip, scrip name and underlying. FONSE and FOBSE are matched after
                        // trimming and upper-casing, so " fonse " becomes "NSE". Other exchanges
                        // are copied raw, untrimmed. A row missing any of these columns throws,
                        // and the error is caught and logged below.
                        key = new string[6];

                        if (dataRow["Exchange"].ToString().ToUpper().Trim().Equals("FONSE"))
                        {
                            key[0] = "NSE";
                        }
                        else if (dataRow["Exchange"].ToString().ToUpper().Trim().Equals("FOBSE"))
                        {
                            key[0] = "BSE";
                        }
                        else
                        {
                            key[0] = dataRow["Exchange"].ToString();
                        }

                        key[1] = dataRow["DFCScripCode"].ToString().ToUpper();
                        key[2] = dataRow["UMC"].ToString();
                        key[3] = dataRow["Scrip"].ToString();
                        key[4] = dataRow["ScripName"].ToString();
                        key[5] = dataRow["Underlying"].ToString();
                        string[][] scrips = { key };

                        // A settlement row the cache did not take is added as a scrip to the first
                        // STATICDC view when the trading-source, single-client or in-memory
                        // conditions hold (the last only while MyNetPosition is closed). Otherwise
                        // it goes to the first NETPOSITION view. Index 0 of the list is cast to
                        // IBaseView.
                        if (!isUpdated && Equals(mCurrentReportName.ToUpper(), "NETPOSITION") &&
                            (dataRow["NetpositionType"].ToString().ToUpper().Equals("SETTLEMENT")))
                        {
                            ArrayList netPositionView;

                            if ((ConfigurationService.getTradingSource().Equals("7")) || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ((ConfigurationService.inMemoryReportsDataNetposition) && (PreferencesController.IsMyNetPositionOpen == false))))
                            {
                                if (registeredViews.TryGetValue("STATICDC", out netPositionView))
                                {
                                    EltaDorApplication.WatchController.AddNetPostionScrips((EltaDor.Framework.Interfaces.IBaseView)netPositionView[0], scrips);
                                }
                            }
                            else
                            {
                                if (registeredViews.TryGetValue("NETPOSITION", out netPositionView))
                                {
                                    EltaDorApplication.WatchController.AddNetPostionScrips((EltaDor.Framework.Interfaces.IBaseView)netPositionView[0], scrips);
                                }
                            }
                        }

                    }
                    if (Equals(mCurrentReportName.ToUpper(), "NETPOSITION"))
                    {
                        // Every net position change raises isRefreshNetPosition. FreshInsert and
                        // RowInsert also set the global fresh-insert flag.
                        isRefreshNetPosition = true;
                        if (Equals(updateType, UpdateType.FreshInsert) || Equals(updateType, UpdateType.RowInsert))
                        {
                            ConfigurationService.IsFreshRowInsertNetPosition = true;
                        }
                        //if a daily netposition row is inserted,
                        //store its key in MdepthMapkey for the market refresh.
                        if (dataRow != null && dataRow["NetPositionType"] != null)
                        {
                            // The "Daily" comparison is case-sensitive, unlike the upper-cased
                            // settlement check above. MdepthMapkey receives the same array
                            // instance as key.
                            if (dataRow["NetPositionType"].ToString().Equals("Daily"))
                            {
                                MdepthMapkey = key;

                            }
                        }
                    }
                    // Orders, trades and DP holdings only raise their refresh flags. Other
                    // reports, except net position, call UpdateView on each view registered under
                    // the upper-cased name, passing key, which is null for anything but net
                    // position rows. A view that is not an ITradeMessageView throws, and the error
                    // is logged below, which skips the rest of the views.
                    if (mCurrentReportName.ToUpper().Equals("ORDERSBOOK"))
                    {
                        isRefreshOrderBook = true;
                    }
                    else if (mCurrentReportName.ToUpper().Equals("TRADE"))
                    {
                        isRefreshTradeBook = true;
                    }
                    else if (mCurrentReportName.ToUpper().Equals("DPHOLDINGREPORT"))
                    {
                        ConfigurationService.shouldDPHoldingRefresh = true;
                    }
                    else if (!Equals(mCurrentReportName.ToUpper(), "NETPOSITION"))
                    {
                        ArrayList views;
                        if (registeredViews.TryGetValue(mCurrentReportName.ToUpper(), out views))
                        {
                            for (int counter = 0; counter < views.Count; counter++)
                            {
                                ITradeMessageView view = (ITradeMessageView)views[counter];
                                view.UpdateView(updateType, key);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike NotifyControls, this log call does not depend on the activity logging
                // setting.
                ErrorLogger.Errorlog("SendAsyncNotification" + ex.Message);
            }
        }


        protected void SendAsyncOrderBookNotification(string reportName, UpdateType updateType, object row)
        {
            try
            {
                // Reduced path for order book changes. It uses the same cache conditions for
                // ORDERSBOOK and TRADE plus the registered-view fallback, does no name
                // normalisation, builds no key and calls no views. Only ORDERSBOOK raises a
                // refresh flag here, so TRADE rows are cached without setting isRefreshTradeBook.
                DataRow dataRow = null;
                string mCurrentReportName = reportName;
                //Send notification to all the registered views
                if ((registeredViews != null) && (registeredViews.Count > 0))
                {
                    dataRow = row as DataRow;
                    if ((Equals(mCurrentReportName, "ORDERSBOOK") || Equals(mCurrentReportName, "TRADE"))
                        && ((ConfigurationService.getTradingSource().Equals("7")) || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryOrderAndTrade))
                        && ConfigurationService.inMemoryReportsDataNetposition)
                    {
                        EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    else if (registeredViews.ContainsKey(mCurrentReportName) && (row != null))
                    {
                        EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    if (mCurrentReportName.ToUpper().Equals("ORDERSBOOK"))
                    {
                        isRefreshOrderBook = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log prefix is the same as in SendAsyncNotification, so the two paths cannot
                // be told apart in the log.
                ErrorLogger.Errorlog("SendAsyncNotification" + ex.Message);
            }
        }


        protected void SendAsyncNetPositionNotification(string reportName, UpdateType updateType, object row)
        {
            try
            {
                // Follows the same steps as SendAsyncNotification with these differences: only
                // MYNETPOSITION is normalised, there is no DPHOLDINGREPORT cache branch and no
                // BULKORDER override, and scrips are added for rows with an empty net position
                // type as well as settlement rows.
                DataRow dataRow = null;
                string[] key = null;
                string mCurrentReportName = reportName;
                bool isUpdated = false;
                if ((registeredViews != null) && (registeredViews.Count > 0))
                {
                    if (mCurrentReportName.Equals("MYNETPOSITION"))
                    {
                        mCurrentReportName = "NETPOSITION";
                    }
                    dataRow = row as DataRow;
                    if (Equals(mCurrentReportName, "NETPOSITION") && ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryReportsDataNetposition))
                    {
                        isUpdated = EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    else if ((Equals(mCurrentReportName, "ORDERSBOOK") || Equals(mCurrentReportName, "TRADE"))
                        && ((ConfigurationService.getTradingSource().Equals("7")) || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryOrderAndTrade))
                        && ConfigurationService.inMemoryReportsDataNetposition)
                    {
                        isUpdated = EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }
                    else if (registeredViews.ContainsKey(mCurrentReportName) && (row != null))
                    {
                        isUpdated = EltaDorApplication.ReportDataCache.InsertUpdateRow(reportName, dataRow, updateType);
                    }

                    if (Equals(mCurrentReportName.ToUpper(), "NETPOSITION") && dataRow != null)
                    {
                        key = new string[6];

                        if (dataRow["Exchange"].ToString().ToUpper().Trim().Equals("FONSE"))
                        {
                            key[0] = "NSE";
                        }
                        else if (dataRow["Exchange"].ToString().ToUpper().Trim().Equals("FOBSE"))
                        {
                            key[0] = "BSE";
                        }
                        else
                        {
                            key[0] = dataRow["Exchange"].ToString();
                        }

                        key[1] = dataRow["DFCScripCode"].ToString().ToUpper();
                        key[2] = dataRow["UMC"].ToString();
                        key[3] = dataRow["Scrip"].ToString();
                        key[4] = dataRow["ScripName"].ToString();
                        key[5] = dataRow["Underlying"].ToString();
                        string[][] scrips = { key };
                        if (!isUpdated && Equals(mCurrentReportName.ToUpper(), "NETPOSITION"))
                        {
                            // For example, a row with NetpositionType "" or "settlement" that the
                            // cache did not take adds its key to the static or net position view.
                            // A "Daily" row does not.
                            if (dataRow["NetpositionType"].ToString().ToUpper().Equals("SETTLEMENT") || dataRow["NetpositionType"].ToString().ToUpper().Equals(""))
                            {
                                ArrayList netPositionView;

                                if ((ConfigurationService.getTradingSource().Equals("7")) || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ((ConfigurationService.inMemoryReportsDataNetposition) && (PreferencesController.IsMyNetPositionOpen == false))))
                                {
                                    if (registeredViews.TryGetValue("STATICDC", out netPositionView))
                                    {
                                        EltaDorApplication.WatchController.AddNetPostionScrips((EltaDor.Framework.Interfaces.IBaseView)netPositionView[0], scrips);
                                    }
                                }
                                else if (registeredViews.TryGetValue("NETPOSITION", out netPositionView))
                                {
                                    EltaDorApplication.WatchController.AddNetPostionScrips((EltaDor.Framework.Interfaces.IBaseView)netPositionView[0], scrips);
                                }
                            }
                        }

                    }
                    // The refresh flags and MdepthMapkey are set exactly as in
                    // SendAsyncNotification, and only "Daily" rows update the key.
                    if (Equals(mCurrentReportName.ToUpper(), "NETPOSITION"))
                    {
                        isRefreshNetPosition = true;
                        if (Equals(updateType, UpdateType.FreshInsert) || Equals(updateType, UpdateType.RowInsert))
                        {
                            ConfigurationService.IsFreshRowInsertNetPosition = true;
                        }
                        //if a daily netposition row is inserted,
                        //store its key in MdepthMapkey for the market refresh.
                        if (dataRow != null && dataRow["NetPositionType"] != null)
                        {
                            if (dataRow["NetPositionType"].ToString().Equals("Daily"))
                            {
                                MdepthMapkey = key;

                            }
                        }
                    }
                    if (mCurrentReportName.ToUpper().Equals("ORDERSBOOK"))
                    {
                        isRefreshOrderBook = true;
                    }
                    else if (mCurrentReportName.ToUpper().Equals("TRADE"))
                    {
                        isRefreshTradeBook = true;
                    }
                    else if (mCurrentReportName.ToUpper().Equals("DPHOLDINGREPORT"))
                    {
                        ConfigurationService.shouldDPHoldingRefresh = true;
                    }
                    else if (!Equals(mCurrentReportName.ToUpper(), "NETPOSITION"))
                    {
                        // Reached only for report names other than ORDERSBOOK, TRADE,
                        // DPHOLDINGREPORT and NETPOSITION. Each view under that name gets
                        // UpdateView with a null key.
                        ArrayList views;
                        if (registeredViews.TryGetValue(mCurrentReportName.ToUpper(), out views))
                        {
                            for (int counter = 0; counter < views.Count; counter++)
                            {
                                ITradeMessageView view = (ITradeMessageView)views[counter];
                                view.UpdateView(updateType, key);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("SendAsyncNotification" + ex.Message);
            }
        }

        /// <summary>
        /// Retrieve the external data those are not exists in orders and call the appropriate interface method. this method is a
        /// must to retrieve them and call the appropriate interface method. Some of the data's like scripname, expirydate etc.. are
        /// stored the database field where needed, but those data will be retireved if they were not stored
        /// </summary>
        /// <param name="tradeEntity"></param>
        protected static void GetExternalObjects(TradesEntity tradeEntity)
        {
            // Fills the entity from the scrip master found by exchange and scrip. A null lookup
            // leaves the entity untouched. Each field is read with ToString, so the lookup must
            // supply every name used below.
            ExternalFields extFields = LookUpService.ScripCodeGetDetails(tradeEntity.Exchange, tradeEntity.Scrip);
            if (extFields != null)
            {
                tradeEntity.SymbolScripID = extFields.GetFieldValue("SHORTNAME").ToString();
                // A scrip containing "~S:" keeps its text unchanged.
                if (tradeEntity.Scrip.Contains("~S:"))
                {
                    string temp = tradeEntity.Scrip;
                    tradeEntity.Scrip = temp;
                }
                else if (tradeEntity.Scrip.Contains("~"))
                {
                    // For "SYMBOL~..." the part before '~' is replaced by the master short name
                    // when the two differ.
                    string tempSymbol = tradeEntity.Scrip.Substring(0, tradeEntity.Scrip.IndexOf("~"));
                    // For example, "ABC~EQ" with the short name "ABCD" becomes "ABCD~EQ". An empty
                    // short name, a matching prefix, or a scrip starting with '~' (empty prefix)
                    // leaves the scrip unchanged.
                    if (!tradeEntity.SymbolScripID.Equals(string.Empty) && !tempSymbol.Equals(tradeEntity.SymbolScripID.ToString())) //If scrip code is different.
                    {
                        if (!tempSymbol.Equals(string.Empty) && !tempSymbol.Equals(null)) //valid scripcode
                        {
                            tempSymbol = tradeEntity.SymbolScripID + tradeEntity.Scrip.Substring(tempSymbol.Length); //replace the new scripcode
                            tradeEntity.Scrip = tempSymbol;
                        }
                    }
                }
                // ScripCode and UMC both take the TOKEN value. OptionType is filled only for
                // instrument types starting with "O" and is empty otherwise.
                tradeEntity.InstrumentType = extFields.GetFieldValue("INSTRUMENTTYPE").ToString();
                tradeEntity.InstrumentName = extFields.GetFieldValue("INSTRUMENTNAME").ToString();
                tradeEntity.ScripCode = extFields.GetFieldValue("TOKEN").ToString();
                tradeEntity.OptionType = tradeEntity.InstrumentType.StartsWith("O") ? extFields.GetFieldValue("OPTIONTYPE").ToString() : "";
                // This exchange comparison is case-sensitive, whereas the lot-size check below
                // upper-cases the exchange first.
                if (tradeEntity.Exchange.Equals("FOBSE")) //BSE option have company name as Derivative chain scrip code. Spot option retrieved from master
                {
                    tradeEntity.ScripName = extFields.GetFieldValue("DERIVATIVECHAINSCRIPCODE").ToString();
                }
                else
                {
                    tradeEntity.ScripName = extFields.GetFieldValue("COMPANYNAME").ToString();
                }

                tradeEntity.Series = extFields.GetFieldValue("SEREXP").ToString();
                if (tradeEntity.Exchange.ToUpper().Equals("FONSE") || tradeEntity.Exchange.ToUpper().Equals("MCXSX"))
                {
                    tradeEntity.LotSize = extFields.GetFieldValue("LOTSIZE").ToString();
                }
                else
                {
                    tradeEntity.LotSize = extFields.GetFieldValue("LOTSIZE").ToString();
                }
                tradeEntity.UMC = extFields.GetFieldValue("TOKEN").ToString();
                tradeEntity.StrikePrice = extFields.GetFieldValue("STRIKEPRICE").ToString();
                // A non-empty expiry is parsed with the current culture and rewritten as
                // dd-MMM-yyyy in upper case, so month abbreviations come out in capitals. An empty
                // expiry stays empty.
                tradeEntity.ExpiryDate = !string.IsNullOrEmpty(extFields.GetFieldValue("EXPIRYDATE").ToString()) ? Convert.ToDateTime(extFields.GetFieldValue("EXPIRYDATE")).ToString("dd-MMM-yyyy").ToUpper() : extFields.GetFieldValue("EXPIRYDATE").ToString();
                tradeEntity.DFCScripCode = extFields.GetFieldValue("DFCSCRIPCODE").ToString();
                tradeEntity.ISINCode = extFields.GetFieldValue("ISINCODE").ToString();
            }
        }

        /// <summary>
        /// Sets the order status of the trade entity based on its order type (MODIFY or CANCEL)
        /// </summary>
        /// <param name="tradeEntity"></param>
        protected static void GetOrderStatus(TradesEntity tradeEntity, bool isExerciseOrder)
        {
            // OrderType and OrderStatus must be non-null. A pipe-separated order type such as
            // "MODIFY|A|B" is split, and its first token becomes the stored OrderType.
            Tokenizer exOrderIDToken = null;

            if (tradeEntity.OrderType.Contains("|"))
            {
                exOrderIDToken = new Tokenizer(tradeEntity.OrderType, "|");
                tradeEntity.OrderType = exOrderIDToken.NextToken();
            }

            // Matching ignores case. Order types other than MODIFY and CANCEL leave the status
            // unchanged.
            switch (tradeEntity.OrderType.ToUpper())
            {
                case "MODIFY":
                    if (isExerciseOrder)
                    {
                        // For exercise orders, a REJECTED status becomes EXERCISED and any other
                        // status is kept.
                        tradeEntity.OrderStatus = tradeEntity.OrderStatus = tradeEntity.OrderStatus.ToUpper().Equals("REJECTED") ? tradeEntity.OrderStatus = "EXERCISED" : tradeEntity.OrderStatus;
                    }
                    if (exOrderIDToken != null)
                    {
                        // The second token is skipped, and when Count is still above zero the next
                        // token becomes PreviousBrokerTranId, so "MODIFY|A|B" yields "B".
                        exOrderIDToken.NextToken();
                        if (exOrderIDToken.Count > 0)
                        {
                            tradeEntity.PreviousBrokerTranId = exOrderIDToken.NextToken();
                        }
                    }
                    return;
                case "CANCEL":
                    // For cancels, ACCEPTED and EXERCISED become CANCELLED, and REJECTED becomes
                    // EXERCISED only for exercise orders. Any other status is left as it is.
                    switch (tradeEntity.OrderStatus.ToUpper())
                    {
                        case "ACCEPTED":
                            tradeEntity.OrderStatus = "CANCELLED";
                            return;
                        case "REJECTED":
                            if (isExerciseOrder)
                            {
                                tradeEntity.OrderStatus = "EXERCISED";
                            }
                            return;
                        case "EXERCISED":
                            tradeEntity.OrderStatus = "CANCELLED";
                            return;
                    }
                    return;
            }
        }

        protected int GetReportColumnIndex(DataTable rptTable, string columnName)
        {
            // The table must have a ColumnName column, because the filter below selects on it.
            if ((rptTable == null) ||
                (columnName == null) ||
                (rptTable.Rows.Count == 0))
            {
                return -1;
            }
            // Returns -1 when the table is null, empty or the name is null. A name with no
            // matching row makes Select return an empty array, so -1 is returned as well.
            // Single quotes are doubled so a name like O'Neil stays a valid filter
            // literal.
            DataRow[] matchedRows = rptTable.Select(string.Format(" ColumnName = '{0}'", columnName.Replace("'", "''")));
            // Only the first matching row counts when names repeat. The result is that row's
            // position within Rows.
            return matchedRows.Length > 0 ? rptTable.Rows.IndexOf(matchedRows[0]) : -1;
        }

        #region Mapping Methods

        /// <summary>
        /// Retrieve the Index scrips to be mapped for UI
        /// </summary>
        /// <returns> The Dictionary with Indices Security mapping</returns>
        private Dictionary<string, string> GetIndexMappings()
        {
            // A new DAL object is created per call and disposed by the using block after the
            // mappings are returned.
            using (ScripMappingDAL ScripMapping = new ScripMappingDAL())
            {
                return ScripMapping.GetIndexeSecuritiesMappings();
            }
        }

        /// <summary>
        /// Retrieve the client map details for the Dealer
        /// </summary>
        private void GetDealerClientMap()
        {
            using (MapClientDAL MapClient = new MapClientDAL())
            {
                // Each call replaces the ClientMap field with a freshly loaded map.
                ClientMap = MapClient.GetClientId();
            }
        }

        /// <summary>
        /// Mapping the client code with Client Type (CLI_PRO)
        /// </summary>
        /// <param name="clientCode">The client code to be mapped</param>
        /// <returns>Retuns the Client Type</returns>
        protected string GetClientType(string clientCode)
        {
            // Checks run in order. Trading source "7" returns SELF before any comparison. A match
            // with a broker id returns PRO, then the dealer's own code returns DEALER, and
            // anything else is CLI. A BrokerClientID containing '^' holds several ids, so "B1^B2"
            // with client "B2" gives PRO. A code that equals both a broker id and the dealer code
            // returns PRO, and all comparisons are case-sensitive.
            if (EltaDorApplication.DealerInfo.BrokerClientID.Contains("^"))
            {
                if (EltaDorApplication.DealerInfo.Source == "7")
                {
                    return "SELF";
                }
                string[] brokerClients = EltaDorApplication.DealerInfo.BrokerClientID.Split('^');
                if (brokerClients != null && brokerClients.Length > 0)
                {
                    for (int i = 0; i < brokerClients.Length; ++i)
                    {
                        if (brokerClients[i].Equals(clientCode))
                        {
                            return "PRO";
                        }
                    }
                }
            }
            else
            {
                if (EltaDorApplication.DealerInfo.Source == "7")
                {
                    return "SELF";
                }
                if (EltaDorApplication.DealerInfo.BrokerClientID.Equals(clientCode))
                {
                    return "PRO";
                }
            }
            if (EltaDorApplication.DealerInfo.ClientCode.Equals(clientCode))
            {
                return "DEALER";
            }
            return "CLI";
        }

        /// <summary>
        /// Get the Latest Updated Orders Time stamp based on the report name passed.
        /// </summary>
        /// <param name="reportName">Order Book or Trade Book</param>
        /// <param name="reportFilter">Filter Query with Client Code for sticky and cache support</param>
        /// <returns>Return Orders updated or created maximum time stamp</returns>
        public static DateTime GetMaxTimeStamp(string reportName, string reportFilter)
        {
            using (TradeReportsDAL trade = new TradeReportsDAL())
            {
                // Static, and opens and disposes its own DAL object on each call.
                return trade.GetMaxTimeStampSQL(reportName, reportFilter);
            }
        }
        #endregion
        #endregion
    }
}
