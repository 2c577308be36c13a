/*
 * Manages a client connection to a quote or feed server and turns what arrives into events for the
 * application. A caller sets the connection properties, calls initializeConnection to build a
 * FeedReader (and, when configured, a TouchLineFeedReader) together with the login string, and
 * then calls connect. The readers report back through the IDataArrived callbacks such as
 * ConnectSucceeded, QuoteArrived and MdepthArrived. Those callbacks pass packet text or bytes to
 * the static InterpretQuotes and InterpretMDepth objects and forward each decoded result to the
 * IControlEventInterface set through ControlEventInterface. Subscriptions are tracked in
 * registeredKeys, a map also handed to both readers and both interpreters. The add and delete
 * methods update it and send single keys or bundles of at most 50, some paths first fetching
 * recent history over HTTP, and ConnectSucceeded resends the map after a login.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.NetworkInformation;
using System.Collections.Specialized;
using System.Collections.Generic;
using Microsoft.VisualBasic.Devices;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;

using EltaDor.Collections;
using EltaDor.Utility;
using EltaDor.DataFeed.Util;
using Tokenizer = EltaDor.DataFeed.Util.Tokenizer;
using EltaDor.DataFeed.FeedReader;
using EltaDor.Utility.Logging;
using System.IO.Compression;
using System.Web.Script.Serialization;
using System.Globalization;
namespace EltaDor.DataFeed
{
	/// <summary>
	/// The main class for the FeedReceiver component of the DataFeed Component.
	/// It provides methods to read, store and manipulate stock market feeds.
	/// It can also be used to send data <code>String</code> to a Quote Server/Feed Server.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The <see cref="FeedReceiver" /> reads the stock market feed from a quote/feed server.<br/>
	/// Stock market feeds are broadcast as UDP or TCP streaming as quotes.
	/// </para>
	/// <para>
	/// It is the client that handles the server connection and the flow of 
	/// commands to and from that server.<br/>
	/// The <see cref="FeedReceiver" /> forwards messages to the <see cref="DataFeed.FeedProvider"/>. 
	/// This in turn detects changes in quotes received from the Feed Server/Quote Server and notifies the changes to
	/// the user interface.
	/// </para>
	/// <para>
	/// Hence, the component works on the concept of event handling 
	/// when it comes to providing feeds to the user interface.<br/>
	/// The <see cref="ControlEventInterface"/> is an interface for event handling of events in the <see cref="FeedProvider" />.  
	/// </para>
	/// </remarks>
	public class FeedReceiver : IDataArrived, IndexingInterface
	{
		#region "  Private Members "
      
		/// <summary>
		/// Filter modes for feedFilter. Only a value other than NOFILTER changes what is sent:
		/// initializeConnection and makeHTTPConnectionString then append it as an extra filter
		/// field.
		/// </summary>
		private const int NOFILTER = 0;
		private const int EXCLUDEFILTER = 1;
		private const int INCLUDEFILTER = 2;

		private bool connectionFlag;
		/// <summary>
		/// Holds the second '^' token of the last main connect reply, whether the login succeeded
		/// or was refused. ConnectResponse exposes it, and OnConnect receives it.
		/// </summary>
		private string connectResponse;
        private string touchlineconnectResponse;
		private string connectError;
		
		/// <summary>
		/// Every event this class raises goes through this listener. The callbacks that check it
		/// for null raise nothing until ControlEventInterface has set it.
		/// </summary>
		private IControlEventInterface eventInterface;

		/// <summary>
		/// Int32.MaxValue means no service level was set. Both the socket login and the HTTP
		/// connect URL then send the wildcard * in its place.
		/// </summary>
		private int service = Int32.MaxValue;
		/// <summary>
		/// When true, initializeConnection builds the fixed four-field login instead of the
		/// service, group and filter form.
		/// </summary>
		private bool oldFeed;
		private bool urlAuthenticate;
		private string userName;
		private string password;
		/// <summary>
		/// Compared case-insensitively with TCP and PLAINUDP, but checkProtocol compares it exactly
		/// with UDP. It must be set before initializeConnection and before any connect reply is
		/// handled, because both call ToUpper on it.
		/// </summary>
		private string protocol;
        private string group;
		/// <summary>
		/// Set by setHTTPConnectOn or copied from a reader after a successful login. When true,
		/// initializeConnection stores an HTTP connect URL instead of a socket login string.
		/// </summary>
		private bool httpConnect;
		private bool isOptimizePackets;
        /// <summary>
        /// SID of the most recent futures quote or depth packet. Cash packets reset it to null, and
        /// so does the start of UMC and depth packet handling.
        /// </summary>
        private string lastSID;

        /// <summary>
        /// Appended as ^value^ to the socket login and as FEEDFILTER to the HTTP URL whenever it
        /// differs from NOFILTER.
        /// </summary>
        private int feedFilter;
		/// <summary>
		/// When domainIP is null or domainPort is negative, the add-key methods switch AllKeys off
		/// on the interpreters. When domainIP is set, UDP logins carry the domain address, and a
		/// domainPort of -1 is replaced by udpPortNumber in the socket login.
		/// </summary>
		public int domainPort = -1;
        public string domainIP;

		/// <summary>
		/// When not null, added to the end of the login string and the HTTP URL as a session field.
		/// </summary>
		private string sessionNo;

		/// <summary>
		/// The four index maps are filled only by AddToIndex and ordered by stringCompare. Cash
		/// entries are keyed SOURCE.UMC or SOURCE.CODE, and derivative entries have /SID appended.
		/// </summary>
		private TreeMap derivativesUMCIndex;
		private TreeMap derivativesScripCodeIndex;
		private TreeMap cashUMCIndex;
		private TreeMap cashScripCodeIndex;
		private StringComparator stringCompare;

		/// <summary>
		/// These write-only settings are read only when initializeConnection or
		/// makeHTTPConnectionString runs, so a change does not affect a reader that already exists.
		/// </summary>
		private string serverIpAddress;
        private string touchlineIpAddress;
		/// <summary>
		/// Int32.MaxValue marks a port as not set. initializeConnection refuses both UDP modes
		/// while udpPortNumber still holds it, and the HTTP proxy is applied only after
		/// proxyServerPort moves off it.
		/// </summary>
		private int serverPortNumber = Int32.MaxValue;
        private int touchlinePortNumber = Int32.MaxValue;
		private int udpPortNumber = Int32.MaxValue;

		/// <summary>
		/// Both timeouts are copied into each reader by initializeConnection, so a new value takes
		/// effect only on the next initialization.
		/// </summary>
		private int recvTimeOut = 50;
        private int connectTimeOut = 5000;

		// used only in connect()
		private FeedReader.FeedReader readFeeds = null;
        /// <summary>
        /// Created only when configuration integrates the touch-line feed, and connected by
        /// TouchLineconnect. It carries the .3 keys sent by addTouchLineKeys and
        /// TouchLinedeleteKeys.
        /// </summary>
        private FeedReader.TouchLineFeedReader touchlinereadFeeds = null;
		/// <summary>
		/// Selects the plain UDP branch in initializeConnection. The header setting handed to the
		/// reader comes from withJFDHeaders, not from this flag.
		/// </summary>
		private bool isPlainUDP = false;
		private bool withJFDHeaders = false;
		/// <summary>
		/// Applied to the reader in both UDP branches of initializeConnection, and only when not
		/// null.
		/// </summary>
		private string multicastGroup = null;
		/// <summary>
		/// Set by enableProxy for an HTTP proxy. It reaches the reader only when the port has been
		/// set as well.
		/// </summary>
		private string proxyServerIpAddress = null;
		private int proxyServerPort = Int32.MaxValue;
        
		/// <summary>
		/// Static, so it is shared by every instance. When true, keys carry a qualifier after the
		/// source number. The BrkQuoteMdepth setter pushes new values into both interpreters, while
		/// the constructor passes whatever value it holds at creation.
		/// </summary>
		private static bool brkQuoteMdepth = false;
		/// <summary>
		/// With brkQuoteMdepth on, 4!ABC becomes 4.1!ABC for a quote or 4.2!ABC for depth.
		/// Touch-line keys use .3 regardless of this flag.
		/// </summary>
		private static readonly string QUOTEQUALIFIER = "1";
		private static readonly string MDEPTHQUALIFIER = "2";
        /// <summary>
        /// Static and loaded from configuration in the constructor. Together with brkQuoteMdepth,
        /// it decides whether addUMCKeys and addIKey also produce .2 depth keys.
        /// </summary>
        private static bool _registerMdepthPacket = false;

		// registeredKeys holds the keys added to Feed Server .key : Quote Source
		TreeMap registeredKeys;

		// UMCReference holds the UMC info and all associated information. : UMCData
		TreeMap UMCReference;

		// Quote related
		internal static InterpretQuotes iQuotes;
		// last Quote packet received.
		private QuotePacket lastQuoteRecvd;
        private TreeMap mdepthTable;
		/// <summary>
		/// Maps a depth field index to a quote field index and is set by addMDepthToQuoteMap. While
		/// it is null, updateQuotePacketFromMdepth does nothing.
		/// </summary>
		TreeMap mDepthToQuoteMap;

        /// <summary>
        /// Bound to LTPCache.UpdateTouchLineCache. GetTouchLineHistoryPacket calls it through
        /// BeginInvoke, so cache updates run on the thread pool and the download loop does not wait
        /// for them.
        /// </summary>
        private AsyncUpdateNetPosition asyncUpdateNetPosition;
		// Market Depth related
		private MDepthPacket lastMdepthRecvd;
		/// <summary>
		/// Static like iQuotes: each new FeedReceiver replaces both interpreters for every
		/// instance, including what the static addIKey reads.
		/// </summary>
		internal static InterpretMDepth iMDepth;

		// News related
		private int NUMBEROFNEWSFIELD = 10;
		/// <summary>
		/// The last good news packet. makeOptimizedPacket rebuilds its output from it when the
		/// reader's last service number is 2 or 7.
		/// </summary>
		private NewsPacket lastNewsRecvd;

		// Broadcast related
		private int NUMBEROFBCPFIELD = 4;
		/// <summary>
		/// The last good broadcast packet. makeOptimizedPacket uses it when the reader's last
		/// service number is 5.
		/// </summary>
		private BroadcastPacket lastBroadcastRecvd;
		private BroadcastPacket lastOrderPacketRecvd;
		private BroadcastPacket lastTradePacketRecvd;
		private BroadcastPacket lastUpdationInfoPacketRecvd;

		/// <summary>
		/// Created in the constructor with this instance and shared with both interpreters. It
		/// counts bytes, packets and connect time, and the NumberOf properties read those counts
		/// back.
		/// </summary>
		private DiagnosticInfo diagnostics;
        
        /// <summary>
        /// Passed into every reader this class creates, both the main and touch-line ones.
        /// </summary>
        private EltaDor.Utility.ProxyCredentials _proxySettings = null;
		#endregion
        /// <summary>
        /// Lets addUMCKeys run addKeys or addTouchLineKeys through BeginInvoke, so bundling,
        /// history downloads and sends happen on a pool thread.
        /// </summary>
        private delegate void AddScripKeysHandler(ArrayList Commands);
        /// <summary>
        /// Its signature matches LTPCache.UpdateTouchLineCache, the only target it is bound to.
        /// </summary>
        private delegate void AsyncUpdateNetPosition(string UMCCode, double MarketPrice, string exchange, bool futures, double BidPrice, double OfferPrice);
		#region "  Public Members "
		/// <summary>
		/// Instantiates an object of <see cref="FeedReceiver" />
		/// </summary>
		/// <param name="proxySettings">user settings for proxy based connectivity</param>
		public FeedReceiver(EltaDor.Utility.ProxyCredentials proxySettings)
		{
            // The shared maps are built before the interpreters, because both interpreters receive
            // diagnostics, UMCReference and registeredKeys in their constructors. These are the
            // same objects that the add and delete methods of this class later fill and empty.
            this._proxySettings = proxySettings;			
			registeredKeys = new TreeMap();
            mdepthTable = new TreeMap();
			stringCompare = new StringComparator();
			diagnostics = new DiagnosticInfo(this);
			UMCReference = new TreeMap();
			// iQuotes is static, so constructing another FeedReceiver replaces the interpreter
			// used by every instance.
			iQuotes = new InterpretQuotes(diagnostics,UMCReference, registeredKeys,brkQuoteMdepth);
            
            // Lets the quote interpreter call AddToIndex on this instance as it learns UMC and
            // scrip codes.
            iQuotes.IndexingInterface = this;

            derivativesUMCIndex = new TreeMap(stringCompare);
            derivativesScripCodeIndex = new TreeMap(stringCompare);
            cashUMCIndex = new TreeMap(stringCompare);
            cashScripCodeIndex = new TreeMap(stringCompare);
			
			iMDepth = new InterpretMDepth(diagnostics, UMCReference, registeredKeys, brkQuoteMdepth);
            // Read once from configuration into a static field, so the most recently constructed
            // instance decides the value for all of them.
            _registerMdepthPacket = ConfigurationService.RegisterMdepth;
            // The net-position cache update is bound once here and invoked asynchronously per
            // touch-line price.
            asyncUpdateNetPosition = new AsyncUpdateNetPosition(LTPCache.UpdateTouchLineCache);
		}

		/// <summary>
        /// A static field which holds the multi packet delimiter.
		/// </summary>
		/// <example>
		/// In the following example, the value is read from the config and stored in the variable <term>delim</term>:
		/// <code>
        /// signed byte delim;
		/// delim = FeedReceiver.MultiPacketDelimiter;
		/// </code>
		/// </example>
        public static sbyte MultiPacketDelimiter
		{
			get
			{
                // Forwards the reader's constant, so framing code can use it without referring to
                // FeedReader.
                return FeedReader.FeedReader.MULTIPACKETDELIMITER;
			}
		}

        public bool RegisterMDepthPacket
        {
            // Reflects the configuration value read by the last constructor, not a per-instance
            // choice.
            get {  return FeedReceiver._registerMdepthPacket;  }
        }

		#region "IDataArrived members"

        /// <summary>
        /// Sets the data of the feed.
        /// </summary>
        /// <param name="response"></param>
		public void ConnectSucceeded(string response)
		{
			// Splits the reply on '^'. A first token other than 306 means the login was refused:
			// the second token becomes connectResponse, is reported through OnError and
			// ErrorMessage, and the method returns before the reader is flagged or started. For
			// example, a reply of 306^Welcome leaves connectResponse as Welcome and carries on. A
			// null or empty reply skips this check and is treated as success, leaving
			// connectResponse unchanged.
			if(!string.IsNullOrEmpty(response))
			{
				Tokenizer tokens=new Tokenizer(response, "^");
				if(!tokens.NextToken().Equals("306"))
				{
					connectResponse=tokens.NextToken();
					CommunicationError(connectResponse);
					ErrorMessage(connectResponse);
					return;
				}
				else
				{
					connectResponse=tokens.NextToken();
					if(readFeeds!=null)
					{
						// Copies the reader's HTTP mode so that httpConnect matches how this
						// session connected.
						httpConnect=readFeeds.IsHttpConnect;
					}
				}
			}
			// reader connected successfully
			if (readFeeds != null)
			{
                readFeeds.ConnectionFlag = true;
			}
			diagnostics.Connect();
			if (eventInterface != null)
			{
                eventInterface.OnConnect(connectResponse);
			}
			// start reading quotes/news/mdepth/.. from the connection
			if (readFeeds != null)
			{
                readFeeds.StartReader ();
			}

			//If PlainUDP is ON then following code will add client wants to receive data
			if(protocol.ToUpper().Equals("PLAINUDP".ToUpper()) )
			{
				addAllKeys();
			}

            if (registeredKeys != null)
            {
                // Resends every registered key after a login so subscriptions survive a reconnect,
                // except when the reply contains 306^Live on UDP. Keys go out in addkey commands
                // of 50. With 120 keys, the loop sends addkey^50^... twice and the remainder block
                // sends addkey^20^....
                if (registeredKeys.Count > 0 &&  ! (response != null && response.Contains("306^Live on UDP")))
                {
                    StringBuilder sb = new StringBuilder();
                    int keyCount = 0;
                    foreach (string key in registeredKeys.Keys)
                    {
                        sb.Append(key).Append("^");
                        keyCount++;
                        if (keyCount == 50)
                        {
                            // Drops the trailing '^' left by the last Append before the bundle is
                            // sent.
                            sb.Length -= 1;
                            if (readFeeds != null)
                                readFeeds.SendCommand("addkey^" + keyCount + "^" + sb.ToString() + "\n");
                            sb.Clear();
                            keyCount = 0;
                        }
                    }

                    if (sb.Length > 0)
                    {
                        sb.Length -= 1;
                        if (readFeeds != null)
                        {
                            // A remainder of exactly one key is sent as add^1^key rather than
                            // addkey. So 51 keys produce one addkey^50 bundle followed by
                            // add^1^key.
                            if (keyCount.Equals(1))
                                readFeeds.SendCommand("add^1^" + sb.ToString() + "\n");
                            else
                                readFeeds.SendCommand("addkey^" + keyCount + "^" + sb.ToString() + "\n");
                        }
                    }
				}
        }

            if (readFeeds != null) 
            {
                readFeeds.UserName = userName;
			}
		}

        /// <summary>
        /// Touch-line counterpart of ConnectSucceeded for touchlinereadFeeds. A refused reply
        /// returns without any error event, success raises no OnConnect, and no registered keys are
        /// resent. It does share diagnostics.Connect, the plain-UDP addAllKeys path, and
        /// overwriting httpConnect, here from the touch-line reader.
        /// </summary>
        public void TouchLineConnectSucceeded(string response)
        {
            if (!string.IsNullOrEmpty(response))
            {
                Tokenizer tokens = new Tokenizer(response, "^");
                if (!tokens.NextToken().Equals("306"))
                {
                    return;
                }
                else
                {
                    touchlineconnectResponse = tokens.NextToken();
                    if (touchlinereadFeeds != null)
                    {
                        httpConnect = touchlinereadFeeds.IsHttpConnect;
                    }
                }
            }
            // reader connected successfully
            if (touchlinereadFeeds != null)
            {
                touchlinereadFeeds.ConnectionFlag = true;
            }
            diagnostics.Connect();
            // start reading quotes/news/mdepth/.. from the connection
            if (touchlinereadFeeds != null)
            {
                touchlinereadFeeds.StartReader();
            }

            //If PlainUDP is ON then following code will add client wants to receive data
            if (protocol.ToUpper().Equals("PLAINUDP".ToUpper()))
            {
                addAllKeys();
            }           
            if (touchlinereadFeeds != null)
            {
                touchlinereadFeeds.UserName = userName;
            }
        }

		/// <summary>
		/// Function for getting connection error messages
		/// </summary>
		/// <param name="err">throws an error message </param>
		public void CommunicationError(string err)
		{
			// Raises OnError only when a listener is attached; without one, the message is
			// dropped.
			if (eventInterface != null)
			{
				eventInterface.OnError(err);
			}
		}

        public void SetFeedServerDisconnectStatus()
        {
            // Unlike the other callbacks there is no null test on eventInterface here, so
            // ControlEventInterface must be set before a reader can call this.
            eventInterface.SetFSRunningStatus(false);
        }

		/// <summary>
		/// Both overloads only forward to diagnostics, whose totals are read back through
		/// NumberOfBytesRecvd.
		/// </summary>
		public void ByteReceived()
		{
			if (diagnostics != null)
			{
				diagnostics.ByteReceived();
			}
		}
		public void ByteReceived(long nBytes)
		{
			if (diagnostics != null)
			{
				diagnostics.ByteReceived(nBytes);
			}
		}
		/// <summary>
		/// Counted in diagnostics only; no event is raised for unknown packets.
		/// </summary>
		public void UnknownPacketReceived()
		{
			if (diagnostics != null)
			{
				diagnostics.UnknownPackets();
			}
		}
		/// <summary>
		/// Raises OnBadPacketArrived but counts nothing here. The packet handlers below count their
		/// bad packets through diagnostics.BadPacketReceived instead.
		/// </summary>
		public void BadPacketsArrived()
		{
			if (eventInterface != null)
			{
				eventInterface.OnBadPacketArrived();
			}
		}
		/// <summary>
		/// Handles a UMC definition packet. The interpreter builds or updates the UmcData, and the
		/// quote it carries becomes lastQuoteRecvd. lastSID is cleared first, so a null result
		/// leaves no stale SID. The event passes the UMC in the short and long name positions,
		/// unlike QuoteArrived, which passes the UmcData's own names.
		/// </summary>
		public void UmcPacketArrived(Tokenizer st, bool Futures, bool updateFromHistory)
		{
            lastSID = null;
			if (iQuotes == null)
			{
				return;
			}
			UmcData umcData = iQuotes.interpretUMCPacket (st, Futures, updateFromHistory);
			if (umcData != null)
			{
				lastQuoteRecvd = umcData.QuotePacket;

                if(Futures)
                    lastSID = umcData.SID;
                else
                    lastSID = null;

				// Packets replayed from history still update the interpreter's tables and
				// lastQuoteRecvd but raise no OnQuoteArrived.
				if (eventInterface != null && !updateFromHistory)
				{
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID,umcData.QuotePacket);
				}
			}
		}
     
		/// <summary>
		/// Handles a tokenized quote packet. A non-null result becomes lastQuoteRecvd, and lastSID
		/// follows the Futures flag, so a cash quote clears the SID left by an earlier futures
		/// quote. A null result is ignored without being counted as bad, unlike in MdepthArrived.
		/// </summary>
		public void QuoteArrived(Tokenizer st, bool Futures,bool historyPacket)
		{
			if (iQuotes == null)
			{
				return;
			}
			UmcData umcData = iQuotes.interpretPacket (st, Futures,historyPacket);
			if (umcData != null)
			{
				lastQuoteRecvd = umcData.QuotePacket;

                if (Futures)
                    lastSID = umcData.SID;
                else
                    lastSID = null;

				if (eventInterface != null)
				{
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.ShortName, umcData.LongName, umcData.Fando, umcData.SID, umcData.QuotePacket);
				}
			}
		}
        #region Ascii feed methods
        /// <summary>
        /// Routes one ASCII feed record by its leading type prefix. The 2$ prefix goes to the depth
        /// interpreter; every other prefix, including unknown ones, goes to
        /// interpretFeedPacketAscii. None of these branches updates lastQuoteRecvd or lastSID,
        /// unlike the tokenized handlers.
        /// </summary>
        public void FeedArrivedAscii(string feedData)
        {
            if (iQuotes == null)
            {
                return;
            }

            if (feedData.StartsWith("1$"))
            {
                UmcData umcData = iQuotes.interpretFeedPacketAscii(feedData);

                // For 1$ records the UMC fills both name positions of the event; the other quote
                // branches pass ShortName and LongName.
                if (umcData != null && eventInterface != null)
                {
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID, umcData.QuotePacket);
                }
            }
            else if (feedData.StartsWith("2$"))
            {
                // Depth records need iMDepth. When it is absent, the record is dropped without any
                // event.
                if (iMDepth == null)
                {
                    return;
                }
                UmcData umcData = iMDepth.interpretMDepthPacketAscii(feedData);

                if (umcData != null && eventInterface != null)
                {
                    eventInterface.OnMdepthArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID, umcData.MdepthPacket.NumberOfRecords, umcData.MdepthPacket);
                }
            }
            else if (feedData.StartsWith("3$"))//AU 
            {
                UmcData umcData = iQuotes.interpretFeedPacketAscii(feedData);

                if (umcData != null && eventInterface != null)
                {
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.ShortName, umcData.LongName, umcData.Fando, umcData.SID, umcData.QuotePacket);
                }
            }
            else if (feedData.StartsWith("4$"))//OFS
            {
                UmcData umcData = iQuotes.interpretFeedPacketAscii(feedData);

                if (umcData != null && eventInterface != null)
                {
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.ShortName, umcData.LongName, umcData.Fando, umcData.SID, umcData.QuotePacket);
                }
            }
            else if (feedData.StartsWith("6$"))//LME
            {
                UmcData umcData = iQuotes.interpretFeedPacketAscii(feedData);

                if (umcData != null && eventInterface != null)
                {
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.ShortName, umcData.LongName, umcData.Fando, umcData.SID, umcData.QuotePacket);
                }
            }
            else if (feedData.StartsWith("7$"))// Touchline Quote only
            {
                UmcData umcData = iQuotes.interpretFeedPacketAscii(feedData);

                if (umcData != null && eventInterface != null)
                {
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.ShortName, umcData.LongName, umcData.Fando, umcData.SID, umcData.QuotePacket);
                }
            }
            else
            {
                UmcData umcData = iQuotes.interpretFeedPacketAscii(feedData);

                if (umcData != null && eventInterface != null)
                {
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.ShortName, umcData.LongName, umcData.Fando, umcData.SID, umcData.QuotePacket);
                }
            }
        }
        #endregion Ascii feed ended
        /// <summary>
        /// Same flow as the tokenized overload, except that the interpreter parses the raw packet
        /// string itself.
        /// </summary>
        public void QuoteArrived(string quotepacket, bool Futures,bool historyPacket)
		{
			if (iQuotes == null)
			{
				return;
			}
			UmcData umcData = iQuotes.interpretPacket (quotepacket, Futures, historyPacket);
			if (umcData != null)
			{
				lastQuoteRecvd = umcData.QuotePacket;

                if (Futures)
                    lastSID = umcData.SID;
                else
                    lastSID = null;

				if (eventInterface != null)
				{
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.ShortName, umcData.LongName, umcData.Fando, umcData.SID, umcData.QuotePacket);
				}
			}
		}
		/// <summary>
		/// Islamic Equity
		/// </summary>
		/// <param name="tmp"></param>
		public void QuoteArrivedHistoryAscii(string tmp)
		{
            if (iQuotes == null)
            {
                return;
            }
            UmcData timeStamp;

            // The text before the first '!' names the source and qualifier. A suffix of .1 is read
            // as a quote and .2 as depth; any other suffix is ignored. For example, a record
            // starting 4.2!ABC takes the depth branch.
            if ((tmp.Split('!')[0]).ToString().EndsWith(".1"))
            {
                timeStamp = iQuotes.interpretPacketHistoryAscii(tmp);
            
                if (timeStamp != null && eventInterface != null)
                {
                   eventInterface.OnQuoteArrived(timeStamp.SourceNumber, timeStamp.SourceName, timeStamp.Umc, timeStamp.ScripCode, timeStamp.ShortName, timeStamp.LongName, timeStamp.Fando, timeStamp.SID, timeStamp.QuotePacket);
                }
            }
            else if ((tmp.Split('!')[0]).ToString().EndsWith(".2"))
            {
                if (iMDepth == null)
                {
                    return;
                }

                // A depth record first raises OnMdepthArrived. interpretDepthPacketHistoryAscii
                // then derives a quote from the same text and raises OnQuoteArrived, so one
                // history depth line can produce two events.
                UmcData umcData = iMDepth.interpretMDepthPacketAscii(tmp);

                if (umcData != null)
                {
                    if (eventInterface != null)
                    {
                        eventInterface.OnMdepthArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID, umcData.MdepthPacket.NumberOfRecords, umcData.MdepthPacket);
                    }
                    // quote calculated from mdepth packet
                    timeStamp = iQuotes.interpretDepthPacketHistoryAscii(tmp);
                    if (timeStamp != null && eventInterface != null)
                    {
                        eventInterface.OnQuoteArrived(timeStamp.SourceNumber, timeStamp.SourceName, timeStamp.Umc, timeStamp.ScripCode, timeStamp.ShortName, timeStamp.LongName, timeStamp.Fando, timeStamp.SID, timeStamp.QuotePacket);
                    }
                }
            }
   		}
        /// <summary>
        /// Decodes a binary quote buffer for the given service. iQuotes is used directly, so it
        /// must exist. lastSID is taken from the result whether or not the quote is a futures
        /// quote.
        /// </summary>
        public void BinaryQuoteArrived(MemoryStream binaryBuffer, int service)
        {
            UmcData umcData = null;
            if ((umcData = iQuotes.BinaryQuoteArrived(binaryBuffer, service)) != null)
            {
                lastQuoteRecvd = umcData.QuotePacket;
                lastSID = umcData.SID;
                // When the decoder leaves the UMC empty, it is filled from the quote packet so the
                // event still carries an identifier.
                if (string.IsNullOrEmpty(umcData.Umc))
                {
                    umcData.Umc = umcData.QuotePacket.Umc;
                }
                if (eventInterface != null)
                {
                    eventInterface.OnQuoteArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID, umcData.QuotePacket);
                }
            }
        }

        /// <summary>
        /// Returns early when iMDepth is absent. The binary depth itself is decoded by
        /// iQuotes.mdepthArrived, and only a non-null result raises OnMdepthArrived. lastSID is
        /// cleared first and not set again.
        /// </summary>
        public void BinaryMDepthArrived(MemoryStream binaryBuffer, int service)
        {
            UmcData umcData = null;
            lastSID = null;
            if (iMDepth == null)
            {
                return;
            }

            if ((umcData = iQuotes.mdepthArrived(binaryBuffer, service)) != null)
            {
                if (eventInterface != null)
                {
                    eventInterface.OnMdepthArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID, umcData.MdepthPacket.NumberOfRecords, umcData.MdepthPacket);
                }
            }
        }

        /// <summary>
        /// Handles a depth UMC definition packet. lastSID is cleared and lastMdepthRecvd is left
        /// unchanged.
        /// </summary>
        public void MdepthPacketArrived(Tokenizer st, bool Futures)
		{
			lastSID = null;
			if (iMDepth == null)
			{
				return;
			}
			
			UmcData umcData = iMDepth.interpretUMCPacket (st, Futures);
			if (umcData != null)
			{
				if (eventInterface != null)
				{
                    eventInterface.OnMdepthArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID, umcData.MdepthPacket.NumberOfRecords, umcData.MdepthPacket);
				}
			}
		}
     
		/// <summary>
		/// Handles a tokenized depth update. A decoded packet becomes lastMdepthRecvd and lastSID
		/// follows the Futures flag, while a null result counts as a bad packet in diagnostics.
		/// </summary>
		public void MdepthArrived(Tokenizer st, bool Futures)
		{
			if (iMDepth == null)
			{
				return;
			}

           
			UmcData umcData = iMDepth.interpretPacket (st, Futures);
			if (umcData != null)
			{
				lastMdepthRecvd = umcData.MdepthPacket;

                if (Futures)
                    lastSID = umcData.SID;
                else
                    lastSID = null;

				if (eventInterface != null)
				{
                    eventInterface.OnMdepthArrived(umcData.SourceNumber, umcData.SourceName, umcData.Umc, umcData.ScripCode, umcData.Umc, umcData.Umc, umcData.Fando, umcData.SID, umcData.MdepthPacket.NumberOfRecords, umcData.MdepthPacket);
				}
			}
			else
			{
				diagnostics.BadPacketReceived();
			}
		}
     
		/// <summary>
		/// Each news packet is parsed into a fresh NewsPacket sized for NUMBEROFNEWSFIELD fields. A
		/// null result counts as a bad packet and returns before lastNewsRecvd changes, so
		/// makeOptimizedPacket keeps using the previous good packet.
		/// </summary>
		public void NewsArrived(Tokenizer st, int sNumber)
		{
			NewsPacket newsPacket = new NewsPacket(diagnostics, NUMBEROFNEWSFIELD);
			if (newsPacket.InterpretNews(st, sNumber) == null) 
			{
				diagnostics.BadPacketReceived();
				return;
			}
			lastNewsRecvd = newsPacket;
			if (eventInterface != null)
			{
				eventInterface.OnNewsArrived(newsPacket);
			}
		}
     
		/// <summary>
		/// Broadcast, order response, trade confirmation and updation info packets share one parse.
		/// Each builds a new BroadcastPacket of NUMBEROFBCPFIELD fields and counts a bad packet on
		/// failure; on success each kind has its own last-received field and its own event.
		/// </summary>
		public void BroadcastArrived(Tokenizer st)
		{
			BroadcastPacket bPacket = new BroadcastPacket(diagnostics, NUMBEROFBCPFIELD);
			if (bPacket.InterpretBroadcast(st) == null)
			{
				diagnostics.BadPacketReceived();
				return;
			}
			lastBroadcastRecvd = bPacket;
			if (eventInterface != null)
			{
				eventInterface.OnBroadcastArrived(lastBroadcastRecvd);
			}

		}

		#region ' Getting & Processing Order Response, Trade Confirmation and Updation Information '
		/// <summary>
		/// Same parse as BroadcastArrived; a good packet is stored as lastOrderPacketRecvd and
		/// raised through OnOrderArrived.
		/// </summary>
		public void OrderResponseArrived(Tokenizer st)
		{
			BroadcastPacket bPacket = new BroadcastPacket(diagnostics, NUMBEROFBCPFIELD);
			if (bPacket.InterpretBroadcast(st) == null)
			{
				diagnostics.BadPacketReceived();
				return;
			}
			lastOrderPacketRecvd = bPacket;
			if (eventInterface != null)
			{
				eventInterface.OnOrderArrived(bPacket);
			}

		}

		/// <summary>
		/// Same parse; a good packet is stored as lastTradePacketRecvd and raised through
		/// OnTradeConfirmArrived.
		/// </summary>
		public void TradeConfirmationArrived(Tokenizer st)
		{
			BroadcastPacket bPacket = new BroadcastPacket(diagnostics, NUMBEROFBCPFIELD);
			if (bPacket.InterpretBroadcast(st) == null)
			{
				diagnostics.BadPacketReceived();
				return;
			}
			lastTradePacketRecvd = bPacket;
			if (eventInterface != null)
			{
				eventInterface.OnTradeConfirmArrived(bPacket);
			}

		}

		/// <summary>
		/// Same parse; a good packet is stored as lastUpdationInfoPacketRecvd and raised through
		/// OnUpdationInfoArrived.
		/// </summary>
		public void UpdationInfoArrived(Tokenizer st)
		{
			BroadcastPacket bPacket = new BroadcastPacket(diagnostics, NUMBEROFBCPFIELD);
			if (bPacket.InterpretBroadcast(st) == null)
			{
				diagnostics.BadPacketReceived();
				return;
			}
			lastUpdationInfoPacketRecvd = bPacket;
			if (eventInterface != null)
			{
				eventInterface.OnUpdationInfoArrived(bPacket);
			}

		}
		#endregion						

		/// <summary>
		/// The three HTTP notifications pass the reader's current data URL. readFeeds is read only
		/// when a listener is attached, so it must exist whenever one is.
		/// </summary>
		public void HttpDataRequested()
		{
			if (eventInterface != null)
			{
				eventInterface.OnHttpDataRequest(readFeeds.GetDataURL);
			}
		}
		public void HttpDataRequestComplete()
		{
			if (eventInterface != null)
			{
				eventInterface.OnHttpDataRequestComplete(readFeeds.GetDataURL);
			}
		}
		public void HttpDataRequestFailed()
		{
			if (eventInterface != null)
			{
				eventInterface.OnHttpDataRequestFailed(readFeeds.GetDataURL);
			}
		}
		
		/// <summary>
		/// Without a listener no proxy data can be supplied, so the answer is false.
		/// </summary>
		public bool GetProxyData()
		{
			if (eventInterface != null)
			{
				return eventInterface.GetProxyData();
			}
			return false;
		}
		public void StatusMessage(string message)
		{
			if (eventInterface != null)
			{
				eventInterface.StatusMessage(message);
			}
		}
		public void ErrorMessage(string message)
		{
			if (eventInterface != null)
			{
				eventInterface.ErrorMessage(message);
			}
		}
		/// <summary>
		/// Returns zero when no reader exists, so an empty queue and a missing reader look the same
		/// to the caller.
		/// </summary>
		public int GetQueueCount()
		{
			if (readFeeds != null)
			{
				return readFeeds.QueueCount;
			}
			return 0;
		}

		/// <summary>
		/// Called back by the quote interpreter through IndexingInterface. Keys are uppercased
		/// while stored values keep the caller's case. A null sId files the pair in the cash maps;
		/// any other value files it in the derivative maps with /sId appended to key and value. For
		/// example, source Src, UMC Abc, code 12 and sId 7 give key SRC.ABC/7 with value Abc/7, and
		/// key SRC.12/7 with value 12/7.
		/// </summary>
		public void AddToIndex(string sourceName, string UMC, string scripCode, string sId)
		{
			string UMCKey = sourceName + "." + UMC;
			string ScripCodeKey = sourceName + "." + scripCode;
			if (sId == null)
			{
				cashUMCIndex.Add(UMCKey.ToUpper(), UMC);
				cashScripCodeIndex.Add(ScripCodeKey.ToUpper(), scripCode);
			}
			else
			{
				UMCKey = UMCKey + "/" + sId;
				ScripCodeKey = ScripCodeKey + "/" + sId;
				derivativesUMCIndex.Add(UMCKey.ToUpper(), UMC + "/" + sId);
				derivativesScripCodeIndex.Add(ScripCodeKey.ToUpper(), scripCode + "/" + sId);
			}
		}

		#endregion
		#endregion
        #region "  Methods exposed Directly "
		/// <summary>
		/// Only sets the flag. initializeConnection reads it to build an HTTP connect URL instead
		/// of a socket login.
		/// </summary>
		public void setHTTPConnectOn()
		{
			httpConnect=true;
		}
		/// <summary>
		/// A SOCKS proxy is written into the collection that GetProperties returns. An HTTP proxy
		/// is kept here and handed to the reader by initializeConnection, which applies it only
		/// when both values were given.
		/// </summary>
		public void enableProxy(bool sockProxy, string proxyHost, int proxyPort)
		{
			if(sockProxy == true)
			{
				GetProperties()["socksProxyHost"] = proxyHost;
				GetProperties()["socksProxyPort"] = Convert.ToString(proxyPort);
			}
			else    // http based proxy
			{
				proxyServerIpAddress = proxyHost;
				proxyServerPort = proxyPort;
			}
		}

		/// <summary>
		/// Starts a polling HTTP reader with no host and port -1 that fetches url at refreshSpeed,
		/// with depth and news as flagged. If any reader already exists the call does nothing, so a
		/// socket session must be disconnected first.
		/// </summary>
		public void startHTTP(string url, int refreshSpeed, bool mdepth, bool news)
		{
			if (readFeeds != null)
			{
				return;
			}

			readFeeds = new FeedReader.FeedReader ( null, -1, this, registeredKeys, _proxySettings, userName);
			readFeeds.SetHttpOn();
			readFeeds.GetDataURL = url;
			readFeeds.MDepth = mdepth;
			readFeeds.News = news;
			readFeeds.RefreshSpeed = refreshSpeed;
			readFeeds.StartReader ();
		}
		/// <summary>
		/// Stops polling and clears the URL but keeps readFeeds. A later startHTTP therefore
		/// returns at once until disconnect drops the reader.
		/// </summary>
		public void stopHTTP()
		{
			if (readFeeds == null)
			{
				return;
			}
			readFeeds.Stop ();
			readFeeds.GetDataURL = null;
			readFeeds.IsHttp = false;
		}
		/// <summary>
		/// This function initializes the connection by making a connection 
		/// to the server using the specified ip address using a specified port. 
		/// After the connection is opened, an authentication 
		/// command is sent to the server. 
		/// </summary>
		/// <remarks>
		/// <para>
		/// The login command is set to priority 1 (highest).<BR/> 
		/// The reply (on success) typically takes the form of  
		/// </para>
		/// <para> 
		/// 306^Login is Successful âYour Service is {0} [OLD Feeds] 
		/// </para>
		/// OR <para> 
		/// 306^Login is Successful âYour Service is {0} $ (host:{1})($port:{2})  
		/// </para>
		/// <para>The server may send more information following the login response.</para>
		/// </remarks>
		/// <returns><B>true</B> on Success, otherwise returns <B>Error</B>.</returns>
        public bool initializeConnection()
        {
            // Needs a server address and protocol and a port other than zero. A port still at
            // Int32.MaxValue passes this check, and later checks look only at the UDP port.
            if (serverIpAddress == null || protocol == null || serverPortNumber == 0)
            {
                return false;
            }

            // Any earlier reader is dropped here without Stop or Disconnect, so call disconnect
            // first when reinitializing a live session.
            readFeeds = null;

            readFeeds = new FeedReader.FeedReader(serverIpAddress, serverPortNumber, this, registeredKeys, _proxySettings, userName);

            // The HTTP proxy from enableProxy is applied only when both host and port were set.
            if (proxyServerIpAddress != null && proxyServerPort != Int32.MaxValue)
            {
                readFeeds.ProxyServerIP = proxyServerIpAddress;
                readFeeds.ProxyServerPort = proxyServerPort;
            }
            readFeeds.ReceiveTimeOut = recvTimeOut;
            readFeeds.ConnectTimeOut = connectTimeOut;

            readFeeds.UdpPort = udpPortNumber;

            // There are three transport modes. Plain UDP hands withJFDHeaders to the reader and
            // needs a UDP port. TCP needs nothing further. Any other protocol is treated as UDP
            // and also needs the port. The optional multicast group is applied in both UDP cases.
            if (isPlainUDP.Equals(true))
            {
                readFeeds.PlainUDPOn = withJFDHeaders;
                if (udpPortNumber == Int32.MaxValue)
                {
                    return false;
                }
                if (multicastGroup != null)
                {
                    readFeeds.MulticastGroup = multicastGroup;
                }
            }
            else if (protocol.ToUpper().Equals("TCP".ToUpper()))
            {
                readFeeds.SetTcpOn();
            }
            else
            {
                if (udpPortNumber == Int32.MaxValue)
                {
                    return false;
                }
                if (multicastGroup != null)
                {
                    readFeeds.MulticastGroup = multicastGroup;
                }
                readFeeds.SetUdpOn();
            }

            // The touch-line feed (net position prices) has its own TCP reader whichever way the
            // broadcast feed connects; TouchLineconnect connects it.
            if (ConfigurationService.getTouchLineFeedIntegrated())
            {
                // The touch-line reader uses TCP with the same timeouts, proxy credentials and
                // user, but with its own address and port. It is built whichever transport the
                // main reader uses.
                this.touchlinereadFeeds = null;
                touchlinereadFeeds = new TouchLineFeedReader(touchlineIpAddress, touchlinePortNumber, this, registeredKeys, _proxySettings, userName);
                touchlinereadFeeds.ReceiveTimeOut = recvTimeOut;
                touchlinereadFeeds.ConnectTimeOut = connectTimeOut;
                touchlinereadFeeds.SetTcpOn();
            }
            // In HTTP mode the connect URL replaces the socket login, and the rest of this method
            // is skipped.
            if (httpConnect)
            {
                return makeHTTPConnectionString();
            }
            // checkProtocol compares exactly with UDP, so only that spelling yields 3; any other
            // value, in any letter case, yields 2.
            int serviceNumber = checkProtocol(protocol);
            if (oldFeed)
            {
                // The old-feed login always has four fields with the last one fixed at 1, for
                // example 1^user^pass^1, and it ignores service, group, filter and session.
                readFeeds.AuthenticateString = new StringBuilder("1" + "^" + userName + "^" + password + "^" + "1").ToString();
            }
            else
            {
                string authenticateString;
                // A service left at Int32.MaxValue is sent as the wildcard *, otherwise as its
                // number.
                if (service == Int32.MaxValue)
                {
                    authenticateString = new StringBuilder(serviceNumber + "^" + userName + "^" + password + "^" + "*" + "^" + group + "^").ToString();
                }
                else
                {
                    authenticateString = new StringBuilder(serviceNumber + "^" + userName + "^" + password + "^" + service + "^" + group + "^").ToString();
                }
                // Service number 3 adds the UDP port and, when domainIP is set, the domain address
                // and port, with a domainPort of -1 replaced by the UDP port. Example: protocol
                // UDP, user u, password p, no service, group g, UDP port 9000 and no domain give
                // 3^u^p^*^g^^9000^. With domainIP d the string ends ^9000^d^9000.
                if(serviceNumber == 3)
                {
                    authenticateString += "^" + udpPortNumber + "^" + (domainIP != null ? domainIP + "^" + (domainPort == -1 ? udpPortNumber : domainPort) : "");
                }
                // Filter and session fields are appended after that, each as ^value^, so the
                // finished string can contain consecutive '^' separators.
                if(feedFilter != NOFILTER)
                {
                    authenticateString += "^" +feedFilter + "^";
                }
                if (sessionNo != null)
                {
                    authenticateString = authenticateString + "^" + sessionNo + "^";
                }
                readFeeds.AuthenticateString = authenticateString;
            }

            return true;
        }
		/// <summary>
		/// This method connects to the servers using the ip address, port, service specified using the method
		/// <see cref="FeedReceiver.initializeConnection" /> and starts the <see cref="Thread" />.<BR/>
		/// The <see cref="Thread" />  continously receives quotes from the Feed Server.
		/// </summary>
		/// <returns>true if it connects successfully to the server, false if it cannot connect to the server.</returns>
		public bool connect()
		{
			// Needs initializeConnection first; without a reader it returns false. Exceptions from
			// the reader's Connect are reported through OnError and turned into false rather than
			// thrown.
			if (readFeeds == null)
			{
				return false;
			}
			
			try
			{
				readFeeds.Connect ();
				return true;
			}
			catch (Exception ex)
			{
				if (eventInterface != null)
				{
					eventInterface.OnError (ex.Message);
				}
			}
			return false;
		}

        /// <summary>
        /// Same as connect, but for the touch-line reader, which exists only when
        /// initializeConnection created it from configuration.
        /// </summary>
        public bool TouchLineconnect()
        {
            if (touchlinereadFeeds == null)
            {
                return false;
            }

            try
            {
                touchlinereadFeeds.Connect();
                return true;
            }
            catch (Exception ex)
            {
                if (eventInterface != null)
                {
                    eventInterface.OnError(ex.Message);
                }
            }
            return false;
        }
		/// <summary>
		/// Waits three seconds, then probes the server port with a plain TCP connect until one
		/// succeeds. Each refused attempt waits another three seconds and tries again for as long
		/// as the network reports available. A network reported as down returns false, and any
		/// other exception is swallowed with the same result.
		/// </summary>
		private bool IsFeedConnected()
		{
			Thread.Sleep(3000);
			Microsoft.VisualBasic.Devices.Computer c = new Microsoft.VisualBasic.Devices.Computer();
			TcpClient tcp;
			bool retry = true;
			try
			{
				do
				{
					if (c.Network.IsAvailable)
					{
						try
						{
                            tcp = new TcpClient(serverIpAddress, Convert.ToInt32(serverPortNumber));
							NetworkStream stream = tcp.GetStream();
							stream.Close();
							tcp.Close();
							return true;
						}
						catch (System.Net.Sockets.SocketException)  
						{
							retry = true;
						}
					}
					else
					{
						retry = false;
						return false;
					}
					Thread.Sleep(3000);
				} while (retry == true);
			}
			catch { }
			return false;
		}
		/// <summary>
		/// The method closes existing connection to disconnect and stops the RecvThread.
		/// </summary>
		
		public void disconnect()
		{
			// Lowers the reader flag first and waits one second before checking whether the reader
			// is still running or its flag was raised again. Only then is Stop called, followed by
			// Disconnect and dropping the reference.
			if (readFeeds != null)
			{
                readFeeds.ConnectionFlag = false;

				System.Threading.Thread.Sleep(1000);

                if (readFeeds.ReaderRunning || readFeeds.ConnectionFlag)
					readFeeds.Stop();

                if (readFeeds != null)
                {
					readFeeds.Disconnect();
				}
            
				readFeeds = null;
			}
            // The touch-line reader is shut down the same way after the main one, so a full
            // disconnect takes at least two seconds when both readers exist.
            if (touchlinereadFeeds != null)
            {
                touchlinereadFeeds.ConnectionFlag = false;

                System.Threading.Thread.Sleep(1000);

                if (touchlinereadFeeds.ReaderRunning || touchlinereadFeeds.ConnectionFlag)
                    touchlinereadFeeds.Stop();

                if (touchlinereadFeeds != null)
                {
                    touchlinereadFeeds.Disconnect();
                }

                touchlinereadFeeds = null;
            }
			// Diagnostics record the disconnect even when no reader existed.
			if (diagnostics != null)
			{
				diagnostics.Disconnect();
			}
		}

        /// <summary>
        /// A futures code cut at the delimiter keeps the rest as its SID, as the binary quotes set it
        /// (InterpretQuotes.updateQuoteTable), so the quotes raised for it reach its key.
        /// </summary>
        private static void SetFuturesSID(UmcData umcData, string iString, string scripCode)
        {
            // Example with a one-character futures delimiter written as ~: scripCode ABC~X3 gives
            // iString ABC, so Fando becomes true and SID becomes X3. A spread code keeps iString
            // at full length, so nothing is set.
            if (iString.Length < scripCode.Length)
            {
                umcData.Fando = true;
                umcData.SID = scripCode.Substring(iString.Length + InterpretQuotes.FuturesDelimiter.Length);
            }
        }

		/// <summary>
		/// Method used to add a particular UMC for a particular source.
		/// </summary>
		/// <param name="sourceName">contains the source name of the UMC</param>
		/// <param name="scripCode">scrip code is contained in the parameter</param>
		/// <param name="UMC">contains the umc</param>
		/// <param name="shortName">contains the short name</param>
		/// <param name="longName">contains the long name</param>
		/// <param name="addToServer">parameter indicates whether the UMC has to be added to Feed Server</param>
		/// <returns></returns>
		public QuotePacket addUMCKey(string sourceName, string scripCode, string UMC, string shortName, string longName,bool addToServer, string mapKey, String ClientCode, string TradingAccount)
		{
			// Creates or reuses the UmcData stored under mapKey and returns its QuotePacket.
			// Nothing is sent to the server here; SendUMCKey does that. An empty UMC, short name,
			// source or scrip code, a null long name, or a source missing from sourceReference all
			// give null.
			string iString;
			int keyPos;
			if (string.IsNullOrEmpty(UMC) || string.IsNullOrEmpty(shortName) || (longName == null) || string.IsNullOrEmpty(sourceName) || string.IsNullOrEmpty(scripCode))
			{
				return null;
			}

		    // Without a complete domain address, both interpreters' AllKeys mode is switched off,
		    // undoing an earlier addAllKeys.
		    if (domainIP == null || domainPort < 0)
		    {
		        iQuotes.AllKeys = false;
		        iMDepth.AllKeys = false;
		    }


			sourceName = sourceName.Trim ().ToUpper();
			// Source names are matched trimmed and uppercased, so ' src ' and SRC resolve to the
			// same source number.
			string strSourceNumber = (string) iQuotes.sourceReference.Get (sourceName);
			// get the source number
			if (strSourceNumber == null)
			{
				return null;			// source is not known
			}
			int sourceNumber = int.Parse (strSourceNumber);

			// first remove any spread or INGFUTURE qualifiers.
			if ((keyPos = UMC.IndexOf (InterpretQuotes.FuturesDelimiter)) != -1)
			{
				// The UMC keeps only the part before the futures delimiter.
				UMC = UMC.Substring (0, keyPos);
			}

			// iString is the base code, uppercased. A spread code stays whole; otherwise a futures
			// code is cut at the delimiter.
			iString = scripCode.ToUpper ();
            if ((keyPos = iString.IndexOf(InterpretQuotes.SpreadDelimiter)) != -1)
            {
                iString = scripCode.ToUpper();
            }
            else if ((keyPos = iString.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
            {
                iString = iString.Substring(0, keyPos);
            }

			// create entry of the UMC data.
			UmcData umcData = UMCReference [mapKey] as UmcData;
			// An existing entry under mapKey is reused as it is, so a second call with different
			// names does not change it.
			if (umcData == null)
			{
				umcData = new UmcData (sourceNumber, sourceName, iString, UMC, shortName, longName, iQuotes.ColumnCount, mapKey, ClientCode, TradingAccount);
				if (umcData == null)
				{
					return (null);
				}
				UMCReference.Add (mapKey, umcData);
			}
            // This also runs for reused entries, so the SID is refreshed from the current
            // scripCode each time.
            SetFuturesSID(umcData, iString, scripCode);
            // With both a client code and a trading account, a fresh UmcData is built and its
            // packet returned instead. That object is not stored in UMCReference, and the stored
            // entry stays as it was.
            if (ClientCode != null && TradingAccount != null && ClientCode != "" && TradingAccount != "")
            {
                umcData = new UmcData(sourceNumber, sourceName, iString, UMC, shortName, longName, iQuotes.ColumnCount, mapKey, ClientCode, TradingAccount);
            }
            return (umcData.QuotePacket);
		}



        /// <summary>
        /// Builds the same key as SendUMCKey and removes it from registeredKeys only; no delete
        /// command is sent.
        /// </summary>
        public void DeleteKeyFromRegisteredKeys(string mapKey, string scripCode, bool isQuoteCall)
        {
            string key = string.Empty, strSourceNumber = string.Empty, keyValue = string.Empty;
            // The source name is the part of mapKey before '!'. An unknown source leaves the
            // number empty, giving keys such as !ABC or .1!ABC.
            key = (mapKey.Split('!')[0]).ToString();
            if ((strSourceNumber = (string)iQuotes.sourceReference.Get(key)) != null)
            {
                int sourceNumber = int.Parse(strSourceNumber);
            }

            // With brkQuoteMdepth on, quote keys take .1 and depth keys .2. With it off, both are
            // plain number!SCRIP, so quote and depth calls target the same key.
            if (isQuoteCall)
                keyValue = strSourceNumber + (brkQuoteMdepth ? "." + QUOTEQUALIFIER : "") + "!" + scripCode.ToUpper();
            else
                keyValue = strSourceNumber + (brkQuoteMdepth ? "." + MDEPTHQUALIFIER : "") + "!" + scripCode.ToUpper();
            if (registeredKeys.Contains(keyValue))
            {
                registeredKeys.Remove(keyValue);
            }
            
        }

	    /// <summary>
	    /// Builds the key the same way as DeleteKeyFromRegisteredKeys and subscribes it through
	    /// addKey. For example, source number 4 and scrip abc give 4.1!ABC for a quote when
	    /// brkQuoteMdepth is on, otherwise 4!ABC.
	    /// </summary>
	    public void SendUMCKey(string mapKey, string scripCode, bool isQuoteCall)
        {
            string key = string.Empty, strSourceNumber = string.Empty, keyValue = string.Empty;
            key = (mapKey.Split('!')[0]).ToString();
            if ((strSourceNumber = (string)iQuotes.sourceReference.Get(key)) != null)
            {
                int sourceNumber = int.Parse(strSourceNumber);
            }
            
            if (isQuoteCall)
                keyValue = strSourceNumber + (brkQuoteMdepth ? "." + QUOTEQUALIFIER : "") + "!" + scripCode.ToUpper();
            else
                keyValue = strSourceNumber + (brkQuoteMdepth ? "." + MDEPTHQUALIFIER : "") + "!" + scripCode.ToUpper();

            addKey(keyValue);
        }

        public void SendTouchLineUMCKey(string mapKey, string scripCode, bool isQuoteCall)
        {
            string key = string.Empty, strSourceNumber = string.Empty, keyValue = string.Empty;
            key = (mapKey.Split('!')[0]).ToString();
            if ((strSourceNumber = (string)iQuotes.sourceReference.Get(key)) != null)
            {
                int sourceNumber = int.Parse(strSourceNumber);
            }
            // Touch-line keys carry the .3 qualifier regardless of brkQuoteMdepth, and addKey uses
            // that qualifier to route them to touch-line history.
            keyValue = strSourceNumber + ".3!" + scripCode.ToUpper();
            addKey(keyValue);
        }

        /// <summary>
        /// Returns the key a scrip would be registered under, without registering it; null for
        /// missing inputs or an unknown source. It reads the static iQuotes, so a FeedReceiver must
        /// have been constructed first. Only the final assignment counts: the full uppercased scrip
        /// code, futures suffix included, after the source number.
        /// </summary>
        public static string addIKey(string sourceName, string scripCode, string UMC, string mapKey)
		{
			string iString, interpretString;
			int keyPos;
            if (string.IsNullOrEmpty(UMC) || string.IsNullOrEmpty(sourceName) || string.IsNullOrEmpty(scripCode))
			{
				return null;
			}

			sourceName = sourceName.Trim ().ToUpper ();
			string strSourceNumber;
			if ((strSourceNumber = (string) iQuotes.sourceReference.Get (sourceName)) == null)
			{
				return null;			// source is not known
			}
			int sourceNumber = int.Parse (strSourceNumber);

			interpretString = strSourceNumber + "!" + scripCode.ToUpper ();

			// first remove any spread or INGFUTURE qualifiers.
			if ((keyPos = interpretString.IndexOf (InterpretQuotes.FuturesDelimiter)) != -1)
			{
				interpretString = interpretString.Substring (0, keyPos);
			}
			if ((keyPos = UMC.IndexOf (InterpretQuotes.FuturesDelimiter)) != -1)
			{
				UMC = UMC.Substring (0, keyPos);
			}

			iString = scripCode.ToUpper ();
			if ((keyPos = iString.IndexOf (InterpretQuotes.SpreadDelimiter)) != -1)
			{
				iString = scripCode.ToUpper ();
			}
			else if ((keyPos = iString.IndexOf (InterpretQuotes.FuturesDelimiter)) != -1)
			{
				iString = iString.Substring (0, keyPos);
			}
            // Example: number 4, scrip abc~x, brkQuoteMdepth on and depth registration off give
            // 4.1!ABC~X; with both on, the result is 4.2!ABC~X.
            interpretString = strSourceNumber + (brkQuoteMdepth ? "." + QUOTEQUALIFIER : "") + "!" + scripCode.ToUpper();
            if (brkQuoteMdepth && _registerMdepthPacket)
            {
                interpretString = strSourceNumber + "." + MDEPTHQUALIFIER + "!" + scripCode.ToUpper();
            }
            return interpretString;
		}



        /// <summary>
        /// Bulk form of addUMCKey that also subscribes. Each row holds source, scrip code, UMC,
        /// short name and long name, and the returned array lines up with the rows. An unknown
        /// source aborts the call with null, although rows before it are already stored and
        /// registered locally. Any exception is logged and also returns null.
        /// </summary>
        public QuotePacket[] addUMCKeys(string[][] scripDetails)
        {
            string iString;
            string key;
            string strSourceNumber;
            int sourceNumber;
            int keyPos;
            int id;
            string sourceName;
            string scripCode;
            string UMC, shortName, longName;
            UmcData umcData;
            QuotePacket[] returnValue;
            QuotePacket[] quotePackets;
            try
            {
                id = 0;
                quotePackets = new QuotePacket[scripDetails.Length];
                // As in addUMCKey, a missing domain address switches off AllKeys on both
                // interpreters before any key is added.
                if (domainIP == null || domainPort < 0)
                {
                    iQuotes.AllKeys = false;
                    iMDepth.AllKeys = false;
                }
                System.Collections.ArrayList registeredKeysArray = new ArrayList();
                System.Collections.ArrayList mdepthKeysArray = new ArrayList();

                foreach (string[] scrip in scripDetails)
                {
                    sourceName = scrip[0];
                    scripCode = scrip[1];
                    UMC = scrip[2];
                    shortName = scrip[3];
                    longName = scrip[4];
                    // mapKey uses the source name as passed, before trimming and uppercasing, so
                    // the same source spelled differently gets a separate UMCReference entry.
                    string mapKey = sourceName + "!" + scripCode;

                    // A row with any null field keeps its slot in the result, leaving null at that
                    // index.
                    if ((UMC == null) || (shortName == null) || (longName == null) || (sourceName == null) || (scripCode == null))
                    {
                        id += 1;
                        continue;
                    }

                    sourceName = sourceName.Trim().ToUpper();


                    if ((strSourceNumber = (string)iQuotes.sourceReference.Get(sourceName)) == null)
                    {
                        return null;
                    }
                    sourceNumber = int.Parse(strSourceNumber);

                    key = strSourceNumber + "!" + scripCode.ToUpper();

                    // first remove any spread or INGFUTURE qualifiers.
                    if ((keyPos = key.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
                    {
                        key = key.Substring(0, keyPos);
                    }
                    if ((keyPos = UMC.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
                    {
                        UMC = UMC.Substring(0, keyPos);
                    }

                    iString = scripCode.ToUpper();
                    if ((keyPos = iString.IndexOf(InterpretQuotes.SpreadDelimiter)) != -1)
                    {
                        iString = scripCode.ToUpper();
                    }
                    else if ((keyPos = iString.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
                    {
                        iString = iString.Substring(0, keyPos);
                    }

                    // create entry of the UMC data.
                    umcData = UMCReference[mapKey] as UmcData;

                    if (umcData == null)
                    {
                        umcData = new UmcData(sourceNumber, sourceName, iString, UMC, shortName, longName, iQuotes.ColumnCount, mapKey,"","");
                        UMCReference.Add(mapKey, umcData);
                    }
                    SetFuturesSID(umcData, iString, scripCode);
                    // The quote key uses the full scrip code, futures suffix included. It enters
                    // registeredKeys before the server is told, so a login resend includes it even
                    // if the asynchronous send has not run yet.
                    key = strSourceNumber + (brkQuoteMdepth ? "." + QUOTEQUALIFIER : "") + "!" + scripCode.ToUpper();
                    if (!registeredKeys.Contains(key))
                    {
                        registeredKeys.Add(key, 1);
                    }
                    // The send list skips duplicates within this call but not keys that were
                    // already registered, so adding a scrip again resends its subscription.
                    if (!registeredKeysArray.Contains(key))
                    {
                        registeredKeysArray.Add(key);
                    }
                    // Depth keys are sent only when newly registered, unlike quote keys.
                    if (brkQuoteMdepth && _registerMdepthPacket)
                    {
                        string keyMdepth = strSourceNumber + (brkQuoteMdepth ? "." + MDEPTHQUALIFIER : "") + "!" + scripCode.ToUpper();

                        if (!registeredKeys.Contains(keyMdepth))
                        {
                            registeredKeys.Add(keyMdepth, 1);
                            mdepthKeysArray.Add(keyMdepth);
                        }
                    }
                    
                    quotePackets[id] = umcData.QuotePacket;
                    id += 1;

                }
                // Both lists go to addKeys through BeginInvoke, so sending, history downloads and
                // chain lookups run on pool threads and this method returns without waiting. The
                // quote and depth sends are separate calls with no ordering between them.
                if (registeredKeysArray.Count > 0)
                {
                    AddScripKeysHandler d = new AddScripKeysHandler(this.addKeys);
                    d.BeginInvoke(registeredKeysArray, null, null);                    
                }
                if ((brkQuoteMdepth && _registerMdepthPacket) && mdepthKeysArray.Count > 0)
                {
                    AddScripKeysHandler d = new AddScripKeysHandler(this.addKeys);
                    d.BeginInvoke(mdepthKeysArray, null, null);
                }

                returnValue = quotePackets;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("addUMCKeys " + ex.Message + ex.StackTrace);
                return null;
            }
            return returnValue;
        }

        /// <summary>
        /// Touch-line form of addUMCKeys with the same row layout and return value. Keys are
        /// qualified .3 and sent through addTouchLineKeys on the touch-line reader. Only the quote
        /// interpreter's AllKeys is switched off, and no futures SID is set on the entries.
        /// </summary>
        public QuotePacket[] addTouchLineUMCKeys(string[][] scripDetails)
        {
            string iString;
            string key;
            string strSourceNumber;
            int sourceNumber;
            int keyPos;
            int id;
            string sourceName;
            string scripCode;
            string UMC, shortName, longName;
            UmcData umcData;
            QuotePacket[] returnValue;
            QuotePacket[] quotePackets;
            try
            {
                id = 0;
                quotePackets = new QuotePacket[scripDetails.Length];
                if (domainIP == null || domainPort < 0)
                {
                    iQuotes.AllKeys = false;
                }
                System.Collections.ArrayList registeredKeysArray = new ArrayList();
                System.Collections.ArrayList mdepthKeysArray = new ArrayList();

                foreach (string[] scrip in scripDetails)
                {
                    sourceName = scrip[0];
                    scripCode = scrip[1];
                    UMC = scrip[2];
                    shortName = scrip[3];
                    longName = scrip[4];
                    string mapKey = sourceName + "!" + scripCode;

                    if ((UMC == null) || (shortName == null) || (longName == null) || (sourceName == null) || (scripCode == null))
                    {
                        id += 1;
                        continue;
                    }

                    sourceName = sourceName.Trim().ToUpper();


                    if ((strSourceNumber = (string)iQuotes.sourceReference.Get(sourceName)) == null)
                    {
                        return null;
                    }
                    sourceNumber = int.Parse(strSourceNumber);

                    key = strSourceNumber + "!" + scripCode.ToUpper();

                    // first remove any spread or INGFUTURE qualifiers.
                    if ((keyPos = key.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
                    {
                        key = key.Substring(0, keyPos);
                    }
                    if ((keyPos = UMC.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
                    {
                        UMC = UMC.Substring(0, keyPos);
                    }

                    iString = scripCode.ToUpper();
                    if ((keyPos = iString.IndexOf(InterpretQuotes.SpreadDelimiter)) != -1)
                    {
                        iString = scripCode.ToUpper();
                    }
                    else if ((keyPos = iString.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
                    {
                        iString = iString.Substring(0, keyPos);
                    }
                    // create entry of the UMC data.
                    umcData = UMCReference[mapKey] as UmcData;

                    if (umcData == null)
                    {
                        umcData = new UmcData(sourceNumber, sourceName, iString, UMC, shortName, longName, iQuotes.ColumnCount, mapKey, "", "");
                        UMCReference.Add(mapKey, umcData);
                    }
                    key = strSourceNumber + ".3!" + scripCode.ToUpper();
                    if (!registeredKeys.Contains(key))
                    {
                        registeredKeys.Add(key, 1);
                    }
                    if (!registeredKeysArray.Contains(key))
                    {
                        registeredKeysArray.Add(key);
                    }

                    quotePackets[id] = umcData.QuotePacket;
                    id += 1;
                }
                if (registeredKeysArray.Count > 0)
                {
                    AddScripKeysHandler d = new AddScripKeysHandler(this.addTouchLineKeys);
                    d.BeginInvoke(registeredKeysArray, null, null);
                }
                returnValue = quotePackets;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("addTouchLineUMCKeys " + ex.Message + ex.StackTrace);
                return null;
            }
            return returnValue;
        }



        /// <summary>
        /// Creates or reuses the UmcData under mapKey like addUMCKey, but returns its depth packet
        /// and sets no SID. Nothing is registered or sent.
        /// </summary>
        public MDepthPacket addMdepthUMCKey(string sourceName, string scripCode, string UMC, string shortName, string longName, bool addToServer, string mapKey)
        {
            string key;
            int keyPos;

            if ((UMC == null) || (shortName == null) || (longName == null) || (sourceName == null) || (scripCode == null))
            {
                return null;
            }

            if (domainIP == null || domainPort < 0)
            {
                iQuotes.AllKeys = false;
                iMDepth.AllKeys = false;
            }

            sourceName = sourceName.Trim().ToUpper();
            string strSourceNumber;
            if ((strSourceNumber = (string)iQuotes.sourceReference.Get(sourceName)) == null)
            {
                return null;			// source is not known
            }
            int sourceNumber = int.Parse(strSourceNumber);

            key = strSourceNumber + "!" + scripCode.ToUpper();

            // first remove any spread or INGFUTURE qualifiers.
            if ((keyPos = key.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
            {
                key = key.Substring(0, keyPos);
            }
            if ((keyPos = UMC.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
            {
                UMC = UMC.Substring(0, keyPos);
            }

            string iString;
            iString = scripCode.ToUpper();
            if ((keyPos = iString.IndexOf(InterpretQuotes.SpreadDelimiter)) != -1)
            {
                iString = scripCode.ToUpper();
            }
            else if ((keyPos = iString.IndexOf(InterpretQuotes.FuturesDelimiter)) != -1)
            {
                iString = iString.Substring(0, keyPos);
            }

            // create entry of the UMC data.
            UmcData umcData = UMCReference[mapKey] as UmcData;

            if (umcData == null)
            {
                umcData = new UmcData(sourceNumber, sourceName, iString, UMC, shortName, longName, iQuotes.ColumnCount, mapKey,"","");
                if (umcData == null)
                {
                    return (null);
                }

                UMCReference.Add(mapKey, umcData);
                key = scripCode.ToUpper();
                if ((keyPos = key.IndexOf(FuturesDelimiter)) != -1)
                {
                    key = key.Substring(0, keyPos);
                }
            }
            return umcData.MdepthPacket;
        }

		/// <summary>
		/// Method used to add derivative chains based on source and the scripcode.
		/// </summary>
		/// <param name="sourceName">source to which the derivative chain is to be added.</param>
		/// <param name="scripCode">contains the scripcode of the derivative chain needs to be added.</param>
		public void addDerivativeChain(string sourceName, string scripCode)
		{
			// Asks the server for a scrip's derivative chain: over the socket normally, or as an
			// HTTP command in HTTP mode. Nothing is sent when the reader is missing or not
			// connected, and registeredKeys is not touched.
			sourceName = sourceName.Trim().ToUpper();
			string strSourceNumber;
			if ((strSourceNumber = (string) iQuotes.sourceReference.Get (sourceName)) == null)
			{
				return;			// source is not known
			}
            string key = strSourceNumber + (brkQuoteMdepth ? "." + QUOTEQUALIFIER : "") + "!" + scripCode.ToUpper();

            if (readFeeds != null && readFeeds.ConnectionFlag)
            {
                if (!readFeeds.IsHttpConnect)
                {
                    string token = new StringBuilder("addderivativechain^" + key + "\n").ToString();
                    readFeeds.SendCommand(token);
                }
                else
                {
                    readFeeds.SendHttpCommand(userName, "ADDDERIVATIVECHAIN", key);
                }
            }
		}
        // Islamic Equity 

		public void addAuctionChain(string sourceName)
		{
			// Sends only the source number for an auction chain, for example addauctionchain^4. An
			// unknown source, or one whose number is empty, sends nothing.
			sourceName = sourceName.Trim().ToUpper();
            string strSourceNumber = iQuotes.sourceReference.Get(sourceName) as string;
            if (string.IsNullOrEmpty(strSourceNumber))
			{
				return;			// source is not known
			}
          
            if (readFeeds != null && readFeeds.ConnectionFlag)
            {
                string token = "addauctionchain^" + strSourceNumber + "\n";
                readFeeds.SendCommand(token);
            }
		}
        /// <summary>
        /// Each entry is a subscription chunk: a count followed by '^'-separated number!code keys.
        /// Every key is first registered with the interpreter as an auction UMC, then history is
        /// fetched for each chunk, and then each chunk is sent as addkey. Nothing happens unless
        /// the reader is connected.
        /// </summary>
        public void addAuctionChainAscii(ArrayList sourceName)
        {
            if (readFeeds != null && readFeeds.ConnectionFlag)
            {
                string scIDList;
                string[] scIDs;
                foreach (string scrip in sourceName)
                {
                    // Skips the count field. The search for '^' starts at index 1, so
                    // 2^29.1!ABCDEF^5.1!XY^ leaves 29.1!ABCDEF^5.1!XY^, and the empty last field
                    // is skipped below.
                    scIDList = scrip.Substring(scrip.IndexOf('^', 1) + 1);
                    scIDs = scIDList.Split('^');
                    for (int i = 0; i < scIDs.Length; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(scIDs[i]))
                        {
                            // Keys starting 29. go under the first auction source, with the last
                            // two characters of the code dropped for the short name (ABCDEF gives
                            // ABCD). All other keys go under the second source with the code
                            // unchanged.
                            if (scIDs[i].StartsWith("29."))
                            {
                                iQuotes.AddUMCForAuction("NSEAU", scIDs[i].Split('!')[1], null, scIDs[i].Split('!')[1].Substring(0, scIDs[i].Split('!')[1].Length - 2), "", "NSEAU!" + scIDs[i].Split('!')[1]);
                            }
                            else
                            {
                                iQuotes.AddUMCForAuction("BSEAU", scIDs[i].Split('!')[1], null, scIDs[i].Split('!')[1], "", "BSEAU!" + scIDs[i].Split('!')[1]);
                            }
                        }

                    }
                }
                // History failures are swallowed per chunk, so one failing chunk does not stop the
                // subscriptions that follow.
                foreach (String key in sourceName)
                {
                    // used to get the HistoryPacket from HTTP URL
                    try
                    {
                        GetHistoryPacket(key.Split(new char[] { '^' }, 2)[1]);
                    }
                    catch { }
                }

                // Each chunk "count^key^..^" goes out as a subscription, as addKeys sends its bundles.
                foreach (String key in sourceName)
                {
                    // Chunks already carry their count, so the command reads like
                    // addkey^2^29.1!ABCDEF^5.1!XY^.
                    readFeeds.SendCommand("addkey^" + key + "\n");
                }

            }
        }
        //OFS
        public void addOFSDataAscii(Dictionary<string, string> sourceName)
        {
            // OFS form of addAuctionChainAscii. The dictionary keys are the chunks, and each value
            // is a comma-separated list of series matched by position to the chunk's keys, so a
            // chunk must hold at least as many keys as its value has series.
            if (readFeeds != null && readFeeds.ConnectionFlag)
            {
                string OFSData, scIDList;
                string[] scIDs,Series;
                foreach (string scrip in sourceName.Keys)
                {
                    OFSData = sourceName[scrip];
                    scIDList = scrip.Substring(scrip.IndexOf('^', 1) + 1);
                    scIDs = scIDList.Split('^');
                    Series = OFSData.Split(',');
                    for (int i = 0; i < Series.Length; i++)
                    {
                        if (scIDs[i].StartsWith("29."))
                        {
                            iQuotes.AddUMCForOFS("OFSNSE", scIDs[i].Split('!')[1], Series[i], scIDs[i].Split('!')[1].Substring(0, scIDs[i].Split('!')[1].Length - 2), "", "OFSNSE!" + scIDs[i].Split('!')[1]);
                        }
                        else
                        {
                            iQuotes.AddUMCForOFS("OFSBSE", scIDs[i].Split('!')[1], Series[i], scIDs[i].Split('!')[1], "", "OFSBSE!" + scIDs[i].Split('!')[1]);
                        }
                    }
                }
                foreach (String key in sourceName.Keys)
                {
                    // used to get the HistoryPacket from HTTP URL
                    try
                    {
                        GetHistoryPacket(key.Split(new char[] { '^' }, 2)[1]);
                    }
                    catch { }
                }

                foreach (String key in sourceName.Keys)
                {
                    // Keys are sent exactly as stored, without an addkey prefix or newline added
                    // here.
                    readFeeds.SendCommand(key);
                }

            }
        }

		/// <summary>
		/// Deletes the quote key from its registeredKeys and removes the quote from the Feed Server's list (.key).
		/// </summary>
		/// <param name="sourceName">contains the source number of the UMC to be deleted.</param>
		/// <param name="scripCode">contains the UMC of the quote to be deleted.</param>
		/// <returns> UMC key
		/// </returns>
		public string deleteUMCKey(string sourceName, string scripCode)
		{

			// Unsubscribes a scrip's quote key and returns it, but only when UMCReference holds an
			// entry under the uppercased source name and the scrip code as given. Otherwise it
			// returns null and sends nothing. The UmcData itself stays in UMCReference.
			if (sourceName == null || scripCode == null)
			{
				return null;
			}
			 
			sourceName = sourceName.Trim().ToUpper();

			string strSourceNumber;

			if ((strSourceNumber = (string)iQuotes.sourceReference.Get(sourceName)) == null)
			{
				return null;			// source is not known
			}

		    strSourceNumber = strSourceNumber + (brkQuoteMdepth ? "." + QUOTEQUALIFIER : "") + "!" + scripCode.ToUpper();
            if (UMCReference.Get(sourceName + "!" + scripCode) != null)
            {
                deleteKey(strSourceNumber);
                return strSourceNumber;
            }
            else
            {
                return null;
            }
		}
					

		
		/// <summary>
		/// deletes the UMC instance corresponding to the source and scrip from the UMCReference.<BR/>
		/// also removes the quote from the Feed Server's list (.key)
		/// </summary>
		/// <param name="sourceName">contains the source name of the UMC to be deleted.</param>
		/// <param name="scripCode">contains the UMC of the quote to be deleted.</param>

		public string deleteMdepthUMCKey(string sourceName, string scripCode)
		{

			// Depth counterpart of deleteUMCKey. It uses the .2 qualifier when brkQuoteMdepth is
			// on and makes the same UMCReference check.
			if (sourceName == null || scripCode == null)
			{
				return null;
			}
			 
			sourceName = sourceName.Trim().ToUpper();
			
			string strSourceNumber;

			if ((strSourceNumber = (string)iQuotes.sourceReference.Get(sourceName)) == null)
			{
				return null;			// source is not known
			}

            strSourceNumber = strSourceNumber + (brkQuoteMdepth ? "." + MDEPTHQUALIFIER : "") + "!" + scripCode.ToUpper();
			if (UMCReference.Get(sourceName + "!" + scripCode) != null)
			{
                deleteKey(strSourceNumber);
                return strSourceNumber;
			}
            else
            {
                return null;
            }
		}
		/// <summary>
		/// Sends a command like "add quote scrip".
		/// </summary>
		/// <param name="key">key under which the scrip is added</param>
		public void addKey(string key)
		{
			// Subscribes one key; with a reader, the key's qualifier picks the path. .1 and .3
			// keys fetch history first when service history is enabled, and .2 keys when depth
			// history is; each then sends addkey^1^key. Anything else sends add^1^key. The key is
			// registered locally even without a reader, so the login resend in ConnectSucceeded
			// picks it up later.
			if (registeredKeys == null)
			{
				return;
			}
            if (readFeeds !=null)
            {
               // used to get the HistoryPacket from HTTP URL
               if (key.Contains(".1!") && ConfigurationService.IsHistoryPacketFromService)
                {
                    // History is fetched synchronously on the caller's thread before the
                    // subscription goes out, so its packets are interpreted first.
                    GetHistoryPacket(key);
                    string token = new StringBuilder("addkey^" + "1^" + key + "\n").ToString();
                    readFeeds.SendCommand(token);
                }
                else if (key.Contains(".2!") && ConfigurationService.IsDepthHistoryPacketFromService)
                {
                    GetHistoryPacket(key);
                    string token = new StringBuilder("addkey^" + "1^" + key + "\n").ToString();
                    readFeeds.SendCommand(token);
                }
                else if (key.Contains(".3!") && ConfigurationService.IsHistoryPacketFromService)
                {
                    // Touch-line history is requested under the .1 form of the key, so 4.3!ABC
                    // becomes 4.1!ABC, while the subscription keeps .3.
                    GetTouchLineHistoryPacket(key.Replace(".3!", ".1!"));
                    string tokenTouchLine = new StringBuilder("addkey^" + "1^" + key + "\n").ToString();
                    readFeeds.SendCommand(tokenTouchLine);
                }
                else
                {
                    string token = new StringBuilder("add^" + "1^" + key + "\n").ToString();
                    readFeeds.SendCommand(token);
                }
            }
			// Registration happens after the send, and a key that is already present is not added
			// twice.
			if (!registeredKeys.Contains (key))
			{
				registeredKeys.Add (key, 1);
			}
		}

        /// <summary>
        /// Downloads recent packets for one key or a '^'-separated key list. Each returned line
        /// goes to the reader's ASCII or standard parser, as configuration selects, so the packets
        /// arrive through the normal callbacks. Every failure is logged rather than thrown.
        /// </summary>
        private void GetHistoryPacket(string key)
        {
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // One trailing '^' is removed, so a bundle tail like 29.1!A^5.1!B^ is sent as
                    // 29.1!A^5.1!B.
                    if (key.EndsWith("^"))
                    {
                        key = key.Remove(key.LastIndexOf('^'));
                    }
                }

                if (!string.IsNullOrEmpty(key))
                {
                    string result = string.Empty;
                    string url = EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getHistoryPacket?";
                    string param = "Tickers=" + HttpUtility.UrlEncode(key) + "&Compressed=false";

                    JavaScriptSerializer sz = new JavaScriptSerializer();
                    url = url + param;
                    if (ConfigurationService.ApplyApiUrlEncryption)//For URL Encryption
                    {
                        // Sets the process-wide ServicePointManager protocol flags before the
                        // request, which affects every later web request in the process, not only
                        // this one.
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType)(48 | 192 | 768 | 3072 | 12288);
                    }
                    IWebProxy proxy;
                    // Gives the shared default system proxy the process's default credentials
                    // before the download.
                    proxy = WebRequest.DefaultWebProxy;
                    proxy.Credentials = CredentialCache.DefaultCredentials;

                    WebClient wc = new WebClient();
                    wc.Proxy = proxy;

                    String output = wc.DownloadString(url);
                    // The response is a JSON object of string fields, and only an ErrorCode of 0
                    // with non-null data is used. A missing field throws inside the inner try and
                    // leaves strData empty, so no lines are parsed.
                    Dictionary<string, string> responseFields = sz.Deserialize<Dictionary<string, string>>(output);
                    string strData = string.Empty;
                    int ErrorCode;
                    if (responseFields != null)
                    {
                        try
                        {
                            if (responseFields["data"] != null)
                            {
                                ErrorCode = Convert.ToInt32(responseFields["ErrorCode"].ToString());
                                if (ErrorCode.Equals(0))
                                {
                                    strData = responseFields["data"].ToString();
                                }
                            }
                        }
                        catch { }
                    }
                    // Data lines are separated by newlines and empty lines are skipped. readFeeds
                    // must exist here; otherwise the outer catch logs the error.
                    string[] lines = strData.Split('\n');
                    foreach (string s in lines)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            if (ConfigurationService.IsAsciiFeedStructure)
                            {
                                readFeeds.InterpretPacketListAsciiFeed(s);
                            }
                            else
                            {
                                readFeeds.InterpretPacketList(s);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("FeedReceiver-GetHistoryPacket() for keys : " + key, ex, "");
            }

        }

        /// <summary>
        /// Downloads last price, bid and offer for touch-line keys from the configured service. It
        /// seeds quote packets that do not exist yet and pushes prices into the net-position cache
        /// for keys listed in TouchLinedic. Errors for the whole call are logged, while an error on
        /// one line only skips that line.
        /// </summary>
        private void GetTouchLineHistoryPacket(string key)
        {
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    if (key.EndsWith("^"))
                    {
                        key = key.Remove(key.LastIndexOf('^'));
                    }
                }

                if (!string.IsNullOrEmpty(key))
                {
                    IWebProxy proxy;
                    proxy = WebRequest.DefaultWebProxy;
                    proxy.Credentials = CredentialCache.DefaultCredentials;

                    WebClient wc = new WebClient();
                    wc.Proxy = proxy;

                    string url = "";
                    // The service takes tickers separated by commas, so a bundle 4.1!A^4.1!B
                    // becomes 4.1!A,4.1!B before URL encoding.
                    key = key.Replace('^', ',');

                    url = "http://" + ConfigurationService.ServiceIPAddress + ":" + ConfigurationService.ServicePortNumber + "/Services/TickerPlantServices.GetSpecifiedQuoteEx?"
                        + "Exchange=NSE" + "&" + "Tickers=" + HttpUtility.UrlEncode(key) + "&" + "Columns=LTP,BidPrice,OfferPrice";

                    string output = wc.DownloadString(url);
                    // The reply is Base64 text of gzip data, decoded as ASCII. Decompress returns
                    // null for bad data, which then throws and is logged by the outer catch.
                    Byte[] bytes = Convert.FromBase64String(output);
                    var decompressed = Decompress(bytes);
                    string resultCompress = ASCIIEncoding.ASCII.GetString(decompressed);

                    String[] res = resultCompress.Split('\n');
                    double Balance = 0;
                    double BidPrice = 0;
                    double OfferPrice = 0;
                    string TouchLineKey = string.Empty;
                    string exchange = string.Empty;
                    bool Futures = false;
                    foreach (string s in res)
                    {
                        // Each line is split on '|': the key comes first, and columns[1] to
                        // columns[3] are read as Balance, BidPrice and OfferPrice. Lines with two
                        // or fewer fields are skipped.
                        String[] columns = s.Split('|');
                        try
                        {
                            if (columns.Length > 2)
                            {// Exchange Name
                                // The exchange name comes from substring checks on the key, tested
                                // in order so that the first match wins. A ~F or ~O in the key
                                // marks futures and options for the first two branches.
                                if (columns[0].Contains("4.1"))
                                {
                                    if (columns[0].Contains("~F") || columns[0].Contains("~O"))
                                    {
                                        exchange = "FONSE";
                                        Futures = true;
                                    }
                                    else
                                        exchange = "NSE";
                                }
                                else if (columns[0].Contains("1.1"))
                                {
                                    if (columns[0].Contains("~F") || columns[0].Contains("~O"))
                                    {
                                        exchange = "FOBSE";
                                        Futures = true;
                                    }
                                    else
                                        exchange = "BSE";
                                }
                                else if (columns[0].Contains("17.1"))
                                {
                                    exchange = "CDBSE";
                                }
                                else if (columns[0].Contains("13.1"))
                                {
                                    exchange = "CDNSE";
                                }
                                else if (columns[0].Contains("7.1"))
                                {
                                    exchange = "MCX";
                                }
                                else if (columns[0].Contains("14.1"))
                                {
                                    exchange = "MCXSX";
                                }
                                else if (columns[0].Contains("8.1"))
                                {
                                    exchange = "NCDEX";
                                }
                                else if (columns[0].Contains("20.1"))
                                {
                                    exchange = "OFSNSE";
                                }
                                else if (columns[0].Contains("5.1"))
                                {
                                    exchange = "COMNSE";
                                }
                                else if (columns[0].Contains("2.1"))
                                {
                                    exchange = "COMBSE";
                                }
                                else if(columns[0].Contains("11.1"))
                                {
                                    exchange = "SLBMN";
                                }
                                    


                                // Empty fields count as 0. Numbers are parsed with the invariant
                                // culture, so a dot is the decimal separator on any locale.
                                if (!string.IsNullOrEmpty(columns[1]))
                                {
                                    Balance = Convert.ToDouble(columns[1], CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    Balance = 0;
                                }
                                if (!string.IsNullOrEmpty(columns[2]))
                                {
                                    BidPrice = Convert.ToDouble(columns[2], CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    BidPrice = 0;
                                }

                                if (!string.IsNullOrEmpty(columns[3]))
                                {
                                    OfferPrice = Convert.ToDouble(columns[3], CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    OfferPrice = 0;
                                }


                                string exchangeNumber = string.Empty;

                                // The two futures-and-options names map back to their cash names
                                // for the quote table lookup, while the TouchLinedic lookup below
                                // uses the unmapped name.
                                if (exchange.Equals("FONSE"))
                                    exchangeNumber ="NSE";
                                else if (exchange.Equals("FOBSE"))
                                    exchangeNumber ="BSE";
                                else
                                    exchangeNumber = exchange;

                                // A quote packet is seeded from this line only when none exists
                                // yet under name!code.
                                if (iQuotes.getQuotePacket(exchangeNumber + "!" + columns[0].Split('!')[1]) == null)
                                    iQuotes.interpretTouchLinePacketHistoryAscii(s);

                                if (ConfigurationService.TouchLinedic.ContainsKey(exchange + "!" + columns[0].Split('!')[1]))
                                {
                                    TouchLineKey = ConfigurationService.TouchLinedic[exchange + "!" + columns[0].Split('!')[1]];
                                    // Only a non-zero Balance updates the cache, and the update is
                                    // started asynchronously without waiting.
                                    if (Balance != 0)
                                    {
                                        asyncUpdateNetPosition.BeginInvoke(TouchLineKey, Balance, exchange, Futures, BidPrice, OfferPrice, null, null);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("FeedReceiver-GetTouchLineHistoryPacket() for keys : " + key, ex, "");
            }
        }

        /// <summary>
        /// Fetches the ticker list of a derivative chain, split on '^', and subscribes it in
        /// bundles of 50 as Add^count^keys commands. Errors are logged under the history-packet
        /// label.
        /// </summary>
        private void GetDerivativeChainKeyList(string key)
        {
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    if (key.EndsWith("^"))
                    {
                        key = key.Remove(key.LastIndexOf('^'));
                    }
                }

                if (!string.IsNullOrEmpty(key))
                {
                    string result = string.Empty;
                    string url = EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getDerivativeChainTickers?";
                    string param = "Key=" + HttpUtility.UrlEncode(key) + "&Compressed=false";

                    JavaScriptSerializer sz = new JavaScriptSerializer();
                    url = url + param;
                    if (ConfigurationService.ApplyApiUrlEncryption)//For URL Encryption
                    {
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType)(48 | 192 | 768 | 3072 | 12288);
                    }
                    IWebProxy proxy;
                    proxy = WebRequest.DefaultWebProxy;
                    proxy.Credentials = CredentialCache.DefaultCredentials;

                    WebClient wc = new WebClient();
                    wc.Proxy = proxy;
                    result = wc.DownloadString(url);

                    string[] tmpKeyList = result.Split('^');
                    ArrayList aListKeyBundle = new ArrayList();

                    int tickerCntInBlk = 50;
                    string tmpdd;
                    bool IsRecordsEnd;

                    // Same bundling as addKeys: 120 tickers give bundles of 50, 50 and 20. A reply
                    // ending in '^' yields an empty final ticker that is still counted.
                    do
                    {
                        tmpdd = "";
                        IsRecordsEnd = false;

                        int CntRecordsToTake = tmpKeyList.Length - (aListKeyBundle.Count) * tickerCntInBlk;

                        if (CntRecordsToTake > tickerCntInBlk)
                        {
                            CntRecordsToTake = tickerCntInBlk;
                        }
                        else
                        {
                            IsRecordsEnd = true;
                        }

                        for (int i = 0; i < CntRecordsToTake; i++)
                        {
                            int strpos = i + (aListKeyBundle.Count) * tickerCntInBlk;
                            tmpdd += tmpKeyList[strpos] + "^";
                        }

                        tmpdd = CntRecordsToTake + "^" + tmpdd;
                        aListKeyBundle.Add(tmpdd);
                    } while (!IsRecordsEnd);

                    for (int i = 0; i < aListKeyBundle.Count; i++)
                    {
                        // These commands start with Add and carry no newline, unlike the add^ and
                        // addkey^ commands sent elsewhere.
                        readFeeds.SendCommand("Add^" + aListKeyBundle[i].ToString());
                    }

                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("FeedReceiver-GetHistoryPacket() for keys : " + key, ex, "");
            }

        }

        /// <summary>
        /// Inflates a gzip buffer in 4096-byte reads into a growing MemoryStream. Any failure,
        /// including invalid gzip data, returns null instead of throwing.
        /// </summary>
        public byte[] Decompress(byte[] gzip)
        {
            try
            {
                using (GZipStream stream = new GZipStream(new MemoryStream(gzip),
                      CompressionMode.Decompress))
                {
                    byte[] buffer = new byte[4096];
                    using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
                    {
                        int bytesRead;
                        do
                        {
                            bytesRead = stream.Read(buffer, 0, 4096);
                            if (bytesRead > 0)
                            {
                                memoryStream.Write(buffer, 0, bytesRead);
                            }
                        }
                        while (bytesRead > 0);
                        return memoryStream.ToArray();
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Called through BeginInvoke from addUMCKeys. It groups the keys into bundles, then either
        /// requests a derivative chain or subscribes each bundle, depending on one-shot
        /// configuration flags.
        /// </summary>
        private void addKeys(ArrayList addKeysCommands)
        {
            if ((registeredKeys == null) || (addKeysCommands == null))
            {
                return;
            }
            else if (addKeysCommands.Count <= 0)
            {
                return;
            }

            ArrayList aListKeyBundle = new ArrayList();

            int tickerCntInBlk = 50;
            string tmpdd;
            bool IsRecordsEnd;

            // Each pass takes the keys not yet bundled, capped at 50, and the pass that fits ends
            // the loop. Bundles look like count^k1^...^kn^, so 101 keys give bundles of 50, 50 and
            // 1, and exactly 100 give two bundles of 50.
            do
            {
                tmpdd = "";
                IsRecordsEnd = false;

                int CntRecordsToTake = addKeysCommands.Count - (aListKeyBundle.Count) * tickerCntInBlk;

                if (CntRecordsToTake > tickerCntInBlk)
                {
                    CntRecordsToTake = tickerCntInBlk;
                }
                else
                {
                    IsRecordsEnd = true;
                }

                for (int i = 0; i < CntRecordsToTake; i++)
                {
                    int strpos = i + (aListKeyBundle.Count) * tickerCntInBlk;
                    tmpdd += addKeysCommands[strpos] + "^";
                }

                tmpdd = CntRecordsToTake + "^" +tmpdd;
                aListKeyBundle.Add(tmpdd);
            } while (!IsRecordsEnd);
            // Without a reader this returns before the configuration flags are reset, so they stay
            // set for the next call.
            if (readFeeds == null)
                return;
            bool IsOptions;
            string token;
            // In derivative-chain mode the keys are not subscribed one by one. A chain is
            // requested for the base code of the first key in the first bundle. Any key containing
            // ~O: selects the suffix ~; otherwise ~F is used.
            if (ConfigurationService.IsDerivativeChainKey)
            {
                // used to get the HistoryPacket from HTTP URL
                IsOptions = false;
                foreach (string cmd in addKeysCommands)
                {

                    if (cmd.Contains("~O:"))
                    {
                        IsOptions = true;
                        break;
                    }
                }

                // With service history, history is fetched for every bundle, and
                // GetDerivativeChainKeyList then fetches and subscribes the chain. Otherwise the
                // server is asked directly with addderivativechain. Example: a first key of
                // 4.1!ABC~F1 gives the chain key 4.1!ABC~F.
                if (ConfigurationService.IsHistoryPacketFromService)
                {
                    try
                    {
                        for (int i = 0; i < aListKeyBundle.Count; i++)
                        {
                            GetHistoryPacket(aListKeyBundle[i].ToString().Split(new char[] { '^' }, 2)[1]);
                        }
                    }
                    catch { }
                    if (IsOptions)
                    {
                        string key = aListKeyBundle[0].ToString().Split('^')[1];
                        GetDerivativeChainKeyList(key.Split('~')[0] + "~");
                    }
                    else
                    {
                        string key = aListKeyBundle[0].ToString().Split('^')[1];
                        GetDerivativeChainKeyList(key.Split('~')[0] + "~F");
                    }
                }
                else
                {
                    if (IsOptions)
                    {
                        token = "addderivativechain^" + aListKeyBundle[0].ToString().Split('^')[1].Split('~')[0] + "~" + "\n";
                    }
                    else
                    {
                        token = "addderivativechain^" + aListKeyBundle[0].ToString().Split('^')[1].Split('~')[0] + "~F" + "\n";
                    }
                    readFeeds.SendCommand(token);
                }
            }
            else
            {
                foreach (string s in aListKeyBundle)
                {
                // Normal mode. A connected reader gets addkey bundles with history first when
                // service history is on and scanning is off, otherwise add bundles. A reader that
                // is not connected gets the bundles as HTTP ADDKEY commands.
                if (readFeeds != null && readFeeds.ConnectionFlag)
                {
                    if (ConfigurationService.IsHistoryPacketFromService && !ConfigurationService.IsApplyScanning)
                    {
                        // used to get the HistoryPacket from HTTP URL
                        try
                        {
                            GetHistoryPacket(s.Split(new char[] { '^' }, 2)[1]);
                        }
                        catch { }
                        token = "addkey^" + s + "\n";
                        readFeeds.SendCommand(token);
                    }
                    else
                    {
                        token = "add^" + s + "\n";
                        readFeeds.SendCommand(token);
                    }

                }
                else if (readFeeds != null)
                {
                    readFeeds.SendHttpCommand(userName, "ADDKEY", s);
                }
                }
            }
       
            // Both flags are one-shot: each call that reaches this point clears them for the next
            // one.
            ConfigurationService.IsDerivativeChainKey = false;
            ConfigurationService.IsApplyScanning = false;
        }
        /// <summary>
        /// Touch-line form of addKeys, with the same bundling but sending on touchlinereadFeeds.
        /// There is no derivative-chain path.
        /// </summary>
        private void addTouchLineKeys(ArrayList addKeysCommands)
        {
            if ((registeredKeys == null) || (addKeysCommands == null))
            {
                return;
            }
            else if (addKeysCommands.Count <= 0)
            {
                return;
            }

            ArrayList aListKeyBundle = new ArrayList();

            int tickerCntInBlk = 50;
            string tmpdd;
            bool IsRecordsEnd;

            do
            {
                tmpdd = "";
                IsRecordsEnd = false;

                int CntRecordsToTake = addKeysCommands.Count - (aListKeyBundle.Count) * tickerCntInBlk;

                if (CntRecordsToTake > tickerCntInBlk)
                {
                    CntRecordsToTake = tickerCntInBlk;
                }
                else
                {
                    IsRecordsEnd = true;
                }

                for (int i = 0; i < CntRecordsToTake; i++)
                {
                    int strpos = i + (aListKeyBundle.Count) * tickerCntInBlk;
                    tmpdd += addKeysCommands[strpos] + "^";
                }

                tmpdd = CntRecordsToTake + "^" + tmpdd;
                aListKeyBundle.Add(tmpdd);
            } while (!IsRecordsEnd);
            if (touchlinereadFeeds == null)
                return;

            foreach (string s in aListKeyBundle)
            {
                if (touchlinereadFeeds != null && touchlinereadFeeds.ConnectionFlag)
                {
                    if (ConfigurationService.IsHistoryPacketFromService)
                    {
                        // used to get the HistoryPacket from HTTP URL
                        try
                        {
                            // History is requested under the .1 form of each key with the count
                            // field dropped, so 2^4.3!A^4.3!B^ becomes 4.1!A^4.1!B^.
                            GetTouchLineHistoryPacket(s.Replace(".3!",".1!").Split(new char[] { '^' }, 2)[1]);
                        }
                        catch { }
                        string token = "addkey^" + s + "\n";
                        touchlinereadFeeds.SendCommand(token);
                    }
                    else
                    {
                        string token = "add^" + s + "\n";
                        touchlinereadFeeds.SendCommand(token);
                    }

                }
                else if (touchlinereadFeeds != null)
                {
                    touchlinereadFeeds.SendHttpCommand(userName, "ADDKEY", s);
                }
            }
            // Only IsDerivativeChainKey is cleared here; IsApplyScanning is left as it is.
            ConfigurationService.IsDerivativeChainKey = false;
        }

		/// <summary>
		/// Adds all the keys by clearing the registered keys, and sending command "all".
		/// </summary>
		public void addAllKeys()
		{
			// Switches to receiving every key. Registered keys are forgotten and both interpreters
			// are set to AllKeys, then add^* (or HTTP ADDKEY *) is sent if the reader is
			// connected. The interpreters switch even when nothing is sent.
			if (registeredKeys == null)
			{
				return;
			}
			this.registeredKeys.Clear ();
			iQuotes.AllKeys = true;
			iMDepth.AllKeys = true;

            if (readFeeds != null && readFeeds.ConnectionFlag)
			{
				if (!readFeeds.IsHttpConnect)
				{
					string token = new StringBuilder("add^" + "*" + "\n").ToString();
					readFeeds.SendCommand(token);
				}
				else
				{
					readFeeds.SendHttpCommand (userName, "ADDKEY", "*");
				}
			}
		}
		
		/// <summary>
		/// removes the key passed
		/// </summary>
		/// <param name="key">contains the key to be removed</param>
		public void deleteKey(string key)
		{
			// Removes the key locally first, so it is gone even when no reader exists.
			if (registeredKeys == null)
			{
				return;
			}
			registeredKeys.Remove (key);
            if (readFeeds == null)
                return;
			// A connected reader gets delete^1^key. A reader that is not connected gets an HTTP
			// DELETEKEY command instead, whatever its mode.
			if (readFeeds.ConnectionFlag)
			{
				string token = new StringBuilder("delete^" + "1^" + key + "\n").ToString();
				readFeeds.SendCommand(token);
			}
			else
			{
				readFeeds.SendHttpCommand (userName, "DELETEKEY","1^" + key);
			}
           

		}
        
        /// <summary>
        /// Bulk unsubscribe using the same 50-key bundling as addKeys, producing commands like
        /// delete^2^4.1!A^4.1!B^. Commands go out only when the reader is connected, with no HTTP
        /// fallback.
        /// </summary>
        public void deleteKeys(string[] keys)
        {
            if (registeredKeys == null)
            {
                return;
            }
            if (keys == null)
            {
                return;
            }
            else if (keys.Length <= 0)
            {
                return;
            }

            ArrayList aListKeyBundle = new ArrayList();

            int tickerCntInBlk = 50;
            string tmpdd;
            bool IsRecordsEnd;

            do
            {
                tmpdd = "";
                IsRecordsEnd = false;

                int CntRecordsToTake = keys.Length - (aListKeyBundle.Count) * tickerCntInBlk;

                if (CntRecordsToTake > tickerCntInBlk)
                {
                    CntRecordsToTake = tickerCntInBlk;
                }
                else
                {
                    IsRecordsEnd = true;
                }

                for (int i = 0; i < CntRecordsToTake; i++)
                {
                    int strpos = i + (aListKeyBundle.Count) * tickerCntInBlk;
                    tmpdd += keys[strpos] + "^";
                    // Keys leave registeredKeys while they are being bundled, before any command
                    // is sent.
                    registeredKeys.Remove(keys[strpos]);
                }

                tmpdd = CntRecordsToTake + "^" + tmpdd;
                aListKeyBundle.Add(tmpdd);
            } while (!IsRecordsEnd);

            if (readFeeds != null)
            {
                if (readFeeds.ConnectionFlag)
                {
                    foreach (string s in aListKeyBundle)
                    {
                        string token = new StringBuilder("delete^" + s + "\n").ToString();
                        readFeeds.SendCommand(token);
                    }
                }
            }
        }

        /// <summary>
        /// Same as deleteKeys, but the commands go to the touch-line reader. The keys are removed
        /// from the same registeredKeys map the main reader uses.
        /// </summary>
        public void TouchLinedeleteKeys(string[] keys)
        {
            if (registeredKeys == null)
            {
                return;
            }
            if (keys == null)
            {
                return;
            }
            else if (keys.Length <= 0)
            {
                return;
            }

            ArrayList aListKeyBundle = new ArrayList();

            int tickerCntInBlk = 50;
            string tmpdd;
            bool IsRecordsEnd;

            do
            {
                tmpdd = "";
                IsRecordsEnd = false;

                int CntRecordsToTake = keys.Length - (aListKeyBundle.Count) * tickerCntInBlk;

                if (CntRecordsToTake > tickerCntInBlk)
                {
                    CntRecordsToTake = tickerCntInBlk;
                }
                else
                {
                    IsRecordsEnd = true;
                }

                for (int i = 0; i < CntRecordsToTake; i++)
                {
                    int strpos = i + (aListKeyBundle.Count) * tickerCntInBlk;
                    tmpdd += keys[strpos] + "^";
                    registeredKeys.Remove(keys[strpos]);
                }

                tmpdd = CntRecordsToTake + "^" + tmpdd;
                aListKeyBundle.Add(tmpdd);
            } while (!IsRecordsEnd);

            if (touchlinereadFeeds != null)
            {
                if (touchlinereadFeeds.ConnectionFlag)
                {
                    foreach (string s in aListKeyBundle)
                    {
                        string token = new StringBuilder("delete^" + s + "\n").ToString();
                        touchlinereadFeeds.SendCommand(token);
                    }
                }
            }
        }


        public void deleteAllKeys()
        {
    		
        }
		/// <summary>
		/// Adds a contracts chain required to be shown in the spread window
		/// </summary>
		/// <param name="sourceName">contains the source of the contract</param>
		/// <param name="contractName">contains the contract name</param>
		public void addSpreadContractsChain(string sourceName, string contractName)
		{
			// Requests the contracts chain for the spread window with the quote-qualified key, for
			// example addSpreadContracts^4.1!ABC. It is sent only while connected, over HTTP when
			// in HTTP mode.
			sourceName = sourceName.Trim ().ToUpper ();
			string strSourceNumber;
			if ((strSourceNumber = (string) iQuotes.sourceReference.Get (sourceName)) == null)
			{
				return;			      // source is not known
			}
			int sourceNumber = int.Parse (strSourceNumber);
			string key = strSourceNumber + (brkQuoteMdepth ? "." + QUOTEQUALIFIER : "") + "!" + contractName.ToUpper();

            if (readFeeds != null && readFeeds.ConnectionFlag)
			{
				if (!readFeeds.IsHttpConnect)
				{
					string token = new StringBuilder("addSpreadContracts^" + key + "\n").ToString();
					readFeeds.SendCommand(token);
				}
				else
				{
					readFeeds.SendHttpCommand (userName, "ADDSPREADCONTRACTS", key);
				}
			}
		}
		#region "Quote Whittler Methods"



		/// <summary>
		/// Adds quote whittler sources given the sources.
		/// </summary>
		/// <param name="sources"> quote whittler sources in the following format.<br/>
		/// format: <br/>
		/// srcInfo,srcInfo...<br/>
		/// where srcInfo is srcName=srcNum<br/>
		/// example:NSE=1,BSE=2,RTS=3,CDS=7</param>
		/// <returns>true or false</returns>
		public bool addQuoteSources (string sources)
		{
			// The quote whittler setup methods forward to iQuotes and return false when it is
			// absent. The add and delete methods resolve source names through
			// iQuotes.sourceReference.
			if (iQuotes == null)
			{
				return (false);
			}
			return (iQuotes.addSources (sources));
		}

		/// <summary>
		/// Adds quote whittler fields.
		/// </summary>
		/// <param name="fields">quote whittler fields in the following format.<br/>
		/// format: <br/>
		/// fldDefinition,fldDefinition...<br/>
		/// where fldDefinition is fieldName=size<br/>
		/// example:COMPANY=24,CURRENCY=10,CF_CLOSE=14</param>
		/// <param name="structureMap"></param>
		/// <returns>true or false</returns>
		public bool addQuoteFields (string fields, Dictionary<string, object[][]> structureMap)
		{
			if (iQuotes == null)
			{
				return (false);
			}

			// Only the field list is passed on; the structure map reaches the interpreters through
			// updateFieldReferences.
			bool returnField = iQuotes.addFields(fields);
			return (returnField);
		}
        

		public void updateFieldReferences(Dictionary<string, object[][]> structureMap)
		{
			// Updates field references in both interpreters from one structure map; iQuotes must
			// exist.
			iQuotes.updateQuoteFieldReferences(structureMap,iMDepth);
		}

		/// <summary>
		/// Adds the quote format for a particular source, and packet type.
		/// </summary>
		/// <param name="sourceName">Source Name: i.e. NSE or RTS</param>
		/// <param name="packetType">Packet Id</param>
		/// <param name="packetString">  Format:<br/>
        /// <example> COMPANY,OPEN,HIGH,LOW,CLOSE,NUMTRADES,LTP,LTT,LTQ,AVGPRICE,QTRADED,VALUE,TOTBUYQ,TOTSELLQ,TURNOVER,BBUYQ,BSELLQ,BPRICE,SPRICE,LOWERCKTLIMIT,UPPERCKTLIMIT,WLOW,WHIGH,DAYTRENCH,BRBQ,BRSQ,NCLOSE,NETCHNG,PCNETCHNG,PREVCLOSE,LIFEHIGH,LIFELOW,LIFTIME,FROMPERF1WLD,FROMPERF4WLD,FROMPERF52WHD,PER4WTON52WH,PER4WFRL52WL,PER4WHON4WL,FROMPER26WLD,FROMPER26WHD,VALTODT</example>
        /// </param>
		/// <returns>true or false</returns>
		public bool addQuotePacketTypes (string sourceName, int packetType, string packetString)
		{
			if (iQuotes == null)
			{
				return (false);
			}
			return (iQuotes.addPacket (sourceName, packetType, packetString));
		}
		
		/// <summary>
		/// Gets the QuotePacket corresponding to sourceNumber,Tickers Conditionally
		/// passes through, will be easier to debug FAND
		/// </summary>
		/// <param name="key">contains source and scrip separated by !.</param>
		/// <returns>
		/// quote packet else null.
		/// </returns>
		public QuotePacket getQuotePacket(string key)
		{
			// lock(this) serialises this lookup with the other locked getters of this instance
			// only; the packet callbacks in this class do not take the lock.
			lock(this)
			{
				if (iQuotes == null)
				{
					return (null);
				}
				return (iQuotes.getQuotePacket(key));
			}
        }

        public QuotePacket getQuotePacket(string sourceName, string scrip)
        {
            lock (this)
            {
                if ((iQuotes == null) || (scrip == null))
                {
                    return (null);
                }

                return (iQuotes.getQuotePacket(sourceName + "!" + scrip));
            }

        }

        public string getFANDOTickers(string source,string UMC)
        {
            lock (this)
            {
                if (iQuotes == null)
                {
                    return (null);
                }

                return(iQuotes.getTickersListUsingSID(source, UMC));
            }
        }
        public string getFANDOTickers(int source, string UMC)
        {
            lock (this)
            {
                if (iQuotes == null)
                {
                    return (null);
                }

                return (iQuotes.getTickersListUsingSID(source, UMC));
            }
        }
        public string getSpreadContracts(string source, string UMC)
        {
            lock (this)
            {
                if (iQuotes == null)
                {
                    return (null);
                }

                return(iQuotes.getSpreadContractsListUsingSID(source, UMC));
            }
        }
		
        /// <summary>
        /// Unlike its string overload, this one takes no lock.
        /// </summary>
        public string getSpreadContracts(int sourcenum, string UMC) 
		{
			if (iQuotes == null)
			{
				return (null);
			}

			return (iQuotes.getSpreadContractsListUsingSID(sourcenum, UMC));
		}
		/// <summary>
		/// Interprets the given packet.
		/// </summary>
		/// <param name="packet">contains the packet tobe interpreted.</param>
		/// <param name="Futures">flag to specify if the packet is futures packet.</param>
		/// <returns>quote packet if interpreted successfully else null.</returns>
		public QuotePacket interpretQuotePacket (Tokenizer packet, bool Futures)
		{
            return null;
		}


		/// <summary>
		/// Adds a UMC packet with UMC/scrip code and symbol data given the umc packet data, futures flag.
		/// </summary>
		/// <param name="data">contains the packet tobe interpreted.</param>
		/// <param name="futures">flag to specify if the packet is futures packet.</param>
		/// <returns>true or false</returns>
		public bool addUMCPacketData (string data, bool futures, bool updateFromHistory)
		{
			// The packet is split on the feed's packet delimiter with the third Tokenizer argument
			// set. The method reports true whether or not the interpreter accepted the packet.
			UmcPacketArrived (new Tokenizer (data, PacketDelimiter, true), futures, updateFromHistory);
			return (true);
		}
		/// <summary>
		/// Adds a quote packet given the packet data.
        /// e.g.: addQuotePacketData("1!5002785!IDEA            !9725!9575!9740!9610!15003!11-09-2007!40!4060400!99813154!420078313.00!57!4815290!9535!9500!20!9565!9540!!!!!!!!!!!-210!-2.15!9775!15250!9005!Jan 08 2006 12:00AM!0!204!14!14!16");
		/// </summary>
		/// <param name="data">contains the packet data that needs to be added.</param>
		/// <returns>true or false</returns>
		public bool addQuotePacketData (string data)
		{
			// Treated as a futures quote that is not from history. The result is true whether or
			// not the packet decoded.
			QuoteArrived (new Tokenizer (data, PacketDelimiter), true, false);
			return (true);
		}

		/// <summary>
		/// Gets the quote field value, given the key and name we get the value.
		/// Eg:
		///		sourceNumber - NSE
		///		scripCode - 5001126
		///		fldName - HIGH
		/// </summary>
		/// <param name="key">contains source and scrip separated by !.</param>
		/// <param name="fldName">field name</param>
		/// <returns>value to the fldName</returns>
		public string getQuoteFieldValue (string key, string fldName)
		{
			return null;
		}
		/// <summary>
		/// Gets the last Current Quote Date Field
		/// </summary>
		/// <param name="qp">QuotePacket</param>
		/// <returns></returns>
		public string getLastCurrentQuoteDateField (QuotePacket qp)
		{
			// A null qp falls back to lastQuoteRecvd; when both are null the result is null.
			if ((qp == null) && (lastQuoteRecvd == null))
			{
				return (null);
			}
			
			if (qp == null)
			{
				return (lastQuoteRecvd.DateStamp);
			}
			return (qp.DateStamp);
		}
		
		/// <summary>
		/// gets the value for the index and quote packet given.
		/// </summary>
		/// <param name="qp">the QuotePacket to be checked</param>
		/// <param name="fldIndex">field index</param>
		/// <returns>current value of specified QuotePacket</returns>
		public string getLastCurrentQuoteFieldValue (QuotePacket qp, int fldIndex)
		{
			// A negative index gives null before any lookup; checking the upper bound is left to
			// QuotePacket.
			if (((qp == null) && (lastQuoteRecvd == null)) || (fldIndex < 0))
			{
				return (null);
			}
			
			if (qp == null)
			{
				return (lastQuoteRecvd.getCurrentValue (fldIndex));
			}
			return (qp.getCurrentValue (fldIndex));
		}
     
		/// <summary>
		/// Gets the previous value for the index and quote packet given.
		/// </summary>
		/// <param name="qp">the QuotePacket to be checked</param>
		/// <param name="fldIndex">field index</param>
		/// <returns></returns>
		public string getLastPreviousQuoteFieldValue (QuotePacket qp, int fldIndex)
		{
			if (((qp == null) && (lastQuoteRecvd == null)) || (fldIndex < 0))
			{
				return (null);
			}
			
			if (qp == null)
			{
				return (lastQuoteRecvd.getPreviousValue (fldIndex));
			}
			return (qp.getPreviousValue (fldIndex));
		}

		/// <summary>
		/// gets a bool for the fldName given.
		/// </summary>
		/// <param name="fldName">field name </param>
		/// <returns> quote field value</returns>
		public virtual bool isValidQuoteFieldName (string fldName)
		{
			return (false);
		}

		/// <summary>
		/// gets the quote field index.
		/// </summary>
		/// <param name="fldName">field name</param>
		/// <returns>quote field indext</returns>
		public int getQuoteFieldIndex (string fldName)
		{
			// -1 when no interpreter exists, the same not-found value that addMDepthToQuoteMap
			// tests for.
			if (iQuotes == null)
			{
				return (-1);
			}
			return (iQuotes.getFieldIndex (fldName));
		}
		#endregion

		#region "Mdepth Methods"

		/// <summary>
		/// Adds mdepth sources to Mdepth sources list given the source .
		/// </summary>
		/// <param name="sources"> mdepth sources in the following format.<br/>
		/// format: <br/>
		/// srcInfo,srcInfo...<br/>
		/// where srcInfo is srcName=srcNum<br/>
		/// example:NSE=1,BSE=2,RTS=3</param>
		/// <returns>true on successfull insertion to the list</returns>
		public bool addMdepthSources (string sources)
		{
			// The depth setup methods forward to iMDepth the same way and return false when it is
			// absent.
			if (iMDepth == null)
			{
				 return (false);
			}
			return (iMDepth.addSources (sources));
		}

		/// <summary>
		/// Adds mdepth fields given the fields.
		/// </summary>
		/// <param name="fields">mdepth fields in the following format.<br/>
		/// format: <br/>
		/// fldDefinition,fldDefinition...<br/>
		/// where fldDefinition is fieldName=size<br/>
		/// example:S1_recordnum=8,S2_recordnum=8,F3_columnnum=8</param>
		/// <returns>true or false</returns>
		public bool addMdepthFields(string fields)
		{
			if (iMDepth == null)
			{
				return (false);
			}
			return (iMDepth.addFields(fields));
		}

		/// <summary>
		/// Adds the Mdepth format for a given source and packet type.
		/// </summary>
		/// <param name="sourceName">Source Name</param>
		/// <param name="packetType">Packet Id</param>
		/// <param name="packetString"> Format: 
        /// <example>UPDNO,PRICE,BPS,QTY,ORDERS,BPS,QTY,ORDERS</example></param>
		/// <returns>true</returns>
		public bool addMdepthPacketTypes (string sourceName, int packetType, string packetString)
		{
			if (iMDepth == null)
			{
				return (false);
			}
			return (iMDepth.addPacket (sourceName, packetType, packetString));
		}
    
		/// <summary>
		/// Maps market depth fields to quote fields.
		/// </summary>
		/// <param name="mDepthToQuote"></param>
		public void addMDepthToQuoteMap (string mDepthToQuote)
		{
			// Parses comma-separated quoteField=depthField pairs and maps each depth field index
			// to its quote field index. For example, LTP=PRICE with PRICE at depth index 2 and LTP
			// at quote index 6 stores 2 mapped to 6. Pairs without '=' or naming an unknown field
			// are skipped.
			if ((mDepthToQuote == null) || (iQuotes == null) || (iMDepth == null))
			{
				return;
			}
			string keyword;
			int pos;
			int mDepthCode;
			int quoteCode;
			Tokenizer fieldList = new Tokenizer (mDepthToQuote, ",");
			bool atleastOneFound = false;
			TreeMap iMap = new TreeMap ();

	     
			while (fieldList.HasMoreTokens () == true)
			{
				keyword = fieldList.NextToken ().Trim ();
				if((pos = keyword.IndexOf("=")) != -1)
				{
					string mDepthKeyword = keyword.Substring (pos + 1);
					keyword = keyword.Substring (0, pos);
					if ((mDepthCode = iMDepth.getFieldIndex (mDepthKeyword)) != -1)
					{
						if ((quoteCode = iQuotes.getFieldIndex (keyword)) != -1)
						{
							iMap.Add (mDepthCode, quoteCode);
							atleastOneFound = true;
						}
					}
				}
			}
			// The new map replaces the old one whole, and only when at least one pair resolved. A
			// string where nothing resolves leaves the previous map in place.
			if (atleastOneFound)
			{
				mDepthToQuoteMap = iMap;
			}
		}

		/// <summary>
		/// Interprets the mdepth packet
		/// </summary>
		/// <param name="packet">packet value</param>
		/// <param name="Futures">contains futures flag</param>
		/// <returns>returns Mdepth packet</returns>
		public MDepthPacket interpretMdepthPacket (Tokenizer packet, bool Futures)
		{
            return null;
		}

		/// <summary>
		/// gets the value of the mdepth field name given in the record number specified
		/// </summary>
		/// <param name="UMC">umc</param>
		/// <param name="fldName">field name</param>
		/// <param name="recordNumber">record number to get the field value</param>
		/// <returns></returns>
		public string getMdepthFieldValue (string UMC, string fldName, int recordNumber)
		{
			return (null);
		}
    
		/// <summary>
		/// gets the number of mdepth records
		/// </summary>
		/// <param name="sourceName">source name</param>
		/// <param name="UMC">umc value</param>
		/// <returns>number of records</returns>
		public int getMdepthNumberOfRecords (string sourceName, string UMC)
		{
			return (0);
		}

		/// <summary>
		/// Gets the MDepthPacket corresponding to the key
		/// </summary>
		/// <param name="key">source!scripCode </param>
		/// <returns>MDepthPacket </returns>
		public MDepthPacket getMDepthPacket(string key)
		{
			lock(this)
			{
				if (iMDepth == null)
				{
					return (null);
				}
				return (iMDepth.getMDepthPacket(key));
			}
       
		}

       
        

		/// <summary>
		/// Gets the MDepthPacket corresponding to sourceNumber,Tickers Conditionally passes through, will be easier to debug FAND
		/// </summary>
		/// <param name="sourceName">source name</param>
		/// <param name="scrip">Tickerss</param>
		/// <returns>MDepthPacket</returns>
		public MDepthPacket getMDepthPacket(string sourceName, string scrip)
		{

			lock(this)
			{
				if ((iMDepth == null)) 
				{
					return (null);
				}
				string key = sourceName + "!" + scrip;
				return (iMDepth.getMDepthPacket(key));
			}
		}
		
		/// <summary>
		/// Checks if the given field is valid mdepth field
		/// </summary>
		/// <param name="fldName">field name</param>
		/// <returns>true if field is valid mdepth field. otherwise false</returns>
		public bool isValidMdepthFieldName (string fldName)
		{
			if (iMDepth == null)
			{
				return (false);
			}
			return (iMDepth.isValidFieldName (fldName));
		}
     
		/// <summary>
		/// Gets the Mdepth field index
		/// </summary>
		/// <param name="fldName">field name</param>
		/// <returns>Mdepth field index otherwise returns -1</returns>
		public int getMdepthFieldIndex(string fldName)
		{
			if (iMDepth == null)
			{
				return (-1);
			}
			return (iMDepth.getFieldIndex (fldName));
		}

		///<summary>
		/// updates quote from an MDepth packet (if there are differences) and passes 
		/// it to all subscribers. getMDepthCount should be called before this
		/// so that you have all the records.
		///</summary>
		public void updateQuotePacketFromMdepth(UmcData mDepthUMC)
		{
			// Copies mapped fields from the first depth record into the quote and raises one
			// OnQuoteArrived if any value changed. Requires a depth packet, a quote packet and a
			// map from addMDepthToQuoteMap; otherwise it does nothing.
			string mDepthValue;
			string fldName;
			int fldIndex;
			int keyPos;
			bool updated = false;

			if (mDepthUMC == null || mDepthUMC.MdepthPacket == null || mDepthToQuoteMap == null || mDepthUMC.QuotePacket == null)
			{
				return;
			}

			TreeMap.Enumerator mDepthEnum = mDepthToQuoteMap.GetTMEnumerator();
			// The quote is looked up again by source number and uppercased UMC. Values are written
			// into that packet, while the event carries mDepthUMC.QuotePacket. When no packet is
			// found, the loop does not run.
			QuotePacket quotePack = iQuotes.getQuotePacket(mDepthUMC.SourceNumber + "!" + mDepthUMC.Umc.ToUpper());
			
			// The scrip code passed with the event is cut at the futures delimiter, so ABC~X is
			// reported as ABC.
			fldName = mDepthUMC.ScripCode.ToUpper();
			if ((keyPos = fldName.IndexOf(FuturesDelimiter)) != -1)
			{
				fldName = fldName.Substring(0, keyPos);
				
			}

			while (mDepthEnum.MoveNext() && quotePack != null)
			{
				int mDepthCode;
				int quoteCode;
				
				try
				{
					// Map entries whose key or value does not convert to an integer are skipped.
					int i = Convert.ToInt32(mDepthEnum.Current);
					mDepthCode = i;
					quoteCode = Convert.ToInt32(mDepthToQuoteMap.Get(i));
				}
				catch
				{
					continue;
				}


				// Record 0 is compared with the current quote value ignoring case, and only a
				// difference writes the value and marks the update.
				if ((mDepthValue = mDepthUMC.MdepthPacket.GetFieldValue(0, mDepthCode, false)) != null)
				{
					if (!quotePack.getCurrentValue(quoteCode).ToUpper().Equals(mDepthValue.ToUpper()))
					{
						updated = true;
					    quotePack.setFieldValue(quoteCode, mDepthValue);
					}
				}
			}
			
			if (eventInterface != null)
			{
				if (updated == true)
				{
                    eventInterface.OnQuoteArrived(mDepthUMC.SourceNumber, mDepthUMC.SourceName, mDepthUMC.Umc, fldName, mDepthUMC.Umc, mDepthUMC.Umc, mDepthUMC.Fando, mDepthUMC.SID, mDepthUMC.QuotePacket);
				}
			}
		}
		#endregion

		/// <summary>
		/// Gets the quote source number
		/// </summary>
		/// <param name="sourceName">source name</param>
		/// <returns>quote source number</returns>
		public string getQuoteSourceNumber(string sourceName)
		{
			// The source lookups forward straight to the interpreters, which must exist.
			return iQuotes.getSourceNumber(sourceName);
		}
		/// <summary>
		/// Gets the quote source name
		/// </summary>
		/// <param name="sourceNumber">source number</param>
		/// <returns>quote source name</returns>
		public string getQuoteSourceName(string sourceNumber)
		{
			return iQuotes.getSourceName(sourceNumber);
		}
        /// <summary>
        /// Gets the quote source name
        /// </summary>
        /// <param name="sourceNumber">source number</param>
        /// <returns>quote source name</returns>
        public string getQuoteSourceName(int sourceNumber)
        {
            return iQuotes.getSourceName(sourceNumber);
        }
		/// <summary>
		/// Gets the mdepth source number
		/// </summary>
		/// <param name="sourceName">source name</param>
		/// <returns>mdepth source number </returns>
		public string getMDepthSourceNumber(string sourceName)
		{
			return iMDepth.getSourceNumber(sourceName);
		}

		/// <summary>
		/// Gets the mdepth source name
		/// </summary>
		/// <param name="sourceNumber">source number</param>
		/// <returns>mdepth source name</returns>
		public string getMDepthSourceName(string sourceNumber)
		{
			return iMDepth.getSourceName(sourceNumber);
		}
        /// <summary>
        /// Gets the mdepth source name
        /// </summary>
        /// <param name="sourceNumber">source number</param>
        /// <returns>mdepth source name</returns>
        public string getMDepthSourceName(int sourceNumber)
        {
            return iMDepth.getSourceName(sourceNumber);
        }

        public bool loadFromDisk(string quoteTableName, string mdepthTableName)
        {
            return true;
        }

        public bool writeToDisk(string quoteTableName, string mdepthTableName)
        {
            return true;
        }
	
		/// <summary>
		/// gets the Diagnostic Info
		/// </summary>
        public DiagnosticInfo DiagnosticInfo
		{
			get
			{
				return diagnostics;
			}
		}
		
		/// <summary>
		///  Sets Control Event Interface from Feed Provider
		/// </summary>
		public IControlEventInterface ControlEventInterface
		{
			// Every event goes through this listener; until it is set, the null-checked callbacks
			// raise nothing.
			set
			{
				this.eventInterface = value;
			}
		}

        /// <summary>
        /// These settings are read only by initializeConnection and makeHTTPConnectionString, so a
        /// change takes effect on the next initializeConnection and not on a live reader.
        /// </summary>
        public string ServerIpAddress
        {
            set
            {
                serverIpAddress = value;
            }
        }

        public string TouchLineIpAddress
        {
            set
            {
                touchlineIpAddress = value;
            }
        }

        public int ServerPortNumber
        {
            set
            {
                serverPortNumber = value;
            }
        }
        public int TouchLinePortNumber
        {
            set
            {
                touchlinePortNumber = value;
            }
        }

        public int UdpPortNumber
        {
            set
            {
                udpPortNumber = value;
            }
        }

        public string User
        {
            set
            {
                userName = value;
            }
        }

        public string Password
        {
            set
            {
                password = value;
            }
        }

        public bool OldFeeds
        {
            set 
            {
                 oldFeed = value;
            }
        }
        public bool URLAuthenticate
        {
            set 
            {
                urlAuthenticate = value;
            }
        }

		/// <summary>
		/// gets and sets the value of IsItLogFeed
		/// </summary>
		public bool IsItLogFeed 
		{
			// Reads from the quote interpreter but writes to both, so setting it here keeps the
			// two in step.
			get
			{
				if (iQuotes == null)
				{
					return (false);
				}
				return (iQuotes.IsItLogFeed);
			}
			set
			{
				if (iQuotes != null)
				{
					iQuotes.IsItLogFeed = value;
				}
				if (iMDepth != null)
				{
					iMDepth.IsItLogFeed = value;
				}
			}
		}

        /// <summary>
        /// A service that is never set stays at Int32.MaxValue and is sent as *.
        /// </summary>
        public int Service
        {
            set
            {
                service = value;
            }
        }

        public string Protocol
        {
            set
            {
                protocol = value;
            }
        }
		public string Group
		{
			set
			{
				group = value;
			}
		}
        public string MulticastGroup
        {
            set
            {
                multicastGroup = value;
            }
        }

        /// <summary>
        /// Selects the plain UDP branch of initializeConnection; the reader's header setting still
        /// comes from withJFDHeaders.
        /// </summary>
        public bool PlainUDPOn
        {
            get
            {
                return isPlainUDP;
            }
            set
            {
                isPlainUDP = value;
            }
        }
		/// <summary>
		/// gets or sets the Thin Client Http Request On or NOT
		/// </summary>
		public bool HTTPRequestOn
		{
			// Both accessors act on the current reader. With no reader the getter returns false
			// and the setter is ignored.
			get
			{
				if (readFeeds == null)
				{
					return false;
				}
				return readFeeds.IsHttpConnect;
			}
			set
			{
				if (readFeeds == null)
				{
					return;
				}
				readFeeds.IsHttpConnect = value;
			}


		}

		public string ConnectTime
		{
			get
			{
				// Formatted with the "r" (RFC1123) pattern; null until diagnostics have recorded a
				// connect.
				if (diagnostics == null || !diagnostics.ConnectTime.HasValue)
				{
					return null;
				}
				return (diagnostics.ConnectTime.Value.ToString("r"));
			}
		}
		public long TotalConnectTime
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int32.MaxValue);
				}
				if (readFeeds.ConnectionFlag)
				{
					DateTime dt = DateTime.Now;
					return (0);
				}
				else
				{
					return (0);
				}
			}
		}

		/// <summary>
		/// gets the boolean flag value if HTTP is on
		/// </summary>
		public bool HTTPOn
		{
			get
			{
				if (readFeeds == null)
				{
					return false;
				}
				return readFeeds.IsHttp;
			}
		}

		/// <summary>
		/// gets the boolean flag of connection status
		/// </summary>
		public bool Connected
		{
			get
			{
				return connectionFlag;
			}
		}
        
		/// <summary>
		/// gets the authenticate string "User ID*Password*Version*Service"
		/// </summary>
		public string AuthenticationString
		{
			get
			{
				// Returns placeholder text until initializeConnection stores a login string; in
				// HTTP mode the value is the connect URL.
				if (readFeeds == null || readFeeds.AuthenticateString == null)
				{
					return new StringBuilder("Not Initiliazed").ToString();
				}
				else
				{
					return readFeeds.AuthenticateString;
				}
			}
		}

        /// <summary>
        ///  Gets the Connect response after Authentication
        /// </summary>
        /// <remarks>
        /// Format:
        ///   ResponseCode - Response from the server
        ///   Login to FQ...
        /// </remarks>
		public string ConnectResponse
        {
            get
            {
                return connectResponse;
            }
        }
        #region "  Diagnostic Information "
		/// <summary>
		/// gets the total bytes recorded.
		/// </summary>
		public long NumberOfBytesRecvd
		{
			get
			{
				// The diagnostic counters return Int64.MaxValue when diagnostics is missing, a
				// value no real count reaches, so callers can treat it as unavailable.
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfBytesReceived);
			}
		}
    
		/// <summary>
		/// gets the number of quotes recorded
		/// </summary>
		public long NumberOfQuotesRecvd
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfQuotesReceived);
			}
		}

		/// <summary>
		/// gets number of derivative quotes updated
		/// </summary>
		public long NumberOfDerivativeQuotesRecvd
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfDerivativeQuotesReceived);
			}
		}
   		
		/// <summary>
		/// gets number of news packets received.
		/// </summary>
		public long NumberOfNewsRecvd
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfNewsReceived);
			}
		}
    
		/// <summary>
		/// gets the number of mdepth updted
		/// </summary>
		public long NumberOfMdepthRecvd
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfMdepthReceived);
			}
		}
        /// <summary>
        /// gets the number of derivative mdepth updates
        /// </summary>
        public long NumberOfDerivativeMdepthRecvd
        {
            get
            {
                if (diagnostics == null)
                {
                    return (Int64.MaxValue);
                }
                return (diagnostics.NumOfDerivativeMdepthRecvd);
            }
        }


		/// <summary>
		/// gets the number of broadcast packets recovered.
		/// </summary>
		public long NumberOfBroadCastRecvd
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfBroadcastReceived);
			}
		}

		/// <summary>
		/// gets the number of bad packets received.
		/// </summary>
		public long NumberOfBadPacketsRecvd
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfBadPacketsReceived);
			}
		}
    
		/// <summary>
		/// gets the number of total packets received
		/// </summary>
		public long NumberOfTotalPacketsRecvd
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfPacketsReceived);
			}
		}
    
		/// <summary>
		/// gets the number of packets lost
		/// </summary>
		public long NumberOfPacketsLost
		{
			get
			{
				if (diagnostics == null)
				{
					return (Int64.MaxValue);
				}
				return (diagnostics.NoOfPacketsLost);
			}
		}
    
		/// <summary>
		/// gets the number of unkown packets reiceved.
		/// </summary>
		public long NumberOfUnknownPackets
		{
			get
			{
				if (diagnostics == null)
				{
					// This counter returns Int32.MaxValue instead as its unavailable value.
					return (Int32.MaxValue);
				}
				return (diagnostics.NoOfUnknownReceived);
			}
		}
        /// <summary>
        /// gets the number of packets arrived of unrequested packets received.
        /// </summary>
        public long NumberOfunrequestedPacketRecvd
        {
            get
            {
                return (diagnostics.NoOfUnrequestedReceived);
            }
        }
        #endregion
		
		/// <summary>
		/// gets the Futures separator as "~"
		/// </summary>
		public static string FuturesDelimiter
		{
			get
			{
				// Both delimiters come from InterpretQuotes, the same values the add methods use
				// to split scrip codes.
				return (InterpretQuotes.FuturesDelimiter);
			}
		}

		/// <summary>
		/// gets the Spreads separator as ")"
		/// </summary>
		public static string SpreadsDelimiter
		{
			get
			{
				return (InterpretQuotes.SpreadDelimiter);
			}
		}

		/// <summary>
		/// gets or sets the value of Brk Quote Mdepth flag
		/// </summary>
		public bool BrkQuoteMdepth
		{
			get
			{
				return brkQuoteMdepth;
			}
			set
			{
				// Changes the static field for every instance and informs both current
				// interpreters, so key formats and interpretation switch together. Keys already in
				// registeredKeys keep their old form.
				brkQuoteMdepth = value;
				if (iQuotes != null)
				{
					iQuotes.BrkQuoteMdepth = value;
				}
				if (iMDepth != null)
				{
					iMDepth.BrkQuoteMdepth = value;
				}
			}
		}

		/// <summary>
		/// gets the flag if packet optimization on or not
		/// </summary>
		public bool OptimizePackets
		{
			set
			{
				isOptimizePackets = value;
			}
		}

		/// <summary>
		/// gets the start of packet delimiter
		/// </summary>
        public static sbyte StartOfPacket
		{
			get
			{
				return (FeedReader.FeedReader.STARTOFPACKET);
			}
		}

		/// <summary>
		/// gets the end of packet delimiter
		/// </summary>
        public static sbyte EndOfPacket
		{
			get
			{
				return (FeedReader.FeedReader.ENDOFPACKET);
			}
		}

		/// <summary>
		/// gets the packet delimiter
		/// </summary>
        public static string PacketDelimiter
		{
			get
			{
				return (FeedReader.FeedReader.PACKETDELIMITER);
			}
		}

        /// <summary>
        /// Gets the Node Property
        /// </summary>
        /// <returns>returns the name, value of the Node Properties</returns>
        public static NameValueCollection GetProperties()
		{
			// Builds a fresh name/value snapshot of the environment variables on each call;
			// changes to the returned collection are not written back to the environment.
			NameValueCollection nvc = new NameValueCollection ();
			ArrayList kl = new ArrayList(Environment.GetEnvironmentVariables().Keys);
			ArrayList vl = new ArrayList(Environment.GetEnvironmentVariables().Values);
			for (int i = 0; i < kl.Count; i++)
			{
				nvc.Add(kl[i].ToString(), vl[i].ToString());
			}
			return nvc;
		}
		#endregion
		
		#region "  Private Methods "
		/// <summary>
		/// Checks the protocol.
		/// </summary>
		/// <param name="protocol">protocol that needs to be checked</param>
		/// <returns>
		/// 3 if protocol is UDP OR 2 if protocol is TCP
		/// </returns>
		private int checkProtocol (string protocol)
		{
			// Exact, case-sensitive match: only UDP gives 3, while TCP, udp or anything else gives
			// 2.
			int returnValue;
			if (protocol.Equals("UDP"))
			{
				returnValue = 3;
			}
			else
			{
				returnValue = 2;
			}
			return returnValue;
		}

		/// <summary>
		/// makes the string for HTTP connection
		/// </summary>
		/// <returns>true if the connection string was made, false if there is no reader</returns>
		private bool makeHTTPConnectionString ()
		{
			// Builds the HTTP connect URL on the server address and port and stores it as the
			// authentication string. It carries user, password, service level (* when unset),
			// group, protocol and TCP compression. Values are appended as given, without URL
			// encoding.
			if (readFeeds == null)
			{
				return false;
			}
			readFeeds.IsHttpConnect = true;
			string connectString = "http://" + serverIpAddress + ":" + serverPortNumber + "/Feeds/Connect?";
			connectString = connectString + "UserId=" + userName;
			connectString = connectString + "&Password=" + password;
			connectString = connectString + "&ServiceLevel=" + ((service == Int32.MaxValue) ? "*" : Convert.ToString (service));
			connectString = connectString + "&Group=" + group;
			connectString = connectString + "&protocol=" + protocol;
			connectString = connectString + "&TCPCOMPRESSION=true";

			// Here UDP is matched in any letter case. It adds the return port, and a domain
			// address also switches both interpreters to AllKeys.
			if (protocol.ToUpper().Equals("UDP".ToUpper()))
			{
				connectString = connectString + "&sendUDPPort=" + udpPortNumber;
				if (domainIP != null)
				{
					connectString = connectString + "&DomainIP=" + domainIP;
					connectString = connectString + "&DomainPort=" + domainPort;
					iQuotes.AllKeys = true;
					iMDepth.AllKeys = true;
				}
			}
			if (feedFilter != NOFILTER)
			{
				connectString = connectString + "&FEEDFILTER=" + feedFilter;
			}
			if (sessionNo != null)
			{
				connectString = connectString + "&SessionNo=" + sessionNo;
			}
			readFeeds.AuthenticateString = connectString;
			return true;
		}

		/// <summary>
		/// makes optimized packet
		/// </summary>
		/// <param name="replaceEnvelope">envelope of the string</param>
		/// <param name="defaultEnvelope">default envelope value</param>
		/// <returns>optimized packet string</returns>
		public string makeOptimizedPacket (bool replaceEnvelope, string defaultEnvelope)
		{
			// Rebuilds the last news or broadcast packet in optimized form, chosen by the reader's
			// last service number. 2 or 7 use lastNewsRecvd; 5 puts that number and the packet
			// delimiter before lastBroadcastRecvd; any other number returns null. For the two
			// matched cases, * and the packet delimiter are appended to the default envelope.
			string finalPacketString = null;
			string finalDefaultEnvelope = defaultEnvelope;

			if (readFeeds.LastServiceNo == 2 || readFeeds.LastServiceNo == 7)
			{
				finalPacketString = lastNewsRecvd.OptimizedString;
				finalDefaultEnvelope = finalDefaultEnvelope + "*" + FeedReader.FeedReader.PACKETDELIMITER;
			}
			else if (readFeeds.LastServiceNo == 5)
			{
				finalPacketString = readFeeds.LastServiceNo + FeedReceiver.PacketDelimiter + lastBroadcastRecvd.OptimizedString;
				finalDefaultEnvelope = finalDefaultEnvelope + "*" + FeedReader.FeedReader.PACKETDELIMITER;
			}
      
			if (finalPacketString != null)
			{
				return preparePacket(finalPacketString, replaceEnvelope, finalDefaultEnvelope);
			}
			return (null);
		}
    
		/// <summary>
		/// prepares a packet waiting to be sent
		/// </summary>
		/// <param name="FinalPacket">final packet string which is to be send</param>
		/// <param name="replaceEnvelope">replace envelop string</param>
		/// <param name="defaultEnvelope">default envelope header</param>
		/// <returns>prepared packet</returns>
		private string preparePacket (string FinalPacket, bool replaceEnvelope, string defaultEnvelope)
		{
			// Frames a packet as envelope header, start byte, length, packet delimiter, data, a
			// zero byte and end byte. The length is the data length plus one, so 4-character data
			// carries 5.
			sbyte[] packetDelim = 
				{
					FeedReader.FeedReader.STARTOFPACKET, 
					FeedReader.FeedReader.ENDOFPACKET,
					0
				};
            // The sbyte array is reinterpreted as bytes through an Array cast, and each marker is
            // decoded on its own as a one-byte UTF-8 string.
            string packetStartPadding = Encoding.UTF8.GetString((byte[])(Array)packetDelim, 0, 1);
            string packetEndPadding = Encoding.UTF8.GetString((byte[])(Array)packetDelim, 1, 1);
            string packetNullPadding = Encoding.UTF8.GetString((byte[])(Array)packetDelim, 2, 1);
			if (replaceEnvelope)
			{
				// With replaceEnvelope, the reader's JfdHeader is overwritten and kept for later
				// packets, not only for this one.
				readFeeds.JfdHeader = defaultEnvelope;
			}

			FinalPacket = readFeeds.JfdHeader +			// JFDHeader
				packetStartPadding + // Start Packet Flag
				Convert.ToString (FinalPacket.Length + 1) +						// Packet Length
				FeedReader.FeedReader.PACKETDELIMITER +								// ^
				FinalPacket +					// Packet Data
				packetNullPadding +								// Null byte
				packetEndPadding;									// End Packet Flag
			return FinalPacket;
		}
		
		#endregion

		public void deleteFromQuotesMdepthTable(string key)
		{
        }
    }
}
