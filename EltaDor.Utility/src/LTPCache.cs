/*
 * Keeps process-wide price tables and a trade-slice table in static DataTables that feed handlers
 * write into and readers drain or query. GetLTPTable() rebuilds the LTP table and the
 * underlying-price table empty, and creates the touchline table once. The Update methods then
 * insert or replace one row per key while holding lockObject; calls made before a table exists do
 * nothing. GetUpdatedLTPCache and GetUpdatedUnderlyingCache return a copy of the current rows and
 * then empty the table, so each read yields only rows written since the previous read. The slice
 * table has its own lock: GetLTPTable(string) creates it, UpdateSliceCache fills it,
 * GetUpdatedSliceCache reads filtered copies and DeleteFromSliceCache prunes it per order.
 */
using System;
using System.Data;
using System.Globalization;

namespace EltaDor.Utility
{
	///<summary>
	///This is a separate class used for handling all the LPT operations.
	///Following are the operations handled by this class 
	///Get Table,Clear Table,Update Table,Get Updated Cache. 
	///</summary>
	public class LTPCache
	{
		/// <summary>
		/// Keyed by the Int64 from GetExchangeId. ClearLTPTable sets it to null, and the update
		/// methods then drop ticks until GetLTPTable builds it again.
		/// </summary>
		public static DataTable dtLTPCache = null;
		/// <summary>
		/// Has the same columns and key as dtLTPCache. No method here clears it or sets it to null,
		/// so once created it keeps its rows across GetLTPTable calls.
		/// </summary>
		public static DataTable dtTouchLineCache = null;

        /// <summary>
        /// table added for updating underlying price 
        /// </summary>
        public static DataTable dtUnderlyingPriceCache = null;

		/// <summary>
		/// datatable to hold data of Block Trade Slice Report for handling Zero TTQ value
		/// it has a primary key combination of OrderSliceId, Time & TTQ
		/// </summary>
		public static DataTable dtSliceCache = null;		
		
		/// <summary>
		/// Guards dtLTPCache, dtTouchLineCache, dtUnderlyingPriceCache and keyValue; the slice
		/// table uses lockObjectSlice instead.
		/// </summary>
		private static object lockObject = new object();
		/// <summary>
		/// Shared one-element key buffer for Rows.Find; fill it only while holding lockObject, or
		/// another thread could overwrite the key between the assignment and the Find.
		/// </summary>
		private static object[] keyValue = new object[1];

		public static DataTable GetLTPTable()
		{	
			// The old table is emptied and dropped here, so a caller still holding its reference
			// sees no rows and receives no further updates.
			ClearLTPTable();

			lock(lockObject)
			{
			dtLTPCache = new DataTable("LTPCache");

			dtLTPCache.Columns.Add("ExchangeId",typeof(Int64));
			dtLTPCache.Columns.Add("MarketPrice",typeof(double));
			dtLTPCache.Columns.Add("BidPrice", typeof(double));
			dtLTPCache.Columns.Add("OfferPrice", typeof(double));

			dtLTPCache.PrimaryKey = new DataColumn[1]{dtLTPCache.Columns["ExchangeId"]};
			}

			// The touchline table is created only here and only when the flag is set; without it
			// UpdateTouchLineCache has no table to write to.
			if (ConfigurationService.getTouchLineFeedIntegrated() && dtTouchLineCache == null)
			{
				GetTouchLineLTPTable();
			}
			GetUnderlyingPriceCache();
            
			return dtLTPCache;
		}

        public static void GetUnderlyingPriceCache()
        {
            // The table is cleared first, so the null check below rebuilds it; an existing table
            // is emptied and replaced rather than reused.
            ClearUnderlyingTable();
            
            lock (lockObject)
            {
            if (dtUnderlyingPriceCache == null)
            {
                dtUnderlyingPriceCache = new DataTable("UnderlyingPriceCache");
                
                dtUnderlyingPriceCache.Columns.Add("Underlying", typeof(string));
                dtUnderlyingPriceCache.Columns.Add("UnderlyingPrice", typeof(double));

                dtUnderlyingPriceCache.PrimaryKey = new DataColumn[1] { dtUnderlyingPriceCache.Columns["Underlying"] };
            }
            }
        }


