/*
 * Checks TradeManager's wire protocol against a TradingPeer listening on a loopback port.
 * TradingPeer's constructor runs a login on another thread, reads the handshake and the login
 * request the manager writes, and answers the handshake so the login can go on. Tests then push
 * reply frames through Send and read, through the Recorder given as TradeResponse, which
 * ITradeManager callback the manager chose. Requests and text replies are compressed,
 * DES-encrypted and base64-encoded by Encode and Decode. Binary replies are a gzipped
 * BinaryFormatter DataTable.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading.Tasks;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.TradeAPI.Util;
using Xunit;

namespace EltaDor.Tests
{
    public class TradeApiTests
    {
        [Fact]
        public void Login_SendsConnectUrlAndEnvelope_AndPassesTheReplyOn()
        {
            using (TradingPeer peer = new TradingPeer())
            {
                // The handshake carries the password percent-encoded ("p&1" as "p%261") along with
                // the encryption, compression and execution class name the manager was set up
                // with.
                string query = "UserId=u1$password=p%261$ConnectionType=2$encryptionType=DES$Compression=True$executionClassName=Exec$Service=ASCIICONNECT";
                // Each request is "code^status^length^body", where length counts the characters of
                // the body.
                Assert.Equal("0000^0^" + query.Length + "^" + query, peer.Handshake);
                string body = "UserID=u1$Password=p&1$IPAddress=127.0.0.1$Action=LOGIN$NewPassword= \"\"$REPORTDOWNLOAD=1";
                Assert.Equal("1000^0^" + body.Length + "^" + body, peer.LoginRequest);

                // A split of 15 cuts the frame after its 5-byte header and 10 characters of base64
                // text. The test passes only if the manager joins the two writes, sent 50 ms
                // apart, into one reply.
                peer.Send(0x19, Encoding.ASCII.GetBytes(TradingPeer.Encode("1000^0^0^LoginMessage=Logged in Successfully$")), 15);
                Assert.Equal("OnResponse Login LoginMessage=Logged in Successfully$", peer.Recorder.Next());
            }
        }

        [Fact]
        public void BinaryReply_IsReadAsDataTable()
        {
            using (TradingPeer peer = new TradingPeer())
            {
                DataTable table = new DataTable("Trade");
                table.Columns.Add("OrderNo");
                table.Rows.Add("42");
                MemoryStream data = new MemoryStream();
                // The GZipStream is disposed before data.ToArray() so that its last compressed
                // block and footer are written into the MemoryStream.
                using (GZipStream zip = new GZipStream(data, CompressionMode.Compress))
                    new BinaryFormatter().Serialize(zip, table);

                // A split of 3 leaves the type byte and only two of the four length bytes in the
                // first write, so the manager must wait for the rest of the header.
                peer.Send(0x1B, data.ToArray(), 3);
                // The table arrives as report data under the Report identifier; Recorder reads it
                // from the DataSet the manager hands over.
                Assert.Equal("OnDTSResponse Report Trade 42", peer.Recorder.Next());
            }
        }

        [Fact]
        public void ErrorReply_GoesToOnError()
        {
            Recorder recorder = new Recorder();
            // No connection is opened; GetResponseString parses a reply string directly.
            TradeManager manager = new TradeManager(null, "Exec") { TradeResponse = recorder };
            // The fields are the login code 1000, error id -1, transaction id 7 and the message,
            // and each one surfaces in OnError.
            manager.GetResponseString("1000^-1^7^Invalid User ID or Password");
            Assert.Equal("OnError Login -1 7 Invalid User ID or Password", recorder.Next());
        }

        /// <summary>
        /// Trading server side of one loopback connection: takes the handshake and the login of a TradeManager
        /// </summary>
        class TradingPeer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
            /// given to the manager.
            /// </summary>
            TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            Socket _socket;
            public Recorder Recorder = new Recorder();
            public string Handshake, LoginRequest;

            public TradingPeer()
            {
                _listener.Start();
                TradeManager manager = new TradeManager(null, "Exec") { UserId = "u1", Password = "p&1", Server = "127.0.0.1",
                    ServerPort = ((IPEndPoint)_listener.LocalEndpoint).Port.ToString(), Encryption = EncryptionType.DES, IsCompressionRequired = true, TradeResponse = Recorder };
                // DoTradingRequest runs on another thread while this thread accepts the socket,
                // reads the handshake and answers it; the login frame is read only after that
                // answer.
                Task login = Task.Run(() => manager.DoTradingRequest(new Login()));
                _socket = _listener.AcceptSocket();
                Handshake = Decode(ReadFrame());
                // 11 is the length of "300^success", the body after the third '^'.
                Send(0x19, Encoding.ASCII.GetBytes(Encode("0000^0^11^300^success")));
                LoginRequest = Decode(ReadFrame());
                // The login must finish within 5 seconds, so a manager that never completes the
                // login fails the test here instead of hanging.
                Assert.True(login.Wait(5000));
            }

            public static string Encode(string text)
            {
                // Compresses, then DES-encrypts, then base64-encodes; Decode undoes these steps in
                // reverse order.
                return Convert.ToBase64String(TradeHelper.EncryptData(TradeHelper.Compress(text), EncryptionType.DES).ToByteArray());
            }

            static string Decode(string text)
            {
                return TradeHelper.DeCompress(TradeHelper.DecryptData(Convert.FromBase64String(text).ToSByteArray(), EncryptionType.DES));
            }

            /// <summary>Reads one 0x19 ... 0x1A request</summary>
            string ReadFrame()
            {
                StringBuilder frame = new StringBuilder();
                byte[] one = new byte[1];
                // Reads one byte at a time until 0x1A ends the frame or the socket closes,
                // dropping the 0x19 start byte and taking every other byte as one character.
                while (_socket.Receive(one) == 1 && one[0] != 0x1A)
                    if (one[0] != 0x19)
                        frame.Append((char)one[0]);
                return frame.ToString();
            }

            /// <summary>Sends a reply: type byte, little-endian int32 length, data; split in two pieces at split if it is set</summary>
            public void Send(byte type, byte[] data, int split = 0)
            {
                // The frame is a 5-byte header (the type byte, then the int32 length from
                // BitConverter) followed by the data.
                byte[] frame = new byte[data.Length + 5];
                frame[0] = type;
                BitConverter.GetBytes(data.Length).CopyTo(frame, 1);
                data.CopyTo(frame, 5);
                // With the default split of 0 nothing goes out here, and the whole frame follows
                // after the pause.
                _socket.Send(frame, 0, split, SocketFlags.None);
                System.Threading.Thread.Sleep(50);
                _socket.Send(frame, split, frame.Length - split, SocketFlags.None);
            }

            public void Dispose()
            {
                _socket.Close();
                _listener.Stop();
            }
        }

        class Login : ITradingObject
        {
            public string GetRequestString() { return "UserID=u1$Password=p&1$IPAddress=LocalIP$Action=LOGIN$"; }
            public string GetRequestParameters() { return GetRequestString(); }
            public void SetResponseString(string responseString) { }
            public TradingType MessageType { get { return TradingType.Login; } }
        }

        /// <summary>Writes down what TradeManager hands to the trading control</summary>
        class Recorder : ITradeManager
        {
            /// <summary>
            /// Callbacks may come from the manager's reader thread, so they are queued here and
            /// taken by the test thread.
            /// </summary>
            BlockingCollection<string> _calls = new BlockingCollection<string>();

            public string Next()
            {
                string call;
                // Waits at most 5 seconds and fails with a message if nothing arrives.
                Assert.True(_calls.TryTake(out call, 5000), "no call from TradeManager");
                return call;
            }

            public void OnError(ErrorMessage e) { _calls.Add("OnError " + e.MsgIdentifier + " " + e.ErrorMsgId + " " + e.TransactionID + " " + e.ErrMessage); }
            public void OnResponse(string response, MessageIdentifier id) { _calls.Add("OnResponse " + id + " " + response); }
            public void OnDTSResponse(object data, MessageIdentifier id)
            {
                // Only the first table and the first cell of its first row are recorded, as "name
                // value".
                DataTable table = ((DataSet)data).Tables[0];
                _calls.Add("OnDTSResponse " + id + " " + table.TableName + " " + table.Rows[0][0]);
            }
            public void OnOrderResponse(string response, ITradingObject tradingObject) { _calls.Add("OnOrderResponse " + response); }
            public void OnTradeMessageArrived(string response, MessageType messageType) { _calls.Add("OnTradeMessageArrived " + response); }
            public void OnLiveChatMessageArrived(string response) { _calls.Add("OnLiveChatMessageArrived " + response); }
            public void OnException(Exception exception) { }
            public void DisconnectMSG() { }
            public void Exception(Exception exception) { }
            public void TradeStatusMessage(string message) { }
            public void SetBroadcastMessage(string message) { }
            public void SetBroadcastandPopUPMessage(string message) { _calls.Add("SetBroadcastandPopUPMessage " + message); }
            public bool GetProxyData() { return false; }
            public bool IsExplicitLogout() { return true; }
            public bool ValidateOTP(string clientCode) { return true; }
            public bool ValidateTermsAndCondition(string clientCode, string sessionNo) { return true; }
            public bool ChangePassword(string clientCode) { return true; }
            public bool TradePassword() { return true; }
            public void OnRMSResponse(string p, ITradingObject tradeObj) { }
            public void OnRMSMessageArrived(string response, MessageType messageType) { }
        }
    }
}
