/*
 * Records buy and sell trades per client and keeps one summary row per instrument in step with
 * them, all through a single DatabaseHelper. SavePortfolioTransaction finds or creates the
 * client's tracker row and inserts the trade. It then either inserts a PortfolioNetworth row or
 * adds to the existing one, recomputing its averages from all of that instrument's trades.
 * UpdateDeleteNetworthRows deletes one trade, then either reduces the summary row or deletes it
 * once no trades remain. The PortfolioID field carries the tracker id between calls: SearchScrip,
 * UpdateNetWorth and DeleteNetWorth read the value left by the last lookup rather than taking it
 * as an argument.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using EltaDor.DAL;

namespace EltaDor.DAL
{
    public class PortfoliowatchDAL : IDisposable
    {
        #region FIELDS
        private bool _disposed;
        /// <summary>
        /// The one helper used for every query here; Dispose(bool) disposes it and sets it to null,
        /// after which it can no longer be used.
        /// </summary>
        private DatabaseHelper _dbHelper;
        #endregion

        #region INIT
        public PortfoliowatchDAL()
        {
            // Each instance owns its own helper, so the PortfolioID state below is per instance.
            _dbHelper = new DatabaseHelper();
        }
        #endregion
        #region Private Section
        #region Variables
        /// <summary>
        /// Tracker id of the client being worked on, set by GetPortfolioID and
        /// GetPortfolioTrackerID. SearchScrip, UpdateNetWorth and DeleteNetWorth read it, so they
        /// must run after a lookup for the same client.
        /// </summary>
        private int PortfolioID;
        #endregion
        #region function
        /// <summary>
        /// Looks up the client's tracker id and returns the PortfolioNetWorth rows for that tracker
        /// and UMC; both integers are formatted into the SQL text. Exchange and Symbol do not enter
        /// the query. On return the field PortfolioID holds this client's id, which UpdateNetWorth
        /// then filters on.
        /// </summary>
        private DataSet GetNetworthRowID(string Exchange, string Symbol, int UMC, string ClientCode)
        {
            string sqlText = "";
            string tablename = "PortfolioNetWorth";
            PortfolioID = 0;
            int Portfoliowatch = GetPortfolioID(ClientCode);
            DataSet ds = new DataSet();

            try
            {
                sqlText = "Select * from " + tablename + " where PortfolioTrackerID = " + Portfoliowatch.ToString() + " And UMC = " + UMC.ToString();
                ds = _dbHelper.ExecuteDataSet(sqlText, CommandType.Text, ConnectionState.KeepOpen, tablename);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the tracker id for a client code and also stores it in PortfolioID. A null
        /// scalar converts to 0, which SavePortfolioTransaction reads as no tracker yet. The field
        /// is zeroed first, so an exception leaves it at 0.
        /// </summary>
        private int GetPortfolioID(string ClientCode)
        {
            string sqlText = "";
            PortfolioID = 0;
            try
            {
                sqlText = "Select PortfolioTrackerId From PortfolioTrackerMaster Where ClientId = @ClientId";
                _dbHelper.AddParameter("@ClientId", ClientCode);
                object objResult;
                objResult = _dbHelper.ExecuteScalar(sqlText, ConnectionState.KeepOpen);
                PortfolioID = Convert.ToInt32(objResult);
                return PortfolioID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the Symbol of the client's networth row for this UMC, or an empty string when
        /// there is none, because Convert.ToString maps null and DBNull to "".
        /// SavePortfolioTransaction uses that to choose insert or update. The query filters on the
        /// PortfolioID field, not on the Symbol and Series arguments.
        /// </summary>
        private string SearchScrip(string Symbol, string Series, int umc)
        {
            string strSql = "";

            try
            {
                strSql = "Select Symbol from PortfolioNetworth where UMC = @UMC And PortfolioTrackerID = @PortfolioTrackerID";
                _dbHelper.AddParameter("@UMC", umc);
                _dbHelper.AddParameter("@PortfolioTrackerID", PortfolioID);
                string lResult;
                Object objResult;
                objResult = _dbHelper.ExecuteScalar(strSql, ConnectionState.KeepOpen);
                lResult = Convert.ToString(objResult);
                return lResult;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the summary columns for whatever condition the caller passes. The builder's text
        /// goes after WHERE as is, so it must be a complete SQL condition such as UMC = 42 And
        /// PortfolioTrackerID = 7.
        /// </summary>
        private DataSet GetPortfolioNetWorth(StringBuilder filterString)
        {
            string strSql = "";
            try
            {
                strSql = "Select Exchange, Symbol, Series, BuyQty, SellQty, AvailableQty, AvgBuyPrice, AvgSellPrice, NetValue From PortfolioNetworth WHERE " + filterString;
                DataSet ds = _dbHelper.ExecuteDataSet(strSql);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the condition built by UpdateDeleteNetworthRows and returns the first column of the
        /// first matching row, which is PortfolioDetailsID. A non-zero result therefore means a
        /// trade remains; a null result converts to 0.
        /// </summary>
        private int TransactionRowsExists(StringBuilder strGetTransRows)
        {
            string sqlText = "";
            try
            {
                sqlText = "Select PortfolioDetailsID, PortfoliotrackerID From PortfolioTransaction where " + strGetTransRows;
                object objResult;
                objResult = _dbHelper.ExecuteScalar(sqlText);
                return Convert.ToInt32(objResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
        #region PortFolioTransaction
        /// <summary>
        /// Records one trade and returns the client's tracker id. The order matters: the tracker
        /// row must exist before the trade insert can use its id. The trade is inserted before the
        /// networth step, so the totals query there already includes it.
        /// </summary>
        public int SavePortfolioTransaction(string ClientCode, string ClientName, int umc, string exchange, string symbol, string series, string instrumentType, string buyOrSell, int Qty, double price, DateTime transDate, double ltp)
        {
            string Str = "";
            int BuyQty = 0;
            int sellQty = 0;
            double buyPrice = 0;
            double SellPrice = 0;

            // Any value other than BUY, in any letter case, is treated as a sell. Exactly one side
            // gets Qty and price; the other side stays 0.
            if (buyOrSell.ToUpper() == "BUY")
            {
                BuyQty = Qty;
                buyPrice = price;
            }
            else
            {
                sellQty = Qty;
                SellPrice = price;
            }
            try
            {
                //Insertion to portfolioTrackerMaster
                PortfolioID = GetPortfolioID(ClientCode);
                // 0 means the client has no master row. One is inserted with only the client code,
                // then read back to get the id of the new row before the trade insert uses it.
                if (PortfolioID == 0)
                {
                    Str = "INSERT INTO PortfolioTrackerMaster(ClientId) " +
                        "VALUES(@ClientId)";
                    _dbHelper.AddParameter("@ClientId", ClientCode);
                    _dbHelper.ExecuteNonQuery(Str, ConnectionState.KeepOpen);

                    //1. To Insert into PortfolioTransaction details Table 
                    PortfolioID = GetPortfolioID(ClientCode);

                    Str = "INSERT INTO PortfolioTransaction(PortfolioTrackerId, UMC, Exchange, BuyOrSell,\r\n" +
                        "                        Symbol, Series, InstrumentType, BuyQty, SellQty, BuyPrice, SellPrice, NetBuyValue, \r\n" +
                        "                        NetSellValue, PurchaseValue, TransactionDate) \r\n" +
                        "                        VALUES (@PortfolioTrackerId, @UMC, @Exchange, @BuyOrSell,@Symbol, @Series, \r\n" +
                        "                        @InstrumentType, @BuyQty, @SellQty, @BuyPrice, @SellPrice, @NetBuyValue, \r\n" +
                        "                        @NetSellValue, @PurchaseValue, @TransactionDate)";


                    _dbHelper.AddParameter("@PortfolioTrackerId", PortfolioID);
                    _dbHelper.AddParameter("@UMC", umc);
                    _dbHelper.AddParameter("@Exchange", exchange);
                    _dbHelper.AddParameter("@BuyOrSell", buyOrSell);
                    _dbHelper.AddParameter("@Symbol", symbol);
                    _dbHelper.AddParameter("@Series", series);
                    _dbHelper.AddParameter("@InstrumentType", instrumentType);
                    _dbHelper.AddParameter("@BuyQty", BuyQty);
                    _dbHelper.AddParameter("@SellQty", sellQty);
                    _dbHelper.AddParameter("@BuyPrice", buyPrice);
                    _dbHelper.AddParameter("@SellPrice", SellPrice);
                    // Only one of these two values is non-zero, because the other side's price is
                    // 0: BUY 10 at 50 gives NetBuyValue 500 and NetSellValue 0.
                    _dbHelper.AddParameter("@NetBuyValue", Qty * buyPrice);
                    _dbHelper.AddParameter("@NetSellValue", Qty * SellPrice);
                    // PurchaseValue stores the value of whichever side was traded: SELL 4 at 25
                    // has BuyQty 0, so it stores 100.
                    if (BuyQty == 0)
                    {
                        _dbHelper.AddParameter("@PurchaseValue", SellPrice * sellQty);

                    }
                    else
                    {
                        _dbHelper.AddParameter("@PurchaseValue", BuyQty * buyPrice);
                    }
                    _dbHelper.AddParameter("@TransactionDate", transDate);
                    _dbHelper.ExecuteNonQuery(Str, ConnectionState.KeepOpen);
                }
                else
                {
                    // An existing tracker needs only the trade row; its columns and values match
                    // the insert in the branch above.
                    Str = "INSERT INTO PortfolioTransaction(PortfolioTrackerId, UMC, Exchange,\r\n" +
                                "                                BuyOrSell, Symbol, Series, InstrumentType, BuyQty, sellQty, BuyPrice, SellPrice, \r\n" +
                                "                                NetBuyValue, NetSellValue, PurchaseValue, TransactionDate) \r\n" +
                                "                                VALUES (@PortfolioTrackerId, @UMC, @Exchange,@BuyOrSell, @Symbol, @Series, \r\n" +
                                "                                @InstrumentType, @BuyQty, @sellQty, @BuyPrice, @SellPrice, @NetBuyValue, \r\n" +
                                "                                @NetSellValue, @PurchaseValue, @TransactionDate)";

                    _dbHelper.AddParameter("@PortfolioTrackerId", PortfolioID);
                    _dbHelper.AddParameter("@UMC", umc);
                    _dbHelper.AddParameter("@Exchange", exchange);
                    _dbHelper.AddParameter("@BuyOrSell", buyOrSell);
                    _dbHelper.AddParameter("@Symbol", symbol);
                    _dbHelper.AddParameter("@Series", series);
                    _dbHelper.AddParameter("@InstrumentType", instrumentType);
                    _dbHelper.AddParameter("@BuyQty", BuyQty);
                    _dbHelper.AddParameter("@SellQty", sellQty);
                    _dbHelper.AddParameter("@BuyPrice", buyPrice);
                    _dbHelper.AddParameter("@SellPrice", SellPrice);
                    _dbHelper.AddParameter("@NetBuyValue", buyPrice * BuyQty);
                    _dbHelper.AddParameter("@NetSellValue", SellPrice * sellQty);
                    if (BuyQty == 0)
                    {
                        _dbHelper.AddParameter("@PurchaseValue", SellPrice * sellQty);
                    }
                    else
                    {
                        _dbHelper.AddParameter("@PurchaseValue", buyPrice * BuyQty);
                    }
                    _dbHelper.AddParameter("@TransactionDate", transDate);
                    _dbHelper.ExecuteNonQuery(Str, ConnectionState.KeepOpen);
                }

                //2.To insert or update into portfoliowatchnetworth table
                string strResult = SearchScrip(symbol, series, umc);

                // An empty result means this tracker has no networth row for the UMC yet, so one
                // is built from this single trade; otherwise the existing row is adjusted.
                if (strResult.Equals(""))
                {
                    Str = "INSERT INTO PortfolioNetworth(PortfolioTrackerID, UMC, Exchange,Symbol, \r\n" +
                                "                                Series, InstrumentType,BuyQty, SellQty, BuyPrice, SellPrice, BuyVal, \r\n" +
                                "                                SellVal, AvgBuyPrice, AvgSellPrice,LTP) \r\n" +
                                "                                VALUES (@PortfolioTrackerID, @UMC, @Exchange,@Symbol, \r\n" +
                                "                                @Series, @InstrumentType,@BuyQty, @SellQty, @BuyPrice, @SellPrice, @BuyVal, \r\n" +
                                "                                @SellVal, @AvgBuyPrice, @AvgSellPrice, @ltp)";
                    _dbHelper.AddParameter("@PortfolioTrackerID", PortfolioID);
                    _dbHelper.AddParameter("@UMC", umc);
                    _dbHelper.AddParameter("@Exchange", exchange);
                    _dbHelper.AddParameter("@Symbol", symbol);
                    _dbHelper.AddParameter("@Series", series);
                    _dbHelper.AddParameter("@InstrumentType", instrumentType);
                    _dbHelper.AddParameter("@BuyQty", BuyQty);
                    _dbHelper.AddParameter("@SellQty", sellQty);
                    _dbHelper.AddParameter("@BuyPrice", buyPrice);
                    _dbHelper.AddParameter("@SellPrice", SellPrice);
                    _dbHelper.AddParameter("@BuyVal", buyPrice * BuyQty);
                    _dbHelper.AddParameter("@SellVal", SellPrice * sellQty);
                    _dbHelper.AddParameter("@LTP", ltp);

                    // For a first trade the average on the traded side is just its price, and the
                    // other side's average is 0.
                    if (BuyQty == 0)
                    {
                        _dbHelper.AddParameter("@AvgBuyPrice", 0);
                    }
                    else
                    {
                        _dbHelper.AddParameter("@AvgBuyPrice", buyPrice);
                    }
                    if (sellQty == 0)
                    {
                        _dbHelper.AddParameter("@AvgSellPrice", 0);
                    }
                    else
                    {
                        _dbHelper.AddParameter("@AvgSellPrice", SellPrice);
                    }
                    _dbHelper.ExecuteNonQuery(Str, ConnectionState.KeepOpen);
                }
                else
                {
                    // The sums include the trade inserted above, so this query always finds at
                    // least one row and the sums are not NULL. Prices are summed per trade, not
                    // weighted by quantity: buys of 10 at 100 and 5 at 110 give totBuyPrice 210
                    // and totBuyQty 15, so AvgBuyPrice becomes 210 / 15 = 14.
                    Str = "SELECT  Sum(BuyPrice) as totBuyPrice, SUM(BuyQty) As totBuyQty  , Sum (SellPrice) AS totSellPrice, SUM(SellQty) As totSellQty  FROM PortfolioTransaction Where UMC = @UMC And PortfolioTrackerID = @PortfolioTrackerID";
                    {
                        _dbHelper.AddParameter("@UMC", umc);
                        _dbHelper.AddParameter("@PortfolioTrackerID", PortfolioID);
                        DataSet ds;
                        ds = _dbHelper.ExecuteDataSet(Str, ConnectionState.KeepOpen);
                        DataRow dtroRow = ds.Tables[0].Rows[0];
                        int iTotalBuyQty = Convert.ToInt32(dtroRow["totBuyQty"]);
                        int iTotalSellQty = Convert.ToInt32(dtroRow["totSellQty"]);

                        double iTotalBuyPrice = Convert.ToDouble(dtroRow["totBuyPrice"]);
                        double iTotalSellPrice = Convert.ToDouble(dtroRow["totSellPrice"]);

                        //Update Portfoliowatchnetworth
                        Str = "UPDATE PortfolioNetworth SET BuyQty = BuyQty + @BuyQty, SellQty = SellQty + @SellQty," +
                            "BuyPrice = BuyPrice + @BuyPrice, SellPrice = SellPrice + @SellPrice, " +
                            "AvgBuyPrice = @AvgBuyPrice, AvgSellPrice =  @AvgSellPrice Where UMC = @UMC And PortfolioTrackerID = @PortfolioTrackerID";

                        // Quantities and prices are increased by this trade only, while both
                        // averages are replaced by values recomputed from all trades.
                        _dbHelper.AddParameter("@BuyQty", BuyQty);
                        _dbHelper.AddParameter("@SellQty", sellQty);
                        _dbHelper.AddParameter("@BuyPrice", buyPrice);
                        _dbHelper.AddParameter("@SellPrice", SellPrice);

                        // A side with no trades yet gets an average of 0 instead of a division by
                        // zero.
                        if (iTotalBuyQty == 0)
                        {
                            _dbHelper.AddParameter("@AvgBuyPrice", 0);
                        }
                        else
                        {
                            _dbHelper.AddParameter("@AvgBuyPrice", iTotalBuyPrice / iTotalBuyQty);
                        }
                        if (iTotalSellQty == 0)
                        {
                            _dbHelper.AddParameter("@AvgSellPrice", 0);
                        }
                        else
                        {
                            _dbHelper.AddParameter("@AvgSellPrice", iTotalSellPrice / iTotalSellQty);
                        }
                        _dbHelper.AddParameter("@UMC", umc);
                        _dbHelper.AddParameter("@PortfolioTrackerID", PortfolioID);
                        _dbHelper.ExecuteNonQuery(Str, ConnectionState.KeepOpen);

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Holds the id set by the lookup or the insert above; a new client gets the id read
            // back after its master row is created.
            return PortfolioID;
        }
        #endregion
        #region GetPortfolioTransaction
        /// <summary>
        /// The caller's condition is wrapped in parentheses and placed after WHERE as raw text, so
        /// it must already be valid SQL.
        /// </summary>
        public DataSet GetPortfolioTransaction(StringBuilder QueryBuilder)
        {
            string strSql = "";
            try
            {
                strSql = "Select PortfolioDetailsID, PortfoliotrackerID, Exchange, UMC, BuyOrSell, Symbol, Series, BuyQty, SellQty , BuyPrice, SellPrice,  NetBuyValue, NetSellValue, PurchaseValue, TransactionDate From PortfolioTransaction where (" + QueryBuilder + ")";
                DataSet ds = _dbHelper.ExecuteDataSet(strSql);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Get PortfolioTracker ID

        /// <summary>
        /// Public form of the GetPortfolioID lookup, with the same result and the same side effect
        /// of setting PortfolioID.
        /// </summary>
        public int GetPortfolioTrackerID(string clientCode)
        {
            string sqlText = "";
            PortfolioID = 0;
            try
            {
                sqlText = "Select PortfolioTrackerId From PortfolioTrackerMaster Where ClientId = @ClientId";
                _dbHelper.AddParameter("@ClientId", clientCode);
                object objResult;
                objResult = _dbHelper.ExecuteScalar(sqlText, ConnectionState.KeepOpen);
                PortfolioID = Convert.ToInt32(objResult);
                return PortfolioID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
      
        /// <summary>
        /// Returns the first PortfolioNetWorth row for the tracker and UMC. It returns null when
        /// there is no dataset, no table or no row.
        /// </summary>
        public DataRow GetRow(int iPortfolioTrackerID, int iToken)
        {
            DataRow dr = null;
            DataSet ds = new DataSet();
            string tablename = "PortfolioNetWorth";

            string strGetAllRows = "Select * from " + tablename + " where PortfolioTrackerID = " + iPortfolioTrackerID.ToString() + " And UMC = " + iToken.ToString();
            ds = _dbHelper.ExecuteDataSet(strGetAllRows, CommandType.Text, ConnectionState.KeepOpen, tablename);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables[0].Rows[0];
                    }
                }
            }
            return dr;
        }
        /// <summary>
        /// Deletes one trade and keeps the networth row consistent with what remains. detailsRow
        /// must carry UMC and PortfolioDetailsID, plus the columns UpdateNetWorth reads. The filter
        /// is built in two parts because the tracker id is known only after the lookup: UMC 42 and
        /// tracker 7 give UMC = 42 And PortfolioTrackerID = 7.
        /// </summary>
        public void UpdateDeleteNetworthRows(DataRow detailsRow, string ClientCode)
        {
            string sqlText = "";
            StringBuilder strGetTransRows = new StringBuilder();
            string strToken = "UMC";
            int iToken = Convert.ToInt32(detailsRow["UMC"]);
            strGetTransRows.Append(strToken + " = " + iToken);

            PortfolioID = 0;
            try
            {
                PortfolioID = GetPortfolioID(ClientCode);
                strGetTransRows.Append(" And PortfolioTrackerID = " + PortfolioID);
                //Remove the Transaction
                sqlText = "Delete From PortfolioTransaction Where PortfolioDetailsID = @PortfolioDetailsID";
                _dbHelper.AddParameter("@PortfolioDetailsID", detailsRow["PortfolioDetailsID"]);
                // The delete must come before the existence check so the removed trade is not
                // counted. It runs through ExecuteScalar, and the result is ignored.
                _dbHelper.ExecuteScalar(sqlText, ConnectionState.KeepOpen);

                //Check if rows exist, if yes -> update networth else delete networth row
                int iPortfolioTrackerID = TransactionRowsExists(strGetTransRows);
                // If any trade remains for this UMC, the networth row is reduced; if none remains,
                // the row is deleted.
                if (iPortfolioTrackerID != 0)
                {
                    UpdateNetWorth(detailsRow, ClientCode);
                }
                else
                {
                    DeleteNetWorth(iToken);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Deletes every trade of one tracker and returns the number of rows removed.
        /// </summary>
        public int RemoveTransaction(string portfolioTrackerID)
        {
            string qryStr = "Delete From PortfolioTransaction Where portfolioTrackerID = @PortfolioTrackerID";
            _dbHelper.AddParameter("@PortfolioTrackerID", portfolioTrackerID);
            int iRowsAffected = 0;
            iRowsAffected =_dbHelper.ExecuteNonQuery(qryStr, ConnectionState.KeepOpen);
            return iRowsAffected;

        }
        /// <summary>
        /// Deletes every networth row of one tracker and returns the number of rows removed.
        /// </summary>
        public int RemoveNetwoth(string portfolioTrackerID)
        {
            string qryStr = "Delete From PortfolioNetworth Where portfolioTrackerID = @PortfolioTrackerID";
            _dbHelper.AddParameter("@PortfolioTrackerID", portfolioTrackerID);
            int iRowsAffected = 0;
            iRowsAffected = _dbHelper.ExecuteNonQuery(qryStr, ConnectionState.KeepOpen);
            return iRowsAffected;

        }
        /// <summary>
        /// Deletes the tracker's master row and returns the number of rows removed.
        /// </summary>
        public int RemovPortFolioTrackerMaster(string portfolioTrackerID)
        {
            string qryStr = "Delete From PortfolioTrackerMaster Where portfolioTrackerID = @PortfolioTrackerID";
            _dbHelper.AddParameter("@PortfolioTrackerID", portfolioTrackerID);
            int iRowsAffected = 0;
            iRowsAffected = _dbHelper.ExecuteNonQuery(qryStr, ConnectionState.KeepOpen);
            return iRowsAffected;
        }
        /// <summary>
        /// Returns all trade columns for one tracker, or null when the helper returns no dataset.
        /// </summary>
        public DataTable GetAllTransactionDetails(string portfolioTrackerID)
        {
            DataSet ds = null;
            string qryStr = "select* from PortfolioTransaction where portfolioTrackerID = @PortfolioTrackerID";
            _dbHelper.AddParameter("@PortfolioTrackerID", portfolioTrackerID);
            ds = _dbHelper.ExecuteDataSet(qryStr);
            if (ds != null)
            {
                return ds.Tables[0];
            }
            return null;

        }
        #region Private Section
        #region Update NetWorth
        /// <summary>
        /// Runs after a trade has been deleted. It subtracts that trade's quantities and prices
        /// from the networth row and resets the averages from the trades that remain.
        /// UpdateDeleteNetworthRows calls it only when trades remain, so the sums below are not
        /// NULL.
        /// </summary>
        private void UpdateNetWorth(DataRow detailsRow, string ClientCode)
        {
            string sqlText = "";
            string exchange = detailsRow["Exchange"].ToString();
            string symbol = detailsRow["Symbol"].ToString();
            int UMC = Convert.ToInt32(detailsRow["UMC"]);

            int iDBuyQty = Convert.ToInt32(detailsRow["BuyQty"]);
            int iDSellQty = Convert.ToInt32(detailsRow["SellQty"]);
            double iDBuyPrice = Convert.ToDouble(detailsRow["BuyPrice"]);
            double iDSellPrice = Convert.ToDouble(detailsRow["SellPrice"]);


            //Get the portfoliowatchtransaction row from the networth table

            try
            {
                DataSet ds = GetNetworthRowID(exchange, symbol, UMC, ClientCode);
                if (ds != null)
                {
                    // Takes the first networth row; with no row the indexing throws, and the
                    // exception is rethrown.
                    DataRow dtroRow = ds.Tables[0].Rows[0];
                    //Check if BuyQty and SellQty Exist
                    if (!String.IsNullOrEmpty(dtroRow["BuyQty"].ToString()) || !String.IsNullOrEmpty(dtroRow["SellQty"].ToString()))
                    {
                        // Parameters are added in the order the ? markers appear in the text. The
                        // averages use the same per-trade price sum as SavePortfolioTransaction:
                        // remaining buys at 100 and 110 totalling 15 shares give 210 / 15 = 14.
                        sqlText = "SELECT  Sum(BuyPrice) as totBuyPrice, SUM(BuyQty) As totBuyQty  , Sum (SellPrice) AS totSellPrice, SUM(SellQty) As totSellQty  FROM PortfolioTransaction Where UMC = ? And PortfolioTrackerID = ?";
                        {
                            _dbHelper.AddParameter("UMC", UMC);
                            _dbHelper.AddParameter("PortfolioTrackerID", PortfolioID);
                            DataSet Ds;
                            Ds = _dbHelper.ExecuteDataSet(sqlText, ConnectionState.KeepOpen);
                            DataRow dtrRow = Ds.Tables[0].Rows[0];
                            int iTotalBuyQty = Convert.ToInt32(dtrRow["totBuyQty"]);
                            int iTotalSellQty = Convert.ToInt32(dtrRow["totSellQty"]);

                            double iTotalBuyPrice = Convert.ToDouble(dtrRow["totBuyPrice"]);
                            double iTotalSellPrice = Convert.ToDouble(dtrRow["totSellPrice"]);

                            // When every remaining trade has zero quantity, the networth row is
                            // left unchanged.
                            if (iTotalBuyQty != 0 || iTotalSellQty != 0)
                            {
                                //Update Portfoliowatchnetworth
                                sqlText = "UPDATE PortfolioNetworth SET BuyQty = BuyQty - ?, SellQty = SellQty - ?," +
                                    "BuyPrice = BuyPrice - ?, SellPrice = SellPrice - ?, " +
                                    "AvgBuyPrice = ?, AvgSellPrice =  ? Where UMC =  ? And PortfolioTrackerID = ?";
                                _dbHelper.AddParameter("BuyQty", iDBuyQty);
                                _dbHelper.AddParameter("SellQty", iDSellQty);
                                _dbHelper.AddParameter("BuyPrice", iDBuyPrice);
                                _dbHelper.AddParameter("SellPrice", iDSellPrice);

                                if (iTotalBuyQty == 0)
                                {
                                    _dbHelper.AddParameter("AvgBuyPrice", 0);
                                }
                                else
                                {
                                    _dbHelper.AddParameter("AvgBuyPrice", iTotalBuyPrice / iTotalBuyQty);
                                }
                                if (iTotalSellQty == 0)
                                {
                                    _dbHelper.AddParameter("AvgSellPrice", 0);
                                }
                                else
                                {
                                    _dbHelper.AddParameter("AvgSellPrice", iTotalSellPrice / iTotalSellQty);
                                }
                                _dbHelper.AddParameter("UMC", UMC);
                                _dbHelper.AddParameter("PortfolioTrackerID", PortfolioID);
                                _dbHelper.ExecuteNonQuery(sqlText, ConnectionState.KeepOpen);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }



        }
        #endregion
        #region Delete NetWorth
        /// <summary>
        /// Removes the summary row for this UMC under the tracker held in PortfolioID, which
        /// UpdateDeleteNetworthRows set just before; both integers are written into the SQL text.
        /// </summary>
        private void DeleteNetWorth(int UMC)
        {
            string sqlText = "";
            try
            {
                sqlText = "Delete from PortfolioNetworth WHERE UMC =" + UMC + " And PortfolioTrackerID = " + PortfolioID;
                _dbHelper.ExecuteNonQuery(sqlText, ConnectionState.KeepOpen);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion
        #endregion
        #region "Destructor"
        /// <summary>
        /// Releases the helper once; a second call does nothing, and a call with false changes
        /// nothing and leaves _disposed false.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                    _disposed = true;
                }
            }
        }

        /// <summary>
        /// Disposes the helper and tells the garbage collector that no finalization is needed for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