		public static void GetTouchLineLTPTable()
		{
			lock(lockObject)
			{
			// The null check sits inside the lock so that two racing callers create only one
			// table.
			if (dtTouchLineCache == null)
			{
				dtTouchLineCache = new DataTable("TouchLineLTPCache");

				dtTouchLineCache.Columns.Add("ExchangeId",typeof(Int64));
				dtTouchLineCache.Columns.Add("MarketPrice",typeof(double));
				dtTouchLineCache.Columns.Add("BidPrice", typeof(double));
				dtTouchLineCache.Columns.Add("OfferPrice", typeof(double));

				dtTouchLineCache.PrimaryKey = new DataColumn[1]{dtTouchLineCache.Columns["ExchangeId"]};
			}
			}
		}
				
		/// <summary>
		/// Builds the slice table only when it is null. ClearSlice removes no rows, so later calls
		/// return the same instance with its earlier rows.
		/// </summary>
		public static DataTable GetLTPTable(string ReoprtName)
		{
			
			ClearSlice();

			if (dtSliceCache == null)
			{
				dtSliceCache = new DataTable("SliceCache");
				dtSliceCache.Columns.Add("OrderSliceId",typeof(Int32));
				dtSliceCache.Columns.Add("Time", typeof(DateTime));
				dtSliceCache.Columns.Add("Scrip",typeof(string));
				dtSliceCache.Columns.Add("TTQ",typeof(Int64));
				dtSliceCache.Columns.Add("LWCKLimit", typeof(double));
				dtSliceCache.Columns.Add("UCKLimit",typeof(double));
				dtSliceCache.Columns.Add("BlockValue",typeof(bool));

				dtSliceCache.PrimaryKey = new DataColumn[]{dtSliceCache.Columns["OrderSliceId"],dtSliceCache.Columns["Time"],dtSliceCache.Columns["TTQ"]};
			}			
			
			return dtSliceCache;
		}

		public static void ClearLTPTable()
		{
			if (dtLTPCache != null)
			{
				lock(lockObject)
				{
					try
					{
						// Clear empties the table for any holder of the old reference; setting it
						// to null then makes every update method return early.
						dtLTPCache.Clear();
						dtLTPCache=null;
					}
					catch{}
				}
			}
		}

        public static void ClearUnderlyingTable()
        {
            if (dtUnderlyingPriceCache != null)
            {
                lock (lockObject)
                {
                    try
                    {
                        // The same pattern as ClearLTPTable, applied to the underlying-price
                        // table.
                        dtUnderlyingPriceCache.Clear();
                        dtUnderlyingPriceCache = null;
                    }
                    catch { }
                }
            }
        }
		
		/// <summary>
		/// Builds the key by putting an exchange digit string in front of the UMC code and parsing
		/// the result, e.g. NSE with "500325" gives 1500325 and FOBSE with "42" gives 442. COMNSE
		/// and COMBSE put their number with a minus sign in front (COMBSE with "594" gives -11594),
		/// as a 10 or 11 would read as NSE's 1 in front of a code starting with 0 or 1. An
		/// unknown exchange returns 0. So does a code that is non-numeric or that overflows Int64,
		/// because the parse failure is caught.
		/// </summary>
		private static Int64 GetExchangeId(string UMCCode, string Exchange)
		{
			Int64 ExchangeId = 0;

			//1 for NSE, 2 for BSE, 3 for FONSE, 4 for FOBSE
			try
			{
				switch (Exchange)
				{
					case "NSE":
						ExchangeId = Convert.ToInt64("1" + UMCCode);
						break;
					case "BSE":
						ExchangeId = Convert.ToInt64("2" + UMCCode);
						break;
					case "FONSE":
						ExchangeId = Convert.ToInt64("3" + UMCCode);
						break;
					case "FOBSE":
						ExchangeId = Convert.ToInt64("4" + UMCCode);
						break;
					case "CDBSE":
						ExchangeId = Convert.ToInt64("5" + UMCCode);
						break;
					case "CDNSE":
						ExchangeId = Convert.ToInt64("6" + UMCCode);
						break;
					case "MCX":
						ExchangeId = Convert.ToInt64("7" + UMCCode);
						break;
					case "MCXSX":
						ExchangeId = Convert.ToInt64("8" + UMCCode);
						break;
					case "NCDEX":
						ExchangeId = Convert.ToInt64("9" + UMCCode);
						break;
					case "COMNSE":
						ExchangeId = Convert.ToInt64("-10" + UMCCode);
						break;
					case "COMBSE":
						ExchangeId = Convert.ToInt64("-11" + UMCCode);
						break;

				}
			}
			catch
			{
				ExchangeId = 0;
			}
			
			return ExchangeId;
		}

