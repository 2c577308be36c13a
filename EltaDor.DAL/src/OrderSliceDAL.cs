/*
 * Stores and reads order-slicing plans: a master row per plan in OrderSliceMaster holding ordered,
 * released and remaining quantities, and child rows in SliceOrder holding each slice's order
 * fields and slicing status. Parameterised methods register their parameters on the single shared
 * _dbHelper and then run the statement, so parameters must be added in the same method, just
 * before the execute call. The insert methods lock one object so their parameter sets are not
 * mixed when they run at the same time on one instance. Several methods run SQL text supplied by
 * the caller, and many turn failures into null, zero or an empty string instead of throwing.
 */
using System;
using System.Data;

namespace EltaDor.DAL
{
    public class OrderSliceDAL : IDisposable
    {

        /// <summary>
        /// Owned by this instance: created in the constructor, disposed and set to null in Dispose,
        /// so no method works after Dispose.
        /// </summary>
        private DatabaseHelper _dbHelper;
        private bool _disposed = false;
        /// <summary>
        /// Taken by SaveSliceOrders, InsertUpdateSliceOrder and InsertOrderSlicingDetails, so on
        /// one instance those three cannot add parameters to _dbHelper at the same time.
        /// </summary>
        private Object _lock = new Object();

        public OrderSliceDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        /// <summary>
        /// Returns only plans that still have quantity left to release; a plan whose RemainingQty
        /// has reached 0 or below drops out of this list.
        /// </summary>
        public DataSet GetOrderSliceMaster()
        {
            string sqlQuery = " SELECT * FROM OrderSliceMaster WHERE RemainingQty > 0";
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        /// <summary>
        /// With an empty or null id, returns every slice row that is not completed and not in Stop
        /// or Inprocess status; with an id, only that plan's rows. Any exception gives null, so
        /// callers must check for null.
        /// </summary>
        public DataSet GetOrderSliceDetails(string orderSliceID)
        {
            try
            {
                string sqlQuery = string.Empty;
                if (!string.IsNullOrEmpty(orderSliceID))
                {
                    sqlQuery = "SELECT * FROM sliceorderquery WHERE  OrderSliceID = @OrderSliceID and Completed= 0 and SlicingStatus not in('Stop','Inprocess')";
                    // The parameter is added only in this branch because the query text in the
                    // else branch has no @OrderSliceID placeholder.
                    _dbHelper.AddParameter("@OrderSliceID", orderSliceID);
                }
                else
                {
                    sqlQuery = "SELECT * FROM sliceorderquery WHERE Completed= 0 and SlicingStatus not in('Stop','Inprocess')";
                }
                return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// With isMaster true, inserts a plan row into OrderSliceMaster and ignores OrderSliceID;
        /// otherwise inserts a slice row into SliceOrder linked to the plan given by OrderSliceID.
        /// Returns what ExecuteNonQuery returns.
        /// </summary>
        public int SaveSliceOrders(OrderSliceEntity sliceEntity, bool isMaster, int OrderSliceID)
        {
            string sqlQuery = string.Empty;

            lock (_lock)
            {
                if (isMaster)
                {
                    // The new plan's id is not returned here; GetOrderSliceMasterID reads it
                    // afterwards as the highest OrderSliceID in the table.
                    sqlQuery = "INSERT INTO OrderSliceMaster(ScripCode,ScripName,Exchange,OrderedQty,SliceQty,ReleasedQty,RemainingQty) VALUES (@ScripCode,@ScripName,@Exchange,@OrderedQty,@SliceQty,@ReleasedQty,@RemainingQty)";

                    _dbHelper.AddParameter("@ScripCode", sliceEntity.ScripCode);
                    _dbHelper.AddParameter("@ScripName", sliceEntity.ScripName);
                    _dbHelper.AddParameter("@Exchange", sliceEntity.Exchange);
                    _dbHelper.AddParameter("@OrderedQty", sliceEntity.TotalQuantity);
                    _dbHelper.AddParameter("@SliceQty", sliceEntity.SlicingQty);
                    _dbHelper.AddParameter("@ReleasedQty", sliceEntity.ReleasedQty);
                    _dbHelper.AddParameter("@RemainingQty", sliceEntity.RemainingQty);

                }
                else
                {
                    // Currency is wrapped in backticks in the column list, as identifiers are
                    // quoted elsewhere in this file, while its parameter name stays plain.
                    sqlQuery = "INSERT INTO SliceOrder( OrderSliceID,ClientCode,InstrumentName,SymbolScripID,Scrip,BuySellIndicator, Price,InstrumentType,ScripCode,StrikePrice,OptionType,MarketSegment,ProClientId, ClientName,Validity,Status,TotalQuantity,DisclosedQuantity,TriggerPrice,CPBrokerId, AuctionNo,OrderTerms,MinQuantity,`Currency`,ProductType,TradingAccount,BuySellType, MatchedInd,ProOrCli,SingleFillIndicator,MarketOrder,OrderType,DeliveryTerms, AccRefCode,OrderCategory,ExpiryDate,Exchange,OrderPlacedBy,ScripName,Series,DeliveryType,Symbol  ) VALUES (  @OrderSliceID,@ClientCode,@InstrumentName,@SymbolScripID,@Scrip,@BuySellIndicator, @Price,@InstrumentType,@ScripCode,@StrikePrice,@OptionType,@MarketSegment,@ProClientId, @ClientName,@Validity,@Status,@TotalQuantity,@DisclosedQuantity,@TriggerPrice,@CPBrokerId, @AuctionNo,@OrderTerms,@MinQuantity,@Currency,@ProductType,@TradingAccount,@BuySellType, @MatchedInd,@ProOrCli,@SingleFillIndicator,@MarketOrder,@OrderType,@DeliveryTerms, @AccRefCode,@OrderCategory,@ExpiryDate,@Exchange,@OrderPlacedBy,@ScripName,@Series,@DeliveryType,@Symbol )";

                    _dbHelper.AddParameter("@OrderSliceID", OrderSliceID);
                    _dbHelper.AddParameter("@ClientCode", sliceEntity.ClientCode);
                    _dbHelper.AddParameter("@InstrumentName", sliceEntity.InstrumentName);
                    _dbHelper.AddParameter("@SymbolScripID", sliceEntity.SymbolScripID);
                    _dbHelper.AddParameter("@Scrip", sliceEntity.Scrip);
                    _dbHelper.AddParameter("@BuySellIndicator", sliceEntity.BuySellIndicator);

                    _dbHelper.AddParameter("@Price", sliceEntity.Price);
                    _dbHelper.AddParameter("@InstrumentType", sliceEntity.InstrumentType);
                    _dbHelper.AddParameter("@ScripCode", sliceEntity.ScripCode);
                    // StrikePrice, DisclosedQuantity, TriggerPrice and MinQuantity are always
                    // written as 0 here, and ProClientId, Validity, Status, MarketOrder and
                    // OrderPlacedBy as empty strings, whatever the entity holds.
                    _dbHelper.AddParameter("@StrikePrice", 0);
                    _dbHelper.AddParameter("@OptionType", sliceEntity.OptionType);
                    _dbHelper.AddParameter("@MarketSegment", sliceEntity.MarketSegment);
                    _dbHelper.AddParameter("@ProClientId", string.Empty);
                    _dbHelper.AddParameter("@ClientName", sliceEntity.ClientName);
                    _dbHelper.AddParameter("@Validity", string.Empty);
                    _dbHelper.AddParameter("@Status", string.Empty);
                    _dbHelper.AddParameter("@TotalQuantity", sliceEntity.TotalQuantity);
                    _dbHelper.AddParameter("@DisclosedQuantity", 0);
                    _dbHelper.AddParameter("@TriggerPrice", 0);
                    _dbHelper.AddParameter("@CPBrokerId", sliceEntity.CPBrokerID);
                    _dbHelper.AddParameter("@AuctionNo", sliceEntity.AuctionNo);
                    _dbHelper.AddParameter("@OrderTerms", sliceEntity.OrderTerms);
                    _dbHelper.AddParameter("@MinQuantity", 0);
                    _dbHelper.AddParameter("@Currency", sliceEntity.Currency);
                    _dbHelper.AddParameter("@ProductType", sliceEntity.ProductType);
                    _dbHelper.AddParameter("@TradingAccount", sliceEntity.TradingAccount);
                    _dbHelper.AddParameter("@BuySellType", sliceEntity.BuySellType);
                    _dbHelper.AddParameter("@MatchedInd", sliceEntity.MatchInd);
                    // ProOrCli is filled from the entity's pro/client field.
                    _dbHelper.AddParameter("@ProOrCli", sliceEntity.ProCli);
                    _dbHelper.AddParameter("@SingleFillIndicator", sliceEntity.SingleFillIndicator);
                    _dbHelper.AddParameter("@MarketOrder", string.Empty);
                    _dbHelper.AddParameter("@OrderType", sliceEntity.OrderType);
                    _dbHelper.AddParameter("@DeliveryTerms", sliceEntity.DeliveryTerms);
                    _dbHelper.AddParameter("@AccRefCode", sliceEntity.AccRefCode);
                    _dbHelper.AddParameter("@OrderCategory", sliceEntity.OrderCategory);
                    _dbHelper.AddParameter("@ExpiryDate", sliceEntity.ExpiryDate);
                    _dbHelper.AddParameter("@Exchange", sliceEntity.Exchange);
                    _dbHelper.AddParameter("@OrderPlacedBy", string.Empty);
                    _dbHelper.AddParameter("@ScripName", sliceEntity.ScripName);
                    _dbHelper.AddParameter("@Series", sliceEntity.Series);
                    _dbHelper.AddParameter("@DeliveryType", sliceEntity.DeliveryType);
                    _dbHelper.AddParameter("@Symbol", sliceEntity.Symbol);
                }
                return _dbHelper.ExecuteNonQuery(sqlQuery, ConnectionState.KeepOpen);
            }
        }

        /// <summary>
        /// MAX over the whole table, so the result is the highest plan id at the time of the call
        /// and not necessarily the row this caller just inserted.
        /// </summary>
        public int GetOrderSliceMasterID()
        {
            string sqlQuery = "SELECT MAX(OrderSliceID) FROM OrderSliceMaster";
            int intsliceID = Convert.ToInt32(_dbHelper.ExecuteScalar(sqlQuery, ConnectionState.KeepOpen));
            return intsliceID;
        }

        public int GetOrderSliceDetailsID()
        {
            string sqlQuery = "SELECT MAX(OrderSliceDtlsID) FROM SliceOrder";
            int intsliceDtelsID = Convert.ToInt32(_dbHelper.ExecuteScalar(sqlQuery, ConnectionState.KeepOpen));
            return intsliceDtelsID;
        }

        /// <summary>
        /// An empty or null detail id deletes every slice row of the plan; otherwise only the
        /// single row that matches both ids.
        /// </summary>
        public void DeleteOrderSliceDetails(string orderSliceID, string orderSliceDetailsID)
        {
            string sqlQry = string.Empty;
            if (string.IsNullOrEmpty(orderSliceDetailsID))
            {
                sqlQry = " DELETE FROM SliceOrder WHERE orderSliceID= @OrderSliceID";
                _dbHelper.AddParameter("@OrderSliceID", orderSliceID);
            }
            else
            {
                sqlQry = " DELETE FROM SliceOrder WHERE orderSliceID= @OrderSliceID And OrderSliceDtlsID = @OrderSliceDtlsID";
                _dbHelper.AddParameter("@OrderSliceID", orderSliceID);
                _dbHelper.AddParameter("@OrderSliceDtlsID", orderSliceDetailsID);
            }
            _dbHelper.ExecuteNonQuery(sqlQry, ConnectionState.KeepOpen);
        }

        /// <summary>
        /// Moves quantity from remaining to released in one statement: with RemainingQty 100,
        /// ReleasedQty 20 and releasedQty "30", the row becomes RemainingQty 70 and ReleasedQty 50.
        /// The sum of the two columns stays unchanged.
        /// </summary>
        public void UpdateOrderSliceMaster(string orderSliceID, string releasedQty)
        {
            string sqlQry = "UPDATE OrderSliceMaster SET  RemainingQty = RemainingQty - @ReleasedQty ,  ReleasedQty = ReleasedQty + @ReleasedQty WHERE orderSliceID = @OrderSliceID";
            _dbHelper.AddParameter("@ReleasedQty", releasedQty);
            _dbHelper.AddParameter("@OrderSliceID", orderSliceID);
            _dbHelper.ExecuteNonQuery(sqlQry, ConnectionState.KeepOpen);

        }

        /// <summary>
        /// Reads the four quantity columns of one plan, for example to check how much is still left
        /// before releasing another slice.
        /// </summary>
        public DataSet GetOrderedMasterDetails(string orderSliceID)
        {
            string sqlQuery = "SELECT OrderedQty,ReleasedQty,RemainingQty,SliceQty FROM OrderSliceMaster WHERE  OrderSliceID = @OrderSliceID";
            _dbHelper.AddParameter("@OrderSliceID", orderSliceID);
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }
        /// <summary>
        /// Changes only the per-slice quantity; the released and remaining totals are left as they
        /// are.
        /// </summary>
        public void UpdateOrderSliceMasterSliceQty(string orderSliceID, string sliceQty)
        {
            string sqlQry = "UPDATE OrderSliceMaster SET SliceQty = @SliceQty WHERE orderSliceID = @OrderSliceID";
            _dbHelper.AddParameter("@SliceQty", sliceQty);
            _dbHelper.AddParameter("@OrderSliceID", orderSliceID);
            _dbHelper.ExecuteNonQuery(sqlQry, ConnectionState.KeepOpen);

        }

        /// <summary>
        /// Returns every slice row of the plan, whatever its status or completion flag.
        /// </summary>
        public DataSet GetOrderHeldQty(string orderSliceID)
        {
            string sqlQuery = "SELECT * FROM SliceOrder WHERE  OrderSliceID = @OrderSliceID";
            _dbHelper.AddParameter("@OrderSliceID", orderSliceID);
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }


        /// <summary>
        /// Runs the caller's SQL text as given, with no parameters added here.
        /// </summary>
        public DataSet GetSlicingDeatils(string sqlQuery)
        {
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        /// <summary>
        /// Takes the most recently started slice row of the plan that is not Inprocess, and among
        /// rows with the same StartTime the one with the lowest RemainingQty. When there is no such
        /// row, it returns 0.
        /// </summary>
        public int GetRemaingHeldQty(int FAOrderID)
        {
            int Qty = 0;
            // The id is concatenated into the text and not passed as a parameter, so no _dbHelper
            // parameter is registered for this call.
            string sqlQuery = "SELECT RemainingQty FROM SliceOrder where OrderSliceID =" + FAOrderID + " and SlicingStatus not in('Inprocess') order by StartTime desc,RemainingQty asc limit 1";
            DataSet dsOrders = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
            if (dsOrders != null && dsOrders.Tables.Count > 0 && dsOrders.Tables[0].Rows.Count > 0)
            {
                Qty = Convert.ToInt32(dsOrders.Tables[0].Rows[0]["RemainingQty"]);
            }
            else
            {
                Qty = 0;
            }

            return Qty;
        }

        /// <summary>
        /// Same plan filter as GetRemaingHeldQty, but returns all matching rows, newest first, or
        /// null when there are none.
        /// </summary>
        public DataSet GetDetails_Sliced(int FAOrderID)
        {
            string sqlQuery = "SELECT * FROM Sliceorder where OrderSliceId =" + FAOrderID + " and SlicingStatus not in('Inprocess') order by StartTime desc";
            DataSet dsOrders = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
            if (dsOrders != null && dsOrders.Tables[0].Rows.Count > 0)
                return dsOrders;
            else
                return null;
        }

        /// <summary>
        /// Sets one column of SliceOrder to value. With no condition column the row is matched on
        /// OrderSliceID; otherwise orderSliceID is compared against the named condition column.
        /// Returns true on success and false on any exception.
        /// </summary>
        public bool UpdatSliceStartTime(string ConditionColumn, string orderSliceID, string column, string value)
        {
            try
            {
                string sqlQuery = "";
                if (string.IsNullOrEmpty(ConditionColumn))
                {
                    // Column names cannot be bound as parameters, so they are spliced into the
                    // text through QuoteIdentifier, while the value and the key stay parameters.
                    sqlQuery = "UPDATE Sliceorder SET " + QuoteIdentifier(column) + "= @Value WHERE OrderSliceID = @OrderSliceID";
                }
                else
                {
                    sqlQuery = "UPDATE Sliceorder SET " + QuoteIdentifier(column) + "= @Value WHERE " + QuoteIdentifier(ConditionColumn) + "= @OrderSliceID";
                }
                // Null inputs are sent as empty strings, so both parameters are always registered.
                _dbHelper.AddParameter("@Value", value ?? string.Empty);
                _dbHelper.AddParameter("@OrderSliceID", orderSliceID ?? string.Empty);
                _dbHelper.ExecuteNonQuery(sqlQuery, ConnectionState.CloseOnExit);
                return true;
            }
            catch
            {
                return false;

            }
        }

        /// <summary>
        /// Trims the name, doubles any backtick inside it and wraps it in backticks: " Start`Time "
        /// becomes `Start``Time`. A null name gives ``.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "`" + (name ?? string.Empty).Trim().Replace("`", "``") + "`";
        }

        /// <summary>
        /// Runs the stored procedure Usp_InsertUpdateSliceOrder with the plan's slicing settings
        /// and order fields, and returns its result set, or null on any exception, including a
        /// failed conversion below.
        /// </summary>
        public DataSet InsertUpdateSliceOrder(OrderSliceEntity sliceEntity)
        {
            lock (_lock)
            {
                string sqlQuery = string.Empty;
                try
                {
                    sqlQuery = "Usp_InsertUpdateSliceOrder";
                    _dbHelper.AddParameterFP("@StartTime", sliceEntity.StartTime);
                    _dbHelper.AddParameterFP("@EndTime", sliceEntity.EndTime);
                    _dbHelper.AddParameterFP("@TotalSlicingQty", sliceEntity.TotalSlicingQty);
                    _dbHelper.AddParameterFP("@QtyPerSlice", sliceEntity.QtyPerSlice);
                    _dbHelper.AddParameterFP("@SlicingType", sliceEntity.SlicingType);
                    _dbHelper.AddParameterFP("@SlicingStatus", sliceEntity.SlicingStatus);
                    _dbHelper.AddParameterFP("@SlicingDate", sliceEntity.SlicingDate);
                    _dbHelper.AddParameterFP("@RemainingQty", sliceEntity.RemainingSliceQty);
                    // The bool is sent as 1 or 0.
                    _dbHelper.AddParameterFP("@Completed", sliceEntity.Completed ? 1 : 0);
                    // Convert.ToInt32 throws on text that is not a number, and the catch below
                    // turns that into a null result.
                    _dbHelper.AddParameterFP("@SlicingHeldQty", Convert.ToInt32(sliceEntity.SlicingHeldQty));
                    _dbHelper.AddParameterFP("@RejectedQty", Convert.ToInt32(sliceEntity.RejectedQty));
                    _dbHelper.AddParameterFP("@OrderSliceId", Convert.ToInt32(sliceEntity.OrderSliceID));
                    _dbHelper.AddParameterFP("@EXCHANGE", sliceEntity.Exchange);
                    _dbHelper.AddParameterFP("@Code", sliceEntity.ScripCode);
                    _dbHelper.AddParameterFP("@Symbol", sliceEntity.Symbol);
                    _dbHelper.AddParameterFP("@TradingAccount", sliceEntity.TradingAccount);
                    _dbHelper.AddParameterFP("@PRICE", Convert.ToDouble(sliceEntity.Price));
                    _dbHelper.AddParameterFP("@ProCli", sliceEntity.ProCli);
                    _dbHelper.AddParameterFP("@BuySellType", sliceEntity.BuySellIndicator);
                    _dbHelper.AddParameterFP("@ClientCode", sliceEntity.ClientCode);
                    // An empty or null trigger price is sent as 0; any other text is parsed as a
                    // double, for example "101.5" gives 101.5.
                    _dbHelper.AddParameterFP("@TriggerPrice", string.IsNullOrEmpty(sliceEntity.TriggerPrice) ? 0 : Convert.ToDouble(sliceEntity.TriggerPrice));
                    _dbHelper.AddParameterFP("@ExpiryDate", sliceEntity.ExpiryDate);
                    _dbHelper.AddParameterFP("@StrikePrice", string.IsNullOrEmpty(sliceEntity.StrikePrice) ? 0 : Convert.ToDouble(sliceEntity.StrikePrice));
                    _dbHelper.AddParameterFP("@OptionType", sliceEntity.OptionType);
                    _dbHelper.AddParameterFP("@Scrip", sliceEntity.Scrip);
                    _dbHelper.AddParameterFP("@ProductType", sliceEntity.ProductType);
                    _dbHelper.AddParameterFP("@OrderType", sliceEntity.OrderType);
                    _dbHelper.AddParameterFP("@TermValidity", sliceEntity.TermValidity);
                    _dbHelper.AddParameterFP("@SliceName", sliceEntity.SliceName);

                    return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.StoredProcedure, ConnectionState.CloseOnExit, string.Empty);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Adds one slice-detail row for plan OrderSliceId from a DataRow whose column names must
        /// match the ones read below; a missing column or a value that cannot be converted makes
        /// the method return null.
        /// </summary>
        public DataSet InsertOrderSlicingDetails(DataRow _datarow, int OrderSliceId, string Scrip)
        {
            lock (_lock)
            {
                string sqlQuery = string.Empty;
                try
                {
                    sqlQuery = "Usp_InsertOrderSlicingDetails";
                    _dbHelper.AddParameterFP("@OrderSliceID", OrderSliceId);
                    _dbHelper.AddParameterFP("@SliceDetailID", Convert.ToInt32(_datarow["SequenceNo"]));
                    // A new slice has no order yet, so OrderID is "0", TradedQuantity is 0 and
                    // PendingQuantity equals TotalQuantity.
                    _dbHelper.AddParameterFP("@OrderID", "0");
                    _dbHelper.AddParameterFP("@ClientCode", _datarow["ClientCode"].ToString());
                    _dbHelper.AddParameterFP("@TriggerPrice", string.IsNullOrEmpty(_datarow["TriggerPrice"].ToString()) ? 0 : Convert.ToDouble(_datarow["TriggerPrice"]));
                    _dbHelper.AddParameterFP("@TermValidity", _datarow["TermValidity"].ToString());
                    _dbHelper.AddParameterFP("@SliceStatus", _datarow["SliceStatus"].ToString());
                    _dbHelper.AddParameterFP("@SliceType", _datarow["SliceType"].ToString());
                    _dbHelper.AddParameterFP("@SliceScheduledTime", _datarow["SliceScheduledTime"].ToString());
                    // The created time is taken from the row's SliceStartTime column.
                    _dbHelper.AddParameterFP("@SliceCreatedTime", _datarow["SliceStartTime"].ToString());
                    _dbHelper.AddParameterFP("@TotalQuantity",  Convert.ToInt32(_datarow["TotalQuantity"]));
                    _dbHelper.AddParameterFP("@EXCHANGE", _datarow["EXCHANGE"].ToString());
                    _dbHelper.AddParameterFP("@Code", _datarow["KCode"].ToString());
                    _dbHelper.AddParameterFP("@Symbol", _datarow["KSymbol"].ToString());
                    _dbHelper.AddParameterFP("@Series", _datarow["KSeries"].ToString());
                    _dbHelper.AddParameterFP("@TradedQuantity", 0);
                    _dbHelper.AddParameterFP("@PendingQuantity", Convert.ToInt32(_datarow["TotalQuantity"]));
                    _dbHelper.AddParameterFP("@PRICE", Convert.ToDouble(_datarow["PRICE"]));
                    _dbHelper.AddParameterFP("@ProOrCli", _datarow["KProCli"].ToString());
                    _dbHelper.AddParameterFP("@BuySellType", _datarow["BuySellType"].ToString());
                    _dbHelper.AddParameterFP("@GoodTillDaysOrDates", _datarow["TERMVALIDITY"].ToString());
                    _dbHelper.AddParameterFP("@InstrumentName", _datarow["KD3"].ToString());
                    _dbHelper.AddParameterFP("@ExpiryDate", _datarow["KD5"].ToString());
                    _dbHelper.AddParameterFP("@StrikePrice", string.IsNullOrEmpty(_datarow["StrikePrice"].ToString()) ? 0 : Convert.ToDouble(_datarow["StrikePrice"]));
                    _dbHelper.AddParameterFP("@OptionType", _datarow["KD7"].ToString());
                    // Only the part before the first caret is kept: "ABC^1" is sent as "ABC", and
                    // a scrip with no caret is sent unchanged.
                    _dbHelper.AddParameterFP("@Scrip", Scrip.Contains("^") ? Scrip.Split('^')[0].ToString() : Scrip);
                    _dbHelper.AddParameterFP("@ProductType", _datarow["ProductType"].ToString());
                    _dbHelper.AddParameterFP("@InstrumentType", "");
                    // An empty BlockVolume or VolumePercentage is sent as 0, otherwise the text is
                    // parsed as a double.
                    _dbHelper.AddParameterFP("@BlockVolume", string.IsNullOrEmpty(_datarow["BlockVolume"].ToString()) ? 0 : Convert.ToDouble(_datarow["BlockVolume"].ToString()));
                    _dbHelper.AddParameterFP("@VolumePercentage", string.IsNullOrEmpty(_datarow["VolumePercentage"].ToString()) ? 0 : Convert.ToDouble(_datarow["VolumePercentage"].ToString()));

                    return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.StoredProcedure, ConnectionState.CloseOnExit, string.Empty);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the next free plan id. The highest id in SliceOrder plus 1, or 1 when the table
        /// is empty. A failed read throws. The query runs twice, and two callers can get the same
        /// value.
        /// </summary>
        public int GetMaxOrderSliceId()
        {
            int maxId = 0;
            try
            {
                string sqlQry = "Select Max(OrderSliceId) from SliceOrder";
                // A DBNull from an empty table counts as 0, so the first id handed out is 1.
                maxId = _dbHelper.ExecuteScalar(sqlQry) == DBNull.Value ? 0 : Convert.ToInt32(_dbHelper.ExecuteScalar(sqlQry));
            }
            catch
            {
                // Rethrows unchanged, so a failed read reaches the caller.
                throw;
            }
            return maxId + 1;
        }

        /// <summary>
        /// Runs the caller's scalar query and returns its value as an int; DBNull gives 0, and any
        /// exception is swallowed and also gives 0, so 0 cannot be told apart from a failure.
        /// </summary>
        public int GetOrderSliceId(string qry)
        {
            int maxId = 0;
            try
            {
                
                maxId = _dbHelper.ExecuteScalar(qry) == DBNull.Value ? 0 : Convert.ToInt32(_dbHelper.ExecuteScalar(qry));
            }
            catch
            {

            }
            return maxId;
        }

        /// <summary>
        /// Runs the caller's statement; any error is swallowed, so the caller gets no sign that it
        /// failed.
        /// </summary>
        public void UpdateTabledata(string sqlQuery)
        {
            try
            {
                _dbHelper.ExecuteNonQuery(sqlQuery, ConnectionState.KeepOpen);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the caller's scalar result as text; a null result or any exception gives an
        /// empty string.
        /// </summary>
        public string GetScalarValue(string qry)
        {
            string value = string.Empty;
            try
            {
                value = Convert.ToString(_dbHelper.ExecuteScalar(qry));
            }
            catch
            {
            }
            return value;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by this object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this object and all the database helper object it contains
        /// </summary>
        /// <param name="disposing">Whether the dispose is being called intentionaly by the programmer or by the framework</param>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Setting the helper to null after disposing it stops a second Dispose from
                    // disposing it again.
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                    // The flag is set only on the disposing path, and the only caller, Dispose(),
                    // always passes true.
                    _disposed = true;
                }
            }
        }
        #endregion
    }
}
