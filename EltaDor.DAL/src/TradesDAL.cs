/*
 * Builds stored-procedure parameters from a TradesEntity and runs order, remarks, DP holding and
 * asset updates, plus a few plain SQL reads used for online backup. Each write method first fills
 * parameters onto the instance's shared DatabaseHelper through one of the private builders, then
 * calls ExecuteDataSet with a procedure name, so the parameter build and the execute must stay
 * paired within one call. The update methods return the first row of each result table inside an
 * object array, leaving a slot null when its table is missing or empty. The parameter builders
 * parse numeric strings, default empty values, and write some normalised values back onto the
 * entity.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.DAL
{
    /// <summary>
    /// TradesDAL class used to CRUD of Trades From Sql tabel .
    /// </summary>
    public partial class TradesDAL : IDisposable
    {
        #region Variables Declaration

        /// <summary>
        /// Helper created once per instance and shared by every method, so parameters added by a
        /// builder stay on this object until the ExecuteDataSet that follows.
        /// </summary>
        private DatabaseHelper _dbHelper;
        private bool _disposed;

        #endregion Variables Declaration

        /// <summary>
        /// Constructor to creat new instance of trades DAL.
        /// </summary>
        public TradesDAL()
        {
            // Each TradesDAL gets its own helper; two instances do not share parameter state.
            _dbHelper = new DatabaseHelper();
        }

        /// <summary>
        /// This method update the Remarks field of mentioned order..
        /// </summary>
        /// <param name="tradesEntity">Order details Entity</param>
        /// <returns>number of rows</returns>
        public object[] UpdateRemarks(TradesEntity tradesEntity)
        {
            // Two slots are allocated but only the first is ever filled here, so callers should
            // read orders[0] and expect null when the procedure returns no rows.
            var orders = new object[2];
            try
            {
                // The two parameters are added straight onto the shared helper and consumed by the
                // ExecuteDataSet call below.
                _dbHelper.AddParameterFP("@OrderID", tradesEntity.OREOrderID);
                _dbHelper.AddParameterFP("@UserRemarks", tradesEntity.Remarks);
                DataSet dsLoadReports = new DataSet();
                // Uses CloseOnExit, unlike the other update methods in this class, which pass
                // KeepOpen.
                dsLoadReports = _dbHelper.ExecuteDataSet("USP_UpdateRemarks", CommandType.StoredProcedure, ConnectionState.CloseOnExit, "SQLOrder");
                // Only the first row of the first table is kept; an empty first table leaves
                // orders[0] null.
                if (dsLoadReports != null && dsLoadReports.Tables[0] != null && dsLoadReports.Tables[0].Rows.Count > 0)
                {
                    orders[0] = dsLoadReports.Tables[0].Rows[0];
                }
                return orders;
            }
            catch (Exception exception) { throw exception; }
        }

        /// <summary>
        /// This method is used to Create a order entry.
        /// </summary>
        /// <param name="tradesEntity">order detail entity</param>
        /// <returns>Number of rows are affected</returns>
        public object[] CreateOrderEntry(TradesEntity tradesEntity)
        {
            // Three slots map one-to-one to the first three result tables; any table that is
            // absent or has no rows leaves its slot null, so callers must null-check each slot
            // separately.
            var orders = new object[3];
            try
            {
                // Fills every order parameter, and as a side effect may rewrite
                // tradesEntity.TermValidity and tradesEntity.OrderCategory on the caller's object.
                AddSqlParameters(tradesEntity, _dbHelper);
                DataSet dsLoadReports = new DataSet();
                // The InprocessOrderModifyCancel flag only chooses which procedure runs; both
                // receive the same parameter set built above.
                if (tradesEntity.InprocessOrderModifyCancel)
                {
                    dsLoadReports = _dbHelper.ExecuteDataSet("usp_InprocessOrderModifyCancelStatus", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                }
                else
                {
                    dsLoadReports = _dbHelper.ExecuteDataSet("usp_CreateOrderEntry", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                }
                // Tables.Count is checked before each index so a result with one or two tables
                // fills only the matching slots.
                if (dsLoadReports != null && dsLoadReports.Tables.Count > 0)
                {
                    if (dsLoadReports.Tables[0] != null && dsLoadReports.Tables[0].Rows.Count > 0)
                    {
                        orders[0] = dsLoadReports.Tables[0].Rows[0];
                    }
                    if (dsLoadReports.Tables.Count > 1 && dsLoadReports.Tables[1] != null && dsLoadReports.Tables[1].Rows.Count > 0)
                    {
                        orders[1] = dsLoadReports.Tables[1].Rows[0];
                    }
                    if (dsLoadReports.Tables.Count > 2 && dsLoadReports.Tables[2] != null && dsLoadReports.Tables[2].Rows.Count > 0)
                    {
                        orders[2] = dsLoadReports.Tables[2].Rows[0];
                    }

                }
                return orders;
            }
            catch (Exception exception)
            {
                // Conversion errors from the parameter builder, such as a non-numeric Quantity,
                // also land here; they are logged and rethrown to the caller.
                ErrorLogger.Errorlog("(TradesDAL)CreateOrderEntry :" + exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Update DPHolding Report
        /// </summary>
        /// <param name="tradesEntity"></param>
        /// <returns></returns>
        public object[] UpdateDPHoldingReport(TradesEntity tradesEntity)
        {
            try
            {
                // One slot holding the first returned row, or null when the procedure returns
                // nothing.
                var orders = new object[1];
                // Converts the asset quantity and price strings; a non-numeric value throws here
                // and is handled by the catch below.
                AddSqlParametersForDPHolding(tradesEntity, _dbHelper);
                DataSet ds = new DataSet();
                ds = _dbHelper.ExecuteDataSet("Usp_UpdateDPHoldingReport", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                // The rows check runs only after confirming at least one table exists.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    orders[0] = ds.Tables[0].Rows[0];

                }
                return orders;
            }
            catch (Exception exception)
            {
                // Unlike CreateOrderEntry, failures are logged and swallowed, so a null return
                // means the update failed while an array with a null slot means it ran but
                // returned no row.
                ErrorLogger.Errorlog("(TradesDAL)UpdateDPHoldingReport :" + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Mirrors UpdateDPHoldingReport with the same parameter builder and the same
        /// null-on-failure contract, but runs Usp_UpdateAssetReport instead.
        /// </summary>
        public object[] UpdateAssetReport(TradesEntity tradesEntity)
        {
            try
            {
                var orders = new object[1];
                AddSqlParametersForDPHolding(tradesEntity, _dbHelper);
                DataSet ds = new DataSet();
                ds = _dbHelper.ExecuteDataSet("Usp_UpdateAssetReport", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    orders[0] = ds.Tables[0].Rows[0];

                }
                return orders;
            }
            catch (Exception exception)
            {
                // The logged label names the procedure rather than the method.
                ErrorLogger.Errorlog("(TradesDAL)Usp_UpdateAssetReport :" + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Adds the sql parameters for dpholding.
        /// </summary>
        /// <param name="tradesEntity">The trades entity.</param>
        /// <param name="dbHelper">The database helper.</param>
        private void AddSqlParametersForDPHolding(TradesEntity tradesEntity, DatabaseHelper dbHelper)
        {
            // Each quantity treats null or empty as 0 and otherwise parses with Convert.ToInt32,
            // e.g. "250" becomes 250 while "2.5" throws a FormatException.
            dbHelper.AddParameterFP("@OpenQuantity", (string.IsNullOrEmpty(tradesEntity.AssetOpenQty)) ? 0 : Convert.ToInt32(tradesEntity.AssetOpenQty));
            dbHelper.AddParameterFP("@PendingQty", (string.IsNullOrEmpty(tradesEntity.AssetPendingQty)) ? 0 : Convert.ToInt32(tradesEntity.AssetPendingQty));
            dbHelper.AddParameterFP("@TradedQty", (string.IsNullOrEmpty(tradesEntity.AssetTradedQty)) ? 0 : Convert.ToInt32(tradesEntity.AssetTradedQty));
            dbHelper.AddParameterFP("@AvailableQty", (string.IsNullOrEmpty(tradesEntity.AssetAvailableQty)) ? 0 : Convert.ToInt32(tradesEntity.AssetAvailableQty));
            // Price and collateral value parse as doubles, so "101.75" is sent as 101.75; empty
            // gives 0.
            dbHelper.AddParameterFP("@LastTradedPrice", (string.IsNullOrEmpty(tradesEntity.AssetLTP)) ? 0 : Convert.ToDouble(tradesEntity.AssetLTP));
            dbHelper.AddParameterFP("@AMSID", tradesEntity.AssetAMSID);
            dbHelper.AddParameterFP("@CollateralValue", (string.IsNullOrEmpty(tradesEntity.AssetCollateralValue)) ? 0 : Convert.ToDouble(tradesEntity.AssetCollateralValue));
            // The two collateral parameters are added only when AutoAsset is on, so the parameter
            // set passed to both asset procedures depends on that setting.
            if (ConfigurationService.AutoAsset)
            {
                dbHelper.AddParameterFP("@CollateralQty", (string.IsNullOrEmpty(tradesEntity.CollateralQty)) ? 0 : Convert.ToDouble(tradesEntity.CollateralQty));
                dbHelper.AddParameterFP("@CFSQty", (string.IsNullOrEmpty(tradesEntity.CFSQty)) ? 0 : Convert.ToDouble(tradesEntity.CFSQty));
            }
        }

        /// <summary>
        /// Builds an order parameter set through AddParameter rather than AddParameterFP; some
        /// names here are passed without the @ prefix, exactly as written.
        /// </summary>
        private void AddParameters(TradesEntity tradesEntity, DatabaseHelper dbHelper)
        {
            dbHelper.AddParameter("@Scrip", tradesEntity.Scrip.Trim());
            dbHelper.AddParameter("@Quantity", (string.IsNullOrEmpty(tradesEntity.Quantity)) ? 0 : Convert.ToInt32(tradesEntity.Quantity));
            dbHelper.AddParameter("@DisclosedQuantity", (string.IsNullOrEmpty(tradesEntity.DisclosedQuantity)) ? 0 : Convert.ToInt32(tradesEntity.DisclosedQuantity));
            dbHelper.AddParameter("@PendingQuantity", (string.IsNullOrEmpty(tradesEntity.OriginalRemainingQty)) ? 0 : Convert.ToInt32(tradesEntity.OriginalRemainingQty));
            dbHelper.AddParameter("@Price", (string.IsNullOrEmpty(tradesEntity.Price)) ? "0.0" : tradesEntity.Price);
            dbHelper.AddParameter("@TriggerPrice", (string.IsNullOrEmpty(tradesEntity.TriggerPrice)) ? 0 : Convert.ToDouble(tradesEntity.TriggerPrice));
            dbHelper.AddParameter("@BuySellIndicator", tradesEntity.BuySellIndicator);
            dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
            dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
            dbHelper.AddParameter("@MarketOrder", tradesEntity.MarketOrder);
            dbHelper.AddParameter("@OrderTerms", tradesEntity.OrderTerms);
            // For GTD terms the validity text is passed through the MMDDYYYY date converter and
            // stored back on the entity; for any other terms it is only reassigned as its own
            // string form.
            if (!string.IsNullOrEmpty(tradesEntity.TermValidity.ToString()) && tradesEntity.OrderTerms == "GTD")
            {
                tradesEntity.TermValidity = ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(tradesEntity.TermValidity.ToString());
            }
            else
            {
                tradesEntity.TermValidity = tradesEntity.TermValidity.ToString();
            }
            dbHelper.AddParameter("@GoodTillDaysOrDates", tradesEntity.TermValidity);
            dbHelper.AddParameter("@ProClientId", tradesEntity.AccRefCode);
            dbHelper.AddParameter("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
            dbHelper.AddParameter("@UserRemarks", tradesEntity.Remarks);
            dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
            dbHelper.AddParameter("@CPBrokerId", tradesEntity.CounterPartyBrokerID);
            dbHelper.AddParameter("@AuctionNo", tradesEntity.AuctionNo);
            dbHelper.AddParameter("@OrderID", tradesEntity.OREOrderID);
            dbHelper.AddParameter("@OrderType", tradesEntity.OrderType);
            dbHelper.AddParameter("@Status", tradesEntity.OrderStatus);
            dbHelper.AddParameter("@TotalQuantity", (string.IsNullOrEmpty(tradesEntity.TotalQuantity)) ? 0 : Convert.ToInt32(tradesEntity.TotalQuantity));
            dbHelper.AddParameter("@Symbol", tradesEntity.SymbolScripID);
            dbHelper.AddParameter("@InstrumentName", tradesEntity.InstrumentName);
            dbHelper.AddParameter("@Token", tradesEntity.ScripCode);
            dbHelper.AddParameter("@ProtectionPer", (string.IsNullOrEmpty(tradesEntity.SingleFillIndicator)) ? 0 : Convert.ToDouble(tradesEntity.SingleFillIndicator));
            dbHelper.AddParameter("@OptionType", tradesEntity.OptionType);
            dbHelper.AddParameter("@ScripName", tradesEntity.ScripName);
            // With an order date, date and time are joined by a space and parsed by the DDMMYYYY
            // converter; without one the current date and time is used instead.
            if (!string.IsNullOrEmpty(tradesEntity.OrderDate))
            {
                dbHelper.AddParameter("@OrderDateTime", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.OrderDate.ToString().Trim() + " " + tradesEntity.OrderTime));
            }
            else
            {
                dbHelper.AddParameter("@OrderDateTime", ConversionUtility.CurrentDateTime());
            }
            dbHelper.AddParameter("@Series", tradesEntity.Series);
            dbHelper.AddParameter("@TranID", tradesEntity.BrokerTranID);
            dbHelper.AddParameter("@StrikePrice", tradesEntity.StrikePrice);
            dbHelper.AddParameter("@ExpiryDate", tradesEntity.ExpiryDate);
            dbHelper.AddParameter("ExchangeOrderNumber", tradesEntity.ExchangeOrderId);
            dbHelper.AddParameter("Group", tradesEntity.Group);
            // ContractSize defaults to 1, not 0, when empty, e.g. "" becomes 1 and "50" becomes
            // 50.0.
            dbHelper.AddParameter("ContractSize", (string.IsNullOrEmpty(tradesEntity.ContractSize)) ? 1 : Convert.ToDouble(tradesEntity.ContractSize));
            dbHelper.AddParameter("OrderCategory", tradesEntity.OrderCategory);
            dbHelper.AddParameter("TradeType", tradesEntity.TradeType);
            dbHelper.AddParameter("SegmentAccount", tradesEntity.Segment);
            dbHelper.AddParameter("Message", tradesEntity.ErrorMessage);
            // Stays empty unless a dealer-client table is loaded and contains a row for this
            // client.
            string clientName="";
            if (ConfigurationService.dtDealerClient != null)
            {
                // Single quotes in the client code are doubled so the code stays inside the
                // filter's string literal, e.g. AB'1 becomes 'AB''1'; a null client code is looked
                // up as empty.
                DataRow[] dr = ConfigurationService.dtDealerClient.Select("ClientId = '" + (tradesEntity.ClientCode ?? string.Empty).Replace("'", "''") + "'");
                if (dr != null && dr.Length > 0)
                {
                    clientName = dr[0]["ClientName"].ToString();
                }
                dbHelper.AddParameter("ClientName", clientName);
            }
            else
            {
                dbHelper.AddParameter("ClientName", clientName);
            }
            dbHelper.AddParameter("ErrorCode", tradesEntity.Errorcode);
            // Both under-process flags are always sent as 0 by this builder.
            dbHelper.AddParameter("ModifyUnderProcess", 0);
            dbHelper.AddParameter("CancelUnderProcess", 0);


        }

        /// <summary>
        /// Builds the full order parameter set used by CreateOrderEntry; besides adding parameters
        /// it normalises TermValidity and may reclassify OrderCategory on the entity itself, so the
        /// caller sees those changes afterwards.
        /// </summary>
        private void AddSqlParameters(TradesEntity tradesEntity, DatabaseHelper dbHelper)
        {
            dbHelper.AddParameterFP("@Scrip", tradesEntity.Scrip.Trim());
            dbHelper.AddParameterFP("@Quantity", (string.IsNullOrEmpty(tradesEntity.Quantity)) ? 0 : Convert.ToInt32(tradesEntity.Quantity));
            dbHelper.AddParameterFP("@DisclosedQuantity", (string.IsNullOrEmpty(tradesEntity.DisclosedQuantity)) ? 0 : Convert.ToInt32(tradesEntity.DisclosedQuantity));
            dbHelper.AddParameterFP("@PendingQuantity", (string.IsNullOrEmpty(tradesEntity.OriginalRemainingQty)) ? 0 : Convert.ToInt32(tradesEntity.OriginalRemainingQty));
            dbHelper.AddParameterFP("@Price", (string.IsNullOrEmpty(tradesEntity.Price)) ? "0.0" : tradesEntity.Price);
            dbHelper.AddParameterFP("@TriggerPrice", (string.IsNullOrEmpty(tradesEntity.TriggerPrice)) ? 0 : Convert.ToDouble(tradesEntity.TriggerPrice));
            dbHelper.AddParameterFP("@BuySellIndicator", tradesEntity.BuySellIndicator);
            dbHelper.AddParameterFP("@ClientCode", tradesEntity.ClientCode);
            dbHelper.AddParameterFP("@Exchange", tradesEntity.Exchange);
            // An empty MarketOrder string is sent as 0; otherwise it is parsed as an integer, e.g.
            // "1" becomes 1.
            if (tradesEntity.MarketOrder.ToString().Equals(string.Empty))
            {
                dbHelper.AddParameterFP("@MarketOrder", Convert.ToInt32(0));
            }
            else
            {
                dbHelper.AddParameterFP("@MarketOrder", Convert.ToInt32(tradesEntity.MarketOrder));
            }
            dbHelper.AddParameterFP("@OrderTerms", tradesEntity.OrderTerms);
            // A validity of "0" (after trimming) is treated as no validity and cleared to empty on
            // the entity.
            if (tradesEntity.TermValidity.Trim().Equals("0"))
            {
                tradesEntity.TermValidity = string.Empty;
            }
            // For GTD or VTD terms the value is reassigned from its own string form, so the text
            // passed on is unchanged.
            if (!string.IsNullOrEmpty(tradesEntity.TermValidity.ToString()))
            {
                if (tradesEntity.OrderTerms.ToUpper().Trim().Equals("GTD") || tradesEntity.OrderTerms.ToUpper().Trim().Equals("VTD"))
                {
                    tradesEntity.TermValidity = tradesEntity.TermValidity.ToString();
                }
            }
            dbHelper.AddParameterFP("@GoodTillDaysOrDates", tradesEntity.TermValidity);
            dbHelper.AddParameterFP("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
            dbHelper.AddParameterFP("@UserRemarks", tradesEntity.Remarks);
            dbHelper.AddParameterFP("@ProtectionPer", (string.IsNullOrEmpty(tradesEntity.SingleFillIndicator)) ? 0 : Convert.ToDouble(tradesEntity.SingleFillIndicator));
            dbHelper.AddParameterFP("@TradingAccount", tradesEntity.TradingAccount);
            dbHelper.AddParameterFP("@CPBrokerId", tradesEntity.CounterPartyBrokerID);
            dbHelper.AddParameterFP("@AccRefCode", tradesEntity.AccRefCode);
            dbHelper.AddParameterFP("@AuctionNo", tradesEntity.AuctionNo);
            dbHelper.AddParameterFP("@OrderID", tradesEntity.OREOrderID);
            dbHelper.AddParameterFP("@OrderType", tradesEntity.OrderType);
            dbHelper.AddParameterFP("@Status", tradesEntity.OrderStatus);
            dbHelper.AddParameterFP("@TotalQuantity", (string.IsNullOrEmpty(tradesEntity.TotalQuantity)) ? 0 : Convert.ToInt32(tradesEntity.TotalQuantity));
            // Same date handling as the other builders: order date plus a space plus order time
            // through the DDMMYYYY converter, or the current date and time when no date is given.
            if (!string.IsNullOrEmpty(tradesEntity.OrderDate))
            {
                dbHelper.AddParameterFP("@OrderDateTime", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.OrderDate.ToString().Trim() + " " + tradesEntity.OrderTime));
            }
            else
            {
                dbHelper.AddParameterFP("@OrderDateTime", ConversionUtility.CurrentDateTime());
            }
            dbHelper.AddParameterFP("@TranID", tradesEntity.BrokerTranID);
            dbHelper.AddParameterFP("@ExchangeOrderNumber", tradesEntity.ExchangeOrderId);
            dbHelper.AddParameterFP("@Group", tradesEntity.Group);
            // Empty ContractSize is sent as 1 so it never becomes zero by default.
            dbHelper.AddParameterFP("@ContractSize", (string.IsNullOrEmpty(tradesEntity.ContractSize)) ? 1 : Convert.ToDouble(tradesEntity.ContractSize));

            // Only orders whose category is NORMAL in any letter case are reclassified from
            // trigger and price; every other category is sent as given.
            if (tradesEntity.OrderCategory.ToUpper().Equals("NORMAL"))
            {
                // A positive trigger with price "MARKET" or 0 gives SL-Market, e.g. trigger "5",
                // price "0"; a positive trigger with a positive price gives StopLoss, e.g. trigger
                // "5", price "101.5".
                if ((!String.IsNullOrEmpty(tradesEntity.TriggerPrice) && Convert.ToDouble(tradesEntity.TriggerPrice) > 0) && (tradesEntity.Price.ToUpper().Equals("MARKET") || Convert.ToDouble(tradesEntity.Price).Equals(0)))
                {
                    tradesEntity.OrderCategory = "SL-Market";
                }
                else if ((!String.IsNullOrEmpty(tradesEntity.TriggerPrice) && Convert.ToDouble(tradesEntity.TriggerPrice) > 0) && (!tradesEntity.Price.ToUpper().Equals("MARKET") && Convert.ToDouble(tradesEntity.Price) > 0))
                {
                    tradesEntity.OrderCategory = "StopLoss";
                }
                else if (String.IsNullOrEmpty(tradesEntity.TriggerPrice) || Convert.ToDouble(tradesEntity.TriggerPrice).Equals(0))
                {
                    if (!string.IsNullOrEmpty(tradesEntity.Price) && !tradesEntity.Price.ToUpper().Equals("MARKET") && Convert.ToDouble(tradesEntity.Price) > 0)
                    {
                        tradesEntity.OrderCategory = "Limit";
                    }
                    else if (String.IsNullOrEmpty(tradesEntity.TriggerPrice) || Convert.ToDouble(tradesEntity.TriggerPrice).Equals(0))
                    {
                        if (string.IsNullOrEmpty(tradesEntity.Price) || tradesEntity.Price.ToUpper().Equals("MARKET") || Convert.ToDouble(tradesEntity.Price).Equals(0))
                        {
                            tradesEntity.OrderCategory = "Market";
                        }
                    }
                }
            }
            dbHelper.AddParameterFP("@OrderCategory", tradesEntity.OrderCategory);
            dbHelper.AddParameterFP("@TradeType", tradesEntity.TradeType);
            dbHelper.AddParameterFP("@SegmentAccount", tradesEntity.Segment);
            // The "O|" marker is stripped from the message, e.g. "O|Rejected" becomes "Rejected".
            dbHelper.AddParameterFP("@Message", tradesEntity.ErrorMessage.Replace("O|", ""));
            // An empty error code is sent as "0"; a null code is not equal to "" and is passed
            // through as null.
            dbHelper.AddParameterFP("@ErrorCode", tradesEntity.Errorcode == "" ? "0" : tradesEntity.Errorcode);
            dbHelper.AddParameterFP("@OrderInitiator", tradesEntity.OrderInitiator);
            dbHelper.AddParameterFP("@TotalExecutedQuantity", (string.IsNullOrEmpty(tradesEntity.TradedQuantity)) ? 0 : Convert.ToInt32(tradesEntity.TradedQuantity));
        }

        /// <summary>
        /// Builds a smaller parameter set keyed by order id for modify or cancel status, deriving
        /// MarketOrder from the price rather than reading it from the entity.
        /// </summary>
        private void AddSqlParametersForModifyCancel(TradesEntity tradesEntity, DatabaseHelper dbHelper)
        {
            dbHelper.AddParameterFP("@OrderID", tradesEntity.OREOrderID);
            dbHelper.AddParameterFP("@OrderType", tradesEntity.OrderType);
            dbHelper.AddParameterFP("@Status", tradesEntity.OrderStatus);
            dbHelper.AddParameterFP("@TranID", tradesEntity.BrokerTranID);
            dbHelper.AddParameterFP("@Price", (string.IsNullOrEmpty(tradesEntity.Price)) ? "0.0" : tradesEntity.Price);
            // MarketOrder is 0 for a positive price and 1 otherwise, e.g. "250.5" gives 0 while
            // "0" or an empty price gives 1; the price parameter above sends "0.0" when empty.
            if (!string.IsNullOrEmpty(tradesEntity.Price) && Convert.ToDouble(tradesEntity.Price) > 0)
            {
                dbHelper.AddParameterFP("@MarketOrder", 0);
            }
            else
            {
                dbHelper.AddParameterFP("@MarketOrder", 1);
            }
            dbHelper.AddParameterFP("@Quantity", (string.IsNullOrEmpty(tradesEntity.Quantity)) ? 0 : Convert.ToInt32(tradesEntity.Quantity));
            dbHelper.AddParameterFP("@DisclosedQuantity", (string.IsNullOrEmpty(tradesEntity.DisclosedQuantity)) ? 0 : Convert.ToInt32(tradesEntity.DisclosedQuantity));
            dbHelper.AddParameterFP("@TriggerPrice", (string.IsNullOrEmpty(tradesEntity.TriggerPrice)) ? 0 : Convert.ToDouble(tradesEntity.TriggerPrice));
            dbHelper.AddParameterFP("@ProtectionPer", (string.IsNullOrEmpty(tradesEntity.SingleFillIndicator)) ? 0 : Convert.ToDouble(tradesEntity.SingleFillIndicator));
            dbHelper.AddParameterFP("@GoodTillDaysOrDates", tradesEntity.TermValidity);
            dbHelper.AddParameterFP("@OrderTerms", tradesEntity.OrderTerms);
            dbHelper.AddParameterFP("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
            dbHelper.AddParameterFP("@AccRefCode", tradesEntity.AccRefCode);
            dbHelper.AddParameterFP("@UserRemarks", tradesEntity.Remarks);
            // An order date is joined with its time and converted from DDMMYYYY; without one the
            // current date and time is used.
            if (!string.IsNullOrEmpty(tradesEntity.OrderDate))
            {
                dbHelper.AddParameterFP("@OrderDateTime", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.OrderDate.ToString().Trim() + " " + tradesEntity.OrderTime));
            }
            else
            {
                dbHelper.AddParameterFP("@OrderDateTime", ConversionUtility.CurrentDateTime());
            }
            dbHelper.AddParameterFP("@ErrorCode", tradesEntity.Errorcode == "" ? "0" : tradesEntity.Errorcode);
            dbHelper.AddParameterFP("@Message", tradesEntity.ErrorMessage);

        }

        /// <summary>
        /// This method returns record set based on market segment.. (Used for Online backup)
        /// </summary>
        /// <param name="marketSegment">market segment</param>
        /// <returns>Exercise Report details</returns>
        public DataSet GetExRepDetailsForOnlineBackup(string marketSegment)
        {
            DataSet dataSet;
            string query = string.Empty;

            try
            {
                // The provider setting selects SQL Server Express or MySQL syntax; each branch has
                // the same four segment names, and any other segment or provider leaves the query
                // empty.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    // Segment names must match exactly, including case and spacing, since Equals
                    // is used.
                    if (marketSegment.Equals("NSE Derivatives"))
                    {
                        // Derivatives segments read ExerciseReport for futures and options; the
                        // SQL Server form converts BrokerOrderDate with style 103 (dd/mm/yyyy) and
                        // keeps rows whose day difference from today is 0.
                        query = "select OrderPlacedBy,ScripCode,SymbolScripID,StrikePrice,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID,BuySellIndicator,ProClientIndicator from ExerciseReport WHERE Exchange = 'FONSE' AND (InstrumentType = 'FUTURES' OR InstrumentType = 'OPTIONS') AND datediff(day, getdate(),convert(datetime,BrokerOrderDate,103))=0";
                    }
                    else if (marketSegment.Equals("MCX Commodities"))
                    {
                        // Commodity segments read DeliveryReport filtered only by exchange and
                        // today's BrokerOrderDate.
                        query = "select OrderPlacedBy,Scrip,Contract,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID from DeliveryReport WHERE Exchange = 'MCX'  AND datediff(day, getdate(),convert(datetime,BrokerOrderDate,103))=0";
                    }
                    else if (marketSegment.Equals("NCDEX Commodities"))
                    {
                        query = "select OrderPlacedBy,Scrip,Contract,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID from DeliveryReport WHERE Exchange = 'NCDEX'  AND datediff(day, getdate(),convert(datetime,BrokerOrderDate,103))=0";
                    }
                    else if (marketSegment.Equals("BSE Derivatives"))
                    {
                        query = "select OrderPlacedBy,ScripCode,SymbolScripID,StrikePrice,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID,BuySellIndicator,ProClientIndicator from ExerciseReport WHERE Exchange = 'FOBSE' AND (InstrumentType = 'FUTURES' OR InstrumentType = 'OPTIONS') AND datediff(day, getdate(),convert(datetime,BrokerOrderDate,103))=0";
                    }
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    // The MySQL queries use the same columns and filters but compare
                    // BrokerOrderDate directly with datediff(now(), ...) instead of a style-103
                    // conversion.
                    if (marketSegment.Equals("NSE Derivatives"))
                    {
                        query = "select OrderPlacedBy,ScripCode,SymbolScripID,StrikePrice,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID,BuySellIndicator,ProClientIndicator from ExerciseReport WHERE Exchange = 'FONSE' AND (InstrumentType = 'FUTURES' OR InstrumentType = 'OPTIONS') AND datediff(now(),BrokerOrderDate)=0";
                    }
                    else if (marketSegment.Equals("MCX Commodities"))
                    {
                        query = "select OrderPlacedBy,Scrip,Contract,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID from DeliveryReport WHERE Exchange = 'MCX'  AND datediff(now(),BrokerOrderDate)=0";
                    }
                    else if (marketSegment.Equals("NCDEX Commodities"))
                    {
                        query = "select OrderPlacedBy,Scrip,Contract,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID from DeliveryReport WHERE Exchange = 'NCDEX'  AND datediff(now(),BrokerOrderDate)=0";
                    }
                    else if (marketSegment.Equals("BSE Derivatives"))
                    {
                        query = "select OrderPlacedBy,ScripCode,SymbolScripID,StrikePrice,Quantity,BrokerOrderDate,BrokerOrderTime,ClientCode,BrokerTranID,BuySellIndicator,ProClientIndicator from ExerciseReport WHERE Exchange = 'FOBSE' AND (InstrumentType = 'FUTURES' OR InstrumentType = 'OPTIONS') AND datediff(now(),BrokerOrderDate)=0";
                    }
                }

                // Runs the chosen query text with the single-argument overload, without
                // stored-procedure parameters.
                dataSet = _dbHelper.ExecuteDataSet(query);
                return dataSet;
            }
            catch (Exception exception)
            {
                // The segment is added to the log so a failing query can be traced back to its
                // branch; only the message is carried into the new exception.
                ErrorLogger.Errorlog("(TradesDAL)GetExRepDetailsForOnlineBackup :" + exception.Message + "::: MarketSegment: " + marketSegment);
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// This method returns the reverse message column selection. (Used for Online backup)
        /// </summary>
        /// <returns>Reverse message column details</returns>
        public DataTable GetReverseMessageColumn()
        {
            DataSet dataSet;
            string query = string.Empty;

            try
            {
                // Reads every column and row of the selection table with no filter.
                query = string.Format("select * from reversemessagecolumnselection");
                dataSet = _dbHelper.ExecuteDataSet(query);
                // Returns the first table of the result as it is, including when it has no rows.
                if (dataSet.Tables[0] != null)
                    return dataSet.Tables[0];
                else
                    return null;
            }
            catch (Exception exception)
            {
                ErrorLogger.Errorlog("(TradesDAL)GetReverseMessageColumn :" + exception.Message + "::: TableName: reversemessagecolumnselection");
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Get Product Type
        /// </summary>
        /// <returns></returns>
        public DataSet GetProductType(string tableName)
        {
            DataSet dataSet;
            string query = string.Empty;
            try
            {
                // The table name is concatenated into the query only when it is non-empty and made
                // of letters, digits, underscores and dots, e.g. "dbo.Orders_2" passes while
                // "Orders Table" does not.
                if (!string.IsNullOrEmpty(tableName) && Regex.IsMatch(tableName, @"^[A-Za-z0-9_.]+$"))
                {
                    // Returns one row per distinct TradingAccount value in the named table.
                    query = string.Format("select distinct(TradingAccount) from "+tableName);
                }
                // When the name fails the check, the query is still the empty string when it
                // reaches ExecuteDataSet.
                dataSet = _dbHelper.ExecuteDataSet(query);
                return dataSet;
            }
            catch (Exception exception)
            {
                ErrorLogger.Errorlog("(TradesDAL)GetProductType :" + exception.Message + "::: TableName: "+ tableName);
                throw new Exception(exception.Message);
            }

        }
    }
}