		/// <summary>
		/// Inserts or replaces the row for one instrument. An existing row is replaced only when
		/// its market price is DBNull or differs, so a tick at the same price with a new bid or
		/// offer changes nothing. Example: key 1500325 holds 101.5; a call with 101.5 and bid 101.4
		/// is ignored, while a call with 101.6 replaces the row.
		/// </summary>
		public static void UpdateLTPCache(string UMCCodeIn, double MarketPriceIn, string ExchangeIn, bool isFutOptFeedIn, double BidPriceIn, double OfferPriceIn)
		{
			try
			{
				lock(lockObject)
				{
					double MarketPrice = 0;
					string UmcCode = "";
					string Exchange = "";
					bool isFutOptFeed = false;
					double BidPrice = 0;
					double OfferPrice = 0;

					// Before GetLTPTable has run, or after ClearLTPTable, the tick is dropped.
					if (dtLTPCache == null)
					{
						return;
					}

					MarketPrice = MarketPriceIn;
					UmcCode = UMCCodeIn;
					Exchange = ExchangeIn;
					isFutOptFeed = isFutOptFeedIn;
					BidPrice = BidPriceIn;
					OfferPrice = OfferPriceIn;

					//if getting LTP for FO, change the Exchange to FONSE/FOBSE
					if (isFutOptFeed == true)//This is to check if the getting LTP from FO feed
					{
						// Only NSE and BSE are remapped; other exchanges keep their name, so their
						// FO ticks share a key with cash ticks.
						switch (Exchange)
						{
							case "NSE":
								Exchange = "FONSE";
								break;
							case "BSE":
								Exchange = "FOBSE";
								break;
						}
					}

					//get the Exchange ID from Exchange and UMCCode
					try
					{
						// An unknown exchange or an unparsable code yields key 0, so all such
						// ticks land on one row.
						keyValue[0] = GetExchangeId(UmcCode , Exchange);
						DataRow row = dtLTPCache.Rows.Find(keyValue);

						if (row==null)
						{
							//single feed
							DataRow newRow = dtLTPCache.NewRow();
							newRow[0] = keyValue[0];				
							newRow[1] = MarketPrice;
							if (BidPrice != 0)
								newRow[2] = BidPrice;
							if (OfferPrice != 0)
								newRow[3] = OfferPrice;
							dtLTPCache.Rows.Add(newRow);
						}
						else if (row[1] == DBNull.Value || Convert.ToDouble(row[1]) != MarketPrice)
						{
							// A fresh row carries only this tick's bid and offer, with zero left
							// as DBNull, and keeps nothing from the old row.
							row.Delete();
							DataRow newRow = dtLTPCache.NewRow();
							newRow[0] = keyValue[0];	
			
							newRow[1] = MarketPrice;
							if (BidPrice != 0)
								newRow[2] = BidPrice;
							if (OfferPrice != 0)
								newRow[3] = OfferPrice;

							dtLTPCache.Rows.Add(newRow);
						}
					}
					catch{}
				}
			}
			catch{}
		}

