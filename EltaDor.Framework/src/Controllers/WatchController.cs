/*
 * Keeps track of which open windows watch which instruments, holds one packet per subscribed key,
 * and passes each feed tick to the windows still linked to that key. The add methods link a view
 * in the key-to-views map and the view-to-keys map. They then ask the application controller for
 * packets and store them in two parallel lists, one of keys and one of packets. Tick handlers look
 * up the key, update net position prices, alerts and fields derived from the underlying, then
 * refresh the views asynchronously. Removal unlinks views and, through RemoveKey, checks whether
 * any watch, chain or net position still holds a key before releasing it.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;

using EltaDor.DataFeed;
using EltaDor.Utility;

using EltaDor.Utility.Logging;

using System.Data;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;

using EltaDor.DAL;

using System.Windows.Forms;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// Generic controller that maps open windows (V) to the instruments they watch and routes each
    /// feed packet to every window still subscribed. The packet type (QuotePacket or MDepthPacket)
    /// is read from the generic arguments and decides which feed subscriptions are added and
    /// removed.
    /// </summary>
    public class WatchController<V, P>
	{
        /// <summary>
        /// MarketWatch , Netposition
        /// </summary>
        private ConcurrentDictionary<string, List<V>> _netPostionSecurityViewCollection = new ConcurrentDictionary<string, List<V>>();

        /// <summary>
        /// Reverse of the map above: for each net position view, the keys it holds. Both maps must
        /// change together, or a removal leaves stale views behind.
        /// </summary>
        private ConcurrentDictionary<V, List<string>> _netPostionViewSecurityCollection = new ConcurrentDictionary<V, List<string>>();
        /// <summary>
        /// Trailing SL
        /// </summary>
        private ConcurrentDictionary<string, List<V>> _trailingSLSecurityViewCollection = new ConcurrentDictionary<string, List<V>>();

        /// <summary>
        /// Reverse of the trailing stop-loss map. AddToViewSecurityCollection fills it only for
        /// views named "TrailingStopLoass".
        /// </summary>
        private ConcurrentDictionary<V, List<string>> _trailingSLViewSecurityCollection = new ConcurrentDictionary<V, List<string>>();

        /// <summary>
        /// Last LTP pushed for each in-the-money key. A fresh entry starts at 0.0, so the first
        /// nonzero LTP always counts as a change and is pushed.
        /// </summary>
        private Dictionary<string, double> dicInTheMoney = new Dictionary<string, double>();

        /// <summary>
        /// Packets kept by position. _securityDataKeysCollection holds the MapKey at the same
        /// index, so every add and every RemoveAt must touch both lists in step.
        /// </summary>
        private ArrayList _securityDataCollection = new ArrayList();
        /// <summary>
        /// Lookups here use IndexOf, a linear search, so they cost more as the number of subscribed
        /// instruments grows.
        /// </summary>
        private ArrayList _securityDataKeysCollection = new ArrayList();
        /// <summary>
        /// Touch-line keys are only added here. RemoveTouchLineNPViewScrip unsubscribes them all in
        /// one call and never clears this list.
        /// </summary>
        private ArrayList _TouchLinesecurityDataKeysCollection = new ArrayList();

        /// <summary>
        /// Derivative chain packets, keyed by "exchange!underlying". Each entry is paired with
        /// _derivatesViewCollection under the same key.
        /// </summary>
        private Dictionary<string, ArrayList> _derivativesDataCollection = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Views that show each derivative chain, under the same "exchange!underlying" key as
        /// _derivativesDataCollection. AddDerivativeChain creates both entries together, and
        /// RemoveAll and RemoveNPViewScrip remove both together, so a key is in both maps or in
        /// neither.
        /// </summary>
        private Dictionary<string, List<V>> _derivatesViewCollection = new Dictionary<string, List<V>>();

        /// <summary>
        /// IM maps: underlying key to the contracts that depend on it, and underlying key to its
        /// last LTP. A price entry is added as 0.0 when the underlying is first subscribed.
        /// </summary>
        private Dictionary<string, List<string>> dictUnderlyingScripIM = new Dictionary<string, List<string>>();
        /// <summary>
        /// UpdateDataCollection writes this on every tick of an underlying that has an entry. It
        /// reads it to fill UNDERLYINGPRICE on NSE options and futures linked to that underlying.
        /// CloseStaticMWatch clears it together with the link map.
        /// </summary>
        private Dictionary<string, double> dictUnderlyingPriceIM = new Dictionary<string, double>();
        /// <summary>
        /// TP maps: underlying key to futures contracts, and underlying key to "cumulative
        /// volume|cumulative value" text. The tentative price is value / volume.
        /// </summary>
        private Dictionary<string, List<string>> dictUnderlyingScripTP = new Dictionary<string, List<string>>();
        /// <summary>
        /// A value starts as "0|0", or as the totals returned by the web service. Each tick of the
        /// underlying whose TTQ changed adds LTQ to the first part and LTQ times LTP to the second.
        /// StoptUnderlyingScripThread and StartAddingUnderlyingScripForTP clear it.
        /// </summary>
        private Dictionary<string, string> dictUnderlyingPriceTP = new Dictionary<string, string>();

        /// <summary>
        /// Auction chain state per exchange name. _auctionMapKeysCollection holds the keys in the
        /// same order as the packets in _auctionsDataCollection.
        /// </summary>
        private Dictionary<string, ArrayList> _auctionsDataCollection = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Views that show each exchange's auction chain. A view that joins while the data list
        /// exists gets every stored packet replayed from _auctionsDataCollection.
        /// </summary>
        private Dictionary<string, List<V>> _auctionsViewCollection = new Dictionary<string, List<V>>();
        /// <summary>
        /// Map keys already seen for each exchange's auction chain. UpdateDataCollection calls
        /// IndexOf on this list and uses the result as the index into _auctionsDataCollection, so
        /// both lists must be appended together.
        /// </summary>
        private Dictionary<string, ArrayList> _auctionMapKeysCollection = new Dictionary<string, ArrayList>();

        /// <summary>
        /// Offer data per exchange name, with the same shape as the auction maps. AddOFSData
        /// creates these lists and replays from them.
        /// </summary>
        private Dictionary<string, ArrayList> _ofsDataCollection = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Views per exchange for the offer data. A view is added once, checked with IndexOf.
        /// </summary>
        private Dictionary<string, List<V>> _ofsViewCollection = new Dictionary<string, List<V>>();
        /// <summary>
        /// Key list per exchange for the offer data, created empty next to the data list.
        /// </summary>
        private Dictionary<string, ArrayList> _ofsMapKeysCollection = new Dictionary<string, ArrayList>();

        /// <summary>
        /// One lock per entry point. Different entry points do not block each other, so two of them
        /// can still touch the shared maps at the same time.
        /// </summary>
        private object lcObjRemoveView;
        /// <summary>
        /// Taken by both AddScrips and AddScripsDerivativeChain, so a watch batch and a derivative
        /// chain batch never run at the same time against the packet cache.
        /// </summary>
        private object lcObjAddScrips;
        private object lcObjAddSpreadWatchScrips;
        private object lcObjAddScrip;
        private object lcObjAddScripMarketDepth;
        private object lcObjRemoveScrip;
        private object lcObjAddNetPostionScrips;
        /// <summary>
        /// Guards AddDerivativeChain only. The chain load it starts asynchronously runs
        /// AddScripsDerivativeChain under lcObjAddScrips, after this lock has been released.
        /// </summary>
        private object lcObjAddDerivativeChain;
        private object lcObjAddAuctionChain;
        private object lcObjAddOFSData;

        /// <summary>
        /// An empty copy of the ALERTLOG schema, fetched on first use. The day high/low block and
        /// InsertAleart both reuse it to create new rows, which then go to the report cache.
        /// </summary>
        private DataTable dtAlertLog;
        /// <summary>
        /// Replaced in SetAlertIntoQuote with the stored alert conditions for the packet's exchange
        /// and Umc. It is used to skip default alerts that share a name with one of those
        /// conditions.
        /// </summary>
        private DataTable dtCondition;

        public QuotePacket orderFormPacket;

        /// <summary>
        /// Worker that sleeps until the expiry strategy start time. StoptUnderlyingScripThread
        /// aborts it.
        /// </summary>
        private Thread threadTP;

        /// <summary>
        /// Working values for the in-the-money check in UpdateDataCollection: the last LTP pushed
        /// for the key, and the current LTP. Both are written only inside that method's lock.
        /// </summary>
        private double dicITMValue;
        private double ITMltp;

        /// <summary>
        /// Field name for the last traded price in quote packets.
        /// </summary>
        private string _ltpFieldKey = "LTP";

        /// <summary>
        /// Derivative Chain
        /// </summary>
        public delegate void AddDerivateScrips(V regView, string[][] scrips, DataTable dt, string TableName);

		public delegate void AddDerivateDelegate( V view );
		public delegate void refreshNetPosition( V view);

        /// <summary>
        /// Signature of the async replay that UpdateDataCollection starts when
        /// DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed is 2. It carries the underlying's
        /// map key and the application controller.
        /// </summary>
        private delegate void AsyncCallGenerateFeedForDynamicUpdateInTheMoneyExpiryStrategy(int sourceNumber, string mapKey, ApplicationController app);
        private delegate void Delegate_AleartLog(QuotePacket qpkt, string alertname, string message, string alertcondition, string alertType, string alertSubType);
        private delegate void SetAlertQuotepacketDelegate(QuotePacket Qp);

        /// <summary>
        /// Set once in the constructor. Every add, removal and key release method compares it with
        /// QuotePacket and MDepthPacket to choose the feed call.
        /// </summary>
        private Type _packetType;
        DateTime dtStartTime = DateTime.Now;
        DateTime dtEndTime = DateTime.Now;

        // MarketWatch, NetPosition
        Dictionary<string, List<V>> _securityViewCollection = new Dictionary<string, List<V>>();

        /// <summary>
        /// Reverse of _securityViewCollection: the keys each view holds. RemoveAll and
        /// RemoveNPViewScrip walk a view's list to find the key entries to unlink.
        /// StartAddingUnderlyingScripForTP reads it to find futures open in market watches.
        /// </summary>
        Dictionary<V, List<string>> _viewSecurityCollection = new Dictionary<V, List<string>>();
        /// <summary>
        /// Creates the lock objects, finds the packet type among the generic arguments, binds the
        /// net-position delegates and starts the beep worker.
        /// </summary>
        public WatchController()
		{
			// Reflection on the closed generic type gives the actual V and P arguments, in the
			// order they are declared.
			Type[] arguments = this.GetType().GetGenericArguments();

			// The lock for the tick handler. SendUnderlyingScripForTPDelegate also takes it while
			// it seeds TP values, so a tick never reads a half-added entry.
			this.objUpdateDataCollection = new object();
			this.lcObjRemoveView = new object();
			this.lcObjAddScrips = new object();
			this.lcObjAddSpreadWatchScrips = new object();
			this.lcObjAddScrip = new object();
			this.lcObjAddScripMarketDepth = new object();
			this.lcObjRemoveScrip = new object();
			this.lcObjAddNetPostionScrips = new object();
			this.lcObjAddDerivativeChain = new object();
            this.lcObjAddAuctionChain = new object();
            this.lcObjAddOFSData = new object();
			// Serializes SetAlertIntoQuote, so the cached alert strings are rewritten for one
			// packet at a time.
			this._objLockSecurityAlert = new object();

			// The depth and market picture handlers each have their own lock, so their ticks do
			// not wait behind quote ticks in UpdateDataCollection.
			this.objMDepth = new object();
			this.objMPicture = new object(); 

			// The packet type is the generic argument that is not IBaseView and implements
			// IPacket. If an argument has no IPacket interface, GetInterface returns null and the
			// Equals call throws.
			foreach (Type t in arguments)
			{
				if ( (!t.Equals(typeof(IBaseView))) && (t.GetInterface("IPacket")).Equals(typeof(IPacket)) )
				{
					// If more than one argument qualifies, the last one in declaration order wins.
					this._packetType = t as Type;
				}
			}

            // Both delegates are started with BeginInvoke from RefreshNetPositionView and
            // RefreshNetPositionViewInTheMoney, so LTP cache updates run on thread-pool threads
            // rather than on the feed thread.
            asyncUpdateNetPosition = new AsyncUpdateNetPosition(LTPCache.UpdateLTPCache);
            asyncUpdateNetPositionInTheMoney = new AsyncUpdateNetPositionInTheMoney(LTPCache.UpdateLTPCacheInTheMoney);

            // BeepThreadStart is an instance field, so each controller instance starts its own
            // beep thread. The thread is a foreground thread that loops forever.
            if(!BeepThreadStart)
            {
                BeepThreadStart = true;
                Thread ThreadStartBeep = new Thread(startBeepProcessing);
                ThreadStartBeep.Start();
            }
		}

		/// <summary>
		/// Does nothing. Views become linked when the scrip add methods call AddViewToCollection.
		/// </summary>
		public void AddView(V registerView)
		{
		}

		/// <summary>
		/// Drops a closing window's subscriptions. The integrated "INT NET POSITION" grid in
		/// touch-line mode only releases touch-line keys.
		/// </summary>
		public void RemoveView(V unRegisterView)
		{
			lock( this.lcObjRemoveView )
			{
				try
				{
                    // The "as" cast leaves null for any other view type (a market picture's),
                    // whose subscriptions RemoveAll drops.
                    VirtualGridDataView virtualGridDataView = unRegisterView as VirtualGridDataView;

                    if (ConfigurationService.getTouchLineFeedIntegrated() && !ConfigurationService.inMemoryReportsDataNetposition && virtualGridDataView != null && virtualGridDataView.Name.ToUpper().Equals("INT NET POSITION"))
                    {
                        // This path unsubscribes every touch-line key tracked so far, whichever
                        // grid matched. It leaves the view maps untouched, because touch-line adds
                        // do not link views.
                        RemoveTouchLineNPViewScrip();
                    }
                    else
                    {
                        // RemoveAll decides from the view's type, name and links which maps to
                        // clean up.
                        RemoveAll(unRegisterView);
                    }
				}
				catch (Exception ex)
				{
					ErrorLogger.Errorlog("RemoveView unRegisterView" + ex.Message);
				}
			}
		}

        #region "Wrapper of Market Watch"
        /// <summary>
        /// Returns the cached packet for the key or null. Only scripCode and sourceName are used to
        /// build the key.
        /// </summary>
        public QuotePacket GetQuotePacket( TradingObject tradingOject, string sourceName, string scripCode, string Umc, string shortName, string longName)
		{
			// Reads only the local cache, so a key that was never added through this controller
			// returns null even when the feed knows it.
			string key = GetScriptKey(scripCode,sourceName);
			int ndx = this._securityDataKeysCollection.IndexOf( key );

			if ( ndx >= 0 )
			{
				return ( this._securityDataCollection[ndx] as QuotePacket );
			}
			
			return null;
		}	
		/// <summary>
		/// Asks the application controller and does not read the local cache. The DFC code is first
		/// combined with the exchange into a key.
		/// </summary>
		public QuotePacket GetQuotePacket( string sourceName, string DFCScripCode, string Umc, string Scrip)
		{
			string key = GetScriptKey(DFCScripCode,sourceName);
			QuotePacket qp = null;

			qp=	EltaDorApplication.ApplicationController.GetQuotePacket(sourceName, key, Umc, Scrip);

			return qp;
		}

        /// <summary>
        /// Returns the LTP text, or "0.00" when the key is not subscribed here.
        /// </summary>
        public string getLatestMP(string exchange, string scripcode)
        {
            string key = GetScriptKey(scripcode, exchange);
            int ndx = this._securityDataKeysCollection.IndexOf(key);
            QuotePacket qp = null;

            if (ndx >= 0)
            {
                qp = this._securityDataCollection[ndx] as QuotePacket;
            }

            if (qp != null)
            {
                return qp.getFieldValue("LTP").ToString();
            }
            // The same text is returned when the cached slot holds something other than a
            // QuotePacket, such as a depth packet, because the "as" cast then gives null.
            return "0.00";
        }

		/// <summary>
		/// Registers the view against each chain key before the packets come back, so the first
		/// feed ticks already find a subscriber. The batch is then pushed to the view in one call.
		/// </summary>
		public void AddScripsDerivativeChain( V regView, string[][] scrips,DataTable dt, string TableName)
		{
            // A null batch is ignored. An empty batch links nothing but still asks the application
            // controller for packets.
            if (scrips != null)
            {
                lock (this.lcObjAddScrips)
                {
                    
                    try
                    {
                        // Each scrip row is [exchange, DFC code, ...]. The key is "exchange!code".
                        foreach (string[] scrip in scrips)
                        {
                            string key = GetScriptKey(scrip[1], scrip[0]);
                            AddViewToCollection(regView, key, true);
                        }
                        // dt is the chain rows from GetDerivateChainScrips and TableName is the
                        // scrip master name from GetDerivateChainTableName. The application
                        // controller receives both together with the key rows.
                        QuotePacket[] qps = EltaDorApplication.ApplicationController.AddUMCKeysDerivativeChain(scrips, dt, TableName);
                        if (qps != null)
                        {
                            foreach (QuotePacket qp in qps)
                            {
                                // A packet that is already cached keeps its slot. Only new map
                                // keys are appended, and each is appended to both lists, so index
                                // i in one list still matches index i in the other.
                                if (this._securityDataKeysCollection.IndexOf(qp.MapKey) == -1)
                                {
                                    this._securityDataKeysCollection.Add(qp.MapKey);
                                    this._securityDataCollection.Add(qp);
                                }
                            }
                            // When AddDerivativeChain starts this method, it runs on a thread-pool
                            // thread, and the view receives the batch off the caller's thread.
                            this.AddScripCompleteBatch(qps, regView);
                        }
                    }
                    catch (Exception _ex)
                    {
                        ErrorLogger.Errorlog("WatchController - AddScripsDerivativeChain -> " + _ex.Message + " " + _ex.StackTrace);
                    }
                }
            }
		}

		/// <summary>
		/// Subscribes a batch for a watch view. NSE options and futures also pull their underlying
		/// into the static watch, and futures feed the tentative-price list once the expiry
		/// strategy is live.
		/// </summary>
		public void AddScrips( V regView, string[][] scrips)
		{
            if (scrips != null)
            {
                lock (this.lcObjAddScrips)
                {
                    try
                    {
                        foreach (string[] scrip in scrips)
                        {
                            // Every key is linked before the feed call. If AddUMCKeys throws, the
                            // view stays linked to keys that have no cached packet, and ticks for
                            // them still reach the view with the incoming packet.
                            string key = GetScriptKey(scrip[1], scrip[0]);
                            AddViewToCollection(regView, key, true);
                        }

                        QuotePacket[] qps = EltaDorApplication.ApplicationController.AddUMCKeys(scrips);
                        if (qps != null)
                        {
                            foreach (QuotePacket qp in qps)
                            {
                                if (this._securityDataKeysCollection.IndexOf(qp.MapKey) == -1)
                                {
                                    this._securityDataKeysCollection.Add(qp.MapKey);
                                    this._securityDataCollection.Add(qp);
                                }
                            }
                            // The view gets the whole returned batch in one synchronous call,
                            // including packets it already showed.
                            this.AddScripCompleteBatch(qps, regView);
                            #region"MarketWatch Underlying Price"
                            // Gathers the futures keys for the TP lookup without duplicates, so
                            // one batch makes at most one async query.
                            List<string> UnderlyingAddScripList = new List<string>();
                            foreach (QuotePacket qp in qps)
                            {
                                // The first branch already catches every NSE "~F" contract that
                                // has a LookUpObject. So the TP branch below only runs for futures
                                // with no LookUpObject.
                                if (qp.SourceName.Equals("NSE") && (qp.ScripCode.Contains("~O") || qp.ScripCode.Contains("~F")) && qp.LookUpObject != null)
                                {
                                    AddUnderlyingScrip(qp.SourceName, qp.ScripCode, qp.ShortName, qp.LookUpObject.GetFieldValue("InstrumentName").ToString());
                                }
                                else if (qp.SourceName.Equals("NSE") && qp.ScripCode.Contains("~F") && ConfigurationService.isExpiryStrategyEnable && DateTime.Now >= ConfigurationService.expiryStrategyStartTime)
                                {
                                    if (!UnderlyingAddScripList.Contains(qp.SourceName + "!" + qp.ScripCode))
                                    {
                                        UnderlyingAddScripList.Add(qp.SourceName + "!" + qp.ScripCode);
                                    }
                                }
                            }

                            // The TP lookup runs asynchronously so the batch add does not wait on
                            // the database or the web service.
                            if (UnderlyingAddScripList.Count > 0)
                            {
                                SendUnderlyingScripForTP(UnderlyingAddScripList);
                            }
                            #endregion
                        }
                    }
                    catch (Exception _ex)
                    {
                        ErrorLogger.Errorlog("AddScrips regView" + _ex.Message);
                    }
                }
            }
		}
        /// <summary>
        /// Spread watch
        /// </summary>
        /// <param name="scrip"></param>
        public QuotePacket AddSpreadWatchScrips(V regView, string[] scrip)
        {
            // Only scrip[0] and scrip[1] form the key. The whole row goes to AddUMCKeys as a
            // one-row batch.
            if (scrip != null)
            {
                lock (this.lcObjAddSpreadWatchScrips)
                {
                    try
                    {

                        string key = GetScriptKey(scrip[1], scrip[0]);
                        AddViewToCollection(regView, key, true);

                        string[][] scrips ={ scrip };
                        {
                            QuotePacket[] qps = EltaDorApplication.ApplicationController.AddUMCKeys(scrips);
                            if (qps != null)
                            {
                                foreach (QuotePacket qp in qps)
                                {
                                    if (this._securityDataKeysCollection.IndexOf(qp.MapKey) == -1)
                                    {
                                        this._securityDataKeysCollection.Add(qp.MapKey);
                                        this._securityDataCollection.Add(qp);
                                    }
                                }

                                // Returns the first packet from the application controller rather
                                // than the cached one, and does not notify the view, so the caller
                                // uses the returned packet directly. An empty result array throws
                                // here, the error is logged, and the method returns null.
                                return qps[0];
                            }
                        }
                    }
                    catch (Exception _ex)
                    {
                        ErrorLogger.Errorlog("AddSpreadWatchScrips regView" + _ex.Message);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Subscribes one instrument. A new key creates the packet and registers it with the feed.
        /// An existing key refreshes the cached packet and hands it to the view.
        /// </summary>
        public void AddScrip( V regView, string sourceName, string scripCode, string Umc, string shortName, string longName)
		{
			lock( this.lcObjAddScrip )
			{
				try
				{
					string key = GetScriptKey(scripCode,sourceName);
                    AddViewToCollection(regView, key, true);
					// The cache lookup comes after the view link. A second view that adds a key
					// already cached takes the refresh branch below instead of creating a packet.
					int ndx = this._securityDataKeysCollection.IndexOf( key );
					IPacket packet = null ;

                    // A key not yet cached needs a new packet and a feed registration through
                    // SendSecurity. The branch below does not call SendSecurity again.
                    if (ndx == -1)
					{
						// The packet type chosen in the constructor decides whether a quote packet
						// or a depth packet is created. If neither matches, packet stays null and
						// the else branch logs the missing information.
						if ( (this._packetType).Equals(typeof(QuotePacket)) )
						{
							packet = EltaDorApplication.ApplicationController.AddSecurity( sourceName, scripCode, Umc, shortName, longName, true ,key,"","");
						}
						else if ( (this._packetType).Equals(typeof(MDepthPacket)) )
						{
							packet = EltaDorApplication.ApplicationController.AddMarketDepthSecurity( sourceName, scripCode, Umc, shortName, longName, true ,key);
						}
						
						if ( (packet != null) && (this._securityDataKeysCollection.IndexOf(packet.MapKey) == -1) )
						{
							this._securityDataKeysCollection.Add( packet.MapKey );
							this._securityDataCollection.Add( packet );
						}

                        // The steps run in this order: the view gets the packet first, underlying
                        // tracking may then subscribe more scrips, and only after that is the key
                        // registered with the feed.
                        if (packet != null)
						{
							( regView as IBaseView ).AddCompleted(packet);
                            // Underlying tracking applies only to these three view names. In the
                            // line below, the Name check against "STATICMWATCH" uses the original
                            // casing.
                            if (!string.IsNullOrEmpty(((IBaseView)regView).Name) && (((IBaseView)regView).Name.ToUpper().Equals("MARKET WATCH") || ((IBaseView)regView).Name.ToUpper().Equals("OPTIONS WATCH") || ((IBaseView)regView).Name.ToUpper().Equals("OPTION CHAIN")))
                            {
                                // The static watch is skipped so that adding an underlying to it
                                // does not loop back into AddUnderlyingScrip.
                                if(!((IBaseView)regView).Name.Equals("STATICMWATCH") && sourceName.Equals("NSE") && ((QuotePacket)packet).LookUpObject != null)
                                {
                                    // Options and futures both link to their underlying for
                                    // UNDERLYINGPRICE. Only futures also go to the TP list below,
                                    // and only once the strategy start time has passed.
                                    if(scripCode.Contains("~O") || scripCode.Contains("~F"))
                                    {
                                        AddUnderlyingScrip(sourceName, scripCode, shortName, ((QuotePacket)packet).LookUpObject.GetFieldValue("InstrumentName").ToString());
                                    }

                                    if (scripCode.Contains("~F") && ConfigurationService.isExpiryStrategyEnable && DateTime.Now >= ConfigurationService.expiryStrategyStartTime)
                                    {
                                        AddUnderlyingScripForTP(sourceName, scripCode, shortName, ((QuotePacket)packet).LookUpObject.GetFieldValue("InstrumentName").ToString());
                                    }
                                }
                            }
                            // The boolean tells SendSecurity whether this is a quote subscription.
                            // For a depth controller it is false.
                            EltaDorApplication.ApplicationController.SendSecurity(packet.MapKey, scripCode, (this._packetType).Equals(typeof(QuotePacket)));
						}
						else
						{
                            ErrorLogger.Errorlog("Information not available for Exchange:" + sourceName + " and Scrip:" + scripCode + " and ShortName:" + shortName);
						}
					}
					else if ( ndx >= 0 )
					{
						// An existing key re-reads the live packet from the application
						// controller. The cached slot at ndx is then overwritten rather than
						// appended, so the two lists keep their length.
						if ( (this._packetType).Equals(typeof(QuotePacket)) )
						{
							packet = EltaDorApplication.ApplicationController.GetQuotePacket( sourceName, scripCode );
						}
						else if ( (this._packetType).Equals(typeof(MDepthPacket)) )
						{
							packet = EltaDorApplication.ApplicationController.GetMDepthPacket( sourceName, scripCode );
						}

						// If the application controller no longer has the packet, it is created
						// again with the same arguments as a new subscription. SendSecurity is not
						// called on this path.
						if ( packet == null )
						{
							if ( (this._packetType).Equals(typeof(QuotePacket)) )
							{
								packet = EltaDorApplication.ApplicationController.AddSecurity( sourceName, scripCode, Umc, shortName, longName, true ,key,"","");
							}
							else if ( (this._packetType).Equals(typeof(MDepthPacket)) )
							{
								packet = EltaDorApplication.ApplicationController.AddMarketDepthSecurity( sourceName, scripCode, Umc, shortName, longName, true ,key);
							}
						}

						// If both lookups return null, null is stored in the slot, and the casts
						// to QuotePacket below throw; the catch logs that failure.
						this._securityDataCollection[ndx] = packet as IPacket;

						( regView as IBaseView ).AddCompleted(packet);

                        // The same underlying and TP tracking as in the new-key branch. It runs
                        // each time a watch re-adds the key, and the link lists ignore a contract
                        // that is already linked.
                        if (!string.IsNullOrEmpty(((IBaseView)regView).Name) && (((IBaseView)regView).Name.ToUpper().Equals("MARKET WATCH") || ((IBaseView)regView).Name.ToUpper().Equals("OPTIONS WATCH") || ((IBaseView)regView).Name.ToUpper().Equals("OPTION CHAIN")))
                        {
                            if (!((IBaseView)regView).Name.Equals("STATICMWATCH") && sourceName.Equals("NSE") && ((QuotePacket)packet).LookUpObject != null)
                            {
                                if (scripCode.Contains("~O") || scripCode.Contains("~F"))
                                {
                                    AddUnderlyingScrip(sourceName, scripCode, shortName, ((QuotePacket)packet).LookUpObject.GetFieldValue("InstrumentName").ToString());
                                }
                                if (scripCode.Contains("~F") && ConfigurationService.isExpiryStrategyEnable && DateTime.Now >= ConfigurationService.expiryStrategyStartTime)
                                {
                                    AddUnderlyingScripForTP(sourceName, scripCode, shortName, ((QuotePacket)packet).LookUpObject.GetFieldValue("InstrumentName").ToString());
                                }
                            }
                        }
						
					}
				}
				catch (Exception ex)
				{
					ErrorLogger.Errorlog("AddScrip regView" + ex.Message);
				}
			}
		}

        /// <summary>
        /// Stops the TP worker, clears the IM maps and closes the static watch grid. The close runs
        /// even when the cleanup throws.
        /// </summary>
        public void CloseStaticMWatch()
        {
            try
            {
                // Stopping the worker also clears both TP maps. Together with the two Clear calls
                // below, every underlying link and price slot is dropped before the grid closes.
                StoptUnderlyingScripThread();
                dictUnderlyingPriceIM.Clear();
                dictUnderlyingScripIM.Clear();
            }
            catch
            {
            }
            EltaDorApplication.ReportDataCache.GetStaticMWatchVirtualGrid().CloseView();
        }
        /// <summary>
        /// Links a contract to its underlying and subscribes the underlying once in the static
        /// watch. InstrumentName may arrive as "name!token"; only the name part is used.
        /// </summary>
        private void AddUnderlyingScrip(string sourceName, string scripCode, string shortName, string InstrumentName)
        {
            if (InstrumentName.Contains("!"))
            {
                InstrumentName = InstrumentName.Split('!')[0].ToString();
            }

            string strKey = sourceName + "!" + scripCode;
            // Example: source "NSE", short name "ABC" and InstrumentName "OPTSTK" with the equity
            // setting on give "NSE!ABCEQ". The price slot and the link list below share this key.
            string strUnderKey = GetUnderlyingBaseScrip(ConfigurationService.isUnderlyingPriceFromEquityLTP, sourceName, shortName, InstrumentName);

            string _scripCode = "";
            string _Umc = "";
            string _longName = "";
            // Fills _scripCode, _Umc and _longName from the scrip master. All three stay empty
            // when no row matches.
            GetDetailForUnderlyingAddScrip(ConfigurationService.isUnderlyingPriceFromEquityLTP, sourceName, InstrumentName, shortName, ref _scripCode, ref _Umc, ref _longName);

            // The price slot is added before AddScrip is called. If the master lookup finds no
            // row, _scripCode stays empty and nothing is subscribed.
            if (!dictUnderlyingPriceIM.ContainsKey(strUnderKey) && !string.IsNullOrEmpty(_scripCode))
            {
                dictUnderlyingPriceIM.Add(strUnderKey, 0.0);
                // Subscribes the underlying into the static watch grid through the
                // application-wide WatchController. The underlying's own ticks then fill the 0.0
                // price slot added just above.
                EltaDorApplication.WatchController.AddScrip(EltaDorApplication.ReportDataCache.GetStaticMWatchVirtualGrid(), sourceName, _scripCode, _Umc, shortName, _longName);

            }

            // The contract is linked even when no underlying could be subscribed. In that case the
            // link list exists without a price slot, and linked contracts get no UNDERLYINGPRICE.
            if (dictUnderlyingScripIM.ContainsKey(strUnderKey))
            {
                List<string> scripKeys = dictUnderlyingScripIM[strUnderKey];
                if (!scripKeys.Contains(strKey))
                {
                    scripKeys.Add(strKey);
                }
            }
            else
            {
                List<string> scripKeys = new List<string>();
                scripKeys.Add(strKey);
                dictUnderlyingScripIM.Add(strUnderKey, scripKeys);
            }
        }

        /// <summary>
        /// Looks up the underlying's token, scrip code and long name. Equity rows get "EQ"
        /// appended, matching the "NSE!&lt;short&gt;EQ" key from GetUnderlyingBaseScrip.
        /// </summary>
        void GetDetailForUnderlyingAddScrip(bool isUnderlyingFromEquityScrip, string sourceName, string InstrumentName, string shortName, ref string _scripCode, ref string _Umc, ref string _longName)
        {
            string strQuery = "";
            bool isEqScrip = false;
            if(isUnderlyingFromEquityScrip)
            {
                // Stock futures and options map to the cash equity row with series EQ. Any other
                // instrument under the equity setting looks up the short name with no series
                // filter.
                if (sourceName.Equals("NSE") && (InstrumentName.ToUpper().Equals("OPTSTK") || InstrumentName.ToUpper().Equals("FUTSTK")))
                {
                    // Values go through EscapeSqlValue because the query is built from strings.
                    strQuery = "Select Token,CompanyName,ShortName as `ContractName` From nsescripmaster Where ShortName ='" + EscapeSqlValue(shortName) + "' AND Series='EQ'";
                    isEqScrip = true;
                }
                else
                {
                    strQuery = "Select Token,CompanyName,ShortName as `ContractName` From nsescripmaster Where ShortName ='" + EscapeSqlValue(shortName) + "'";
                }
            }
            else
            {
                // The futures source picks the near-month contract ("1-Mon").
                strQuery = "Select Token,CompanyName,ContractName From Fonsescripmaster Where ShortName ='" + EscapeSqlValue(shortName) + "' AND InstrumentName like 'FUT%' AND ExpiryMonth='1-Mon'";
            }

            if (!string.IsNullOrEmpty(strQuery))
            {
                using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                {
                    DataTable dtUnderlyingScrip = objOrdersBookDAL.GetDatatable(strQuery);

                    if (dtUnderlyingScrip != null && dtUnderlyingScrip.Rows.Count > 0)
                    {
                        // Only the first matching row is used. In the equity queries, the
                        // ContractName alias is the ShortName column itself.
                        _scripCode = dtUnderlyingScrip.Rows[0]["ContractName"].ToString();
                        if (isEqScrip)
                        {
                            _scripCode = _scripCode + "EQ";
                        }
                        // Token becomes the Umc passed to AddScrip, and CompanyName becomes its
                        // long name.
                        _Umc = dtUnderlyingScrip.Rows[0]["Token"].ToString();
                        _longName = dtUnderlyingScrip.Rows[0]["CompanyName"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Doubles backslashes and single quotes for literals inside quotes. Null or empty input is
        /// returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Example: a'b\c becomes a''b\\c.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Unlinks a contract from its underlying list. A contract that contains "~O" or "~F"
        /// always takes the first branch, so the TP list is not changed here.
        /// </summary>
        private void RemoveUnderlyingScrip(string mapKey)
        {
            try
            {
                IPacket packet = null;
                ApplicationController applicationController = EltaDorApplication.ApplicationController;

                // The map key must be "exchange!code". Without a "!" the [1] index throws, and the
                // empty catch hides it.
                packet = applicationController.GetQuotePacket(mapKey.Split('!')[0].ToString(), mapKey.Split('!')[1].ToString());
                if (packet != null && ((QuotePacket)packet).LookUpObject != null)
                {
                    string strUnderKey = GetUnderlyingBaseScrip(ConfigurationService.isUnderlyingPriceFromEquityLTP, packet.SourceName, packet.ShortName, ((QuotePacket)packet).LookUpObject.GetFieldValue("InstrumentName").ToString());
                    if (mapKey.Contains("~O") || mapKey.Contains("~F"))
                    {
                        if (dictUnderlyingScripIM.ContainsKey(strUnderKey))
                        {
                            List<string> scripKeys = dictUnderlyingScripIM[strUnderKey];
                            // Only the link is dropped. The underlying stays subscribed in the
                            // static watch and its price slot stays, even when no contract remains
                            // linked to it.
                            if (scripKeys.Contains(mapKey))
                            {
                                scripKeys.Remove(mapKey);
                            }
                        }
                    }
                    else if (mapKey.Contains("~F"))
                    {
                        if (dictUnderlyingScripTP.ContainsKey(strUnderKey))
                        {
                            List<string> scripKeys = dictUnderlyingScripTP[strUnderKey];
                            if (scripKeys.Contains(mapKey))
                            {
                                scripKeys.Remove(mapKey);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the underlying key. Example: NSE, FUTSTK, "ABC" gives "NSE!ABCEQ". An index gives
        /// "NSE!ABC". Anything else gives "NSE!ABC~F:1-MON".
        /// </summary>
        string GetUnderlyingBaseScrip(bool isUnderlyingFromEquityScrip, string Exchange, string ShortName, string InstrumentName)
        {
            string retKey = "";

            if (isUnderlyingFromEquityScrip)
            {
                if (Exchange.Equals("NSE"))
                {
                    if (InstrumentName.ToUpper().Equals("FUTSTK") || InstrumentName.ToUpper().Equals("OPTSTK"))
                    {
                        retKey = Exchange + "!" + ShortName + "EQ";
                    }
                    else if (InstrumentName.ToUpper().Equals("FUTIDX") || InstrumentName.ToUpper().Equals("OPTIDX"))
                    {
                        retKey = Exchange + "!" + ShortName;
                    }
                    else
                    {
                        // Any other NSE instrument falls back to the near-month future with the
                        // same short name.
                        retKey = Exchange + "!" + ShortName + "~F:1-MON";
                    }
                }
                else
                {
                    // For exchanges other than "NSE", both settings give the near-month futures
                    // key.
                    retKey = Exchange + "!" + ShortName + "~F:1-MON";
                }

            }
            else //FUT
            {
                // Under the futures setting, options fall through to the last branch. For example,
                // OPTSTK on "ABC" gives "NSE!ABC~F:1-MON", while FUTSTK still gives "NSE!ABCEQ".
                if (Exchange.Equals("NSE") && InstrumentName.ToUpper().Equals("FUTSTK"))
                {
                    retKey = Exchange + "!" + ShortName + "EQ";
                }
                else if (Exchange.Equals("NSE") && InstrumentName.ToUpper().Equals("FUTIDX"))
                {
                    retKey = Exchange + "!" + ShortName;
                }
                else
                {
                    retKey = Exchange + "!" + ShortName + "~F:1-MON";
                }

            }
            return retKey;
        }

        /// <summary>
        /// Turns on the expiry strategy, then waits until its start time on a worker thread. A
        /// start time already past means no wait.
        /// </summary>
        public void StartUnderlyingScripForTPThread()
        {
            try
            {
                // The flag is set at once. During the wait, AddScrip and AddScrips still skip the
                // TP path, because they also compare the clock with the start time.
                ConfigurationService.isExpiryStrategyEnable = true;
                TimeSpan timeSpan = ConfigurationService.expiryStrategyStartTime - DateTime.Now;
                if (timeSpan.TotalMilliseconds < 0)
                {
                    // Subtracting two Now readings gives zero or a few negative ticks. After the
                    // rebuild below, its hours, minutes and seconds are all zero, so Sleep returns
                    // at once.
                    timeSpan = DateTime.Now - DateTime.Now;
                }
                Action action = delegate()
                {
                    StartAddingUnderlyingScripForTP();
                };
                // Days are dropped when the span is rebuilt, so a start time one day and two hours
                // away waits only two hours.
                TimeSpan span = new TimeSpan(0, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                // The lambda captures the span computed now. A later change to the configured
                // start time does not move this worker's wake-up.
                ThreadStart ts = () => RunAfterTimespanForTP(action, span);
                threadTP = new Thread(ts);
                threadTP.Start();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("WatchController-StartUnderlyingScripForTPThread()", ex);
            }
        }

        /// <summary>
        /// Thread.Sleep blocks this worker for the whole span; StoptUnderlyingScripThread aborts
        /// it.
        /// </summary>
        private void RunAfterTimespanForTP(Action action, TimeSpan span)
        {
            Thread.Sleep(span);
            // The action runs on this worker thread, not on the thread that called
            // StartUnderlyingScripForTPThread.
            action();
        }

        /// <summary>
        /// Turns the strategy off and clears both TP maps. Thread.Abort stops the worker even while
        /// it sleeps.
        /// </summary>
        public void StoptUnderlyingScripThread()
        {
            try
            {
                // Clearing the flag first stops the tick handler from updating TP totals and stops
                // new futures from being sent for lookup.
                ConfigurationService.isExpiryStrategyEnable = false;

                if (threadTP != null)
                {
                    if (threadTP.IsAlive)
                    {
                        threadTP.Abort();
                    }
                }

                dictUnderlyingScripTP.Clear();
                dictUnderlyingPriceTP.Clear();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("WatchController-StoptUnderlyingScripThread()", ex);
            }
        }

        /// <summary>
        /// Resets the TP state, then collects every distinct NSE futures key from "MARKET WATCH"
        /// views and sends them for underlying lookup.
        /// </summary>
        private void StartAddingUnderlyingScripForTP()
        {
            try
            {
                // Clearing first means a restart drops the totals gathered so far. The lookup
                // below fetches them again from the service for the time since the start.
                dictUnderlyingScripTP.Clear();
                dictUnderlyingPriceTP.Clear();

                List<string> lstNSEFut = new List<string>();

                foreach (V item in _viewSecurityCollection.Keys)
                {
                    // Only views named "MARKET WATCH" count, so this start path does not pick up
                    // futures that are open in other windows.
                    if (((IBaseView)item).Name.ToUpper().Equals("MARKET WATCH"))
                    {
                        List<string> keys = _viewSecurityCollection[item];
                        foreach (string key in keys)
                        {
                            // Keys look like "NSE!ABC~F...", so the prefix and the "~F" test pick
                            // the NSE futures.
                            if (key.StartsWith("NSE!") && key.Contains("~F") && !lstNSEFut.Contains(key))
                            {
                                lstNSEFut.Add(key);
                            }
                        }
                    }
                }
                if (lstNSEFut.Count > 0)
                {
                    SendUnderlyingScripForTP(lstNSEFut);
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("WatchController-StartAddingUnderlyingScripForTP()", ex);
            }
        }

        /// <summary>
        /// Links a futures contract to its equity underlying when that underlying is already
        /// priced. Otherwise it starts the async lookup, which adds both the link and the price.
        /// </summary>
        private void AddUnderlyingScripForTP(string sourceName, string scripCode, string shortName, string InstrumentName)
        {
            try
            {
                // The equity setting is forced to true. A stock future on "ABC" maps to
                // "NSE!ABCEQ" and an index future to "NSE!ABC", the same keys the async lookup
                // builds from the EQ row and the blank-series row.
                string strUnderlyingKey = GetUnderlyingBaseScrip(true, sourceName, shortName, InstrumentName);
                string strKey = sourceName + "!" + scripCode;

                // A price slot that already exists means the underlying is subscribed, so only the
                // link is needed. Otherwise the async lookup subscribes the underlying and links
                // this key itself.
                if (dictUnderlyingPriceTP.ContainsKey(strUnderlyingKey))
                {
                    if (dictUnderlyingScripTP.ContainsKey(strUnderlyingKey))
                    {
                        List<string> scripKeys = dictUnderlyingScripTP[strUnderlyingKey];
                        if (!scripKeys.Contains(strKey))
                        {
                            scripKeys.Add(strKey);
                        }
                    }
                    else
                    {
                        List<string> scripKeys = new List<string>();
                        scripKeys.Add(strKey);
                        dictUnderlyingScripTP.Add(strUnderlyingKey, scripKeys);
                    }
                }
                else
                {
                    SendUnderlyingScripForTP(new List<string>() { strKey });
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("WatchController-AddUnderlyingScripForTentativePrice()", ex);
            }
        }

        private void SendUnderlyingScripForTP(List<string> lstNSEFutScrips)
        {
            if (lstNSEFutScrips.Count > 0)
            {
                delSendUnderlyingScripForTP del=new delSendUnderlyingScripForTP(SendUnderlyingScripForTPDelegate);
                // The asynchronous result is never collected, so the worker's own catch is the
                // only place its errors are logged.
                del.BeginInvoke(lstNSEFutScrips,null,null);
            }
        }

        
        /// <summary>
        /// The list holds full keys such as "NSE!ABC~F...". The worker cuts the short names out of
        /// them.
        /// </summary>
        private delegate void delSendUnderlyingScripForTP(List<string> lstNSEShortNames);

        /// <summary>
        /// Runs on a thread-pool thread. Turns "NSE!ABC~F..." keys into quoted short names, loads
        /// the matching EQ (or blank series) rows, seeds their TP values, subscribes them and links
        /// each future to its underlying.
        /// </summary>
        private void SendUnderlyingScripForTPDelegate(List<string> lstNSEFutScrips)
        {
            try
            {
                if (lstNSEFutScrips.Count > 0)
                {
                    StringBuilder sbNSEShortNames = new StringBuilder();

                    foreach (string ft in lstNSEFutScrips)
                    {
                        // Example: keys starting with "NSE!ABC~" and "NSE!XYZ~" give the list
                        // 'ABC','XYZ'. A key with no "!" makes Split('!')[1] throw, and the whole
                        // batch is logged and dropped.
                        if (sbNSEShortNames.Length.Equals(0))
                            sbNSEShortNames.Append("'" + EscapeSqlValue(ft.Split('~')[0].Split('!')[1]) + "'");
                        else
                        {
                            sbNSEShortNames.Append(",'" + EscapeSqlValue(ft.Split('~')[0].Split('!')[1]) + "'");
                        }
                    }

                    DataTable dtNSEShortnames = null;

                    using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                    {
                        // ScripCode is the trimmed short name followed by the series, so an EQ row
                        // for "ABC" gives "ABCEQ" and a blank-series row gives "ABC". A short name
                        // with both series comes back as two rows.
                        dtNSEShortnames = objOrdersBookDAL.GetDatatable("Select 'NSE' as `Exchange`,Token as `UMC`, concat(trim(shortname),trim(series))as`ScripCode`, ShortName, CompanyName as `LongName` From NseScripmaster Where ShortName in ("
                            + sbNSEShortNames.ToString() + ") and (series='EQ' or series='')");
                    }

                    if (dtNSEShortnames != null && dtNSEShortnames.Rows.Count > 0)
                    {
                        string strKey = "";
                        Dictionary<string, string> dictTPValue = null;

                        // Prices already traded since the start time are fetched only when more
                        // than one minute has passed. Otherwise every new underlying starts at
                        // "0|0".
                        if ((DateTime.Now - ConfigurationService.expiryStrategyStartTime).TotalMinutes > 1)
                        {
                            StringBuilder sb=new StringBuilder();

                            foreach (DataRow row in dtNSEShortnames.Rows)
                            {
                                strKey = row["Exchange"].ToString() + "!" + row["ScripCode"].ToString();
                                // Only underlyings that have no TP slot yet are requested, so a
                                // running total is never replaced by a fresh fetch.
                                if (!dictUnderlyingPriceTP.ContainsKey(strKey))
                                {
                                    if (sb.Length.Equals(0))
                                    {
                                        // Example request list: "NSE^ABCEQ|NSE^XYZEQ". The "^"
                                        // joins exchange and code, and "|" separates tickers.
                                        sb.Append(row["Exchange"].ToString() + "^" + row["ScripCode"].ToString());
                                    }
                                    else
                                    {
                                        sb.Append("|" + row["Exchange"].ToString() + "^" + row["ScripCode"].ToString());
                                    }
                                }
                            }
                            if (sb.Length > 0)
                            {
                                // The service is asked for totals since the strategy start time,
                                // so an underlying added late in the session starts from the
                                // volume and value already traded.
                                dictTPValue = GetTentativePriceForScrip(sb.ToString(), ConfigurationService.expiryStrategyStartTime);
                            }
                        }

                        Dictionary<string, string> dictUnderlyingTentativeKey = new Dictionary<string, string>();
                        string strShortNameKey = "";

                        foreach (DataRow row in dtNSEShortnames.Rows)
                        {
                            strKey = row["Exchange"].ToString() + "!" + row["ScripCode"].ToString();
                            strShortNameKey = row["Exchange"].ToString() + "!" + row["ShortName"].ToString();

                            // The first row for a short name wins. When both an EQ row and a
                            // blank-series row exist, futures link to whichever one the query
                            // returned first.
                            if (!dictUnderlyingTentativeKey.ContainsKey(strShortNameKey))
                            {
                                dictUnderlyingTentativeKey.Add(strShortNameKey, strKey);
                            }

                            if (!dictUnderlyingPriceTP.ContainsKey(strKey))
                            {
                                // the feed's ticks read and write the map under this lock
                                lock (this.objUpdateDataCollection)
                                {
                                    // The slot is added as "0|0" and overwritten with the fetched
                                    // totals when they exist. Both steps happen under the tick
                                    // lock, so a tick never sees the slot before its starting
                                    // value is set.
                                    dictUnderlyingPriceTP.Add(strKey, "0|0");
                                    if(dictTPValue!= null && dictTPValue.Count>0 && dictTPValue.ContainsKey(strKey))
                                    {
                                        dictUnderlyingPriceTP[strKey] = dictTPValue[strKey].ToString();
                                    }
                                }
                                // Each new underlying is subscribed into the static watch grid, so
                                // its own ticks feed the totals from here on.
                                EltaDorApplication.WatchController.AddScrip(EltaDorApplication.ReportDataCache.GetStaticMWatchVirtualGrid(),
                                row["Exchange"].ToString(), row["ScripCode"].ToString(), row["UMC"].ToString(), row["ShortName"].ToString(), row["LongName"].ToString());
                            }
                        }
                        strKey = "";
                        // Futures whose short name had no matching row stay unlinked and get no
                        // TENTATIVEPRICE.
                        foreach (string ft in lstNSEFutScrips)
                        {
                            // "NSE!ABC~F..." is cut at "~" to give "NSE!ABC", the short-name key
                            // built above. That leads to the underlying's scrip key.
                            if (dictUnderlyingTentativeKey.ContainsKey(ft.Split('~')[0]))
                            {
                                strKey = dictUnderlyingTentativeKey[ft.Split('~')[0]];
                                if (dictUnderlyingScripTP.ContainsKey(strKey))
                                {
                                    List<string> scripKeys = dictUnderlyingScripTP[strKey];
                                    if (!scripKeys.Contains(ft))
                                    {
                                        scripKeys.Add(ft);
                                    }
                                }
                                else
                                {
                                    List<string> scripKeys = new List<string>();
                                    scripKeys.Add(ft);
                                    dictUnderlyingScripTP.Add(strKey, scripKeys);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("WatchController-SendUnderlyingScripForTPDelegate()", ex);
            }
        }

        /// <summary>
        /// Fetches traded volume and value since FromTime. Each reply line is
        /// "EXCH^CODE|volume|value" and is stored as "EXCH!CODE" -&gt; "volume|value". On error it
        /// returns what it has parsed so far.
        /// </summary>
        private Dictionary<string, string> GetTentativePriceForScrip(string Scrips, DateTime FromTime)
        {
            Dictionary<string, string> dictTPValue = new Dictionary<string, string>();

            try
            {
                // The time goes as HHmmss, for example 09:15:00 becomes "091500". The date part is
                // not sent.
                string strTime = FromTime.ToString("HHmmss");

                // UrlEncode escapes the "^" and "|" separators so they reach the service intact
                // inside the query string.
                string strData = "Ticker=" + System.Web.HttpUtility.UrlEncode(Scrips) + "&TradeTime=" + strTime;

                // GetAPIServerDetail supplies the base address, and the service path and query
                // string are appended to it.
                string TPAPIURL = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getPeriodicWeightedAvgPrice?" + strData;

                WebRequestProcessor request = new WebRequestProcessor(TPAPIURL);

                string strInputResponse = request.GetResponse();

                // The reply is split on line feeds. A trailing empty entry is skipped by the check
                // below.
                string[] tpValue = strInputResponse.Split('\n');

                // Example: the line "NSE^ABCEQ|1500|152250.5" becomes "NSE!ABCEQ" ->
                // "1500|152250.5". Converting to double and back removes trailing zeros, so
                // "100.00" is stored as "100".
                foreach (string tpInput in tpValue)
                {
                    // A reply of "No Ticker specified" is skipped, so such a reply gives an empty
                    // dictionary.
                    if (!string.IsNullOrEmpty(tpInput) && !tpInput.Equals("No Ticker specified"))
                    {
                        // A duplicate ticker line makes Add throw, and the rest of the reply is
                        // then lost to the catch.
                        dictTPValue.Add(tpInput.Split('|')[0].Replace("^", "!"), Convert.ToDouble(tpInput.Split('|')[1]).ToString() + "|" + Convert.ToDouble(tpInput.Split('|')[2]).ToString());
                    }
                }

                return dictTPValue;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("WatchController-GetScripDataForTentativePrice()", ex);
                return dictTPValue;
            }
        }

        /// <summary>
        /// Subscribes for depth views. A view already registered for the key (AddViewToCollection
        /// returns false) only reuses the packet.
        /// </summary>
        public void AddScripMarketDepth(V regView, string sourceName, string scripCode, string Umc, string shortName, string longName,string viewName, bool KeyReg)
		{
			lock( this.lcObjAddScripMarketDepth )
			{
				try
				{
					// Unlike AddScrip, this method chooses between reuse and creation from the
					// link result, not from the cache.
					string key = GetScriptKey(scripCode,sourceName);
					IPacket packet = null;

                    // A true result means this view newly holds the key, or is one of the best
                    // bid/offer views, which always re-register.
                    if (!(AddViewToCollection(regView, key, true)))
					{
						if ( (this._packetType).Equals(typeof(QuotePacket)) )
						{
							// The application controller's live packet replaces the cached slot,
							// so the view and later ticks share that object.
							packet = EltaDorApplication.ApplicationController.GetQuotePacket( sourceName, scripCode );
						}
						else if ( (this._packetType).Equals(typeof(MDepthPacket)) )
						{
							packet = EltaDorApplication.ApplicationController.GetMDepthPacket( sourceName, scripCode );
						}
                        
						if ( packet != null )
						{
							// The key is assumed to be cached here already. An index of -1 makes
							// the indexer throw, and the catch logs it.
							int ndx = this._securityDataKeysCollection.IndexOf( key );
							this._securityDataCollection[ndx] = packet as IPacket;
                            AddScripComplete((P)packet, regView);
                            // With KeyReg false, the packet is cached and shown, but SendSecurity
                            // is not called.
                            if (KeyReg)
                            {
                                EltaDorApplication.ApplicationController.SendSecurity(packet.MapKey, scripCode, (this._packetType).Equals(typeof(QuotePacket)));
                            }
						}
					}
					else
					{
						// A new link, or a best bid/offer view, asks the application controller to
						// create the packet, even when the key is already cached.
						if ( (this._packetType).Equals(typeof(QuotePacket)) )
						{
							packet = EltaDorApplication.ApplicationController.AddSecurity( sourceName, scripCode, Umc, shortName, longName, true ,key,"","");
						}
						else if ( (this._packetType).Equals(typeof(MDepthPacket)) )
						{
							packet = EltaDorApplication.ApplicationController.AddMarketDepthSecurity( sourceName, scripCode, Umc, shortName, longName, true ,key);
						}
						
						if ( packet != null )
						{
							// When the key exists, its slot is replaced, so a best bid/offer view
							// that registers again swaps in the fresh packet without adding a
							// second entry.
							int ndx = this._securityDataKeysCollection.IndexOf( key );

							// Both lists are extended together when the key is new, which keeps
							// their indexes aligned.
							if ( ndx == -1 )
							{
								this._securityDataKeysCollection.Add( packet.MapKey);
							}
						
							if ( ndx == -1 )
							{
								this._securityDataCollection.Add( packet );
                            }
                            else
                            {
                                this._securityDataCollection[ndx] = packet;
                              }

                            AddScripComplete((P)packet, regView);
                            if (KeyReg)
                            {
                                EltaDorApplication.ApplicationController.SendSecurity(packet.MapKey, scripCode, (this._packetType).Equals(typeof(QuotePacket)));
                            }
                        }
					}	
				}
				catch (Exception ex)
				{
					ErrorLogger.Errorlog("AddScripMarketDepth regView" + ex.Message);
				}
			}
		}

        /// <summary>
        /// In this overload the Umc argument is used as the scrip code part of the key.
        /// </summary>
        public void RemoveScrip(V unRegView, string sourceName, string Umc)
		{
			string mapKey = GetScriptKey(Umc, sourceName);
            RemoveScrip(unRegView, mapKey);
		}

        /// <summary>
        /// Unlinks the view from the key. When no view remains, the cached packet is dropped and
        /// the feed key is released, unless a chain or a net position still uses it.
        /// </summary>
        public void RemoveScrip(V unRegView, string mapKey)
		{
			lock( this.lcObjRemoveScrip )
			{
				try
				{
					string key = mapKey;
                    // This runs before the view count is checked, so the contract leaves its
                    // underlying's link list whenever any view removes it.
                    if (mapKey.Contains("~O") || mapKey.Contains("~F"))
                    {
                        RemoveUnderlyingScrip(mapKey);
                    }
					if ( this._viewSecurityCollection.ContainsKey( unRegView ) )
					{
						List<string> scrips = this._viewSecurityCollection[unRegView];
						if ( scrips != null )
						{
							// Only this key is taken out of the view's list. The view's entry
							// stays even when its list becomes empty.
							scrips.Remove( key );
						}
					}
					
					if( this._securityViewCollection.ContainsKey( key ) )
					{
						List<V> views = this._securityViewCollection[key];

						if ( views != null )
						{
							views.Remove(unRegView);
                            //if there are no other views subscribing for the scripcode , 
                            //then remove scripcode from datafeed
                            if (views.Count == 0)
                            {
                                // Packet and key are removed at the same index, so the two
                                // parallel lists stay aligned.
                                int ndx = this._securityDataKeysCollection.IndexOf(key);
                                if (ndx >= 0)
                                {
                                    this._securityDataCollection.RemoveAt(ndx);
                                    this._securityDataKeysCollection.RemoveAt(ndx);
                                }
                                this._securityViewCollection.Remove(key);
                                // Passing true makes RemoveKey unsubscribe at once when no chain
                                // or net position holds the key. The cache entry above is removed
                                // in either case.
                                RemoveKey(key, "MARKETWATCH", true);
                            }
						}
					}
				}
				catch (Exception ex)
				{
					ErrorLogger.Errorlog("RemoveScrip unRegView" + ex.Message);
				}
			}
		}

		/// <summary>
		/// Subscribes a net position batch. In touch-line mode, view links are skipped and only
		/// touch-line keys are tracked. scrip[5] is the in-the-money key.
		/// </summary>
		public void AddNetPostionScrips( V regView, string[][] scrips )
		{
            if (scrips != null)
            {
                lock (this.lcObjAddNetPostionScrips)
                {
                    try
                    {
                        foreach (string[] scrip in scrips)
                        {
                            // In touch-line mode the view is not linked, so ticks for these keys
                            // never reach it through _securityViewCollection.
                            string key = GetScriptKey(scrip[1], scrip[0]);
                            if (!ConfigurationService.getTouchLineFeedIntegrated())
                            {
                                AddViewToCollection(regView, key, false);
                            }

                            // scrip[5] is read here, so every row must have at least six entries.
                            if (!string.IsNullOrEmpty(scrip[5]) && !dicInTheMoney.ContainsKey(scrip[5]))
                            {
                                // A key is added once, at 0.0. Later batches for the same key keep
                                // the last LTP pushed for it.
                                dicInTheMoney.Add(scrip[5], 0.0);
                            }
                        }

                        if (ConfigurationService.getTouchLineFeedIntegrated())
                        {
                            // Touch-line packets are not put into the packet cache. Only their map
                            // keys go into the touch-line list, for release later.
                            QuotePacket[] qps = EltaDorApplication.ApplicationController.AddTouchLineUMCKeys(scrips);
                            if (qps != null)
                            {
                                foreach (QuotePacket qp in qps)
                                {
                                    if (this._TouchLinesecurityDataKeysCollection.IndexOf(qp.MapKey) == -1)
                                    {
                                        this._TouchLinesecurityDataKeysCollection.Add(qp.MapKey);
                                    }
                                }

                                #region"For MarketWatch Underlying Price"
                                foreach (QuotePacket qp in qps)
                                {
                                    // Only options are linked to their underlying here, unlike
                                    // AddScrips, which also links futures.
                                    if (qp.SourceName.Equals("NSE") && qp.ScripCode.Contains("~O") && qp.LookUpObject != null)
                                    {
                                        // The token is appended as "!token"; AddUnderlyingScrip
                                        // strips it again.
                                        AddUnderlyingScrip(qp.SourceName, qp.ScripCode, qp.ShortName, qp.LookUpObject.GetFieldValue("InstrumentName").ToString() +
                                                                                                        "!" + qp.LookUpObject.GetFieldValue("Token").ToString());
                                    }
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            QuotePacket[] qps = EltaDorApplication.ApplicationController.AddUMCKeys(scrips);
                            if (qps != null)
                            {
                                foreach (QuotePacket qp in qps)
                                {
                                    if (this._securityDataKeysCollection.IndexOf(qp.MapKey) == -1)
                                    {
                                        this._securityDataKeysCollection.Add(qp.MapKey);
                                        this._securityDataCollection.Add(qp);
                                    }
                                }

                                #region"For MarketWatch Underlying Price"
                                foreach (QuotePacket qp in qps)
                                {
                                    if (qp.SourceName.Equals("NSE") && qp.ScripCode.Contains("~O") && qp.LookUpObject != null)
                                    {
                                        AddUnderlyingScrip(qp.SourceName, qp.ScripCode, qp.ShortName, qp.LookUpObject.GetFieldValue("InstrumentName").ToString() +
                                                                                                        "!" + qp.LookUpObject.GetFieldValue("Token").ToString());
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("AddNetPostionScrips regView" + ex.Message);
                    }
                }
            }
		}

        /// <summary>
        /// IsApplyScanning stays true for the whole add and is reset even after a failure.
        /// </summary>
        public void AddStartScanningScrips(V regView, string[][] scrips)
        {
            if (scrips != null)
            {
                try
                {
                    ConfigurationService.IsApplyScanning = true;
                    foreach (string[] scrip in scrips)
                    {
                        // Null rows are skipped when linking, but the full array, nulls included,
                        // goes to AddUMCKeys.
                        if (scrip != null)
                        {
                            string key = GetScriptKey(scrip[1], scrip[0]);
                            AddViewToCollection(regView, key, true);
                        }
                    }

                    {
                        // The view is not sent these packets here. It first hears about the keys
                        // when ticks arrive.
                        QuotePacket[] qps = EltaDorApplication.ApplicationController.AddUMCKeys(scrips);
                        if (qps != null)
                        {
                            foreach (QuotePacket qp in qps)
                            {
                                if (this._securityDataKeysCollection.IndexOf(qp.MapKey) == -1)
                                {
                                    this._securityDataKeysCollection.Add(qp.MapKey);
                                    this._securityDataCollection.Add(qp);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("AddStartScanningScrips regView" + ex.Message);
                }
                ConfigurationService.IsApplyScanning = false;
            }
        }

        /// <summary>
        /// Registers the keys with isMarketWatch false, so a view named "TrailingStopLoass" goes
        /// into the trailing stop-loss maps.
        /// </summary>
        public void AddScripsTrailingSL(V regView, string[][] scrips)
        {
            if (scrips != null)
            {
                try
                {
                    foreach (string[] scrip in scrips)
                    {
                        if (scrip != null)
                        {
                            string key = GetScriptKey(scrip[1], scrip[0]);
                            // With isMarketWatch false, the key also goes into the trailing or net
                            // position maps. A view with any name other than "TrailingStopLoass"
                            // goes into the net position maps.
                            AddViewToCollection(regView, key, false);
                        }
                    }

                    {
                        // As in AddStartScanningScrips, packets are cached but not handed to the
                        // view.
                        QuotePacket[] qps = EltaDorApplication.ApplicationController.AddUMCKeys(scrips);
                        if (qps != null)
                        {
                            foreach (QuotePacket qp in qps)
                            {
                                if (this._securityDataKeysCollection.IndexOf(qp.MapKey) == -1)
                                {
                                    this._securityDataKeysCollection.Add(qp.MapKey);
                                    this._securityDataCollection.Add(qp);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("AddScripsTrailingSL regView" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Links a net position view to its keys without subscribing to the feed. In touch-line
        /// mode it does nothing.
        /// </summary>
        public void AddNetPostionView(V regView, string[][] scrips)
		{
            if (scrips != null)
            {
                // This lock is shared with AddNetPostionScrips and AddF6ScripInNetPostion, so
                // these three net position adds run one at a time.
                lock (this.lcObjAddNetPostionScrips)
                {
                    try
                    {
                        foreach (string[] scrip in scrips)
                        {
                            string key = GetScriptKey(scrip[1], scrip[0]);
                            if (!ConfigurationService.getTouchLineFeedIntegrated())
                            {
                                AddViewToCollection(regView, key, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("AddNetPostionScrips regView" + ex.Message);
                    }
                }
            }
		}

        /// <summary>
        /// Input is "exchange!code". The key must already be cached, or ndx is -1 and the indexer
        /// throws. The add below only runs if the packet's MapKey differs from the key.
        /// </summary>
        public void AddF6ScripInNetPostion(V regView, string scrips)
		{
            if (scrips != null)
            {
                lock (this.lcObjAddNetPostionScrips)
                {
                    try
                    {
                        // Example: "NSE!ABCEQ" gives the code "ABCEQ" and the exchange "NSE",
                        // which rebuild the same key. Input without "!" throws on [1] and the
                        // error is logged.
                        string strScrip = scrips.Split('!')[1];
                        string key = GetScriptKey(strScrip, scrips.Split('!')[0]);
                        AddViewToCollection(regView, key, false);

                        int ndx = this._securityDataKeysCollection.IndexOf(key);

                        QuotePacket tmpQP = this._securityDataCollection[ndx] as QuotePacket;
                        if (this._securityDataKeysCollection.IndexOf(tmpQP.MapKey) == -1)
                        {
                            this._securityDataKeysCollection.Add(tmpQP.MapKey);
                            this._securityDataCollection.Add(tmpQP);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("AddNetPostionScrips regView" + ex.Message);
                    }
                }
            }
		}
		#endregion "Wrapper of Market Watch"

        #region "Wrapper of Derivative Chain"

        /// <summary>
        /// Opens a derivative chain for an underlying. The first view creates the chain and loads
        /// it asynchronously. Later views reuse the chain and re-add the scrips to themselves.
        /// </summary>
        public void AddDerivativeChain(V view,string sourceName, string scripCode, string InstrumentGroup)
        {
            lock (this.lcObjAddDerivativeChain)
            {
                try
                {
                    string key = GetScriptKey(scripCode, sourceName);
                    string[][] scrips = null;

                    // The chain is fully loaded. The new view gets the same scrip list added
                    // through AddScrips.
                    if (this._derivatesViewCollection.ContainsKey(key) && this._derivativesDataCollection.ContainsKey(key))
                    {
                        List<V> viewCollection = _derivatesViewCollection[key];
                        if (viewCollection.IndexOf(view) == -1)
                        {
                            viewCollection.Add(view);
                        }

                        // The chain table is queried again for each view that joins, so each view
                        // gets the current contract list rather than a stored copy.
                        DataTable dtDerivativeChainKey = GetDerivateChainScrips(sourceName, scripCode, InstrumentGroup);
                        if (dtDerivativeChainKey != null && dtDerivativeChainKey.Rows.Count > 0)
                        {
                            scrips = returnMapKeyArray(dtDerivativeChainKey, null);
                        }
                        // This global flag is set before AddScrips runs. RemoveAll and
                        // RemoveNPViewScrip set it back to false when any watch key loses its last
                        // view.
                        ConfigurationService.IsDerivativeChainKey = true;
                        AddScrips(view, scrips);
                    }
                    else if (this._derivatesViewCollection.ContainsKey(key) && !this._derivativesDataCollection.ContainsKey(key))
                    {
                        List<V> viewCollection = _derivatesViewCollection[key];

                        if (viewCollection.IndexOf(view) == -1)
                        {
                            viewCollection.Add(view);
                        }
                    }
                    else
                    {
                        // The data entry is created before the async load, so further requests
                        // take the first branch. UpdateDataCollection then collects chain packets
                        // into it.
                        List<V> viewCollection = new List<V>();
                        viewCollection.Add(view);
                        _derivatesViewCollection.Add(key, viewCollection);
                        _derivativesDataCollection.Add(key, new ArrayList());

                        DataTable dtDerivativeChainKey = GetDerivateChainScrips(sourceName, scripCode, InstrumentGroup);
                        // Example: "NSE" gives "FONSEScripMaster". An unlisted exchange gives an
                        // empty name.
                        string strTableName = GetDerivateChainTableName(sourceName);

                        if (dtDerivativeChainKey != null && dtDerivativeChainKey.Rows.Count > 0)
                        {
                            scrips = returnMapKeyArray(dtDerivativeChainKey, null);
                        }

                        AddDerivateScrips asyncAddScrips = new AddDerivateScrips(AddScripsDerivativeChain);
                        // The load runs on a thread-pool thread, so this lock is released before
                        // the chain's packets arrive. A second view arriving in that window finds
                        // both entries and takes the first branch, which loads its own copy
                        // through AddScrips.
                        asyncAddScrips.BeginInvoke(view, scrips, dtDerivativeChainKey, strTableName, null, null);
                    }

                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("AddDerivativeChain view" + ex.Message);
                }
            }
        }

        #endregion

        #region "Auction Chain wrapper"
        /// <summary>
        /// Subscribes to the auction feed for one exchange. Views that join later are replayed
        /// every packet collected so far.
        /// </summary>
        public void AddAuctionChain(V view,string sourceName)
        {
            lock (this.lcObjAddAuctionChain)
            {
                
                try
                {
                    if ( this._auctionsViewCollection.ContainsKey( sourceName ) && this._auctionsDataCollection.ContainsKey(sourceName) )
                    {
                        List<V> viewCollection = _auctionsViewCollection[sourceName];
                        if (viewCollection.IndexOf(view) == -1)
                        {
                            viewCollection.Add(view);
                        }
                        ArrayList packets = _auctionsDataCollection[sourceName];
                        // The feed subscription is requested again for each view that joins. The
                        // replay that follows comes from the local list.
                        EltaDorApplication.ApplicationController.AddAuctionChain(sourceName);
                        // Stored packets go to the new view one at a time through
                        // AddScripComplete, each on its own thread-pool call.
                        foreach (P packet in packets)
                        {
                            AddScripComplete(packet, view);
                        }
                    }
                    else if ( this._auctionsViewCollection.ContainsKey( sourceName ) && !this._auctionsDataCollection.ContainsKey(sourceName) )
                    {
                        List<V> viewCollection = _auctionsViewCollection[sourceName];
                        if (viewCollection.IndexOf(view) == -1)
                        {
                            viewCollection.Add(view);
                        }

                        EltaDorApplication.ApplicationController.AddAuctionChain(sourceName);
                    }
                    else
                    {
                        List<V> viewCollection = new List<V>();
                        viewCollection.Add(view);
                        _auctionsViewCollection.Add(sourceName, viewCollection);
                        _auctionsDataCollection.Add(sourceName, new ArrayList());
                        // Clear empties the whole map, not just this exchange. Add would throw on
                        // a duplicate key otherwise.
                        if (_auctionMapKeysCollection.ContainsKey(sourceName))
                        {
                            _auctionMapKeysCollection.Clear();
                        }
                        // The new key list starts empty, as the packet list above does, so index
                        // pairs line up from the first tick.
                        _auctionMapKeysCollection.Add(sourceName, new ArrayList());
                        EltaDorApplication.ApplicationController.AddAuctionChain(sourceName);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("AddAuctionChain view" + ex.Message);
                }
            }
        }
        #endregion

        #region "OFS Data Wrapper"
        /// <summary>
        /// Same join and replay pattern as the auction chain, for offer-for-sale data.
        /// </summary>
        public void AddOFSData(V view, string sourceName)
        {
            lock (this.lcObjAddOFSData)
            {

                try
                {
                    if (this._ofsViewCollection.ContainsKey(sourceName) && this._ofsDataCollection.ContainsKey(sourceName))
                    {
                        List<V> viewCollection = _ofsViewCollection[sourceName];
                        if (viewCollection.IndexOf(view) == -1)
                        {
                            viewCollection.Add(view);
                        }
                        ArrayList packets = _ofsDataCollection[sourceName];
                        // As with auctions, the feed request is repeated for each view that joins,
                        // and the replay comes from the local list.
                        EltaDorApplication.ApplicationController.AddOFSData(sourceName);
                        foreach (P packet in packets)
                        {
                            AddScripComplete(packet, view);
                        }
                    }
                    else if (this._ofsViewCollection.ContainsKey(sourceName) && !this._ofsDataCollection.ContainsKey(sourceName))
                    {
                        List<V> viewCollection = _ofsViewCollection[sourceName];
                        if (viewCollection.IndexOf(view) == -1)
                        {
                            viewCollection.Add(view);
                        }

                        EltaDorApplication.ApplicationController.AddOFSData(sourceName);
                    }
                    else
                    {
                        List<V> viewCollection = new List<V>();
                        viewCollection.Add(view);
                        _ofsViewCollection.Add(sourceName, viewCollection);
                        _ofsDataCollection.Add(sourceName, new ArrayList());
                        if (_ofsMapKeysCollection.ContainsKey(sourceName))
                        {
                            _ofsMapKeysCollection.Clear();
                        }
                        _ofsMapKeysCollection.Add(sourceName, new ArrayList());
                        EltaDorApplication.ApplicationController.AddOFSData(sourceName);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("AddOFSData view" + ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Held for the whole of each quote tick.
        /// GenerateFeedForDynamicUpdateInTheMoneyExpiryStrategy calls UpdateDataCollection from a
        /// worker thread and waits on this lock like a live tick.
        /// </summary>
        private object objUpdateDataCollection;

        /// <summary>
        /// The parameters match what RefreshNetPositionView passes: Umc, LTP, exchange, futures
        /// flag, bid and offer.
        /// </summary>
        private delegate void AsyncUpdateNetPosition(string UMCCode, double MarketPrice, string exchange, bool futures, double BidPrice, double OfferPrice);
        private AsyncUpdateNetPosition asyncUpdateNetPosition;

        private delegate void AsyncUpdateNetPositionInTheMoney(string Underlying, double UnderlyingPrice);
        private AsyncUpdateNetPositionInTheMoney asyncUpdateNetPositionInTheMoney;
        /// <summary>
        /// Entry point for every quote tick. It updates net position prices, in-the-money values,
        /// day high/low alerts, trailing stop-loss, security alerts, underlying and tentative
        /// fields, then refreshes the watch, derivative and auction views.
        /// </summary>
        public void UpdateDataCollection(int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, IPacket packet, ApplicationController app)
        {
            lock (this.objUpdateDataCollection)
            {
                try
                {
                    string sourceName = "";
                    string UMCCode = "";
                    string ContractName = "";
                    sourceName = exchange;
                    UMCCode = Umc;
                    ContractName = scripCode;
                    // add records whether the derivative chain block appended a new packet on this
                    // tick, which suppresses the chain refresh for that tick.
                    bool add = false;
                    int ndx = -1;
                    IPacket pkt = null;

                    pkt = packet;

                    // Example: contract "ABC" on "NSE" gives "NSE!ABC". For futures the next step
                    // replaces it with a key that includes the series id.
                    string key = GetScriptKey(ContractName, sourceName);

                    if (Futures)
                    {
                        // Futures keys add the delimiter and series id to the contract name, so
                        // one contract name can map to several expiries.
                        key = GetScriptKey(ContractName + EltaDor.DataFeed.InterpretQuotes.FuturesDelimiter + sID, sourceName);
                    }

                    try
                    {
                        // Everything in this region runs only for keys that a watch, net position
                        // or trailing view is linked to. The derivative chain and auction blocks
                        // below run for every tick.
                        if (_securityViewCollection.ContainsKey(key))
                        {
                            #region "MarketWatch / NetPosition"

                            try
                            {
                                #region "NetPosition Ltp Update"

                                // The ltp+bid+offer text cache skips a net position refresh when
                                // none of the three changed.
                                if (_netPostionSecurityViewCollection.ContainsKey(key))
                                {
                                    double ltp = 0.0; ;
                                    double bid = 0.0;
                                    double offer = 0.0;

                                    try
                                    {
                                        // LTP is read only when the tick's own MapKey equals the
                                        // key. Otherwise ltp stays 0 and no net position refresh
                                        // happens for this tick.
                                        if (key.Equals((pkt as QuotePacket).MapKey))
                                        {
                                            // A value that contains ":" is not parsed and gives 0.
                                            if (!string.IsNullOrEmpty((pkt as QuotePacket).getFieldValue(this._ltpFieldKey))
                                                && !(pkt as QuotePacket).getFieldValue(this._ltpFieldKey).Contains(":"))
                                            {
                                                ltp = Convert.ToDouble((pkt as QuotePacket).getFieldValue(this._ltpFieldKey));
                                            }
                                            else
                                            {
                                                ltp = 0.0;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        ltp = 0.0;
                                    }

                                    try
                                    {
                                        if (!string.IsNullOrEmpty((pkt as QuotePacket).getFieldValue("BIDPrice")))
                                        {
                                            bid = Convert.ToDouble((pkt as QuotePacket).getFieldValue("BIDPrice"));
                                        }
                                        else
                                        {
                                            bid = 0.0;
                                        }
                                    }
                                    catch
                                    {
                                        bid = 0.0;
                                    }

                                    try
                                    {
                                        if (!string.IsNullOrEmpty((pkt as QuotePacket).getFieldValue("OfferPrice")))
                                        {
                                            offer = Convert.ToDouble((pkt as QuotePacket).getFieldValue("OfferPrice"));
                                        }
                                        else
                                        {
                                            offer = 0.0;
                                        }
                                    }
                                    catch
                                    {
                                        offer = 0.0;
                                    }

                                    try
                                    {
                                        if (ltp != 0.0)
                                        {
                                            // Entries in htUmcltpCache are keyed by exchange plus
                                            // Umc with no separator, and the three prices are
                                            // joined as text. Example: LTP 101.5, bid 101.4 and
                                            // offer 101.6 store "101.5101.4101.6".
                                            if (!EltaDorApplication.ReportDataCache.htUmcltpCache.ContainsKey(sourceName + UMCCode))
                                            {
                                                // The view list is only null-checked here. The
                                                // refresh itself goes to the LTP cache, not to each
                                                // view.
                                                List<V> views = this._netPostionSecurityViewCollection[key];
                                                if (views != null)
                                                {
                                                    RefreshNetPositionView(ltp, sourceName, UMCCode, Futures, bid, offer);
                                                }

                                                EltaDorApplication.ReportDataCache.htUmcltpCache.Add(sourceName + UMCCode, ltp.ToString() + bid.ToString() + offer.ToString());
                                            }
                                            else
                                            {
                                                string tmpLtp = EltaDorApplication.ReportDataCache.htUmcltpCache[sourceName + UMCCode].ToString();
                                                // Any change in LTP, bid or offer changes the joined
                                                // text and triggers a refresh. A repeated tick with
                                                // the same three prices is skipped.
                                                if (tmpLtp == null || !tmpLtp.Equals(ltp.ToString() + bid.ToString() + offer.ToString()))
                                                {
                                                    List<V> views = this._netPostionSecurityViewCollection[key];
                                                    if (views != null)
                                                    {
                                                        RefreshNetPositionView(ltp, sourceName, UMCCode, Futures, bid, offer);
                                                    }
                                                    EltaDorApplication.ReportDataCache.htUmcltpCache[sourceName + UMCCode] = ltp.ToString() + bid.ToString() + offer.ToString();
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLogger.Errorlog("UpdateDataCollection :: MarketWatch / NetPosition inner (Sending Notification to ITradeMessageView) " + ex.Message + ex.StackTrace);
                                    }
                                }

                                #endregion

                                #region"NetPosition InTheMoney Refresh"

                                // Only "NSE" ticks whose key was registered through scrip[5] in
                                // AddNetPostionScrips are checked.
                                if (exchange.Equals("NSE") && dicInTheMoney.ContainsKey(key))
                                {
                                    try
                                    {
                                        dicITMValue = dicInTheMoney[key];
                                        ITMltp = Convert.ToDouble((pkt as QuotePacket).getFieldValue("LTP"));
                                        // Example: stored 0.0 and LTP 250 push 250. A later tick
                                        // at 250 is skipped, and one at 251 is pushed.
                                        if (ITMltp != 0.0 && !ITMltp.Equals(dicITMValue))
                                        {
                                            RefreshNetPositionViewInTheMoney(key, ITMltp);
                                            dicInTheMoney[key] = ITMltp;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLogger.Errorlog("UpdateDataCollection :: NetPosition inner In The Money (Sending Notification to ITradeMessageView) " + ex.Message + ex.StackTrace);
                                    }
                                }

                                #endregion

                                #region"Day High/Low Alert"
                                // The preference switches the whole scan on. Packets updated from
                                // history never raise these alerts.
                                if (PreferencesController.IsDayHighLowScan)
                                {
                                    if (!((QuotePacket)pkt).UpdateFromHistory)
                                    {
                                        double ltpF;
                                        double DayHighF;
                                        double DayLowF;
                                        string message = "";
                                        string AlertLogType = String.Empty;

                                        try
                                        {
                                            // Umc values starting with "-" are skipped here and in
                                            // trailing stop-loss.
                                            if (!(((QuotePacket)pkt).Umc.StartsWith("-")))
                                            {
                                                if (!String.IsNullOrEmpty((pkt as QuotePacket).getFieldValue(this._ltpFieldKey)))
                                                {
                                                    ltpF = Convert.ToDouble((pkt as QuotePacket).getFieldValue(this._ltpFieldKey));
                                                }
                                                else
                                                    ltpF = 0.0;
                                                if (!String.IsNullOrEmpty((pkt as QuotePacket).getFieldValue("HIGH")))
                                                {
                                                    DayHighF = Convert.ToDouble((pkt as QuotePacket).getFieldValue("HIGH"));
                                                }
                                                else
                                                    DayHighF = 0.0;
                                                if (!String.IsNullOrEmpty((pkt as QuotePacket).getFieldValue("LOW")))
                                                {
                                                    DayLowF = Convert.ToDouble((pkt as QuotePacket).getFieldValue("LOW"));
                                                }
                                                else
                                                    DayLowF = 0.0;

                                                // A day high of 0 means no high is known yet. If LTP
                                                // is at or past both the high and the low, the low
                                                // message overwrites the high one.
                                                if (ltpF >= DayHighF && DayHighF > 0)
                                                {
                                                    if (string.IsNullOrEmpty((pkt as QuotePacket).getFieldValue("%CHANGE")))
                                                    {
                                                        // key.Split('!')[1] is the scrip part. Example: key
                                                        // "NSE!ABCEQ" at LTP 120 gives "ABCEQ has hit Day
                                                        // High value 120".
                                                        message = key.Split('!')[1] + " has hit Day High value " + ltpF;
                                                    }
                                                    else
                                                    {
                                                        message = key.Split('!')[1] + " has hit Day High value " + ltpF + " ( " + (pkt as QuotePacket).getFieldValue("%CHANGE") + " )";
                                                    }
                                                    AlertLogType = "Day High";
                                                }
                                                // An LTP of 0 cannot hit the low. Example: with a
                                                // low of 95, an LTP of 95 hits and 96 does not.
                                                if (ltpF <= DayLowF && ltpF > 0)
                                                {
                                                    if (String.IsNullOrEmpty((pkt as QuotePacket).getFieldValue("%CHANGE")))
                                                    {
                                                        message = key.Split('!')[1] + " has hit Day Low value " + ltpF;
                                                    }
                                                    else
                                                    {
                                                        message = key.Split('!')[1] + " has hit Day Low value " + ltpF + " ( " + (pkt as QuotePacket).getFieldValue("%CHANGE") + " )";
                                                    }
                                                    AlertLogType = "Day Low";
                                                }
                                                // Nothing here remembers earlier alerts, so each
                                                // tick that meets a condition builds a new row.
                                                if (!string.IsNullOrEmpty(message))
                                                {
                                                    string expiryDateF = string.Empty;
                                                    // The expiry is left empty for "NSE" and "BSE" and
                                                    // read from SEREXP for other exchanges.
                                                    if (((QuotePacket)pkt).SourceName == "NSE" || ((QuotePacket)pkt).SourceName == "BSE")
                                                    {
                                                        expiryDateF = "";
                                                    }
                                                    else
                                                        expiryDateF = (pkt as QuotePacket).getFieldValue("SEREXP");
                                                    string strikePriceF = (pkt as QuotePacket).getFieldValue("STRIKEPRICE");
                                                    string optionalTypeF = (pkt as QuotePacket).getFieldValue("OPTIONTYPE");

                                                    if(dtAlertLog==null)
                                                    {
                                                       dtAlertLog=  EltaDorApplication.ReportDataCache.GetFilteredDataTable("ALERTLOG", "1=2");
                                                    }

                                                    // AlertLogId is a placeholder value. The row is
                                                    // built from an empty schema copy (filter "1=2")
                                                    // cached in dtAlertLog.
                                                    DataRow alertLogRow = dtAlertLog.NewRow();
                                                    alertLogRow["AlertLogId"] = "1";
                                                    // A scrip code that contains "~" is logged under
                                                    // "FONSE" or "FOBSE" instead of its source name.
                                                    if (((QuotePacket)pkt).SourceName.Equals("NSE") && ((QuotePacket)pkt).ScripCode.Contains("~"))
                                                    {
                                                        alertLogRow["Exchange"] = "FONSE";
                                                    }
                                                    else if (((QuotePacket)pkt).SourceName.Equals("BSE") && ((QuotePacket)pkt).ScripCode.Contains("~"))
                                                    {
                                                        alertLogRow["Exchange"] = "FOBSE";
                                                    }
                                                    else
                                                    {
                                                        alertLogRow["Exchange"] = ((QuotePacket)pkt).SourceName;
                                                    }
                                                    alertLogRow["Scrip"] = ((QuotePacket)pkt).ScripCode;
                                                    alertLogRow["AlertType"] = AlertLogType;
                                                    alertLogRow["AlertSubType"] = "Market Indicator";
                                                    alertLogRow["Code"] = ((QuotePacket)pkt).Umc;
                                                    alertLogRow["Symbol"] = ((QuotePacket)pkt).ShortName;
                                                    alertLogRow["Series"] = ((QuotePacket)pkt).Series;
                                                    alertLogRow["ExpiryDate"] = expiryDateF;
                                                    alertLogRow["StrikePrice"] = strikePriceF;
                                                    alertLogRow["OptionType"] = optionalTypeF;
                                                    alertLogRow["AlertTime"] = DateTime.Now.ToString("HH:mm:ss");
                                                    alertLogRow["AlertCondition"] = "";
                                                    alertLogRow["AlertName"] = "MarketIndicator";
                                                    alertLogRow["Message"] = message;
                                                    alertLogRow["AlertDate"] = DateTime.Now.ToString("yyyy-MM-dd");

                                                    if (alertLogRow != null)
                                                    {
                                                        // The row goes into the in-memory ALERTLOG cache,
                                                        // and isRefreshAlertLog is raised for the alert log.
                                                        EltaDorApplication.ReportDataCache.InsertUpdateRow("ALERTLOG", alertLogRow, UpdateType.RowInsert);
                                                        ConfigurationService.isRefreshAlertLog = true;
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // A failure while parsing any of the three prices
                                            // drops the alert for this tick without logging.
                                            ltpF = 0.0;
                                            DayHighF = 0.0;
                                            DayLowF = 0.0;
                                        }
                                    }
                                }
                                #endregion

                                #region"Advancing StopLoss"
                                // Packets whose Umc starts with "-" are skipped. Otherwise a key
                                // held by a "TrailingStopLoass" view sends its LTP to
                                // MarketPriceCache.
                                if (ConfigurationService.AdvancingStopLoss && !((QuotePacket)pkt).Umc.StartsWith("-"))
                                {
                                    if (_trailingSLSecurityViewCollection.ContainsKey(key))
                                    {
                                        MarketPriceCache.UpdateLTPCache(Convert.ToDouble((pkt as QuotePacket).getFieldValue(this._ltpFieldKey)), (pkt as QuotePacket).MapKey, Futures);
                                    }
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.Errorlog("UpdateDataCollection :: NetPosition (Sending Notification to ITradeMessageView) " + ex.Message + ex.StackTrace);
                            }

                            // Once cached, the stored packet is used from here on instead of the
                            // incoming one, so the views see the stored object.
                            ndx = _securityDataKeysCollection.IndexOf(key);
                            // A key that is linked but not cached keeps the incoming packet for
                            // the steps below.
                            if (ndx != -1)
                            {
                                if (pkt != null)
                                {
                                    add = false;
                                    // pkt now points at the cached packet, so the setFieldValue
                                    // calls below change the stored object that the views read.
                                    pkt = _securityDataCollection[ndx] as IPacket;
                                }
                            }

                            // Only packets whose PacketType is "QP" and that are not history
                            // updates are checked for alerts.
                            if ((pkt != null) && pkt.PacketType.Equals("QP") && (!((QuotePacket)pkt).UpdateFromHistory))
                            {
                                // The "Exchange!Default" entry holds alerts for every scrip, so
                                // while it exists every tick for a linked key goes through
                                // SetAlertIntoQuote.
                                if (AlertServices.AlertCache.ContainsKey(pkt.MapKey) || AlertServices.AlertCache.ContainsKey("Exchange!Default"))
                                {
                                    SetAlertIntoQuote(pkt as QuotePacket);
                                }
                            }

                            try
                            {
                                // Update the underlying price and tentative price fields of the contract from the cached underlying values

                                if (!(ConfigurationService.DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed.Equals(0)))
                                {
                                    try
                                    {
                                        if (pkt != null && pkt.PacketType.Equals("QP"))
                                        {
                                            // When the tick is itself an underlying, its LTP is
                                            // stored. When it is an NSE option or future, the
                                            // stored underlying LTP is written into its
                                            // UNDERLYINGPRICE field.
                                            if (dictUnderlyingPriceIM != null && dictUnderlyingPriceIM.Count > 0)
                                            {
                                                if (dictUnderlyingPriceIM.ContainsKey(key))
                                                {
                                                    if (!string.IsNullOrEmpty((pkt as QuotePacket).getFieldValue(this._ltpFieldKey)))
                                                    {
                                                        // An empty LTP leaves the previous stored price in
                                                        // place.
                                                        dictUnderlyingPriceIM[key] = Convert.ToDouble((pkt as QuotePacket).getFieldValue(this._ltpFieldKey));
                                                    }
                                                }
                                                else if (sourceName.Equals("NSE"))
                                                {
                                                    if ((key.Contains("~O") || key.Contains("~F")) && ((QuotePacket)pkt).LookUpObject != null)
                                                    {
                                                        // The underlying key is rebuilt the same way
                                                        // AddUnderlyingScrip built it. If the setting has
                                                        // changed since then, the lookup finds no slot and
                                                        // the field is not set.
                                                        string strUnderKey = GetUnderlyingBaseScrip(ConfigurationService.isUnderlyingPriceFromEquityLTP, sourceName, ((QuotePacket)pkt).ShortName, ((QuotePacket)pkt).LookUpObject.GetFieldValue("InstrumentName").ToString());
                                                        if (dictUnderlyingPriceIM.ContainsKey(strUnderKey))
                                                        {
                                                            (pkt as QuotePacket).setFieldValue("UNDERLYINGPRICE", Convert.ToDouble(dictUnderlyingPriceIM[strUnderKey]).ToString("0.00"));
                                                        }
                                                    }
                                                }
                                            }
                                            // TP totals and TENTATIVEPRICE are touched only while
                                            // the strategy flag is on and the TP map has entries.
                                            if (ConfigurationService.isExpiryStrategyEnable && dictUnderlyingPriceTP != null && dictUnderlyingPriceTP.Count > 0)
                                            {
                                                if (dictUnderlyingPriceTP.ContainsKey(key))
                                                {
                                                    // A tick whose traded quantity is unchanged carries no new trade.
                                                    if (!string.IsNullOrEmpty((pkt as QuotePacket).getFieldValue(this._ltpFieldKey)) && (pkt as QuotePacket).CompareCurrentPrev("TTQ", "Number") != "=")
                                                    {
                                                        string strTP = dictUnderlyingPriceTP[key];
                                                        // An LTQ that does not parse throws here, and the
                                                        // empty catch below skips this tick's update.
                                                        double volume = Convert.ToDouble((pkt as QuotePacket).getFieldValue("LTQ"));
                                                        double strLtp = Convert.ToDouble((pkt as QuotePacket).getFieldValue(this._ltpFieldKey));

                                                        // Accumulates the tentative price inputs. Example:
                                                        // "100|1000.00" with LTQ 10 at LTP 12 gives
                                                        // "110|1120.00".
                                                        dictUnderlyingPriceTP[key] = (Convert.ToDouble(strTP.Split('|')[0]) + volume).ToString("0") + "|" + (Convert.ToDouble(strTP.Split('|')[1]) + (volume * strLtp)).ToString("0.00");
                                                    }
                                                }
                                                else if (sourceName.Equals("NSE") && key.Contains("~F") && ((QuotePacket)pkt).LookUpObject != null)
                                                {
                                                    string strUnderKey = GetUnderlyingBaseScrip(ConfigurationService.isUnderlyingPriceFromEquityLTP, sourceName, ((QuotePacket)pkt).ShortName, ((QuotePacket)pkt).LookUpObject.GetFieldValue("InstrumentName").ToString());
                                                    if (dictUnderlyingPriceTP.ContainsKey(strUnderKey))
                                                    {
                                                        string strValueArr = dictUnderlyingPriceTP[strUnderKey];

                                                        // Both parts must be positive, which avoids dividing
                                                        // by zero. Example: "110|1120.00" gives 1120 / 110 =
                                                        // 10.18.
                                                        if (Convert.ToDouble(strValueArr.Split('|')[0]) > 0)
                                                        {
                                                            if (Convert.ToDouble(strValueArr.Split('|')[1]) > 0)
                                                            {
                                                                (pkt as QuotePacket).setFieldValue("TENTATIVEPRICE", (Convert.ToDouble(strValueArr.Split('|')[1]) / Convert.ToDouble(strValueArr.Split('|')[0])).ToString("0.00"));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }

                                // This lock on the view map is also taken by the market picture
                                // and depth handlers, so their walks over view lists do not
                                // overlap with this one.
                                lock (this._securityViewCollection)
                                {
                                    try
                                    {
                                        if (this._securityViewCollection.ContainsKey(key))
                                        {
                                            List<V> views = this._securityViewCollection[key];
                                            if (views != null)
                                            {
                                                foreach (V view in views)
                                                {
                                                    string viewName = ((IBaseView)view).Name;
                                                    // "INT NET POSITION" views are left out of quote
                                                    // refreshes.
                                                    if (viewName == null || !viewName.ToUpper().Equals("INT NET POSITION"))
                                                    {
                                                        RefreshView((P)pkt, view, sourceNumber, sourceName, UMCCode, ContractName, shortName, longName, Futures, sID, null);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLogger.Errorlog("UpdateDataCollection :: MarketWatch inner " + ex.Message + ex.StackTrace);
                                    }
                                }

                                // Mode 2 replays dependent contracts after an underlying tick, so
                                // their UNDERLYINGPRICE and TENTATIVEPRICE fields pick up the new
                                // value.
                                if (ConfigurationService.DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed.Equals(2))
                                {
                                    try
                                    {
                                        if (pkt != null && pkt.PacketType.Equals("QP"))
                                        {
                                            // Each qualifying tick starts a new replay on the
                                            // thread pool. The replay returns at once unless the
                                            // tick's key is an underlying with linked contracts.
                                            AsyncCallGenerateFeedForDynamicUpdateInTheMoneyExpiryStrategy asyncGenerateFeed = new AsyncCallGenerateFeedForDynamicUpdateInTheMoneyExpiryStrategy(GenerateFeedForDynamicUpdateInTheMoneyExpiryStrategy);
                                            // pkt.MapKey is the underlying key the replay looks
                                            // up. app is passed on so the replayed ticks use the
                                            // same application controller.
                                            asyncGenerateFeed.BeginInvoke(sourceNumber, pkt.MapKey.ToString(), app, null, null);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.Errorlog("UpdateDataCollection :: MarketWatch / NetPosition (Sending IPacket to View) " + ex.Message + ex.StackTrace);
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("UpdateDataCollection :: Exception in MarketWatch / NetPosition " + ex.Message + ex.StackTrace);
                    }

                    #region "Derivative Chain"
                    try
                    {
                        // For a futures tick, ContractName is the part before the series id, so
                        // dcKey names the chain while key names the contract.
                        string dcKey = GetScriptKey(ContractName, sourceName);
                        // Chain keys have no futures suffix. Umc values containing "-" are
                        // skipped.
                        if (_derivatesViewCollection.ContainsKey(dcKey) && _derivativesDataCollection.ContainsKey(dcKey) && !((QuotePacket)pkt).Umc.Contains("-"))
                        {
                            add = false;
                            if (((QuotePacket)pkt).LookUpObject == null)
                            {
                                app.UpdateQuotePacket((pkt as QuotePacket));
                            }
                            if (_derivativesDataCollection.Count > 0)
                            {
                                ArrayList packets = _derivativesDataCollection[dcKey];
                                // The list holds packets, and a QuotePacket equals a string that
                                // is its map key, so a packet already in the chain is found here
                                // and its views refreshed. A new packet is added, not refreshed.
                                ndx = packets.IndexOf(key);
                                if (ndx == -1)
                                {
                                    add = true;
                                    if (pkt != null)
                                    {
                                        packets.Add(pkt);
                                    }
                                }
                                else
                                {
                                    pkt = packets[ndx] as IPacket;
                                }

                                if (_derivatesViewCollection.Count > 0)
                                {
                                    List<V> views = this._derivatesViewCollection[dcKey];
                                    if (views != null)
                                    {
                                        foreach (V view in views)
                                        {
                                            if (!add)
                                            {
                                                RefreshView((P)pkt, view, sourceNumber, sourceName, UMCCode, ContractName, shortName, longName, Futures, sID, null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("UpdateDataCollection :: Exception in Derivative Chain" + ex.Message + ex.StackTrace);
                    }
                    #endregion "Derivative Chain"

                    #region "Auction Chain"
                    try
                    {
                        // Every tick from an exchange with an auction view runs this block, so
                        // each new key from that exchange becomes an auction row.
                        if (_auctionsViewCollection.ContainsKey(sourceName))
                        {
                            bool addScrip = false;
                            // Registration creates both auction maps for the exchange together, so
                            // the lookups here assume both exist.
                            ArrayList auctionPackets = _auctionsDataCollection[sourceName] as ArrayList;
                            ArrayList auctionKeys = _auctionMapKeysCollection[sourceName] as ArrayList;
                            ndx = auctionKeys.IndexOf(key);
                            if (ndx == -1)
                            {
                                addScrip = true;
                                if (pkt != null)
                                {
                                    // the chain's packets come without the scrip master's details (company name,
                                    // group, tick size), looked up here as the derivative chain looks up its own
                                    if (((QuotePacket)pkt).LookUpObject == null)
                                    {
                                        app.UpdateQuotePacket((pkt as QuotePacket));
                                    }
                                    auctionPackets.Add(pkt);
                                    // Packet and key are appended together, so IndexOf on the key
                                    // list gives the packet's index.
                                    auctionKeys.Add(key);
                                }
                            }
                            else
                            {
                                // An existing row uses the packet stored for that key the first
                                // time, not the incoming one.
                                pkt = auctionPackets[ndx] as IPacket;
                            }
                            List<V> views = this._auctionsViewCollection[sourceName];
                            if (views != null)
                            {
                                foreach (V view in views)
                                {
                                    IBaseView tmpView = ((IBaseView)view);

                                    // The first tick for a key adds the row; later ticks refresh
                                    // it.
                                    if (addScrip)
                                    {
                                        AddScripComplete((P)pkt, (V)tmpView);
                                    }
                                    else
                                    {
                                        RefreshView((P)pkt, view, sourceNumber, sourceName, UMCCode, ContractName, shortName, longName, Futures, sID, null);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("UpdateDataCollection :: Exception in  Auction Chain " + ex.Message + ex.StackTrace);
                    }
                    #endregion // Auction Chain
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("UpdateDataCollection :: Exception in  Outer block " + ex.Message);
                }
            }
        }

        /// <summary>
        /// This function is used to update Market Picture Data Collection
        /// </summary>
        object objMPicture;
        /// <summary>
        /// Routes market picture ticks to every subscribed view except "INT NET POSITION", using
        /// the cached packet. If the key is not cached, pkt stays null and RefreshView does
        /// nothing.
        /// </summary>
        public void UpdateMarketPictureDataCollection(int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, IPacket packet, ApplicationController app)
        {
            lock (this.objMPicture)
            {
                IPacket pkt = null;
                int ndx;
                string key;
                key = GetScriptKey(scripCode, exchange);
                if (Futures)
                {
                    key = GetScriptKey(scripCode + EltaDor.DataFeed.InterpretQuotes.FuturesDelimiter + sID, exchange);
                }

                try
                {
                    if (_securityViewCollection.ContainsKey(key))
                    {
                        #region Pkt Security Collection
                        ndx = _securityDataKeysCollection.IndexOf(key);
                        if (ndx != -1)
                        {
                            // packet is only tested for null. The views get the cached copy.
                            if (packet != null)
                            {
                                pkt = _securityDataCollection[ndx] as IPacket;
                            }
                        }
                        #endregion

                        #region"Market Picture"
                        lock (this._securityViewCollection)
                        {
                            try
                            {
                                List<V> views = this._securityViewCollection[key];
                                if (views != null)
                                {
                                    foreach (V view in views)
                                    {
                                        string viewName = ((IBaseView)view).Name;
                                        if (viewName == null || !viewName.ToUpper().Equals("INT NET POSITION"))
                                        {
                                            RefreshView((P)pkt, view, sourceNumber, exchange, Umc, scripCode, shortName, longName, Futures, sID, null);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.Errorlog("UpdateMarketPictureDataCollection :: Market Picture inner " + ex.Message + ex.StackTrace);
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("UpdateMarketPictureDataCollection :: Exception in Market Picture / NetPosition " + ex.Message + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// UpdateMDepthDataCollection to Update MarketPicture, MarketDepth and CombinedmarketDepth
        /// </summary>
        object objMDepth;
        /// <summary>
        /// Sends depth ticks only to the market picture and depth windows, synchronously and on the
        /// feed thread.
        /// </summary>
        public void UpdateMDepthDataCollection(int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, IPacket packet, ApplicationController app)
        {
            lock (this.objMDepth)
            {
                try
                {
                    string key;
                    key = GetScriptKey(scripCode, exchange);
                    if (Futures)
                    {
                        key = GetScriptKey(scripCode + EltaDor.DataFeed.InterpretQuotes.FuturesDelimiter + sID, exchange);
                    }

                    IPacket pkt = null;
                    if (_securityViewCollection.ContainsKey(key))
                    {
                        lock (this._securityViewCollection)
                        {
                            try
                            {
                                // Here the incoming packet is used as it is. Depth ticks do not
                                // read the packet cache.
                                pkt = packet;
                                List<V> views = this._securityViewCollection[key];
                                if (views != null)
                                {
                                    foreach (V view in views)
                                    {
                                        if (((IBaseView)view).Name != null)
                                        {
                                            // Names are compared with case, unlike the upper-cased
                                            // checks in UpdateDataCollection.
                                            if (((IBaseView)view).Name.ToString().Equals("MARKETPICTURE") || ((IBaseView)view).Name.ToString().Equals("MARKETDEPTH") || ((IBaseView)view).Name.ToString().Equals("COMBINEDMARKETDEPTH"))
                                            {
                                                RefreshMView((P)pkt, view, sourceNumber, exchange, Umc, scripCode, shortName, longName, Futures, sID, null);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.Errorlog("UpdateMDepthDataCollection :: MarketDepth inner (Sending IPacket to View) " + ex.Message + ex.StackTrace);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("UpdateMDepthDataCollection :: MarketDepth (Sending IPacket to View) " + ex.Message + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// Replays the cached packets of every contract that depends on the underlying key through
        /// UpdateDataCollection, 10 ms apart, so derived fields recompute.
        /// </summary>
        private void GenerateFeedForDynamicUpdateInTheMoneyExpiryStrategy(int sourceNumber, string mapKey, ApplicationController app)
        {
            
            try
            {
                if (dictUnderlyingPriceIM != null && dictUnderlyingScripIM.Count > 0 && dictUnderlyingScripIM.ContainsKey(mapKey))
                {
                    List<string> lstScrips = dictUnderlyingScripIM[mapKey];
                    foreach (string scrip in lstScrips)
                    {
                        int ndx = _securityDataKeysCollection.IndexOf(scrip);
                        if (ndx != -1)
                        {
                            // Example: ScripCode "ABC~XYZ" with ShortName "ABC" gives the series
                            // id "XYZ". UpdateDataCollection then rebuilds the futures key from
                            // ShortName, FuturesDelimiter and that id.
                            QuotePacket newQPack = _securityDataCollection[ndx] as QuotePacket;
                            // The series id is whatever follows "short~" in the scrip code. Note
                            // that Umc is passed where scripCode is expected.
                            string _key = newQPack.ScripCode.Replace(newQPack.ShortName + "~", "");

                            // The re-entry waits on objUpdateDataCollection, so each replay is
                            // serialized with the live ticks.
                            UpdateDataCollection(sourceNumber, newQPack.SourceName, newQPack.Umc, newQPack.ShortName, newQPack.Umc, newQPack.LongName, true, _key, newQPack, app);

                            // The 10 ms pause spaces the replays. With 50 linked contracts, one
                            // underlying tick takes about half a second to replay.
                            Thread.Sleep(10);
                        }
                    }
                }

                // FOR MarketWatch  Underlying scrip Price
                if (dictUnderlyingScripTP != null && dictUnderlyingScripTP.Count > 0 && dictUnderlyingScripTP.ContainsKey(mapKey))
                {
                    // Futures linked for TP are replayed the same way, so TENTATIVEPRICE is
                    // recomputed from the new totals after each underlying trade.
                    List<string> lstScrips = dictUnderlyingScripTP[mapKey];
                    foreach (string scrip in lstScrips)
                    {
                        int ndx = _securityDataKeysCollection.IndexOf(scrip);
                        if (ndx != -1)
                        {
                            QuotePacket newQPack = _securityDataCollection[ndx] as QuotePacket;
                            string _key = newQPack.ScripCode.Replace(newQPack.ShortName + "~", "");

                            UpdateDataCollection(sourceNumber, newQPack.SourceName, newQPack.Umc, newQPack.ShortName, newQPack.Umc, newQPack.LongName, true, _key, newQPack, app);

                            Thread.Sleep(10);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the Number of registered securities for a given form
        /// </summary>
        /// <param name="viewName">Name of the form</param>
        /// <returns>Number of registered securities</returns>
        public int GetRegisteredSecurityCount(string viewName)
        {
            if (string.IsNullOrEmpty(viewName))
            {
                return 0;
            }
            if (this._securityViewCollection == null || this._securityViewCollection.Count == 0)
            {
                return 0;
            }
            else
            {
                int count = 0;

                // Counts keys, not views: a key counts once if any view with that name holds it.
                // Example: two windows with the same name sharing three keys give 3.
                foreach (List<V> vList in this._securityViewCollection.Values)
                {
                    foreach (V v in vList)
                    {
                        if ((((IBaseView)v).Name != null) && (v != null))
                        {
                            if (((IBaseView)v).Name.Equals(viewName))
                            {
                                count++;
                                break;
                            }
                        }
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Returns the whole packet list, not a filtered one. It returns null when the name is
        /// empty or nothing is subscribed.
        /// </summary>
        public ArrayList GetRegisteredSecurities(string viewName)
        {
            if ((string.IsNullOrEmpty(viewName)) ||
            ((this._securityViewCollection == null) || (this._securityViewCollection.Count == 0)) &&
             (this._securityDataCollection != null))
            {
                return null;
            }
            else

                return _securityDataCollection;
        }
        /// <summary>
        /// True when any depth-type window watches the key.
        /// </summary>
        public bool isQuoteDepthAvailable(string key)
        {
            // Example: a key held only by "MARKET WATCH" gives false. Opening a "MARKETDEPTH"
            // window on it makes it true.
            if (_securityViewCollection.ContainsKey(key))
            {
                List<V> views = this._securityViewCollection[key];
                if (views != null)
                {
                    foreach (V view in views)
                    {
                        if (!String.IsNullOrEmpty(((IBaseView)view).Name))
                        {
                            if (((IBaseView)view).Name.ToString().Equals("MARKETPICTURE") || ((IBaseView)view).Name.ToString().Equals("MARKETDEPTH") || ((IBaseView)view).Name.ToString().Equals("COMBINEDMARKETDEPTH"))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #region "Private methods and functions"
        /// <summary>
        /// Builds "source!code". Every map in this class depends on this format.
        /// </summary>
        private string GetScriptKey(string mapKey, string sourceName)
		{
			// Example: mapKey "ABCEQ" and sourceName "NSE" give "NSE!ABCEQ". The code is the first
			// argument but comes second in the key.
			return string.Format( "{0}!{1}", sourceName, mapKey);
		}

        /// <summary>
        /// The second call is skipped when the first returns false, so the reverse map is only
        /// updated on a new link. The exception is the best bid/offer views.
        /// </summary>
        private bool AddViewToCollection(V regView, String scripKey, bool isMarketWatch)
        {
            if (AddToSecurityViewCollection(regView, scripKey, isMarketWatch) &&
                AddToViewSecurityCollection(regView, scripKey, isMarketWatch))
            {
                // AddScripMarketDepth uses true to decide to create the packet. The other callers
                // ignore the result.
                return true;
            }
            return false;
        }

        private bool AddToSecurityViewCollection(V regForm, string scripKey, bool isMarketWatch)
        {
            #region NetPostion
            // Net position and trailing stop-loss keys go into their own maps as well as the
            // common one. RemoveKey checks the net position map to decide whether a key is still
            // needed.
            if (!isMarketWatch)
            {
                List<V> views = null;

                ConcurrentDictionary<string, List<V>> netPostionViews = null;
                // The name is compared exactly, so only the spelling "TrailingStopLoass" selects
                // the trailing maps.
                if (((IBaseView)regForm).Name.Equals("TrailingStopLoass"))
                {
                    netPostionViews = _trailingSLSecurityViewCollection;
                }
                else
                {
                    netPostionViews = _netPostionSecurityViewCollection;
                }

                if (netPostionViews.ContainsKey(scripKey))
                {
                    views = netPostionViews[scripKey];
                }

                if (views == null)
                {
                    views = new List<V>();
                    // Setting through the indexer adds or replaces, so a concurrent add on the
                    // ConcurrentDictionary cannot fail with a duplicate key.
                    netPostionViews[scripKey] = views;
                }

                // Contains uses the view's equality, so the same window is listed once per key.
                if (!views.Contains(regForm))
                {
                    views.Add(regForm);
                }
            }
            #endregion

            #region Common for MarketWatch and NetPosition
            List<V> securityViews = null;
            Dictionary<string, List<V>> dictviews = null;

            dictviews = this._securityViewCollection;

            if (dictviews.ContainsKey(scripKey))
            {
                securityViews = dictviews[scripKey];
            }

            if (securityViews == null)
            {
                securityViews = new List<V>();
                // A new key gets its view list here. From this point ticks for it reach the view,
                // even before a packet is cached.
                dictviews[scripKey] = securityViews;
            }

            if (!securityViews.Contains(regForm))
            {
                securityViews.Add(regForm);
                return true;

            }
            else if (((IBaseView)regForm).Name == "BESTBIDOFFER" || ((IBaseView)regForm).Name == "BESTBUYSELL2" || ((IBaseView)regForm).Name == "BESTBUYSELL" || ((IBaseView)regForm).Name == "COMBINEDBESTSELL" || ((IBaseView)regForm).Name == "COMBINEDBESTBUY")
            {
                // Best bid/offer style views get true even when already linked, so
                // AddScripMarketDepth creates and registers their packet again on each call.
                return true;
            }
            #endregion

            return false;
        }

        private bool AddToViewSecurityCollection(V regForm, string scripKey, bool isMarketWatch)
        {
            #region NetPostion
            if (!isMarketWatch)
            {
                List<string> scrips = null;

                ConcurrentDictionary<V, List<string>> netPostionViews = null;

                if (((IBaseView)regForm).Name.Equals("TrailingStopLoass"))
                {
                    netPostionViews = _trailingSLViewSecurityCollection;
                }
                else
                {
                    netPostionViews = _netPostionViewSecurityCollection;
                }

                if (netPostionViews.ContainsKey(regForm))
                {
                    scrips = netPostionViews[regForm];
                }

                if (scrips == null)
                {
                    scrips = new List<string>();
                    netPostionViews[regForm] = scrips;
                }

                // Duplicate keys are ignored, so the reverse list holds each key once per view.
                if (!scrips.Contains(scripKey))
                {
                    scrips.Add(scripKey);
                }
            }
            #endregion

            #region common for marketwatch and NetPosition
            Dictionary<V, List<string>> viewSecurities = null;
            List<string> viewSec = null;
            viewSecurities = this._viewSecurityCollection;

            if (viewSecurities.ContainsKey(regForm))
            {
                viewSec = viewSecurities[regForm];
            }

            if (viewSec == null)
            {
                viewSec = new List<string>();
                viewSecurities[regForm] = viewSec;
            }

            if (!viewSec.Contains(scripKey))
            {
                viewSec.Add(scripKey);
                return true;
            }
            else if (((IBaseView)regForm).Name == "BESTBIDOFFER" || ((IBaseView)regForm).Name == "BESTBUYSELL2" || ((IBaseView)regForm).Name == "BESTBUYSELL" || ((IBaseView)regForm).Name == "COMBINEDBESTSELL" || ((IBaseView)regForm).Name == "COMBINEDBESTBUY")
            {
                return true;
            }
            #endregion

            return false;
        }

        /// <summary>
        /// Releases every "StaticDC" view: its net position keys first, then its common keys. Feed
        /// keys are released in one batch at the end.
        /// </summary>
        public void RemoveNPViewScrip()
        {
            #region "Netposition"
            try
            {
                // lstRemovedKeys gathers net position keys whose last view left. lstRemovededKeys
                // gathers keys to release from the feed. lstDReg gathers watch keys to drop from
                // _securityViewCollection after the loop.
                List<string> lstRemovedKeys = new List<string>();
                List<string> lstRemovededKeys = new List<string>();
                List<string> lstDReg = new List<string>();
                // Gets the views registered under "StaticDC". The foreach casts each one to V.
                ArrayList arrVirtualGridNonNormalViews = EltaDorApplication.TradeController.GetRegisteredView("StaticDC");
                foreach (V view in arrVirtualGridNonNormalViews)
                {
                    if (_netPostionViewSecurityCollection.ContainsKey(view))
                    {
                        try
                        {
                            List<string> scrips = this._netPostionViewSecurityCollection[view];
                            if (scrips != null)
                            {
                                foreach (string mapKey in scrips)
                                {
                                    if (this._netPostionSecurityViewCollection.ContainsKey(mapKey))
                                    {
                                        List<V> views = this._netPostionSecurityViewCollection[mapKey];
                                        if (views != null)
                                        {
                                            views.Remove(view);
                                            // If there are no other views subscribing for the scripcode , then remove scripcode from datafeed
                                            if (views.Count == 0)
                                            {
                                                int ndx = this._securityDataKeysCollection.IndexOf(mapKey);
                                                if (ndx != -1)
                                                {
                                                    // The cache entry is dropped only when no watch or
                                                    // chain still holds the key.
                                                    if (RemoveKey(mapKey, "NETPOSTION", false))
                                                    {
                                                        this._securityDataCollection.RemoveAt(ndx);
                                                        this._securityDataKeysCollection.RemoveAt(ndx);
                                                    }
                                                }
                                                // The key leaves the net position map even when its
                                                // cache slot stays for a watch or chain.
                                                lstRemovedKeys.Add(mapKey);
                                            }
                                        }
                                    }
                                }

                                List<String> tmpList = new List<String>();
                                // The view's own key list is removed from the map and emptied.
                                this._netPostionViewSecurityCollection.TryRemove(view, out tmpList);
                                scrips.Clear();
                                List<V> removedViews = new List<V>();
                                // lstRemovedKeys grows across views, so later views call TryRemove
                                // again for keys already removed, which leaves the map as it is.
                                foreach (string key in lstRemovedKeys)
                                {
                                    this._netPostionSecurityViewCollection.TryRemove(key, out removedViews);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (_viewSecurityCollection.ContainsKey(view))
                    {
                        List<string> viewSecurities = this._viewSecurityCollection[view];
                        if (viewSecurities != null)
                        {
                            foreach (string mapKey in viewSecurities)
                            {
                                if (this._securityViewCollection.ContainsKey(mapKey))
                                {
                                    List<V> tmpViews = this._securityViewCollection[mapKey];
                                    if (tmpViews != null)
                                    {
                                        tmpViews.Remove(view);

                                        if (tmpViews.Count == 0)
                                        {
                                            // Example: "NSE!ABC~F:1" gives "ABC~F:1" here and
                                            // "NSE!ABC" below as samescripcode, the derivative
                                            // chain key.
                                            string tmpScripcode = mapKey.Substring(mapKey.IndexOf('!') + 1);

                                            string samescripcode = null;
                                            // Resetting IsDerivativeChainKey here clears a global
                                            // flag that AddDerivativeChain set.
                                            ConfigurationService.IsDerivativeChainKey = false;
                                            if (mapKey.Contains("~"))
                                            {
                                                samescripcode = mapKey.Substring(0, mapKey.IndexOf('~'));
                                            }
                                            else
                                            {
                                                samescripcode = mapKey;
                                            }

                                            int ndx = this._securityDataKeysCollection.IndexOf(mapKey);
                                            if (ndx != -1)
                                            {
                                                // The entry is removed only if the packet's ToString
                                                // contains the scrip code, which guards against
                                                // removing a slot whose index shifted.
                                                if (_securityDataCollection[ndx].ToString().Contains(tmpScripcode))
                                                {
                                                    this._securityDataCollection.RemoveAt(ndx);
                                                    this._securityDataKeysCollection.RemoveAt(ndx);
                                                }
                                            }

                                            if (_derivativesDataCollection.ContainsKey(samescripcode))
                                            {
                                                // The chain entries for the matching underlying are
                                                // dropped together with the watch key.
                                                _derivativesDataCollection.Remove(samescripcode);
                                                _derivatesViewCollection.Remove(samescripcode);
                                            }

                                            // With false, RemoveKey only decides. The keys are
                                            // released together through RemoveKeys after every
                                            // view has been processed.
                                            if (RemoveKey(mapKey, "MARKETWATCH", false))
                                            {
                                                lstRemovededKeys.Add(mapKey);
                                            }
                                            lstDReg.Add(mapKey);

                                        }
                                    }
                                }
                            }

                            // The view's key list is emptied after the loop, because the loop was
                            // iterating it.
                            viewSecurities.Clear();
                            foreach (string removedKey in lstDReg)
                            {
                                this._securityViewCollection.Remove(removedKey);
                            }
                        }

                        this._viewSecurityCollection.Remove(view);
                    }
                }

                if (lstRemovededKeys.Count > 0)
                {
                    RemoveKeys(lstRemovededKeys);
                }
            }
            catch
            {

            }
            #endregion
        }

        public void RemoveTouchLineNPViewScrip()
        {
            #region "Netposition"
            try
            {
                if (this._TouchLinesecurityDataKeysCollection.Count > 0)
                {
                    // An exception, for example from a key without "!", is swallowed and nothing
                    // is released.
                    RemoveTouchLineKeys(this._TouchLinesecurityDataKeysCollection); // remove From datafeed
                }
            }
            catch
            {

            }
            #endregion
        }

        /// <summary>
        /// Unlinks one view in order: net position keys, then the common watch keys, then auction
        /// or derivative chain data. Feed keys no other user needs are released at the end.
        /// </summary>
        private void RemoveAll( V unRegisterView)
        {
            #region "Netposition"
            List<string> lstRemovedKeys = new List<string>();
            List<string> lstRemovededKeys = new List<string>();
            String viewName=string.Empty;

            // null for anything that is not a VirtualGridDataView, which skips the net position
            // block.
            VirtualGridDataView virtualGridDataView = unRegisterView as VirtualGridDataView;

            // "&&" binds before "||", so the in-memory net position setting alone selects
            // "STATICDC".
            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !String.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)
                && !ConfigurationService.DynamicDealerAllClientsData
                || ConfigurationService.inMemoryReportsDataNetposition)
            {
                viewName = "STATICDC";
            }
            else
            {
                viewName = "INT NET POSITION";
            }

            // Contains, not Equals, so any grid whose upper-cased name includes "STATICDC" or "INT
            // NET POSITION" matches.
            if (virtualGridDataView != null && this._netPostionViewSecurityCollection.Count > 0 && virtualGridDataView.Name.ToUpper().Contains(viewName))
            {
                // The indexer throws if this view has no net position entry.
                List<string> scrips = this._netPostionViewSecurityCollection[unRegisterView];
                List<string> removedScrips = new List<string>();
                if (scrips != null)
                {
                    foreach (string mapKey in scrips)
                    {
                        if (this._netPostionSecurityViewCollection.ContainsKey(mapKey))
                        {
                            List<V> views = this._netPostionSecurityViewCollection[mapKey];
                            if (views != null)
                            {
                                views.Remove(unRegisterView);
                                if (views.Count == 0)
                                {
                                    int ndx = this._securityDataKeysCollection.IndexOf(mapKey);
                                    if (ndx != -1)
                                    {
                                        // The cache slot is freed only when neither a chain nor a
                                        // watch still holds the key.
                                        if (RemoveKey(mapKey, "NETPOSTION", false))
                                        {
                                            this._securityDataCollection.RemoveAt(ndx);
                                            this._securityDataKeysCollection.RemoveAt(ndx);
                                        }
                                    }
                                    // The key leaves the net position map even if its cache slot
                                    // stayed for another user.
                                    removedScrips.Add(mapKey);
                                }
                            }
                        }
                    }

                    List<string> tmpList = new List<string>();
                    this._netPostionViewSecurityCollection.TryRemove(unRegisterView, out tmpList);
                    scrips.Clear();
                    List<V> removedViews = new List<V>();
                    foreach (string removedKey in removedScrips)
                    {
                        this._netPostionSecurityViewCollection.TryRemove(removedKey, out removedViews);
                    }
                }
            }
            #endregion

            #region "Market Watch/ Model Portfolio"
            // Because of the else-if chain that follows, the auction and chain cleanup runs only
            // for views that have no entry in _viewSecurityCollection.
            if (this._viewSecurityCollection.ContainsKey(unRegisterView))
            {
                List<String> mapKeys = this._viewSecurityCollection[unRegisterView];

                if (mapKeys != null)
                {
                    foreach (string mapKey in mapKeys)
                    {
                        if (this._securityViewCollection.ContainsKey(mapKey))
                        {
                            List<V> views = this._securityViewCollection[mapKey];
                            if (views != null)
                            {
                                views.Remove(unRegisterView);

                                if (views.Count == 0)
                                {
                                    string tmpScripcode = mapKey.Substring(mapKey.IndexOf('!') + 1);

                                    string samescripcode = null;
                                    // This is a global flag, reset whenever any watch key loses
                                    // its last view.
                                    ConfigurationService.IsDerivativeChainKey = false;
                                    if (mapKey.Contains("~"))
                                    {
                                        samescripcode = mapKey.Substring(0, mapKey.IndexOf('~'));
                                    }
                                    else
                                    {
                                        samescripcode = mapKey;
                                    }

                                    int ndx = this._securityDataKeysCollection.IndexOf(mapKey);
                                    if (ndx != -1)
                                    {
                                        if (_securityDataCollection[ndx].ToString().Contains(tmpScripcode))
                                        {
                                            this._securityDataCollection.RemoveAt(ndx);
                                            this._securityDataKeysCollection.RemoveAt(ndx);
                                        }
                                    }

                                    if (_derivativesDataCollection.ContainsKey(samescripcode))
                                    {
                                        _derivativesDataCollection.Remove(samescripcode);
                                        _derivatesViewCollection.Remove(samescripcode);
                                    }

                                    // In this method lstRemovedKeys is released from the feed at
                                    // the end, while lstRemovededKeys only drops map entries.
                                    // RemoveNPViewScrip uses the two names the other way round.
                                    if (RemoveKey(mapKey, "MARKETWATCH", false))
                                    {
                                        lstRemovedKeys.Add(mapKey);
                                    }
                                    lstRemovededKeys.Add(mapKey);
                                }
                            }
                        }
                    }

                    mapKeys.Clear();
                    foreach (string removedKey in lstRemovededKeys)
                    {
                        this._securityViewCollection.Remove(removedKey);
                    }
                }
                // remove if there  are no scrips 
                this._viewSecurityCollection.Remove(unRegisterView);
            }
            #endregion

            #region "Remove for Auction Chain"
            else if (unRegisterView is VirtualGridDataView)
            {
                VirtualGridDataView virtualGridView = unRegisterView as VirtualGridDataView;
                // Grids whose DataSourceType is "AU" take the auction cleanup. Their exchange is
                // found by searching the auction view lists.
                if (virtualGridView.DataSourceType.Equals("AU"))
                {
                    string sourceNameA = null;
                    // Only the first exchange that lists this view is cleaned up.
                    foreach (String key in this._auctionsViewCollection.Keys)
                    {
                        List<V> views = this._auctionsViewCollection[key];
                        if (views.Contains(unRegisterView))
                        {
                            sourceNameA = key;
                            break;
                        }
                    }

                    if (sourceNameA != null && _auctionsDataCollection.ContainsKey(sourceNameA))
                    {
                        ArrayList packets = _auctionsDataCollection[sourceNameA] as ArrayList;
                        if (packets != null)
                        {
                            foreach(P packet in packets)
                            {
                                IPacket pkt = packet as IPacket;
                                string mapKey = pkt.MapKey;
                                // With "AUCTIONCHAIN", RemoveKey keeps keys that a watch or net
                                // position still holds.
                                if(RemoveKey(mapKey, "AUCTIONCHAIN", false))
                                {
                                    lstRemovedKeys.Add(mapKey);
                                }
                            }
                        }
                        // All auction maps for the exchange are removed at once, together with any
                        // other views listed there.
                        _auctionsViewCollection.Remove(sourceNameA);
                        _auctionMapKeysCollection.Remove(sourceNameA);
                        _auctionsDataCollection.Remove(sourceNameA);
                    }
                }
                #region "To Remove for Derivative Chain"
                // A grid can pass through both the auction cleanup and the derivative cleanup,
                // because the two checks are separate.
                if (virtualGridView.FormName != null && virtualGridView.FormName.Contains("Derivative Watch"))
                {
                    string sourceName = null;

                    foreach (string key in _derivatesViewCollection.Keys)
                    {
                        List<V> views = _derivatesViewCollection[key];
                        if (views.Contains(unRegisterView))
                        {                       
                                // The variable holds a chain key such as "NSE!ABC", not a bare
                                // source name.
                                sourceName = key;                            
                            break;
                        }
                    }

                    if (sourceName != null)
                    {
                        _derivatesViewCollection[sourceName].Remove(unRegisterView);
                        // Chain packets are released only when the last chain view leaves.
                        if (_derivatesViewCollection[sourceName].Count == 0)
                        {
                            ArrayList packets = _derivativesDataCollection[sourceName];
                            if (packets != null)
                            {
                                foreach (P packet in packets)
                                {
                                    IPacket pkt = packet as IPacket;
                                    String mapKey = pkt.MapKey;

                                    if (RemoveKey(mapKey, "DERIVATIVESWATCH", false))
                                    {
                                        lstRemovedKeys.Add(mapKey);
                                    }
                                }
                            }
                            packets.Clear();
                            _derivativesDataCollection.Remove(sourceName);
                            _derivatesViewCollection.Remove(sourceName);
                        }
                    }
                }
                #endregion
            }
            #endregion
            else
            {
                #region "For Derivative Chain"
                // Views that are not grids, such as a market picture, get only the derivative
                // chain cleanup.
                String sourceName = null;
                foreach (string key in _derivatesViewCollection.Keys)
                {
                    List<V> views = _derivatesViewCollection[key];
                    if (views.Contains(unRegisterView))
                    {
                        sourceName = key;
                        break;
                    }
                }

                if (sourceName != null)
                {
                    _derivatesViewCollection[sourceName].Remove(unRegisterView);
                    if (_derivatesViewCollection[sourceName].Count == 0)
                    {
                        ArrayList packets = _derivativesDataCollection[sourceName];
                        if (packets != null)
                        {
                            foreach (P packet in packets)
                            {
                                IPacket pkt = packet as IPacket;
                                string mapKey = pkt.MapKey;

                                if (RemoveKey(mapKey, "DERIVATIVESWATCH", false))
                                {
                                    lstRemovedKeys.Add(mapKey);
                                }
                            }
                        }
                        packets.Clear();
                        _derivativesDataCollection.Remove(sourceName);
                        _derivatesViewCollection.Remove(sourceName);
                    }
                }
                #endregion
            }
            if (lstRemovedKeys.Count > 0)
            {
                // The "IndexView" grid never releases feed keys.
                if (virtualGridDataView == null || !virtualGridDataView.Name.Equals("IndexView"))
                {
                    RemoveKeys(lstRemovedKeys); // remove From datafeed
                }
            }
        }

        /// <summary>
        /// Returns true when no other consumer type holds the key. removeKey also unsubscribes it
        /// right away; otherwise the caller batches the release through RemoveKeys.
        /// </summary>
        private bool RemoveKey( string scripKey, string callee, bool removeKey)
        {
            bool remove = false;

            #region "Callee specific decision to remove"
            // Each case checks only the other kinds of user, since the caller has already unlinked
            // its own entry. "AUCTIONCHAIN" and "OFSDATA" do not consult the derivative chain.
            switch (callee)
            {
                case "MARKETWATCH":
                    // Example: a watch key also held by a net position gives false and stays
                    // subscribed.
                    if (KeyInDerivativeChain(scripKey) || KeyInNetPostionList(scripKey))
                    {
                        //nothing to do 
                    }
                    else
                    {                       
                            remove = true;                       
                    }
                    break;

                case "NETPOSTION":
                    if (KeyInDerivativeChain(scripKey) || KeyInWatchList(scripKey))
                    {
                        //nothing to do
                    }
                    else
                    {
                        remove = true;
                    }
                    break;

                case "DERIVATIVESWATCH":
                    if (KeyInWatchList(scripKey) || KeyInNetPostionList(scripKey))
                    {
                        //nothing to do
                    }
                    else
                    {
                        remove = true;
                    }
                    break;

                case "AUCTIONCHAIN":
                    if (KeyInWatchList(scripKey) || KeyInNetPostionList(scripKey))
                    {
                        //nothing to do
                    }
                    else
                    {
                        remove = true;
                    }
                    break;
                case "OFSDATA":
                    if (KeyInWatchList(scripKey) || KeyInNetPostionList(scripKey))
                    {
                        //nothing to do
                    }
                    else
                    {
                        remove = true;
                    }
                    break;

                // An unknown callee name needs the key to be free of chain, watch and net position
                // alike.
                default:
                    if (!KeyInDerivativeChain(scripKey) && !KeyInWatchList(scripKey) && !KeyInNetPostionList(scripKey))
                    {
                        remove = true;
                    }
                    break;
            }
            #endregion

            if (remove)
            {
                if (removeKey)
                {
                    RemoveFromDFC(scripKey);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strips the futures suffix to find the chain. A bare underlying key counts as held. A
        /// contract counts only if its key is found in the chain's packet list.
        /// </summary>
        private bool KeyInDerivativeChain(String key)
        {
            #region Derivative chain for keys
            int ndx;
            string tmpKey = key;
            // The part before the futures delimiter names the chain, for example "NSE!ABC" for a
            // contract key that starts with it.
            if ((ndx = key.IndexOf(EltaDor.DataFeed.InterpretQuotes.FuturesDelimiter)) != -1)
            {
                tmpKey = key.Substring(0, ndx);
            }

            if (_derivatesViewCollection.ContainsKey(tmpKey))
            {
                if (tmpKey == key)
                {
                    return true;
                }
                else
                {
                    if (_derivativesDataCollection != null && _derivativesDataCollection.Count > 0 && _derivativesDataCollection.ContainsKey(tmpKey))
                    {
                        ArrayList keyPackets = _derivativesDataCollection[tmpKey] as ArrayList;
                        // This uses the same packet-against-string IndexOf as the chain block in
                        // UpdateDataCollection.
                        if (keyPackets.IndexOf(key) != -1)
                        {
                            return true;
                        }
                    }
                }
            }
            #endregion
            return false;
        }

        private bool KeyInAuctionChain(string key)
        {
            #region Auction chain for keys
            int ndx;
            string tmpKey = key;
            if ((ndx = key.IndexOf("!")) != -1)
            {
                tmpKey = key.Substring(0, ndx);
            }

            if (tmpKey != null && tmpKey.Length > 0 && _auctionsDataCollection.Count > 0 && _auctionsDataCollection.ContainsKey(tmpKey))
            {
                if (_auctionsDataCollection.ContainsKey(tmpKey))
                {
                    if (tmpKey == key)
                    {
                        return true;
                    }
                    else
                    {
                        ArrayList keys = _auctionMapKeysCollection[tmpKey] as ArrayList;
                        if (keys.IndexOf(key) != -1)
                        {
                            return true;
                        }
                    }
                }
            }
            #endregion
            return false;
        }

        private bool KeyInWatchList(String key)
        {

            if (_securityViewCollection.ContainsKey(key))
            {
                return true;
            }

            return false;
        }

        private bool KeyInNetPostionList(String key)
        {
            // The net position map also holds the keys of views other than "TrailingStopLoass"
            // that were added with isMarketWatch false.
            if (_netPostionSecurityViewCollection.ContainsKey(key))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits "source!code" and unsubscribes the quote key, plus the depth key when the feed
        /// delivers quote and depth packets separately.
        /// </summary>
        private void RemoveFromDFC(string scripKey)
        {
            string sourceName = "";
            // Example: "NSE!ABCEQ" gives the source "NSE" and the code "ABCEQ". A key without "!"
            // makes Substring throw.
            sourceName = scripKey.Substring(0, scripKey.IndexOf("!"));
            scripKey = scripKey.Substring(scripKey.IndexOf("!") + 1);

            if ((this._packetType).Equals(typeof(QuotePacket)))
            {
                EltaDorApplication.ApplicationController.RemoveUMCKey(sourceName, scripKey);

                // With split quote and depth feeds, the depth key is also released when depth
                // packets are registered alongside quotes.
                if (EltaDorApplication.DataFeed != null && EltaDorApplication.DataFeed.BrkQuoteMdepth)
                {
                    if (EltaDorApplication.DataFeed.RegisterMDepthPacket)
                    {
                        EltaDorApplication.ApplicationController.RemoveMdepthUMCKey(sourceName, scripKey);
                    }
                }
            }
            else if ((this._packetType).Equals(typeof(MDepthPacket)))
            {
                // The two branches complement each other: with RegisterMDepthPacket true the quote
                // controller releases depth keys, and with it false the depth controller does.
                if (EltaDorApplication.DataFeed != null && EltaDorApplication.DataFeed.BrkQuoteMdepth)
                {
                    if (!EltaDorApplication.DataFeed.RegisterMDepthPacket)
                    {
                        EltaDorApplication.ApplicationController.RemoveMdepthUMCKey(sourceName, scripKey);
                    }
                }
            }
        }

        /// <summary>
        /// Builds feed keys such as "&lt;sourceNumber&gt;.1!CODE" for quotes and ".2" for depth,
        /// upper-cased, and sends them in one call.
        /// </summary>
        private void RemoveKeys( List<string> removedKeys )
		{
            List<string> keys = new List<string>();
            foreach (string scripKey in removedKeys)
            {
                string sourceName = "";
                sourceName = scripKey.Substring(0, scripKey.IndexOf("!"));
                string scripCode = scripKey.Substring(scripKey.IndexOf("!") + 1);

                bool bqmdepth = EltaDorApplication.DataFeed.BrkQuoteMdepth;
                if ((this._packetType).Equals(typeof(QuotePacket)))
                {
                    string sourceNumber = "";
                    sourceNumber = EltaDorApplication.DataFeed.getQuoteSourceNumber(sourceName);
                    // Example: source number "S", split feeds and code "abceq" give "S.1!ABCEQ".
                    // Without split feeds the key is "S!ABCEQ".
                    keys.Add(sourceNumber + ((bqmdepth) ? ".1" : "") + "!" + scripCode.ToUpper());

                    if (bqmdepth && EltaDorApplication.DataFeed.RegisterMDepthPacket)
                    {
                        // The ".2" depth key is added only in split mode with depth registered
                        // alongside quotes, as in RemoveFromDFC.
                        keys.Add(sourceNumber + ((bqmdepth) ? ".2" : "") + "!" + scripCode.ToUpper());
                    }
                }
                else if ((this._packetType).Equals(typeof(MDepthPacket)))
                {
                    if (EltaDorApplication.DataFeed != null && bqmdepth && !EltaDorApplication.DataFeed.RegisterMDepthPacket)
                    {
                        string sourceNumber = "";
                        sourceNumber = EltaDorApplication.DataFeed.getMDepthSourceNumber(sourceName);
                        keys.Add(sourceNumber + ((bqmdepth) ? ".2" : "") + "!" + scripCode.ToUpper());
                    }
                }
            }
            // One call for the whole batch, even when a depth controller built no keys.
            EltaDorApplication.ApplicationController.RemoveKeys(keys.ToArray());
		}

        /// <summary>
        /// Touch-line keys use the ".3" channel.
        /// </summary>
        private void RemoveTouchLineKeys(ArrayList removedKeys)
        {
            List<string> keys = new List<string>();
            foreach (string scripKey in removedKeys)
            {

                string sourceName = "";

                sourceName = scripKey.Substring(0, scripKey.IndexOf("!"));
                string scripCode = scripKey.Substring(scripKey.IndexOf("!") + 1);

                bool bqmdepth = EltaDorApplication.DataFeed.BrkQuoteMdepth;
                if ((this._packetType).Equals(typeof(QuotePacket)))
                {
                    string sourceNumber = "";
                    sourceNumber = EltaDorApplication.DataFeed.getQuoteSourceNumber(sourceName);
                    // The ".3" suffix is added whatever the split setting is, and only quote
                    // controllers build keys here.
                    keys.Add(sourceNumber + ".3" +  "!" + scripCode.ToUpper());
                }
            }
            EltaDorApplication.ApplicationController.TouchLineRemoveKeys(keys.ToArray());
        }
        #endregion "Private methods and functions"

        #region "Derivative Chain wrapper fordataFeed"

        private string GetDerivateChainTableName(string sourceName)
        {
            // Exchanges that are not listed, "COMNSE" among them, get an empty name.
            string tablename = "";

            switch (sourceName)
            {
                case "NSE":
                    tablename = "FONSEScripMaster";
                    break;
                case "MCX":
                    tablename = "MCXScripMaster";
                    break;
                case "NCDEX":
                    tablename = "NCDEXScripMaster";
                    break;
                case "CDNSE":
                    tablename = "CDNSEScripMaster";
                    break;
                case "CDBSE":
                    tablename = "CDBSEScripMaster";
                    break;
                case "MCXSX":
                    tablename = "MCXSXScripMaster";
                    break;
                case "BSE":
                    tablename = "FOBSEScripMaster";
                    break;
                case "MCXSXFO":
                    tablename = "MCXSXFOScripMaster";
                    break;
            }

            return tablename;
        }

        /// <summary>
        /// Loads chain rows for the underlying. An NSE name ending in "EQ" has the suffix stripped.
        /// Without IsIncludeOther, mostly futures are returned. Unknown exchanges leave the query
        /// empty.
        /// </summary>
        private DataTable GetDerivateChainScrips(string sourceName, string scripName, string InstrumentGroup)
        {
            scripName = scripName.Trim();
            
            if (sourceName == "NSE" && !(String.IsNullOrEmpty(scripName)) && scripName.Contains("EQ"))
            {
                // Example: "ABCEQ" becomes "ABC". "EQUITY" contains "EQ" but does not end with it,
                // so it is kept.
                if (scripName.Substring(scripName.Length - 2, 2) == "EQ")
                {
                    scripName = scripName.Substring(0, scripName.Length - 2);
                }
            }

            // Escaping happens after the trim and the suffix cut, so the query compares the
            // cleaned short name.
            scripName = EscapeSqlValue(scripName);

            string StrInstrument = "";
            DataTable dtable = null;
           
            switch (sourceName)
            {
                case "NSE":
                    // IsIncludeOther picks the wider query for each exchange. The narrower queries
                    // keep only FUT instruments or leave out options and commodity rows.
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'NSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow  from FONSESCRIPMASTER where shortname = '"+scripName+"' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    else
                    {
                        StrInstrument = "select *,'NSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow  from FONSESCRIPMASTER where shortname = '" + scripName + "' and InstrumentName like 'FUT%' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    
                    break;
                case "MCX":
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'MCX' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from MCXSCRIPMASTER where shortname = '" + scripName + "' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    else
                    {
                        StrInstrument = "select *,'MCX' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from MCXSCRIPMASTER where shortname = '" + scripName + "' AND InstrumentName not like 'OPT%' AND InstrumentName not like 'COM%'" +
                                        " order by InstrumentName, ExpiryDate";
                    }
                    break;
                // NCDEX queries add no InstrumentType column. returnMapKeyArray reads that column
                // only for NSE and BSE rows.
                case "NCDEX":
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'NCDEX' as ExchangeCode,ShortName as Symbol,'FALSE' as isBlankRow from NCDEXSCRIPMASTER where shortname = '" + scripName + "' AND InstrumentName <> 'COMDTY' " +
                                         " order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    else
                    {
                        StrInstrument = "select *,'NCDEX' as ExchangeCode,ShortName as Symbol,'FALSE' as isBlankRow from NCDEXSCRIPMASTER where shortname = '" + scripName + "' AND InstrumentName <> 'COMDTY' " +
                                          " AND InstrumentName not like 'OPT%' order by InstrumentName, ExpiryDate";
                    }
                    break;
                case "CDNSE":
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'CDNSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from CDNSESCRIPMASTER where shortname = '"+scripName+"' order by InstrumentName,ExpiryDate,Strikeprice,OptionType";
                    }
                    else
                    {
                        StrInstrument = "select *,'CDNSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from CDNSESCRIPMASTER where shortname = '" + scripName + "' and InstrumentName like 'FUT%' order by InstrumentName,ExpiryDate,Strikeprice,OptionType";
                    }           
                    break;
                case "CDBSE":
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'CDBSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow  from CDBSESCRIPMASTER where shortname = '" + scripName + "' order by InstrumentName,ExpiryDate,Strikeprice,OptionType";
                    }
                    else
                    {
                        StrInstrument = "select *,'CDBSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow  from CDBSESCRIPMASTER where shortname = '" + scripName + "'  and InstrumentName like 'FUT%' order by InstrumentName,ExpiryDate,Strikeprice,OptionType";
                    }
                     break;
                case "MCXSX":
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'MCXSX' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from MCXSXSCRIPMASTER where shortname = '"+scripName+"'  order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    else
                    {
                      StrInstrument = "select *,'MCXSX' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from MCXSXSCRIPMASTER where shortname = '" + scripName + "' and InstrumentName like 'FUT%' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    break;
                case "BSE":
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'BSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from FOBSESCRIPMASTER where shortname = '" + scripName + "' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    else
                    {
                        StrInstrument = "select *,'BSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from FOBSESCRIPMASTER where shortname = '" + scripName + "' and InstrumentName like 'FUT%' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    break;

                case "COMNSE":
                    if (PreferencesController.IsIncludeOther)
                    {
                        StrInstrument = "select *,'COMNSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from COMNSESCRIPMASTER where shortname = '" + scripName + "' AND InstrumentName <> 'UNDCOM' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                    }
                    else
                    {
                        StrInstrument = "select *,'COMNSE' as ExchangeCode,InstrumentName as InstrumentType,ShortName as Symbol,'FALSE' as isBlankRow from COMNSESCRIPMASTER where shortname = '" + scripName + "' AND InstrumentName not like 'OPT%' AND InstrumentName <> 'UNDCOM' order by InstrumentName, ExpiryDate";
                    }
                    break;
            }
          
            using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
            {
                dtable = objSecurityMasterDAL.GetTableFromDB(StrInstrument);
            }

            if (dtable != null)
            {
                return dtable;
            }
            return dtable;
        }

        /// <summary>
        /// Builds [exchange, DFC code, token, short name, company name] rows in table order. Blank
        /// rows become "BlankRow"/-1 placeholders. It returns null if the lookup yields nothing.
        /// </summary>
        public static string[][] returnMapKeyArray(DataTable dtScrips, string TokenFieldName)
        {           
            string[][] returnMapKeys = null;
            Dictionary<string, string> DFCValue = new Dictionary<string, string>();
            string FONSEScripMasterTokens = string.Empty;
            string BSEScripMasterTokens = string.Empty;
            string FOBSEScripMasterTokens = string.Empty;
            string NCDEXScripMasterTokens = string.Empty;
            string MCXScripMasterTokens = string.Empty;
            string COMNSEScripMasterTokens = string.Empty;
            string NSEScripMasterTokens = string.Empty;
            string CDNSEScripMasterTokens = string.Empty;
            string CDBSEScripMasterTokens = string.Empty;
            string MCXSXScripMasterTokens = string.Empty;

            List<int> blankRowIdList = new List<int>();

            // Callers pass null to use the "Token" column.
            if (String.IsNullOrEmpty(TokenFieldName))
            {
                TokenFieldName = "Token";
            }

            if (dtScrips != null)
            {
                if (dtScrips.Rows != null && dtScrips.Rows.Count > 0)
                {
                    // Maps exchange+token to the row index so lookup results land back in table
                    // order. Duplicates keep the first index.
                    Dictionary<string, int> MapKeyIndexesNeeded = new Dictionary<string, int>();
                    int index = 0;
                    foreach (DataRow row in dtScrips.Rows)
                    {
                        #region Fill Tokens
                        // Example: an NSE row with token 101 and InstrumentType "FUTSTK" appends
                        // "101," to the FONSE list and maps "NSE101" to its row index.
                        if (row["ExchangeCode"].ToString().Equals("NSE"))
                        {
                            if (row["InstrumentType"].ToString().StartsWith("EQ"))
                            {
                                NSEScripMasterTokens += row[TokenFieldName] + ",";
                            }
                            else
                            {
                                FONSEScripMasterTokens += row[TokenFieldName] + ",";
                            }
                            // FONSE rows share the "NSE" prefix with cash rows, and FOBSE rows
                            // share "BSE", so a token seen under both prefixes maps to the first
                            // row.
                            if (!MapKeyIndexesNeeded.ContainsKey("NSE" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("NSE" + row[TokenFieldName], index);
                            }
                        }
                        // This is a separate if, not else-if, so an NSE row also falls through the
                        // chain below without matching.
                        if (row["ExchangeCode"].ToString().Equals("FONSE"))
                        {
                            FONSEScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("NSE" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("NSE" + row[TokenFieldName], index);
                            }
                        }
                        else if (row["ExchangeCode"].ToString().Equals("BSE"))
                        {
                            if (row["InstrumentType"].ToString().StartsWith("EQ"))
                            {
                                BSEScripMasterTokens += row[TokenFieldName] + ",";
                                if (!MapKeyIndexesNeeded.ContainsKey("BSE" + row[TokenFieldName]))
                                {
                                    MapKeyIndexesNeeded.Add("BSE" + row[TokenFieldName], index);
                                }
                            }
                            else
                            {
                                FOBSEScripMasterTokens += row[TokenFieldName] + ",";
                                if (!MapKeyIndexesNeeded.ContainsKey("BSE" + row[TokenFieldName]))
                                {
                                    MapKeyIndexesNeeded.Add("BSE" + row[TokenFieldName], index);
                                }
                            }

                        }
                        else if (row["ExchangeCode"].ToString().Equals("NCDEX"))
                        {
                            NCDEXScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("NCDEX" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("NCDEX" + row[TokenFieldName], index);
                            }

                        }
                        else if (row["ExchangeCode"].ToString().Equals("MCX"))
                        {
                            MCXScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("MCX" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("MCX" + row[TokenFieldName], index);
                            }
                        }
                        else if (row["ExchangeCode"].ToString().ToUpper().Equals("COMNSE"))
                        {
                            COMNSEScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("COMNSE" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("COMNSE" + row[TokenFieldName], index);
                            }
                        }
                        else if (row["ExchangeCode"].ToString().Equals("CDNSE"))
                        {
                            CDNSEScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("CDNSE" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("CDNSE" + row[TokenFieldName], index);
                            }
                        }
                        else if (row["ExchangeCode"].ToString().Equals("CDBSE"))
                        {
                            CDBSEScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("CDBSE" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("CDBSE" + row[TokenFieldName], index);
                            }
                        }
                        else if (row["ExchangeCode"].ToString().Equals("MCXSX"))
                        {
                            MCXSXScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("MCXSX" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("MCXSX" + row[TokenFieldName], index);
                            }
                        }
                        else if (row["ExchangeCode"].ToString().Equals("FOBSE"))
                        {
                            FOBSEScripMasterTokens += row[TokenFieldName] + ",";
                            if (!MapKeyIndexesNeeded.ContainsKey("BSE" + row[TokenFieldName]))
                            {
                                MapKeyIndexesNeeded.Add("BSE" + row[TokenFieldName], index);
                            }
                        }
                        #endregion

                        #region "Blank Row"
                        // Blank rows still add their token to the lists above. Their slot is
                        // preset below, and a matching lookup result can overwrite it.
                        if (row.Table.Columns.Contains("IsBlankRow"))
                        {
                            if (row["IsBlankRow"].ToString().ToUpper().Equals("TRUE"))
                            {
                                blankRowIdList.Add(index);
                            }
                        }
                        #endregion "Blank Row"

                        index++;
                    }
                    if (NSEScripMasterTokens.Trim().Length > 0)
                    {
                        // Drops the trailing comma: "101,102," becomes "101,102".
                        NSEScripMasterTokens = NSEScripMasterTokens.Substring(0, NSEScripMasterTokens.Length - 1);
                    }
                    if (BSEScripMasterTokens.Trim().Length > 0)
                    {
                        BSEScripMasterTokens = BSEScripMasterTokens.Substring(0, BSEScripMasterTokens.Length - 1);
                    }
                    if (NCDEXScripMasterTokens.Trim().Length > 0)
                    {
                        NCDEXScripMasterTokens = NCDEXScripMasterTokens.Substring(0, NCDEXScripMasterTokens.Length - 1);
                    }
                    if (FONSEScripMasterTokens.Trim().Length > 0)
                    {
                        FONSEScripMasterTokens = FONSEScripMasterTokens.Substring(0, FONSEScripMasterTokens.Length - 1);
                    }
                    if (MCXScripMasterTokens.Trim().Length > 0)
                    {
                        MCXScripMasterTokens = MCXScripMasterTokens.Substring(0, MCXScripMasterTokens.Length - 1);
                    }
                    if (COMNSEScripMasterTokens.Trim().Length > 0)
                    {
                        COMNSEScripMasterTokens = COMNSEScripMasterTokens.Substring(0, COMNSEScripMasterTokens.Length - 1);
                    }
                    if (FOBSEScripMasterTokens.Trim().Length > 0)
                    {
                        FOBSEScripMasterTokens = FOBSEScripMasterTokens.Substring(0, FOBSEScripMasterTokens.Length - 1);
                    }
                    if (CDNSEScripMasterTokens.Trim().Length > 0)
                    {
                        CDNSEScripMasterTokens = CDNSEScripMasterTokens.Substring(0, CDNSEScripMasterTokens.Length - 1);
                    }
                    if (CDBSEScripMasterTokens.Trim().Length > 0)
                    {
                        CDBSEScripMasterTokens = CDBSEScripMasterTokens.Substring(0, CDBSEScripMasterTokens.Length - 1);
                    }
                    if (MCXSXScripMasterTokens.Trim().Length > 0)
                    {
                        MCXSXScripMasterTokens = MCXSXScripMasterTokens.Substring(0, MCXSXScripMasterTokens.Length - 1);
                    }

                    // Only exchanges that had rows are sent, each under its scrip master table
                    // name.
                    if (NSEScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("NSEScripMaster", NSEScripMasterTokens);
                    }
                    if (FONSEScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("FONSEScripMaster", FONSEScripMasterTokens);
                    }
                    if (FOBSEScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("FOBSEScripMaster", FOBSEScripMasterTokens);
                    }
                    if (BSEScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("BSEScripMaster", BSEScripMasterTokens);
                    }
                    if (NCDEXScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("NCDEXScripMaster", NCDEXScripMasterTokens);
                    }
                    if (MCXScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("MCXScripMaster", MCXScripMasterTokens);
                    }
                    if (CDNSEScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("CDNSEScripMaster", CDNSEScripMasterTokens);
                    }
                    if (CDBSEScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("CDBSEScripMaster", CDBSEScripMasterTokens);
                    }
                    if (COMNSEScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("COMNSEScripMaster", COMNSEScripMasterTokens);
                    }
                    if (MCXSXScripMasterTokens.Trim().Length > 0)
                    {
                        DFCValue.Add("MCXSXScripMaster", MCXSXScripMasterTokens);
                    }

                    // The lookup results are matched back to rows through MapKeyIndexesNeeded, not
                    // by their position in the array.
                    ExternalFields[] efs = LookUpService.PortfolioGetLookUpValue(DFCValue);
                    
                    if (efs == null || efs.Length == 0)
                    {
                        // No lookup result means null, even when blank rows were present.
                        return null;
                    }
                    // The array has a slot for each row, in table order. Rows with no lookup
                    // result are left out once it is filled.
                    returnMapKeys = new string[dtScrips.Rows.Count][];

                    if (blankRowIdList.Count > 0)
                    {
                        foreach (int blankIndex in blankRowIdList)
                        {
                            string[] blankKeys = new string[5];
                            blankKeys[0] = "BlankRow";
                            blankKeys[1] = "-1";
                            blankKeys[2] = "-1";
                            blankKeys[3] = "-1";
                            blankKeys[4] = "-1";

                            returnMapKeys[blankIndex] = blankKeys;
                        }
                    }
                    int tmpIndex;

                    foreach (ExternalFields ef in efs)
                    {
                        if (ef != null)
                        {
                            if (MapKeyIndexesNeeded.ContainsKey(ef.GetFieldValue("EXCHANGE").ToString() + ef.GetFieldValue("TOKEN")))
                            {
                                tmpIndex = MapKeyIndexesNeeded[ef.GetFieldValue("EXCHANGE").ToString() + ef.GetFieldValue("TOKEN")];
                                if (tmpIndex >= 0 && tmpIndex < returnMapKeys.Length)
                                {
                                    string[] keys = new string[5];
                                    keys[0] = ef.GetFieldValue("EXCHANGE").ToString();
                                    keys[1] = ef.GetFieldValue("DFCSCRIPCODE").ToString();
                                    keys[2] = ef.GetFieldValue("TOKEN").ToString();
                                    keys[3] = ef.GetFieldValue("SHORTNAME").ToString();
                                    keys[4] = ef.GetFieldValue("COMPANYNAME").ToString();

                                    returnMapKeys[tmpIndex] = keys;
                                }
                            }
                        }
                    }
                    // Example: five rows where one row found no lookup result give a four-element
                    // array, still in table order.
                    returnMapKeys = Array.FindAll(returnMapKeys, mapKey => mapKey != null);
                }
            }
            return returnMapKeys;
        }
        #endregion "Derivative Chain wrapper fordataFeed"

        #region "Functions to invoke an adding Full Packet and Partial Packet"

        /// <summary>
        /// Hands the packet to the view on a thread-pool thread, so the caller does not wait for
        /// the UI.
        /// </summary>
        private void AddScripComplete(P packet, V view )
		{
            if (view != null && packet != null)
            {
                // No EndInvoke is called, so an exception thrown in AddCompleted is not seen here.
                AddCompleteDelegate dlg = new AddCompleteDelegate((view as IBaseView).AddCompleted);
                dlg.BeginInvoke(packet as IPacket, null, null);
            }
		}

		private void AddScripComplete( MDepthPacket packet, V view )
		{
            if (view != null && packet != null)
            {
                AddCompleteDelegate dlg = new AddCompleteDelegate((view as IBaseView).AddCompleted);
                dlg.BeginInvoke(packet as IPacket, null, null);
            }
		}

        /// <summary>
        /// Synchronous, unlike the single-packet adds.
        /// </summary>
        private void AddScripCompleteBatch(EltaDor.DataFeed.QuotePacket[] quotePackets, V view)
        {
            if (view != null && quotePackets != null)
            {
                (view as IBaseView).AddCompletedBatch((quotePackets as EltaDor.DataFeed.QuotePacket[]));
            }

        }

        #endregion "Functions to invoke an adding Full Packet and Partial Packet"


        #region "Refresh Functions"

        /// <summary>
        /// The refresh runs asynchronously. The view gets only identifiers, not the packet, and
        /// reads its own data.
        /// </summary>
        private void RefreshView(P quotePacket, V view, int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            if (view != null && quotePacket !=null)
            {
                RefreshWatchControllerDelegate dlg = new RefreshWatchControllerDelegate((view as IBaseView).Refresh);
                // The three trailing nulls are the view's last argument, the async callback and
                // the state. Calls are not awaited, so two ticks for the same view can refresh it
                // at the same time.
                dlg.BeginInvoke(sourceNumber, exchange, Umc, scripCode, shortName, longName, Futures, sID, null, null, null);
            }
        }

        private void RefreshMView(P quotePacket, V view, int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            if (view != null && quotePacket != null)
            {
                (view as IBaseView).RefreshMarketPicture(sourceNumber, exchange, Umc, scripCode, shortName, longName, Futures, sID, null);
            }
        }

        private void RefreshView(MDepthPacket quotePacket, V view, int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            if (view != null && quotePacket != null)
            {
                RefreshWatchControllerDelegate dlg = new RefreshWatchControllerDelegate((view as IBaseView).Refresh);
                dlg.BeginInvoke(sourceNumber, exchange, Umc, scripCode, shortName, longName, Futures, sID, null, null, null);
            }
        }

        /// <summary>
        /// A zero price never triggers a net position recalculation.
        /// </summary>
        private void RefreshNetPositionView(double marketPrice, string Exchange, string umc, bool Futures, double BidPrice, double OfferPrice)
        {
            if (marketPrice != 0.0)
            {
                // BeginInvoke queues the update on the thread pool, so LTP cache updates for one
                // instrument can finish in a different order than the ticks.
                this.asyncUpdateNetPosition.BeginInvoke(umc, marketPrice, Exchange, Futures, BidPrice, OfferPrice, null, null);
            }
        }

        private void RefreshNetPositionViewInTheMoney(string Underlying, double UnderlyingPrice)
        {
            // A price of zero is skipped, as in RefreshNetPositionView.
            if (UnderlyingPrice != 0.0)
            {
                this.asyncUpdateNetPositionInTheMoney.BeginInvoke(Underlying, UnderlyingPrice, null, null);
            }
        }

        /// <summary>
        /// This function Recalculats Asset M2m w.r.t marketprice
        /// </summary>
        public void RecalculateAssetM2M()
        {
            try
            {
                // Views registered under "DPHoldingReport" whose upper-cased names match either
                // report title get a RowUpdate with a null row.
                ArrayList arrRegViews = EltaDorApplication.TradeController.GetRegisteredView("DPHoldingReport");
                foreach (V view in arrRegViews)
                {
                    if (((IBaseView)view).Name.ToUpper().Equals("DP HOLDING REPORT") || ((IBaseView)view).Name.ToUpper().Equals("ASSET REPORT"))
                    {
                        (view as ITradeMessageView).UpdateView(UpdateType.RowUpdate, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("Recalculate Asset M2M :: UpdateView " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same pattern as RecalculateAssetM2M, for views registered under "CombinedNetposition"
        /// and named "COMBINED NET POSITION".
        /// </summary>
        public void RecalculateCombinedNetPositionM2M()
        {
            try
            {
                ArrayList arrRegViews = EltaDorApplication.TradeController.GetRegisteredView("CombinedNetposition");
                foreach (V view in arrRegViews)
                {
                    if (((IBaseView)view).Name.ToUpper().Equals("COMBINED NET POSITION"))
                    {
                        (view as ITradeMessageView).UpdateView(UpdateType.RowUpdate, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("Recalculate Asset M2M :: UpdateView " + ex.Message + ex.StackTrace);
            }
        }
        #endregion "Refresh Functions"

        #region Check Condition Alert
        private object _objLockSecurityAlert;
        /// <summary>
        /// Evaluates per-scrip and default alerts against the packet. It logs and broadcasts alerts
        /// that fire and marks one-shot user alerts "IsDeactive".
        /// </summary>
        private void SetAlertIntoQuote(QuotePacket Qp)
        {
            lock (this._objLockSecurityAlert)
            {
                try
                {
                    // These new dictionaries are replaced by TryGetValue below, which sets its out
                    // argument to null when the key is missing.
                    ConcurrentDictionary<string, string> IndividualAlerts = new ConcurrentDictionary<string, string>();
                    ConcurrentDictionary<string, string> allAlerts = new ConcurrentDictionary<string, string>();
                    ConcurrentDictionary<string, string> tmpDefaultAlertValues = new ConcurrentDictionary<string, string>();

                    #region"Fill All Alert In one collection"
                    //Get Individual Scrip Alert List and Add all logics into Temp collection
                    AlertServices.AlertCache.TryGetValue(Qp.MapKey, out IndividualAlerts);
                    if (IndividualAlerts != null)
                    {
                        // allAlerts then points to the cached dictionary itself, so the TryAdd
                        // below writes default alerts into the per-scrip cache.
                        allAlerts = IndividualAlerts;
                    }
                    // Default alerts join the set only while the preference is on.
                    if (PreferencesController.IsDefaultSecurityAlert)
                    {
                        AlertServices.AlertCache.TryGetValue("Exchange!Default", out tmpDefaultAlertValues);
                        if (tmpDefaultAlertValues != null)
                        {
                            foreach (KeyValuePair<string, string> item in tmpDefaultAlertValues)
                            {
                                allAlerts.TryAdd(item.Key, item.Value);
                            }
                        }
                    }
                    #endregion

                    if ((allAlerts != null) || (tmpDefaultAlertValues != null))
                    {
                        using (ConditionGeneratorDAL objConditionGeneratorDAL = new ConditionGeneratorDAL())
                        {
                            if (Qp.LookUpObject != null)
                            {
                                // The stored conditions for this exchange and Umc are used below
                                // to skip default alerts that share a name with one of them.
                                dtCondition = objConditionGeneratorDAL.GetAlertCondition(Qp.LookUpObject.GetFieldValue("Exchange").ToString(), Qp.Umc);
                            }
                        }

                        // The message is reset on each call, so a packet whose alerts no longer
                        // hold shows no message.
                        Qp.AlertMessage = "";
                        if ((allAlerts != null))
                        {
                            // The dictionary itself is the monitor, so other code that locks the
                            // same cached dictionary waits here.
                            Monitor.Enter(allAlerts);
                            try
                            {
                            String AlertDetails = string.Empty;
                            string tmpMapKey;
                            foreach (KeyValuePair<string, string> item in allAlerts)
                            {
                                string originalString = item.Value.ToString();
                                // Alert values are "~"-separated by position: [0] is matched as
                                // the alert name, [1] logged as the condition, [2] evaluated, [3]
                                // checked for the beep setting, [4] used as the message and [5]
                                // copied to AlertDetails.
                                string[] splitstring2 = originalString.Split('~');

                                bool alertSecrityFlag = false;
                                // Example: a value ending in "~IsActive" gives "IsActive".
                                string alertStatus = originalString.Substring(originalString.LastIndexOf('~')).Replace('~', ' ').Trim();

                                // The expression is evaluated against the packet's fields. Only
                                // the text "TRUE", in any case, counts as a hit.
                                string conditionResult = ExpressionEvaluator.TickParseEquation(splitstring2[2].ToString(), Qp).ToUpper().ToString();
                                if ((Qp.LookUpObject != null) && conditionResult.Equals("TRUE"))
                                {
                                    #region"Active Deafault Colors"
                                    try
                                    {
                                        if (splitstring2[0].ToString().Contains("DefaultLTPHigh-ChangePercent"))
                                        {
                                            // Replaces "5%" in the message with the actual change
                                            // rounded down, for example 7.8 becomes "7%". Ceiling
                                            // is used for the low side.
                                            splitstring2[4] = splitstring2[4].Replace("5%", (Math.Floor(Convert.ToDecimal(Qp.getFieldValue("%CHANGE")))).ToString() + "%");
                                        }

                                        if (splitstring2[0].ToString().Contains("DefaultLTPLow-ChangePercent"))
                                        {
                                            splitstring2[4] = splitstring2[4].Replace("-5%", (Math.Ceiling(Convert.ToDecimal(Qp.getFieldValue("%CHANGE")))).ToString() + "%");
                                        }
                                    }
                                    catch
                                    { }
                                    #endregion

                                    // Each alert that fires overwrites AlertMessage, so the packet
                                    // shows the last one in dictionary order.
                                    Qp.AlertMessage = splitstring2[4].ToString() + " (Scrip:" + Qp.TradingScripCode + ")";

                                    // The prefix is moved to the front when present: "X Security
                                    // Alert- Y" becomes "Security Alert- X Y".
                                    string message = splitstring2[4].ToString().Replace("Security Alert- ", "");
                                    if (splitstring2[4].Contains("Security Alert- "))
                                    {
                                        message = "Security Alert- " + message;
                                    }

                                    string colorFlag = splitstring2[3].ToString();
                                    string intComp = splitstring2[5].ToString();

                                    if (originalString.StartsWith("Default"))
                                    {
                                        // Apply Colors/Condition of Active Default Alert
                                        if (PreferencesController.IsApplyColorandDisplyAlertOnDefaultSecurityAlert)
                                        {
                                            // A default alert is logged only if the scrip has no
                                            // stored condition with the same name.
                                            if (dtCondition == null || dtCondition.Select("AlertName = '" + splitstring2[0].ToString() + "'").Length == 0)
                                            {
                                                // A key can carry a "^" suffix. The part before it
                                                // is logged as the alert name.
                                                if (item.Key.Contains("^"))
                                                {
                                                    tmpMapKey = item.Key.Split('^')[0].ToString();
                                                }
                                                else
                                                {
                                                    tmpMapKey = item.Key;
                                                }

                                                string strAlertType = "";

                                                if (message.Contains("LTP is lower than yearly low"))
                                                {
                                                    strAlertType = "Yearly Low";
                                                }
                                                else if (message.Contains("LTP is higher than yearly high"))
                                                {
                                                    strAlertType = "Yearly High";
                                                }
                                                else if (message.Contains("LTP is lower than Day low"))
                                                {
                                                    strAlertType = "Day Low";
                                                }
                                                else if (message.Contains("LTP is higher than Day high"))
                                                {
                                                    strAlertType = "Day High";
                                                }
                                                else if (splitstring2[0].ToString().Contains("DefaultLTPHigh-ChangePercent"))
                                                {
                                                    strAlertType = "Percent Change";
                                                }
                                                else if (splitstring2[0].ToString().Contains("DefaultLTPLow-ChangePercent"))
                                                {
                                                    strAlertType = "Percent Change";
                                                }

                                                InsertAleart(Qp, tmpMapKey, message, splitstring2[1].ToString(), strAlertType, "MarketWatch Security Scan");
                                            }

                                            // The flag is declared inside the loop, so
                                            // AlertDetails ends up holding the [5] value of the
                                            // last alert that fired.
                                            if (!alertSecrityFlag)
                                            {
                                                alertSecrityFlag = true;
                                                AlertDetails = intComp;
                                            }
                                        }
                                    }
                                    else // Its User defined Security alert
                                    {
                                        //Apply logic of Beep Sound
                                        if (colorFlag.ToUpper().Equals("ENABLE BEEP SOUND") && alertStatus.Equals("IsActive"))
                                        {
                                            // Any queued count gives a single beep; the beep
                                            // thread drains the queue.
                                            BeepQueue.Enqueue(1);
                                            if (string.IsNullOrEmpty(message))
                                            {
                                                originalString = originalString.Replace("IsActive", "IsDeactive");
                                                if (IndividualAlerts != null)
                                                {
                                                    IndividualAlerts[item.Key] = originalString;
                                                }
                                                else
                                                {
                                                    tmpDefaultAlertValues[item.Key] = originalString;
                                                }
                                            }
                                        }

                                        // Example: a value starting "Price Cross~" with an empty
                                        // message gives "Price Cross triggered".
                                        if (string.IsNullOrEmpty(message) && originalString.Contains("~"))
                                        {
                                            message = originalString.Split('~')[0] + " triggered";
                                        }
                                        //Write Alert Log and show the broadcast message
                                        if (!(string.IsNullOrEmpty(message)) && alertStatus.Equals("IsActive"))
                                        {
                                            // The alert is rewritten to "IsDeactive" so it fires
                                            // once until it is re-armed.
                                            AlertServices.IsActive = false;
                                            originalString = originalString.Replace("IsActive", "IsDeactive");

                                            if (IndividualAlerts != null)
                                            {
                                                // TryUpdate succeeds only if the stored value still
                                                // equals item.Value, so a change made meanwhile is
                                                // not overwritten.
                                                IndividualAlerts.TryUpdate(item.Key, originalString, item.Value);
                                            }
                                            else
                                            {
                                                tmpDefaultAlertValues[item.Key] = originalString;
                                            }

                                            if (item.Key.Contains("^"))
                                            {
                                                tmpMapKey = item.Key.Split('^')[0].ToString();
                                            }
                                            else
                                            {
                                                tmpMapKey = item.Key;
                                            }
                                            // A "_" suffix is also cut before the name is shown in
                                            // the broadcast and the log.
                                            if (tmpMapKey.Contains("_"))
                                            {
                                                tmpMapKey = tmpMapKey.Split('_')[0].ToString();
                                            }
                                            // Example: MapKey "NSE!ABCEQ" appears as "NSE-ABCEQ"
                                            // in the broadcast.
                                            EltaDorApplication.MainFormController.SetBroadcastMessage("Security Alert: " + message + " for " + Qp.MapKey.Replace("!", "-") + " (" + tmpMapKey + ")");

                                            // The condition part [1] is appended to the logged
                                            // message, with any tab-and-pipe sequence removed.
                                            message = message + " " + item.Value.Split('~')[1].Replace("\t|", "");
                                            InsertAleart(Qp, tmpMapKey, message, splitstring2[1].ToString(), "Security Alert", "UserDefined Alert");
                                        }
                                        if (!alertSecrityFlag)
                                        {
                                            alertSecrityFlag = true;
                                            AlertDetails = intComp;
                                        }
                                    }
                                }

                                Qp.AlertDetails = AlertDetails;

                                if (IndividualAlerts != null)
                                {
                                    // The same dictionary object is written back to the cache
                                    // under the packet's MapKey on each pass of the loop.
                                    AlertServices.AlertCache[Qp.MapKey] = IndividualAlerts;
                                }
                            }

                            }
                            finally
                            {
                                Monitor.Exit(allAlerts);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes a market indicator row through the database. Day high and low alerts are logged
        /// without a broadcast.
        /// </summary>
        private void InsertMarketScanner(string exchange, string scrip, string AlertType, string Msg)
        {
            try
            {
                DataSet dsQueryLog = null;
                using (ConditionGeneratorDAL conditionGeneratorDAL = new ConditionGeneratorDAL())
                {
                    dsQueryLog = conditionGeneratorDAL.InsertIntoAlertLog(exchange, scrip, AlertType, "Market Indicator", "", scrip, "", "", "", "", "", "MarketIndicator", Msg);
                }
                if (dsQueryLog != null && dsQueryLog.Tables.Count > 0)
                {
                    if (dsQueryLog.Tables[0].Rows.Count > 0)
                    {
                        EltaDorApplication.ReportDataCache.InsertUpdateRow("ALERTLOG", dsQueryLog.Tables[0].Rows[0], UpdateType.RowInsert);
                        ConfigurationService.isRefreshAlertLog = true;
                        if (AlertType != "Day High" && AlertType != "Day Low")
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage(Msg);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// SetAlertIntoQuote enqueues to this for beep-enabled alerts, and startBeepProcessing
        /// drains it. The queued value itself is not read.
        /// </summary>
        ConcurrentQueue<int> BeepQueue = new ConcurrentQueue<int>();
        /// <summary>
        /// An instance flag, false until the constructor starts the beep thread.
        /// </summary>
        bool BeepThreadStart;
        /// <summary>
        /// Beeps once per burst. It drains all queued requests, then waits 100 ms, so many alerts
        /// on one tick give one beep.
        /// </summary>
        private void startBeepProcessing()
        {
            while (true)
            {
                try
                {
                    if (BeepQueue.Count > 0)
                    {
                        // Console.Beep blocks this thread while the 250 ms tone plays.
                        Console.Beep(5000, 250);
                        int i;
                        while (BeepQueue.TryDequeue(out i))
                        {
                            Thread.Sleep(1);
                        }
                        Thread.Sleep(100);
                    }
                    else
                    {
                        // Idle polling every 250 ms means a new alert waits at most that long
                        // before its beep starts.
                        Thread.Sleep(250);
                    }
                }
                catch
                {
                    Thread.Sleep(250);
                }
            }
        }

        /// <summary>
        /// Adds a row to the in-memory alert log; "|" is stripped from the condition. Failures are
        /// ignored.
        /// </summary>
        private void InsertAleart(QuotePacket qpkt, string alertname, string message, string alertcondition, string alertType, string alertSubType)
        {
            #region"While Insert ALert"
            try
            {
                using (ConditionGeneratorDAL objLogQuery = new ConditionGeneratorDAL())
                {
                    string expiryDate = string.Empty;
                    if (qpkt.SourceName == "NSE" || qpkt.SourceName == "BSE")
                    {
                        expiryDate = "";
                    }
                    else
                        expiryDate = qpkt.getFieldValue("SEREXP");

                    string strikePrice = qpkt.getFieldValue("STRIKEPRICE");
                    string optionalType = qpkt.getFieldValue("OPTIONTYPE");

                    // Example: the condition "LTP|>|100" is logged as "LTP>100".
                    string alertCondition = alertcondition.Replace("|", "");

                        if(dtAlertLog==null)
                        {
                            dtAlertLog=  EltaDorApplication.ReportDataCache.GetFilteredDataTable("ALERTLOG", "1=2");
                        }

                        DataRow alertLogRow = dtAlertLog.NewRow();
                        alertLogRow["AlertLogId"] = "1";
                        if (qpkt.SourceName.Equals("NSE") && qpkt.ScripCode.Contains("~"))
                        {
                            alertLogRow["Exchange"] = "FONSE";
                        }
                        else if (qpkt.SourceName.Equals("BSE") && qpkt.ScripCode.Contains("~"))
                        {
                            alertLogRow["Exchange"] = "FOBSE";
                        }
                        else
                        {
                            alertLogRow["Exchange"] = qpkt.SourceName;
                        }
                        alertLogRow["Scrip"] = qpkt.ScripCode;
                        alertLogRow["AlertType"] = alertType;
                        alertLogRow["AlertSubType"] = alertSubType;
                        alertLogRow["Code"] = qpkt.Umc;
                        alertLogRow["Symbol"] = qpkt.ShortName;
                        alertLogRow["Series"] = qpkt.Series;
                        alertLogRow["ExpiryDate"] = expiryDate;
                        alertLogRow["StrikePrice"] = strikePrice;
                        alertLogRow["OptionType"] = optionalType;
                        alertLogRow["AlertTime"] = DateTime.Now.ToString("HH:mm:ss");
                        alertLogRow["AlertCondition"] = alertCondition;
                        alertLogRow["AlertName"] = alertname;
                        alertLogRow["Message"] = message;
                        alertLogRow["AlertDate"] = DateTime.Now.ToString("yyyy-MM-dd");

                        if (alertLogRow != null)
                        {
                            EltaDorApplication.ReportDataCache.InsertUpdateRow("ALERTLOG", alertLogRow, UpdateType.RowInsert);
                            ConfigurationService.isRefreshAlertLog = true;
                        }
                }
            }
            catch
            { }
            #endregion
        }
        #endregion Check Condition Alert

        /// <summary>
        /// Returns the cache index of the key, or -1.
        /// </summary>
        public int GetRegisteredKey(string scripKey)
        {
            try
            {
                // The index stays valid only until the next RemoveAt shifts the list.
                return _securityDataKeysCollection.IndexOf(scripKey);
            }
            catch
            {
                return -1;
            }
        }
    }
}
