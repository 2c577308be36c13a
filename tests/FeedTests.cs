/*
 * Drives the feed client over loopback sockets. FeedPeer opens a listener on a free port and
 * points a FeedReceiver at it. It then plays the server's side of the login and subscribe exchange
 * and writes framed packets back. FeedEvents collects what the receiver hands on into blocking
 * queues, which the tests drain with a timeout. The touch-line tests also set up static
 * configuration and the LTP cache tables, then poll the cache for prices. Client commands are text
 * behind four length bytes; server frames carry a type byte and two length bytes, both big-endian.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using EltaDor.Collections;
using EltaDor.DataFeed;
using EltaDor.DataFeed.FeedReader;
using EltaDor.Utility;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using LZ4;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The broadcast feed client the market watch and market picture rest on, against a feed
    /// server peer on 127.0.0.1.
    /// </summary>
    public class FeedTests
    {
        /// <summary>
        /// FeedPeer treats a reply starting with 306 as a successful login, so it goes on to read
        /// the subscribe command.
        /// </summary>
        const string Login = "306^Login is Successful";

        [Fact]
        public void QuoteFromTheFeedReachesTheWatch_AfterLoginAndSubscribe()
        {
            using (FeedPeer peer = new FeedPeer(Login, "INFY"))
            {
                // The authentication command carries the user, password and group that FeedPeer
                // set on the receiver.
                Assert.Equal("2^DEALER1^secret^*^*^", peer.Authentication);
                Assert.Equal("add^1^4!INFY\n", peer.Subscription);

                // After the scrip, the values line up with LTP, BIDPRICE and OFFERPRICE in the
                // order the fields were added. The offer slot is empty, and the last assertion
                // expects it as null.
                peer.SendFrame(0x19, "44^1^4^1^15/12/2026 10:15:00^INFY^1520.50^1520.00^^100^7^");
                QuotePacket quote = peer.Events.Quotes.Take(peer.Timeout);
                // MapKey is the map key given to addUMCKey for the scrip.
                Assert.Equal("NSE!INFY", quote.MapKey);
                // Values come back as the payload text, so 1520.50 keeps its trailing zero.
                Assert.Equal("1520.50", quote.getCurrentValue(peer.Receiver.getQuoteFieldIndex("LTP")));
                Assert.Equal("1520.00", quote.getCurrentValue(peer.Receiver.getQuoteFieldIndex("BIDPRICE")));
                Assert.Null(quote.getCurrentValue(peer.Receiver.getQuoteFieldIndex("OFFERPRICE")));
            }
        }

        [Fact]
        public void DepthPacketFillsTheMarketPictureLevels()
        {
            using (FeedPeer peer = new FeedPeer(Login, "INFY"))
            {
                // After the record count 2, each record gives the depth fields in the order added:
                // 100, 1520.00, 1521.00, 50 for the first level, and 200, 1519.50, 1521.50, 75 for
                // the second.
                peer.SendFrame(0x19, "70^10^4^10^15/12/2026 10:15:00^INFY^2^100^1520.00^1521.00^50^200^1519.50^1521.50^75^100^8^");
                MDepthPacket depth = peer.Events.Depths.Take(peer.Timeout);
                Assert.Equal(2, depth.NumberOfRecords);
                Assert.Equal("100", depth.GetFieldValue(0, "BESTBUYQTY", false));
                Assert.Equal("1521.50", depth.GetFieldValue(1, "BESTSELLRATE", true));
            }
        }

        [Fact]
        public void SubscriptionsGoOutFiftyKeysAtATime_AndUnsubscribeOneKey()
        {
            // Fifty-one scrips, one more than a single subscribe command takes.
            string[] scrips = new string[51];
            for (int i = 0; i < scrips.Length; i++)
                scrips[i] = "S" + i;
            using (FeedPeer peer = new FeedPeer(Login, scrips))
            {
                // Keys come out in string order, so S10 follows S1 and S9 sorts last. The first
                // fifty go in one addkey command, and S9 is left over.
                Assert.StartsWith("addkey^50^4!S0^4!S1^4!S10^", peer.Subscription);
                // Splitting on '^' gives 52 pieces: the command word, the count 50 and fifty keys.
                Assert.Equal(52, peer.Subscription.Split('^').Length);
                // The leftover key goes out alone in an add command with count 1.
                Assert.Equal("add^1^4!S9\n", peer.ReadCommand());

                // Removing one key sends a delete command for that key only.
                peer.Receiver.deleteUMCKey("NSE", "S7");
                Assert.Equal("delete^1^4!S7\n", peer.ReadCommand());
            }
        }

        [Fact]
        public void RefusedLoginIsReportedAndSubscribesNothing()
        {
            // This reply does not start with 306, so the constructor reads no subscribe command.
            using (FeedPeer peer = new FeedPeer("309^Invalid User or Password", "INFY"))
            {
                // The text after the code and separator is what reaches OnError.
                Assert.Equal("Invalid User or Password", peer.Events.Errors.Take(peer.Timeout));
                // A return of 0 means the client closed its side after the refusal. A client that
                // stayed open without sending would hit the receive timeout and throw instead.
                Assert.Equal(0, peer.Socket.Receive(new byte[1]));
            }
        }

        [Fact]
        public void TouchLineFramesAreReadByTypeAndBigEndianLength_Lz4AsTheLoginSays_CollectionsZlib()
        {
            // The touch-line reader works against static configuration and the LTP cache tables,
            // so these are set up before it is built.
            ConfigurationService.getTradingSource();
            ConfigurationService.SetServerSettings();
            ConfigurationService.TouchLinedic["NSE!2885"] = "2885";
            LTPCache.GetLTPTable();
            LTPCache.GetTouchLineLTPTable();
            // The one key the reader is given to subscribe.
            TreeMap keys = new TreeMap();
            keys.Add("4.3!2885", 1);
            // Built without scrips, the peer only listens, and the touch-line reader makes its own
            // connection.
            using (FeedPeer peer = new FeedPeer(null))
            {
                TouchLineFeedReader reader = new TouchLineFeedReader("127.0.0.1", peer.Port, peer.Receiver, keys, null, "DEALER1");
                try
                {
                    reader.SetTcpOn();
                    // Connect must come before Accept, because Accept blocks until a client
                    // arrives.
                    reader.Connect();
                    peer.Accept();
                    byte[] request = new byte[4096];
                    // The login goes out as an HTTP GET that carries the user as a query
                    // parameter.
                    Assert.StartsWith("GET /Feeds/Connect?UserId=DEALER1&", Encoding.UTF8.GetString(request, 0, peer.Socket.Receive(request)));
                    // The reply ends in $LZ4, which the reader takes as the compression for later
                    // frames.
                    peer.Socket.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n306^Login Success$LZ4"));
                    // Polled, because the reply is handled on the reader's thread and not the
                    // test's.
                    Assert.True(SpinWait.SpinUntil(() => ConfigurationService.CompressionType == "LZ4", peer.Timeout));

                    // A type 0x00 frame carries an LZ4-wrapped text packet. The price for scrip
                    // 2885 is then looked for under cache key 12885.
                    peer.SendFrame(0x00, LZ4Codec.Wrap(Encoding.UTF8.GetBytes("1#1$64$4.3!2885$10:15:00$1520.5$1520$1521\n")));
                    Assert.True(SpinWait.SpinUntil(() => TouchLinePrice(12885L) == 1520.5, peer.Timeout));

                    // The type 0x01 frame holds a zlib-deflated block: a four-byte prefix whose
                    // last byte is the packet length, then the packet. The packet must therefore
                    // stay under 256 bytes, and one 0x1A byte follows the compressed data.
                    MemoryStream collection = new MemoryStream();
                    byte[] packet = Encoding.UTF8.GetBytes("44^1^4^1^15/12/2026 10:15:00^INFY^1522.00^1521.50^^101^8^");
                    // Disposing the deflater finishes the zlib stream. ToArray still works on the
                    // MemoryStream afterwards, even if the stream is closed.
                    using (DeflaterOutputStream zlib = new DeflaterOutputStream(collection))
                        zlib.Write(new byte[] { 0, 1, 0, (byte)packet.Length }.Concat(packet), 0, packet.Length + 4);
                    peer.SendFrame(0x01, collection.ToArray().Concat(new byte[] { 0x1A }));
                    // The packet inside the compressed block arrives as an ordinary quote event.
                    Assert.Equal("1522.00", peer.Events.Quotes.Take(peer.Timeout).getCurrentValue(peer.Receiver.getQuoteFieldIndex("LTP")));
                }
                finally
                {
                    reader.ConnectionFlag = false;
                    reader.Disconnect();
                    // The reader's thread is a foreground thread: the test run cannot end while it lives.
                    Thread runtcp = (Thread)typeof(TouchLineFeedReader).GetField("runtcp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(reader);
                    // Waits up to 50 rounds of 100 ms and aborts the thread after each round it
                    // has not ended, so cleanup stops after about five seconds.
                    for (int i = 0; i < 50 && !runtcp.Join(100); i++)
                        runtcp.Abort();
                }
            }
        }

        [Fact]
        public void TouchLinePriceIsReadWithItsDecimalPoint_UnderACommaDecimalCulture()
        {
            ConfigurationService.getTradingSource();
            ConfigurationService.SetServerSettings();
            ConfigurationService.TouchLinedic["NSE!2885"] = "2885";
            LTPCache.GetLTPTable();
            LTPCache.GetTouchLineLTPTable();
            // Port 0 and an empty key map, because this reader never connects and only parses one
            // packet handed to it directly.
            TouchLineFeedReader reader = new TouchLineFeedReader("127.0.0.1", 0, new FeedReceiver(null), new TreeMap(), null, "DEALER1");
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma as its decimal separator, so a parse bound to the current
                // culture would not read 1530.25 as that value.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                reader.InterpretPacketAscii("1$64$4.3!2885$10:15:00$1530.25$1530$1531");
            }
            finally
            {
                // Restored first, so later code runs under the original culture.
                Thread.CurrentThread.CurrentCulture = culture;
                reader.Disconnect();
            }
            // Polled for up to ten seconds instead of read once.
            Assert.True(SpinWait.SpinUntil(() => TouchLinePrice(12885L) == 1530.25, TimeSpan.FromSeconds(10)));
        }

        /// <summary>
        /// Returns 0 when the row is missing or reading the table throws. A price not yet written
        /// just keeps SpinUntil polling.
        /// </summary>
        private static double TouchLinePrice(long exchangeId)
        {
            try
            {
                DataRow row = LTPCache.dtTouchLineCache.Rows.Find(exchangeId);
                return row == null ? 0 : Convert.ToDouble(row["MarketPrice"]);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Feed server side of one loopback connection. A FeedReceiver set up for NSE quotes and
        /// depth registers the given scrips, connects as DEALER1, and is answered with the login
        /// reply; the authentication and the first subscribe command are kept. Without scrips it
        /// only listens.
        /// </summary>
        class FeedPeer : IDisposable
        {
            /// <summary>
            /// One bound for both the socket's receive timeout and every wait on the event queues.
            /// </summary>
            public readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
            public readonly FeedEvents Events = new FeedEvents();
            public readonly FeedReceiver Receiver = new FeedReceiver(null);
            public Socket Socket;
            public string Authentication, Subscription;
            /// <summary>
            /// Port 0 lets the system pick a free port, which Port reads back once the listener has
            /// started.
            /// </summary>
            TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

            public FeedPeer(string loginReply, params string[] scrips)
            {
                // Started first, since Port only holds the bound port after Start, and the
                // receiver is pointed at that port below.
                _listener.Start();
                Receiver.ControlEventInterface = Events;
                Receiver.ServerIpAddress = "127.0.0.1";
                Receiver.ServerPortNumber = Port;
                Receiver.User = "DEALER1";
                Receiver.Password = "secret";
                Receiver.Protocol = "TCP";
                Receiver.Group = "*";
                Receiver.addQuoteSources("NSE,4");
                Receiver.addQuoteFields("LTP,BIDPRICE,OFFERPRICE", null);
                Receiver.addQuotePacketTypes("NSE", 1, "LTP,BIDPRICE,OFFERPRICE");
                Receiver.addMdepthSources("NSE,4");
                Receiver.addMdepthFields("BESTBUYQTY,BESTBUYRATE,BESTSELLRATE,BESTSELLQTY");
                Receiver.addMdepthPacketTypes("NSE", 10, "BESTBUYQTY,BESTBUYRATE,BESTSELLRATE,BESTSELLQTY");
                // INFY is registered whatever scrips are passed.
                Receiver.addUMCKey("NSE", "INFY", "INFY", "INFY", "Infosys", true, "NSE!INFY", "", "");
                // With no scrips the peer only listens, leaving Accept and the reading of commands
                // to the caller. Authentication and Subscription then stay null.
                if (scrips.Length == 0)
                    return;
                foreach (string scrip in scrips)
                {
                    Receiver.addUMCKey("NSE", scrip, scrip, scrip, scrip, true, "NSE!" + scrip, "", "");
                    // Each scrip is registered and handed to SendUMCKey before the connection
                    // exists. The subscribe command is only read after the login.
                    Receiver.SendUMCKey("NSE!" + scrip, scrip, true);
                }
                Assert.True(Receiver.initializeConnection());
                Assert.True(Receiver.connect());
                // The receiver's connect is already waiting in the listener's backlog, so Accept
                // returns at once.
                Accept();
                Authentication = ReadCommand();
                SendFrame(0x19, loginReply);
                // Only a reply starting with 306 leads to a subscribe command. Reading one after a
                // refusal would wait until the receive timeout.
                if (loginReply.StartsWith("306"))
                    Subscription = ReadCommand();
            }

            public int Port
            {
                get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
            }

            public void Accept()
            {
                Socket = _listener.AcceptSocket();
                // Makes a missing command fail after Timeout instead of hanging.
                Socket.ReceiveTimeout = (int)Timeout.TotalMilliseconds;
            }

            /// <summary>
            /// A client command: 4-byte big-endian length, then the text.
            /// </summary>
            public string ReadCommand()
            {
                byte[] length = Read(4);
                // The four length bytes are big-endian: 0, 0, 0, 14 give a 14-byte command.
                return Encoding.UTF8.GetString(Read((length[0] << 24) | (length[1] << 16) | (length[2] << 8) | length[3]));
            }

            byte[] Read(int count)
            {
                byte[] data = new byte[count];
                for (int read = 0; read < count; )
                {
                    // Receive may return fewer bytes than asked for, so the loop keeps reading. A
                    // return of 0 means the client closed the connection.
                    int n = Socket.Receive(data, read, count - read, SocketFlags.None);
                    Assert.True(n > 0, "connection closed");
                    read += n;
                }
                return data;
            }

            public void SendFrame(byte type, string text)
            {
                SendFrame(type, Encoding.UTF8.GetBytes(text));
            }

            /// <summary>
            /// A server frame: type byte, 2-byte big-endian length, payload.
            /// </summary>
            public void SendFrame(byte type, byte[] payload)
            {
                // The length takes two bytes, so a payload must stay within 65535 bytes. A
                // 300-byte payload goes out with length bytes 0x01, 0x2C.
                Socket.Send(new byte[] { type, (byte)(payload.Length >> 8), (byte)payload.Length }.Concat(payload));
            }

            public void Dispose()
            {
                // The receiver disconnects first, then the server socket closes and the listener
                // stops.
                Receiver.disconnect();
                if (Socket != null)
                    Socket.Close();
                _listener.Stop();
            }
        }

        /// <summary>
        /// What FeedReceiver hands on to the views.
        /// </summary>
        class FeedEvents : ControlEventAdapter, IControlEventInterface
        {
            /// <summary>
            /// Blocking collections, because the receiver raises events while the test thread waits
            /// in Take.
            /// </summary>
            public readonly BlockingCollection<QuotePacket> Quotes = new BlockingCollection<QuotePacket>();
            public readonly BlockingCollection<MDepthPacket> Depths = new BlockingCollection<MDepthPacket>();
            public readonly BlockingCollection<string> Errors = new BlockingCollection<string>();

            /// <summary>
            /// Declared with new, and the interface is listed again on the class, so calls through
            /// IControlEventInterface reach these methods and not the adapter's.
            /// </summary>
            public new void OnQuoteArrived(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool futures, string sID, QuotePacket quotePacket)
            {
                Quotes.Add(quotePacket);
            }

            public new void OnMdepthArrived(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool futures, string sID, int numberOfRecords, MDepthPacket marketDepthPacket)
            {
                Depths.Add(marketDepthPacket);
            }

            public new void OnError(string err)
            {
                Errors.Add(err);
            }
        }
    }

    static class FeedTestExtensions
    {
        /// <summary>
        /// Fails the test with "nothing arrived" when no item comes within the timeout, instead of
        /// blocking.
        /// </summary>
        public static T Take<T>(this BlockingCollection<T> items, TimeSpan timeout)
        {
            T item;
            Assert.True(items.TryTake(out item, timeout), "nothing arrived");
            return item;
        }

        /// <summary>
        /// Returns a new array holding first and then second. System.Linq is not imported, so
        /// Concat on byte arrays in this file binds here.
        /// </summary>
        public static byte[] Concat(this byte[] first, byte[] second)
        {
            byte[] both = new byte[first.Length + second.Length];
            first.CopyTo(both, 0);
            second.CopyTo(both, first.Length);
            return both;
        }
    }
}