        /// <summary>
        /// Uses the same insert-or-replace rule as UpdateLTPCache, but keys by the underlying name
        /// string and does no exchange mapping.
        /// </summary>
        public static void UpdateLTPCacheInTheMoney(string UderlyingIn, double UderlyingPriceIn)
        {

            try
            {
                lock (lockObject)
                {
                    double UnderlyingPrice = 0;
                    string Underlying = string.Empty;


                    if (dtUnderlyingPriceCache == null)
                    {
                        return;
                    }
                    

                    Underlying = UderlyingIn;
                    UnderlyingPrice = UderlyingPriceIn;
                    

                    if (dtUnderlyingPriceCache != null)
                    {
                        try
                        {
                            // Find takes the bare string because the key is the single Underlying
                            // column.
                            DataRow row = dtUnderlyingPriceCache.Rows.Find(Underlying);

                            if (row == null)
                            {
                                //single feed
                                DataRow newRow = dtUnderlyingPriceCache.NewRow();
                                newRow[0] = Underlying;
                                newRow[1] = UnderlyingPrice;
                                dtUnderlyingPriceCache.Rows.Add(newRow);
                            }
                            else if (row[1] == DBNull.Value || Convert.ToDouble(row[1]) != UnderlyingPrice)
                            {
                                row.Delete();
                                DataRow newRow = dtUnderlyingPriceCache.NewRow();
                                newRow[0] = Underlying;
                                newRow[1] = UnderlyingPrice;
                                dtUnderlyingPriceCache.Rows.Add(newRow);
                            }
                        }
                        catch { }
                    }
                    
                }
            }
            catch { }
        }

