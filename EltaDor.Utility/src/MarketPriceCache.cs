/*
 * Keeps one process-wide table of the latest market prices, keyed by code and shared by all
 * callers under a single lock. GetAdvancingTable must run first to create the table. Until then,
 * and after ClearAdvancingTable, UpdateLTPCache drops every price. Each update inserts a row for a
 * new code, or replaces the row when its price has changed. GetUpdatedLTPCache hands back a copy
 * of the rows gathered since its previous call and then empties the live table. LTP is a plain
 * holder of a price, an exchange string and an updated flag.
 */
using System;
using System.Data;

namespace EltaDor.Utility
{
    /// <summary>
    /// Class to handle the market prices
    /// </summary>
    public class MarketPriceCache
    {
        /// <summary>
        /// Method to return the DataTable which is having the market prices
        /// </summary>
        public static DataTable GetAdvancingTable()
        {
            lock (lockObject)
            {
                // ClearAdvancingTable re-enters lockObject here, which the same thread is allowed
                // to do, so any rows gathered so far are discarded before a new empty table
                // replaces them.
                ClearAdvancingTable();
                dtAdvancingCache = new DataTable("MarketPriceCache");
                dtAdvancingCache.Columns.Add(new DataColumn("DFCCode", typeof(string)));
                dtAdvancingCache.Columns.Add(new DataColumn("MarketPrice", typeof(double)));
                // The primary key on DFCCode lets UpdateLTPCache look a code up with Rows.Find,
                // and it rejects a second row with the same code.
                dtAdvancingCache.PrimaryKey = new DataColumn[1] { dtAdvancingCache.Columns["DFCCode"] };

                return dtAdvancingCache;
            }
        }
        /// <summary>
        /// Method to clear the uploaded market prices
        /// </summary>
        public static void ClearAdvancingTable()
        {
            // Dropping the reference, not just the rows, makes UpdateLTPCache and
            // GetUpdatedLTPCache treat the cache as absent until GetAdvancingTable runs again.
            if (dtAdvancingCache != null)
            {
                lock (lockObject)
                {
                    try
                    {
                        dtAdvancingCache.Clear();
                        dtAdvancingCache = null;
                    }
                    catch 
                    {
                    }                  
                }
            }

        }
        /// <summary>
        /// Method to update the market price cache
        /// </summary>
        public static void UpdateLTPCache(double MarketPriceIn, string dfccode,bool isFutOptExchangeIn)
        {

            // Any exception, such as a null code reaching Split, is swallowed, and that price is
            // simply not recorded.
            try
            {
                lock (lockObject)
                {
                    double marketPrice = 0;
                    string exchange = "";
                    bool isFutOptExchange = false;

                    marketPrice = MarketPriceIn;
                    exchange = dfccode.Split('!')[0].ToString();
                    isFutOptExchange = isFutOptExchangeIn;

                    if (dtAdvancingCache == null)
                    {
                        return;
                    }

                    if (isFutOptExchange)
                    {
                        switch (exchange)
                        {
                            case "NSE":
                                {
                                    exchange = "FONSE";
                                    break;
                                }
                            case "BSE":
                                {
                                    exchange = "FOBSE";
                                    break;
                                }
                        }
                    }
                    
                    try
                    {
                        // keyValue is one shared static array, so it is filled and read only while
                        // lockObject is held.
                        keyValue[0] = dfccode;

                        DataRow dr = dtAdvancingCache.Rows.Find(keyValue);

                        if (dr ==null)
                        {
                            DataRow drNew = dtAdvancingCache.NewRow();
                            drNew[0] = keyValue[0];
                            drNew[1] = marketPrice;

                            dtAdvancingCache.Rows.Add(drNew);
                        }
                        else
                        {
                            // An equal price leaves the row as it is. A different one, say 101.5
                            // stored and 102 arriving, deletes the old row and adds a new row with
                            // the same code and 102.
                            if (Convert.ToDouble(dr[1]) != marketPrice)
                            {
                                dr.Delete();
                                DataRow drNew = dtAdvancingCache.NewRow();
                                drNew[0] = keyValue[0];
                                drNew[1] = marketPrice;
                                dtAdvancingCache.Rows.Add(drNew);            
                            }
                            
                        }
                    }
                    catch
                    {
                    }

                }
            }
            catch
            {
            }


        }
        /// <summary>
        /// Method to get the updated market prices
        /// </summary>
        public static DataTable GetUpdatedLTPCache()
        {
            try
            {
                lock (lockObject)
                {
                    DataTable dtAdvancingCacheTemp = null;
                    DataView dvAdvancingCache = null;

                    if (dtAdvancingCache != null)
                    {
                        // The CurrentRows view skips deleted rows, and ToTable copies the rest
                        // into a new table. The clear then empties the live table, so a second
                        // call with no updates in between returns an empty table. A null result
                        // means the table was never created or has been cleared.
                        dvAdvancingCache = new DataView(dtAdvancingCache, "", "", DataViewRowState.CurrentRows);
                        dtAdvancingCacheTemp = dvAdvancingCache.ToTable();
                        dtAdvancingCache.Rows.Clear();

                    }

                    return dtAdvancingCacheTemp;
                }
            }
            catch
            {
                return null;
            }
        }

        private static object lockObject = new object();
        public static DataTable dtAdvancingCache;

        private static object[] keyValue = new object[1];
    }
    /// <summary>
    /// Class to handle the LTP
    /// </summary>
    public class LTP
    {
        public double marketPrice;
        public string Exchange;
        public bool isUpdated;

        public LTP()
        { 
        
        }
        public LTP(double marketPrice, string Exchange, bool isUpdated)
        {
            this.marketPrice = marketPrice;
            this.Exchange = Exchange;
            this.isUpdated = isUpdated;
        }
    }
}