		/// <summary>
		/// Merges one tick into the touchline table and copies the merged values to the LTP table.
		/// It needs both tables to exist; without the touchline table, Find throws and the outer
		/// catch ends the call with nothing changed.
		/// </summary>
		public static void UpdateTouchLineCache(string UMCCodeIn, double MarketPriceIn, string ExchangeIn, bool isFutOptFeedIn, double BidPriceIn, double OfferPriceIn)
		{
			try
			{
				lock(lockObject)
				{
					double MarketPrice = 0;
					string UmcCode = "";
					string Exchange = "";
					bool isFutOptFeed = false;
					double BidPrice = 0;
					double OfferPrice = 0;

					if (dtLTPCache == null)
					{
						return;
					}


					MarketPrice = MarketPriceIn;
					UmcCode = UMCCodeIn;
					Exchange = ExchangeIn;
					isFutOptFeed = isFutOptFeedIn;
					BidPrice = BidPriceIn;
					OfferPrice = OfferPriceIn;

					//if getting LTP for FO, change the Exchange to FONSE/FOBSE
					if (isFutOptFeed == true)//This is to check if the getting LTP from FO feed
					{
						switch (Exchange)
						{
							case "NSE":
								Exchange = "FONSE";
								break;
							case "BSE":
								Exchange = "FOBSE";
								break;
						}
					}

					//get the Exchange ID from Exchange and UMCCode
					keyValue[0] = GetExchangeId(UmcCode , Exchange);
					DataRow row = dtTouchLineCache.Rows.Find(keyValue);

					// A first tick for a key is stored as given, zeros included, whereas
					// UpdateLTPCache leaves a zero bid or offer as DBNull.
					if (row==null)
					{
						//single feed
						DataRow newRow = dtTouchLineCache.NewRow();
						newRow[0] = keyValue[0];				
						newRow[1] = MarketPrice;
						newRow[2] = BidPrice;
						newRow[3] = OfferPrice;


						//Updating the LTP Cache with Touchline Data
						DataRow rowLTP = dtLTPCache.Rows.Find(keyValue);

						if (rowLTP==null)
						{
							//single feed
							DataRow rowNewLTP = dtLTPCache.NewRow();
							rowNewLTP[0] = keyValue[0];				
							rowNewLTP[1] = newRow[1];
							rowNewLTP[2] = newRow[2];
							rowNewLTP[3] = newRow[3];
							
							dtLTPCache.Rows.Add(rowNewLTP);
						}
						else if (rowLTP[1] == DBNull.Value || Convert.ToDouble(rowLTP[1]) != MarketPrice)
						{
							rowLTP.Delete();
							DataRow rowNewLTP = dtLTPCache.NewRow();
							rowNewLTP[0] = keyValue[0];	
			
							rowNewLTP[1] = newRow[1];
							rowNewLTP[2] = newRow[2];
							rowNewLTP[3] = newRow[3];

							dtLTPCache.Rows.Add(rowNewLTP);
						}
						dtTouchLineCache.Rows.Add(newRow);
					}
					else
					{
						// Zero fields fall back to the stored ones. Example: stored 100 / 99.5 /
						// 100.5 and tick 0 / 99.6 / 0 give 100 / 99.6 / 100.5. The stored values
						// are never DBNull because both branches write all three.
						if (MarketPrice == 0)
							MarketPrice = Convert.ToDouble(row[1]);

						if (BidPrice == 0)
							BidPrice = Convert.ToDouble(row[2]);
					
						if (OfferPrice == 0)
							OfferPrice = Convert.ToDouble(row[3]);

						// The old row is deleted before the new one is added because both carry
						// the same ExchangeId key.
						row.Delete();
						DataRow newRow = dtTouchLineCache.NewRow();
						newRow[0] = keyValue[0];	
			
						newRow[1] = MarketPrice;
						newRow[2] = BidPrice;
						newRow[3] = OfferPrice;

						//Updating the LTP Cache with Touchline Data
						DataRow rowLTP = dtLTPCache.Rows.Find(keyValue);

						if (rowLTP==null)
						{
							//single feed
							DataRow rowNewLTP = dtLTPCache.NewRow();
							rowNewLTP[0] = keyValue[0];				
							rowNewLTP[1] = newRow[1];
							rowNewLTP[2] = newRow[2];
							rowNewLTP[3] = newRow[3];
							
							dtLTPCache.Rows.Add(rowNewLTP);
						}
						else if (rowLTP[1] == DBNull.Value || Convert.ToDouble(rowLTP[1]) != MarketPrice)
						{
							rowLTP.Delete();
							DataRow rowNewLTP = dtLTPCache.NewRow();
							rowNewLTP[0] = keyValue[0];	
			
							rowNewLTP[1] = newRow[1];
							rowNewLTP[2] = newRow[2];
							rowNewLTP[3] = newRow[3];

							dtLTPCache.Rows.Add(rowNewLTP);
						}
						dtTouchLineCache.Rows.Add(newRow);
					}
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Drains the LTP table: ToTable copies the rows into a new table, then Rows.Clear empties
		/// the cache. Because updates only compare against an existing row, a key cleared here is
		/// written again on its next tick even at an unchanged price. Returns null when the table
		/// is missing or the copy fails.
		/// </summary>
		public static DataTable GetUpdatedLTPCache()
		{
			//we lock it so that until we dont finish cleaning the thread, no other thread can use this
			lock(lockObject)
			{
				DataTable RetDataTable=null;

				try
				{
					DataView dv=null;

					if (dtLTPCache!=null)
					{
						// CurrentRows leaves out any row marked Deleted.
						dv = new DataView(dtLTPCache, "", "", DataViewRowState.CurrentRows);
						RetDataTable = dv.ToTable();
						
						// The clear must follow the copy; clearing first would return an empty
						// table.
						dtLTPCache.Rows.Clear();
					}
				}
				catch{}
				return RetDataTable;
			}
		}

        /// <summary>
        /// Drains the underlying-price table the same way GetUpdatedLTPCache drains the LTP table.
        /// </summary>
        public static DataTable GetUpdatedUnderlyingCache()
        {
            //we lock it so that until we dont finish cleaning the thread, no other thread can use this
            lock (lockObject)
            {
                DataTable RetDataTable = null;

                try
                {
                    DataView dv = null;

                    if (dtUnderlyingPriceCache != null)
                    {
                        dv = new DataView(dtUnderlyingPriceCache, "", "", DataViewRowState.CurrentRows);
                        RetDataTable = dv.ToTable();

                        dtUnderlyingPriceCache.Rows.Clear();
                    }
                }
                catch { }
                return RetDataTable;
            }
        }

		/// <summary>
		/// Waits on lockObjectSlice only when the table exists, so a caller waits for a running
		/// slice operation to finish. It removes nothing.
		/// </summary>
		public static void ClearSlice()
		{
			if (dtSliceCache != null)
			{   
				lock(lockObjectSlice)
				{   
				}
			}
		}

		/// <summary>
		/// Separate from lockObject, so slice work and price updates do not block each other.
		/// </summary>
		static object lockObjectSlice = new object();
		/// <summary>
		/// Reused three-part key buffer for Find; it is filled only while holding lockObjectSlice.
		/// </summary>
		private static object[] SlicekeyValue = new object[3];
		/// <summary>
		/// Time of the most recently inserted zero-TTQ row; one value is shared by all orders.
		/// </summary>
		private static DateTime _lastUpdate;
		
		/// <summary>
		/// Adds a slice row unless the same order, time and TTQ are already stored. A duplicate is
		/// not added, but the pruning below still runs.
		/// </summary>
		public static void UpdateSliceCache(int FAOrderId, DateTime Time, string Scrip, Int64 TTQ,double LWCKLimit, double UCKLimit, bool isBlock)
		{
			try
			{ 
				lock(lockObjectSlice)
				{
					if (dtSliceCache == null)
					{
						return;
					}

					try
					{
						SlicekeyValue[0] = FAOrderId;
						SlicekeyValue[1] = Time;
						SlicekeyValue[2] = TTQ;
						DataRow row = dtSliceCache.Rows.Find(SlicekeyValue);

						if (row==null)
						{
							//single feed
							DataRow newRow = dtSliceCache.NewRow();
							newRow[0] = FAOrderId;
							newRow[1] = Time;
							newRow[2] = Scrip;
							newRow[3] = TTQ;
							newRow[4] = LWCKLimit;
							newRow[5] = UCKLimit;
							newRow[6] = isBlock;
							dtSliceCache.Rows.Add(newRow);
							// _lastUpdate moves only on an insert, so a duplicate zero-TTQ call
							// leaves it as it is.
							if(TTQ == 0)
							{
								_lastUpdate = Time;
							}
						}
						// Pruning needs more than one row in the table; with a single row nothing
						// is removed.
						if(dtSliceCache!= null && dtSliceCache.Rows.Count > 1)
						{

							DateTime _localLastupdate = _lastUpdate;
							// Because _lastUpdate is shared, this matches only when this order
							// owns the most recently inserted zero-TTQ row and that row is still
							// stored.
							if(dtSliceCache.Rows.Contains(new object[] { FAOrderId, _localLastupdate, 0 }))
							{
									// The filters embed DateTime text between # marks, written in
									// the invariant date format that the row filter parses.
									string filter = "OrderSliceId =" + FAOrderId + " and Time > #" + Time.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "# AND TTQ = " + 0;
									DataView dv = new DataView(dtSliceCache);
									dv.RowFilter = filter;
									DataTable dt = dv.ToTable();
								// Pruning also needs a zero-TTQ row of the order later than the
								// incoming Time, compared to the second. Example: _lastUpdate is a
								// zero row at 10:00:05; a call for 10:00:01 finds it and the
								// order's zero-TTQ rows go, whereas a call for 10:00:06 keeps
								// them.
								if(dt != null && dt.Rows.Count > 0)
									{
										string whereClause1 = "OrderSliceId = "+ FAOrderId + " AND Time < " + "#"+DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)+ "#"+ " AND TTQ > 0";
										DataRow[] rows1 = dtSliceCache.Select(whereClause1);
										// Select returns an array that is empty when nothing
										// matches, so the removal runs whenever the filter above
										// found a row.
										if(rows1 != null)
										{
											string whereClause = "OrderSliceId ="+FAOrderId + " AND TTQ = " + 0;
											DataRow[] rows = dtSliceCache.Select(whereClause);
											if (rows != null)
											{
												foreach (DataRow deleteRow in rows)
												{
													// Rows.Remove takes the row out at once; the array
													// from Select stays valid to iterate.
													dtSliceCache.Rows.Remove(deleteRow);
												}
											}
										}
							
									}
							
							}
						}
					}
					catch{}
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Unlike the LTP drains, this returns a filtered copy and leaves the table untouched. With
		/// isDistinct true, rows that are equal in columnNames collapse to one. Returns null when
		/// no table exists or the filter or a column name fails.
		/// </summary>
		public static DataTable GetUpdatedSliceCache(string filter, bool isDistinct, string[] columnNames)
		{
			//we lock it so that until we dont finish cleaning the thread, no other thread can use this
			lock(lockObjectSlice)
			{
				DataTable RetDataTable = null;

				try
				{
					DataView dv = null;

					if (dtSliceCache!=null)
					{
						dv = new DataView(dtSliceCache);
						dv.RowFilter = filter;
						RetDataTable = dv.ToTable(isDistinct, columnNames);
					}
				}
				catch{}
			
				return RetDataTable;
			}
		}
	
		/// <summary>
		/// With clearAll true, removes every row of the order. Otherwise it removes the order's
		/// block rows and, if more than one distinct TTQ remains, keeps only rows at the largest
		/// TTQ. Example: TTQs 0, 300 and 500 leave the 500 rows, while a single TTQ value leaves
		/// all rows.
		/// </summary>
		public static void DeleteFromSliceCache(int FAOrderId,bool clearAll)
		{   
				try
				{
					lock(lockObjectSlice)
					{
						if(dtSliceCache == null)
							return;
						try
						{   
							string whereClause;

							if(dtSliceCache!= null && dtSliceCache.Rows.Count > 0)
							{   
								if(clearAll == false)
								{   
									DataRow[] tmpRows = dtSliceCache.Select("OrderSliceId =" + FAOrderId + "AND BlockValue= true");
            
									if (tmpRows != null)
									{
										foreach (DataRow deleteRow in tmpRows)
										{
											dtSliceCache.Rows.Remove(deleteRow);
										}
									}
									double maxTTQ = 0;
									DataRow[] CheckSlice = dtSliceCache.Select("OrderSliceId=" + FAOrderId);
									if(CheckSlice != null)
									{
										DataView dv = new DataView(dtSliceCache);
										dv.RowFilter = "OrderSliceId = "+ FAOrderId;
										// A distinct copy of the TTQ column gives one row per TTQ
										// value of the order.
										DataTable dtOrderSlice = dv.ToTable(true,"TTQ");
										if(dtOrderSlice.Rows.Count > 1 )
										{
											// Compute takes the maximum over the order's rows
											// only.
											maxTTQ = Convert.ToInt32(dtSliceCache.Compute("max([TTQ])","OrderSliceId=" + FAOrderId));
											string whereClauseSlice = "OrderSliceId = " + FAOrderId + " AND TTQ <> " + maxTTQ;
											DataRow[] rows = dtSliceCache.Select(whereClauseSlice);
											foreach(DataRow deleteRow in rows)
											{
												dtSliceCache.Rows.Remove(deleteRow);
											}
										}
									}
								}
								else
								{
									whereClause = "OrderSliceId = " + FAOrderId;
									DataRow[] rows = dtSliceCache.Select(whereClause);
									foreach (DataRow deleteRow in rows)
									{
										dtSliceCache.Rows.Remove(deleteRow);
									}
								}
							}
						}
						catch{}
					}
				}
				catch{}
		}	
	}
}
