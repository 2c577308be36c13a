/*
 * Acts as the single callback sink and facade between the data feed, the trading API and the UI
 * controllers held on the static EltaDorApplication. Feed callbacks (quotes, depth, broadcasts,
 * news, connect and error events) are normalised here and then handed to the watch, depth, news
 * and main-form controllers. Normalising means giving futures codes a '~' suffix and a series, and
 * computing a missing percent change. Many of these hand-offs use delegate BeginInvoke, so the
 * caller does not wait. Outgoing subscription, chain, OFS and removal requests go to
 * EltaDorApplication.DataFeed after a null check, and newly added packets get lookup data through
 * UpdateQuotePacket and UpdateMDepthPacket. Trading responses are dispatched by MessageIdentifier
 * to TradeController and MainFormController, and the GetTradeReport overloads build ReportClass
 * requests from DealerInfo and ConfigurationService state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using EltaDor.DataFeed;
using EltaDor.DAL;
using EltaDor.Collections;
using EltaDor.TradeAPI;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility.Logging;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Controllers;

namespace EltaDor.Framework
{
    /// <summary>
    /// This class handles all the events that fires in different active forms. 
    /// Please refer the interface IControlEventInterface which helps you 
    /// to create new interfaces pertaining to specific module.
    /// </summary>
    public class ApplicationController : IControlEventInterface, ITradeManager
    {
        /// <summary>
        /// Backing store only; the property reads and writes it with no validation or change
        /// notification, so whatever was assigned last wins.
        /// </summary>
        private IPacket _selectedPacket;
        public IPacket SelectedPacket
        {
            get { return _selectedPacket; }
            set { _selectedPacket = value; }
        }

        private IPacket _selectedPacketQuickMdepth;
        public IPacket SelectedPacketQuickMdepth
        {
            get { return _selectedPacketQuickMdepth; }
            set { _selectedPacketQuickMdepth = value; }
        }

        private IPacket _selectedPutPacketOptionChain;
        public IPacket SelectedPutPacketOptionChain
        {
            get { return _selectedPutPacketOptionChain; }
            set { _selectedPutPacketOptionChain = value; }
        }

        #region IControlEventInterface Members

        /// <summary>
        /// Gives the keys that are used by each controls.
        /// Should implement this property, if you want to broad cast your message with key value.
        /// </summary>
        public string UsedKeys
        {
            // Always returns null, so this controller offers no key list for keyed broadcasts.
            get { return null; }
        }

        /// <summary>
        /// This method will get fired when a market data arrives 
        /// </summary>
        /// <param name="sourceNumber"></param>
        /// <param name="exchange"></param>
        /// <param name="scripCode"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        /// <param name="quotePacket"></param>
        public void OnQuoteArrived(int sourceNumber, string exchange, string Umc, string scripCode, string shortName,
            string longName, bool Futures, string sID, QuotePacket quotePacket)
        {
            string fscripCode = string.Empty;

            // Futures and options get a unique code by appending '~' and the sID: scripCode "500"
            // with sID "F1" becomes "500~F1" with Series "FUTURE", and an sID starting with "O"
            // gives "OPTION". A packet code that already contains '~' is left alone, so the suffix
            // is never added twice. An sID starting with neither letter still gets the suffix but
            // no series.
            if (Futures)
            {
                if (quotePacket.ScripCode.Contains("~") == false)
                {
                    fscripCode = (scripCode + "~" + sID);
                    quotePacket.setFieldValue("ScripCode", fscripCode);

                    if (sID.StartsWith("O"))
                    {
                        quotePacket.Series = "OPTION";
                    }
                    else if (sID.StartsWith("F"))
                    {
                        quotePacket.Series = "FUTURE";
                    }
                }
            }

            // A non-numeric LTP or CLOSE makes a Parse call throw. The empty catch swallows that,
            // so the packet is still forwarded below, just without %CHANGE.
            try
            {
                // Sources 29 and 31 pass through with no percent-change work. Every other source
                // gets %CHANGE computed here, but only when the packet arrived without it.
                switch (sourceNumber)
                {
                    case 29:
                        break;
                    case 31:
                        break;
                    default:
                        {
                            //to remove the data meter factor percentage calculation which is given by cda - send end...
                            //do the quote then calculate the % Change
                            //for T/S, data meter where ever PER is not sent calculate the % change here...
                            if (string.IsNullOrEmpty(quotePacket.getFieldValue("%CHANGE")))
                            {
                                float perChange = 0.0f;

                                if (!string.IsNullOrEmpty(quotePacket.getFieldValue("LTP")) &&
                                    !string.IsNullOrEmpty(quotePacket.getFieldValue("CLOSE")))
                                {
                                    string LTP = "";
                                    string Close = "";

                                    LTP = quotePacket.getFieldValue("LTP");
                                    Close = quotePacket.getFieldValue("CLOSE");

                                    // Both prices must be positive, which keeps a zero close out
                                    // of the division. Example: LTP 105 and CLOSE 100 give (105 -
                                    // 100) / 100 * 100 = 5, stored as "5". When LTP equals CLOSE
                                    // the result is 0, which is not written, so %CHANGE stays
                                    // empty.
                                    if (double.Parse(LTP) > 0 && double.Parse(Close) > 0)
                                    {
                                        perChange = (float.Parse(LTP) - float.Parse(Close)) / float.Parse(Close) * 100;

                                        if (perChange != 0.0)
                                        {
                                            quotePacket.setFieldValue("%CHANGE", perChange.ToString());
                                        }
                                    }
                                }

                            }
                            break;
                        }
                }
            }
            catch
            {

            }
            // Runs after the try block, so the watch update happens whether or not the
            // percent-change step succeeded. The original scripCode argument is passed, while
            // quotePacket may already carry the '~' form.
            EltaDorApplication.WatchController.UpdateDataCollection(sourceNumber,
                exchange, Umc, scripCode,
                shortName, longName, Futures, sID, quotePacket, this);

            if (EltaDorApplication.DataFeed != null)
            {
                // The depth check uses exchange, '!' and the packet's scrip code, for example
                // "NSE!500~F1". Only scrips the watch controller reports as depth-enabled get the
                // second update below.
                string fscrip = exchange + "!" + quotePacket.ScripCode.ToString();
                if (EltaDorApplication.WatchController.isQuoteDepthAvailable(fscrip) == true)
                {
                    string mapKey = string.Empty;

                    if (Futures)
                    {
                        if (quotePacket.ScripCode.Contains("~") == false)
                        {
                            mapKey = string.Format("{0}!{1}", sourceNumber, fscripCode);
                        }
                        else
                        {
                            mapKey = string.Format("{0}!{1}", sourceNumber, quotePacket.ScripCode.ToString());
                        }
                    }
                    else
                    {
                        mapKey = string.Format("{0}!{1}", sourceNumber, quotePacket.ScripCode.ToString());
                    }
                    // Passes the same quote packet and arguments as the watch update above, this
                    // time into the market-depth collection of the watch controller.
                    EltaDorApplication.WatchController.UpdateMDepthDataCollection(sourceNumber,
                   exchange, Umc, scripCode,
                   shortName, longName, Futures, sID, quotePacket, this);
                }
            }
        }

        /// <summary>
        /// This method will get fired when Marekt Depth Related information get arrived.
        /// </summary>
        /// <param name="sourceNumber"></param>
        /// <param name="exchange"></param>
        /// <param name="scripCode"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="marketDepthPacket"></param>
        public void OnMdepthArrived(int sourceNumber, string exchange, string Umc, string scripCode, string shortName,
                string longName, bool Futures, string sID, int numberOfRecords, MDepthPacket marketDepthPacket)
        {
            if (Futures)
            {
                // Unlike OnQuoteArrived, the '~' test here looks at the scripCode argument rather
                // than the packet. The suffixed code is written straight to
                // marketDepthPacket.ScripCode, while the depth controller below still receives the
                // unsuffixed scripCode.
                if (scripCode.Contains("~") == false)
                {
                    string fscripCode = scripCode + "~" + sID;
                    marketDepthPacket.ScripCode = fscripCode;

                    if (sID.StartsWith("O"))
                    {
                        marketDepthPacket.Series = "OPTION";
                    }
                    else if (sID.StartsWith("F"))
                    {
                        marketDepthPacket.Series = "FUTURE";
                    }
                }
            }

            // Depth packets are handed over synchronously on the calling thread, with this
            // controller passed as the source.
            EltaDorApplication.MarketDepthController.UpdateMarketPictureDataCollection(sourceNumber,
                exchange, Umc, scripCode,
                shortName, longName, Futures, sID, marketDepthPacket, this);


        }

        /// <summary>
        /// This method will fire whenever the broadcast information is arvived.
        /// </summary>
        /// <param name="b">BroadcastPacket containing the message.</param>
        public void OnBroadcastArrived(BroadcastPacket b)
        {
            // The main form's banner update runs synchronously first. The broadcast controller is
            // then queued with BeginInvoke on a thread-pool thread, and nothing waits for or ends
            // that call, so its exceptions never reach this method.
            BroadcastDelegate upData = new BroadcastDelegate(EltaDorApplication.MainFormController.SetBroadcastMessage);
            upData(b);
            upData = EltaDorApplication.BroadcastController.BroadcastArrived;
            upData.BeginInvoke(b, null, null); return;

        }

        /// <summary>
        /// This method will fire whenever News message arrived.
        /// </summary>
        /// <param name="b">News Packet is the news string .</param>
        public void OnNewsArrived(NewsPacket n)
        {
            // A null news packet is ignored. Otherwise the news controller update is queued
            // asynchronously and this method returns at once.
            if (n != null)
            {
                AddCompleteDelegate upData = EltaDorApplication.NewsController.UpdateDataCollection;
                upData.BeginInvoke(n, null, null);
                return;
            }
        }

        public void OnError(string err)
        {
            // Feed errors are only logged here. The connection status is changed elsewhere, in
            // ErrorMessage and SetFSRunningStatus.
            ErrorLogger.Errorlog(err);
        }

        public void OnConnect(string reponse)
        {
            // IsRelogin tells a first connect from a reconnect. On a first connect, a response
            // containing "Feed Login Success" is replaced by friendlier text and any other
            // response is shown as sent.
            if (!EltaDorApplication.DealerInfo.IsRelogin)
            {
                if (!string.IsNullOrEmpty(reponse) && (reponse.Contains("Feed Login Success"))) 
                {
                    reponse = "Feed Connected Successfully...";
                }
                DfcMessageDelegate upData = EltaDorApplication.MainFormController.SetDfcMessage;
                upData.BeginInvoke("DfcMessage", reponse, null, null);
            }
            else
            {
               // On a reconnect the text becomes "Feed Reconnected Successfully..." unless the
               // response is non-empty, lacks "Feed Login Success" and already contains "Feed
               // Reconnected". So "Feed Reconnected" stays as it is, while "" or "Feed Login
               // Success" are replaced.
               if (string.IsNullOrEmpty(reponse) || (reponse.Contains("Feed Login Success"))|| (!reponse.Contains("Feed Reconnected")))
               {
                   reponse = "Feed Reconnected Successfully...";
               }
                DfcMessageDelegate upData = EltaDorApplication.MainFormController.SetDfcMessage;
                upData.BeginInvoke("DfcMessage", reponse, null, null);
            }
            // Whatever text was shown, reaching this point marks the feed connected and turns the
            // FS indicator on. ErrorMessage is the counterpart that turns both off.
            ConfigurationService.IsFeedConnected = true;
            EltaDorApplication.MainFormController.Status("FS",true); 
        }


        /// <summary>
        /// This method gets fired whenever Order Status communication arrives.
        /// </summary>
        /// <param name="broadcastPacket"></param>
        public void OnOrderArrived(EltaDor.DataFeed.BroadcastPacket oP)
        {
        }

        /// <summary>
        /// Trade confirmations arriving from the feed are ignored here.
        /// </summary>
        public void OnTradeConfirmArrived(EltaDor.DataFeed.BroadcastPacket tConfirm)
        {
        }

        /// <summary>
        /// This method gets fired whenever Hot news arrives.
        /// </summary>
        /// <param name="broadcastPacket"></param>
        public void OnUpdationInfoArrived(BroadcastPacket uInfo)
        {
        }

        /// <summary>
        /// This method gets fired whenever HTTP Request sent.
        /// </summary>
        /// <param name="URL">Pass URL</param>
        public void OnHttpDataRequest(string URL)
        {
        }

        /// <summary>
        /// This method gets fired whenever HTTP Request completed.
        /// </summary>
        /// <param name="URL">Pass URL</param>
        public void OnHttpDataRequestComplete(string URL)
        {
        }

        /// <summary>
        /// This method gets fired whenever HTTP Request failed.
        /// </summary>
        /// <param name="URL">Pass URL</param>
        public void OnHttpDataRequestFailed(string URL)
        {
        }

        /// <summary>
        ///This method gets fired whenever Bad/malformed quote packet arrived.
        /// </summary>
        public void OnBadPacketArrived()
        {
            DfcMessageDelegate objDfcMessageDelegate = new DfcMessageDelegate(EltaDorApplication.MainFormController.SetDfcMessage);
        }

        /// <summary>
        /// Gets fired whenever all Market watch symbols go for LookUp.
        /// Gets false when all the symbols completed.
        /// </summary>
        /// <param name="onOff"></param>
        public void OnSync(bool onOff)
        {
        }

        /// <summary>
        /// Gets Proxy Details if proxy require.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public bool GetProxyData(ProxySettings settings)
        {
            // Always returns false. The parameterless GetProxyData further down is the one that
            // asks the main form for credentials.
            return false;
        }

        /// <summary>
        /// This method posts the message to DFC message
        /// on the status bar at the bottom of the main form.
        /// </summary>
        /// <param name="message">The message to be displayed.</param>
        public void StatusMessage(string message)
        {
            // Posts to the "DfcMessage" area through BeginInvoke; the caller does not wait for the
            // form to update.
            DfcMessageDelegate objDfcMessageDelegate = new DfcMessageDelegate(EltaDorApplication.MainFormController.SetDfcMessage);
            objDfcMessageDelegate.BeginInvoke("DfcMessage", message, null, null);
        }


        public void ErrorMessage(string message)
        {
            // The message is posted first and the feed is then marked disconnected. Only text
            // containing "Invalid Trading Session" also raises an auto-closing box, which closes
            // after 3000 ms. Every call, whatever the text, sets the FS status and IsFeedConnected
            // to false.
            DfcMessageDelegate objDfcMessageDelegate = new DfcMessageDelegate(EltaDorApplication.MainFormController.SetDfcMessage);
            objDfcMessageDelegate.BeginInvoke("DfcMessage", message, null, null);
            if (message.Contains("Invalid Trading Session"))
            {
                AutoClosingMessageBox.Show(message, "EltaDor", 3000);
            }
            EltaDorApplication.MainFormController.Status("FS", false);
            ConfigurationService.IsFeedConnected = false;
        }

        /// <summary>
        /// This handles on off status that need to be set on main form.
        /// </summary>
        /// <param name="status">True/False value.</param>
        public void SetFSRunningStatus(bool status)
        {
            // Keeps the FS indicator on the main form and ConfigurationService.IsFeedConnected in
            // step with one call.
            EltaDorApplication.MainFormController.Status("FS", status);
            ConfigurationService.IsFeedConnected = status;
        }
        #endregion IControlEventInterface Members
        #region IDataFeedInterface Members

        /// <summary>
        /// Adds symbol to data feed server
        /// This function returns a quote packet if the symbol
        /// already there in the server. This function also returns 
        /// the packet without sending the request to server if the
        /// packet is in cache.
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scriptCode">Defines the script code.</param>
        /// <param name="shortName">Defines the short name.</param>
        /// <param name="longName">Defines the long name.</param>
        /// <param name="addToServer">TRUE to add to server else false.</param>
        /// <param name="mapKey">Defines the key name to be associated with the packet.</param>
        /// <returns>A quote packet.This packet does not have valid look-up value.
        /// To get complete packet, that is packet with valid look-up values use the quote packet
        /// received by the IControlEventInterface->OnQuoteArrived function.</returns>
        public QuotePacket AddSecurity(string sourceName, string scriptCode, string Umc, string shortName
            , string longName, bool addToServer, string mapKey, string ClientCode, string TradingAccount)
        {
            // With no running data feed nothing is subscribed and null is returned. Otherwise the
            // feed creates or returns the packet for the key, and a non-null packet gets lookup
            // data from UpdateQuotePacket before it is returned.
            if (EltaDorApplication.DataFeed != null)
            {
                QuotePacket q = EltaDorApplication.DataFeed.addUMCKey(sourceName, scriptCode, Umc, shortName
                    , longName, addToServer, mapKey, ClientCode, TradingAccount);

                if (q != null)
                {
                    // Get LookUpObject from LookUpService for all attended packet!
                    // And Set it for further use of EltaDor!
                    UpdateQuotePacket(q);
                }
                return q;
            }
            return null;
        }

        /// <summary>
        /// Get quote packet from Quote.
        /// This function is used to get the quote packet. 
        /// This packet does not have valid look-up value.
        /// To get complete packet, that is packet with valid look-up values 
        /// please use the quote packet
        /// received by the IControlEventInterface->OnQuoteArrived function.
        /// Quote packet gets arrived by the IControlEventInterface->OnQuoteArrived function.
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scriptCode">Defines the script code.</param>
        /// <returns>A quote packet.</returns>
        public QuotePacket GetQuotePacket(string Exchange, string DFCScripCode, string Umc, string Scrip)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                // Queries the feed by the DFC scrip code. The packet is returned as the feed gives
                // it, with no lookup enrichment done here.
                return EltaDorApplication.DataFeed.getQuotePacket(DFCScripCode);
            }
            return null;
        }

        /// <summary>
        /// Gives mdepth packet from DFC
        /// This function is used to get the mdepth packet. 
        /// This packet does not have valid look-up value.
        /// Mdepth packet gets arrived by the IControlEventInterface->OnMdepthArrived function.
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scriptCode">Defines the script code.</param>
        /// <returns>A Mdepth packet.</returns>
        public MDepthPacket GetMDepthPacket(string Exchange, string DFCScripCode, string Umc, string Scrip)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                return EltaDorApplication.DataFeed.getMDepthPacket(DFCScripCode);
            }
            return null;
        }

        /// <summary>
        /// Send security to server, if it has not been already sent.
        /// This client-side function does not remove the security at server-side.
        /// </summary>
        /// <param name="mapKey">Defines the map key name.</param>
        /// <param name="scripCode">Defines the script code.</param>
        public void SendSecurity(string mapKey, string scripCode,bool isQuoteCall)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                // The feed call runs on a thread-pool thread through BeginInvoke. SendSecurity
                // therefore returns before the key is sent, and any failure inside SendUMCKey is
                // not seen here.
                AsyncLocalSendSecurity sendSecurity
                    = new AsyncLocalSendSecurity(EltaDorApplication.DataFeed.SendUMCKey);
                sendSecurity.BeginInvoke(mapKey, scripCode,isQuoteCall, null, null);

            }
        }

        /// <summary>
        /// Send security to server, if it has not been already sent.
        /// This client-side function does not remove the security at server-side.
        /// </summary>
        /// <param name="mapKey">Defines the map key name.</param>
        /// <param name="scripCode">Defines the script code.</param>
        public void SendTouchLineSecurity(string mapKey, string scripCode, bool isQuoteCall)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                // Same asynchronous pattern as SendSecurity, but routed to the feed's touch-line
                // send.
                AsyncLocalSendSecurity sendSecurity
                    = new AsyncLocalSendSecurity(EltaDorApplication.DataFeed.SendTouchLineUMCKey);
                sendSecurity.BeginInvoke(mapKey, scripCode, isQuoteCall, null, null);

            }
        }

        /// <summary>
        /// Delete security from client-side as well as from server.
        /// ONLY from this function, can clean client-side cache of security!
        /// </summary>
        /// <param name="mapKey">Defines the map key name.</param>
        /// <param name="scripCode">Defines the script code.</param>
        public void deleteSecurity(string mapKey, string scripCode)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                // Unlike SendSecurity, this runs synchronously on the caller's thread.
                EltaDorApplication.DataFeed.deleteUMCKey(mapKey, scripCode);
            }
        }
        /// <summary>
        /// Add a security to mdepth
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scriptCode">Defines the script code.</param>
        /// <param name="shortName">Defines the short name.</param>
        /// <param name="longName">Defines the long name.</param>
        /// <param name="addToServer">TRUE to add to server else false.</param>
        /// <param name="mapKey">Defines the key name to be associated with the packet.</param>
        /// <returns>A Mdepth packet.This packet does not have valid look-up value.
        /// To get complete packet, that is packet with valid look-up values use the mDepth packet
        /// received by the IControlEventInterface->OnMdepthArrived function.</returns>
        public MDepthPacket AddMarketDepthSecurity(string sourceName, string scriptCode, string Umc, string shortName, string longName
            , bool addToServer, string mapKey)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                //To check sds quote already available in mDepth
                //If Not Set Mdepth
                MDepthPacket m = (MDepthPacket)GetMDepthPacket(sourceName, scriptCode);

                if (m == null)// MDepth not available
                {
                    // Only when no depth packet exists is one added to the feed. The quote packet
                    // for the same pair is then fetched so that its best bid and offer can fill
                    // the first depth row.
                    m = EltaDorApplication.DataFeed.addMdepthUMCKey(sourceName, scriptCode, Umc, shortName, longName, addToServer, mapKey);

                    QuotePacket q = (QuotePacket)GetQuotePacket(sourceName, scriptCode);

                    //Set QuotePacket values to MDepth, Since some fields are not available in MDepth
                    if (q != null && m != null && m.RowCount <= 1)
                    {
                        // This branch runs when the packet has at most one row, so it is sized
                        // first: SetDimensions(6, 1) for the ASCII layout, (8, 1) for the binary
                        // one. ASCII packets are written by StaticModel field constants at row
                        // index 1; binary packets are written by column number at row 0.
                        if (ConfigurationService.IsAsciiFeedStructure)
                        {
                            // Auction packets ("AU") carry prices and quantities under
                            // BESTBUYPRICE, AUCTIONBIDQTY, BESTSELLPRICE and AUCTIONOFFERQTY.
                            // Normal touch-line packets use BidPrice, BidQty, OfferPrice and
                            // OfferQty instead. The order-count fields have no quote-packet
                            // counterpart and are written empty.
                            if (q.PacketType.Equals("AU"))
                            {
                                //TouchLine Auction
                                m.SetDimensions(6, 1);
                                m.setFieldValueAscii(1, StaticModel.AU_BestBuyPrice, q.getFieldValue("BESTBUYPRICE"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestBuyQty, q.getFieldValue("AUCTIONBIDQTY"));
                                m.setFieldValueAscii(1, StaticModel.MD_BuyNoOfOrders, ""); //No Field Value in TouchLine qp
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellRate, q.getFieldValue("BESTSELLPRICE"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellQty, q.getFieldValue("AUCTIONOFFERQTY"));
                                m.setFieldValueAscii(1, StaticModel.MD_SellNoOfOrders, ""); //No Field Value in TouchLine qp
                            }
                            else
                            {
                                //TouchLine
                                m.SetDimensions(6, 1);
                                m.setFieldValueAscii(1, StaticModel.MD_BestBuyRate, q.getFieldValue("BidPrice"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestBuyQty, q.getFieldValue("BidQty"));
                                m.setFieldValueAscii(1, StaticModel.MD_BuyNoOfOrders, ""); //No Field Value in TouchLine qp
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellRate, q.getFieldValue("OfferPrice"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellQty, q.getFieldValue("OfferQty"));
                                m.setFieldValueAscii(1, StaticModel.MD_SellNoOfOrders, ""); //No Field Value in TouchLine qp
                            }
                        }
                        else
                        {
                            // Binary column map used in both branches: 2 bid quantity, 3 bid
                            // price, 5 offer price, 6 offer quantity. Columns 4 and 8 are written
                            // empty, and column 7 is not written.
                            if (q.PacketType.Equals("AU"))
                            {
                                //TouchLine Auction
                                m.SetDimensions(8, 1);
                                m.SetFieldValue(0, 2, q.getFieldValue("AUCTIONBIDQTY"));
                                m.SetFieldValue(0, 3, q.getFieldValue("BESTBUYPRICE"));
                                m.SetFieldValue(0, 4, "");  //No Field Value in Touchline qp
                                m.SetFieldValue(0, 5, q.getFieldValue("BESTSELLPRICE"));
                                m.SetFieldValue(0, 6, q.getFieldValue("AUCTIONOFFERQTY"));
                                m.SetFieldValue(0, 8, "");  //No Field Value in Touchline qp

                            }
                            else
                            {
                                //TouchLine
                                m.SetDimensions(8, 1);
                                m.SetFieldValue(0, 2, q.getFieldValue("BidQty"));
                                m.SetFieldValue(0, 3, q.getFieldValue("BidPrice"));
                                m.SetFieldValue(0, 4, "");//No Field Value in MDepth
                                m.SetFieldValue(0, 5, q.getFieldValue("OfferPrice"));
                                m.SetFieldValue(0, 6, q.getFieldValue("OfferQty"));
                                m.SetFieldValue(0, 8, "");//No Field Value in MDepth
                            }
                        }
                    }
                    else if (q != null && m != null && m.RowCount > 1)
                    {
                        if (ConfigurationService.IsAsciiFeedStructure)
                        {
                            if (q.PacketType.Equals("AU"))
                            {
                                //TouchLine Auction
                                m.setFieldValueAscii(1, StaticModel.AU_BestBuyPrice, q.getFieldValue("BESTBUYPRICE"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestBuyQty, q.getFieldValue("AUCTIONBIDQTY"));
                                m.setFieldValueAscii(1, StaticModel.MD_BuyNoOfOrders, ""); //No Field Value in TouchLine qp
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellRate, q.getFieldValue("BESTSELLPRICE"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellQty, q.getFieldValue("AUCTIONOFFERQTY"));
                                m.setFieldValueAscii(1, StaticModel.MD_SellNoOfOrders, ""); //No Field Value in TouchLine qp
                            }
                            else
                            {
                                //TouchLine
                                m.setFieldValueAscii(1, StaticModel.MD_BestBuyRate, q.getFieldValue("BidPrice"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestBuyQty, q.getFieldValue("BidQty"));
                                m.setFieldValueAscii(1, StaticModel.MD_BuyNoOfOrders, ""); //No Field Value in TouchLine qp
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellRate, q.getFieldValue("OfferPrice"));
                                m.setFieldValueAscii(1, StaticModel.MD_BestSellQty, q.getFieldValue("OfferQty"));
                                m.setFieldValueAscii(1, StaticModel.MD_SellNoOfOrders, ""); //No Field Value in TouchLine qp
                            }
                        }
                        else
                        {
                            if (q.PacketType.Equals("AU"))
                            {
                                //TouchLine Auction
                                m.SetFieldValue(0, 2, q.getFieldValue("AUCTIONBIDQTY"));
                                m.SetFieldValue(0, 3, q.getFieldValue("BESTBUYPRICE"));
                                m.SetFieldValue(0, 4, "");  //No Field Value in Touchline qp
                                m.SetFieldValue(0, 5, q.getFieldValue("BESTSELLPRICE"));
                                m.SetFieldValue(0, 6, q.getFieldValue("AUCTIONOFFERQTY"));
                                m.SetFieldValue(0, 8, "");  //No Field Value in Touchline qp
                            }
                            else
                            {
                                //TouchLine
                                m.SetFieldValue(0, 2, q.getFieldValue("BidQty"));
                                m.SetFieldValue(0, 3, q.getFieldValue("BidPrice"));
                                m.SetFieldValue(0, 4, "");//No Field Value in MDepth
                                m.SetFieldValue(0, 5, q.getFieldValue("OfferPrice"));
                                m.SetFieldValue(0, 6, q.getFieldValue("OfferQty"));
                                m.SetFieldValue(0, 8, "");//No Field Value in MDepth
                            }
                        }
                    }
                    // Lookup enrichment runs only for a newly added packet that has none yet. The
                    // path for an existing packet never reaches this point.
                    if (m != null && m.LookUpObject == null)
                    {
                        UpdateMDepthPacket(m);
                    }
                }
                return m;
            }
            return null;
        }

        /// <summary>
        /// Adds the Security to DerivativeChain
        /// Calls EltaDorApplication.DataFeed.addDerivativeChain(sourceName, scripCode);
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        public void AddDerivativeChain(string sourceName, string scripCode)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                // Synchronous pass-through to the feed; no result comes back to the caller.
                EltaDorApplication.DataFeed.addDerivativeChain(sourceName, scripCode);
            }
        }

        /// <summary>
        /// Loads per-user market watch limits and feature switches from the feed API into
        /// ConfigurationService. The POST body is a JSON object built from DealerInfo's ClientCode,
        /// Source and SessionNo. Any failure ends in default values rather than an exception.
        /// </summary>
        public void GetMarketWatchDetails(string userId)
        {
            try
            {
                Dictionary<string, string> Info = new Dictionary<string, string>();
                Info.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                Info.Add("Source", EltaDorApplication.DealerInfo.Source);
                Info.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string requestInfoString = serializer.Serialize(Info);
                string endpoint = "/FeedAPI/Services.ProcessRequest";
                var response = new WebRequestProcessor(endpoint, "POST", requestInfoString, "GetMWatchLimitation", "Mwatch");
                Dictionary<string, object> returnVal = response.FetchedData;
                // The first record of the "data" array is flattened into alternating keys and
                // values, so even indexes hold names and odd indexes hold values. A record with
                // six entries becomes twelve items, with value n at index 2n - 1 (n counted from
                // 1). Later records are ignored.
                List<string> strData = new List<string>();
                if (returnVal != null)
                {
                    if (returnVal.ContainsKey("data"))
                    {
                        string data = returnVal["data"].ToString();
                        List<Dictionary<string, string>> lstData = serializer.Deserialize<List<Dictionary<string, string>>>(data);
                        if (lstData != null)
                        {
                            if (lstData.Count > 0)
                            {
                                Dictionary<string, string> Items = lstData[0];
                                foreach (KeyValuePair<string, string> value in Items)
                                {
                                    strData.Add(value.Key);
                                    strData.Add(value.Value);
                                }
                            }
                        }
                    }
                }
                bool bDflt = true;

                if (strData != null && strData.Count > 1)
                {
                    // Values are picked by position, so this depends on the order in which the
                    // record's entries are enumerated. Index 5 (the third value) sets
                    // MarketWatchLimit and index 3 (the second value) sets ScripLimit; -1 is
                    // stored like any other number. A record with fewer than three entries throws
                    // on index 5 and ends in the catch defaults, as does non-numeric text.
                    if (Convert.ToInt32(strData[5]) == -1)
                        ConfigurationService.MarketWatchLimit = -1;
                    else
                        ConfigurationService.MarketWatchLimit = Convert.ToInt32(strData[5]);

                    if (Convert.ToInt32(strData[3]) == -1)
                        ConfigurationService.ScripLimit = -1;
                    else
                        ConfigurationService.ScripLimit = Convert.ToInt32(strData[3]);

                    // Optional switches, each applied only when the record is long enough: index 7
                    // charting, 9 derivative chain, 11 live chat. "0" or "false" in any letter
                    // case turns a switch off, and any other text turns it on. A switch missing
                    // from the record keeps its current value.
                    if (strData.Count > 7)
                    {
                        if (strData[7].Equals("0") || strData[7].ToUpper().Equals("FALSE"))
                            ConfigurationService.AllowedCharting = false;
                        else
                            ConfigurationService.AllowedCharting = true;
                    }

                    if (strData.Count > 9)
                    {
                        if (strData[9].Equals("0") || strData[9].ToUpper().Equals("FALSE"))
                            ConfigurationService.AllowDerivativeChain = false;
                        else
                            ConfigurationService.AllowDerivativeChain = true;
                    }
                    if (strData.Count > 11)
                    {
                        // Turning live chat off also clears PreferencesController.IsLiveChatOn,
                        // which OnLiveChatMessageArrived checks before handing chat traffic to
                        // TradeController.
                        if (strData[11].Equals("0") || strData[11].ToUpper().Equals("FALSE"))
                        {
                            ConfigurationService.AllowLiveChat = false;
                            PreferencesController.IsLiveChatOn = false;
                        }
                        else
                            ConfigurationService.AllowLiveChat = true;
                    }
                    bDflt = false;
                }

                // Reached with bDflt still true when the response had no usable first record. Both
                // limits become -1, and charting and derivative chain are allowed. AllowLiveChat
                // is not touched on this path or in the catch.
                if (bDflt)
                {
                    ConfigurationService.MarketWatchLimit = -1;
                    ConfigurationService.ScripLimit = -1;
                    ConfigurationService.AllowedCharting = true;
                    ConfigurationService.AllowDerivativeChain = true;
                }
            }
            catch
            {
                // Any exception from the request, deserialisation or conversion applies the same
                // defaults as the empty-response path and logs the limits now in force.
                ConfigurationService.MarketWatchLimit = -1;
                ConfigurationService.ScripLimit = -1;
                ConfigurationService.AllowedCharting = true;
                ConfigurationService.AllowDerivativeChain = true;
                ErrorLogger.Errorlog("Catch ::: MarketWatch Limit : " + ConfigurationService.MarketWatchLimit.ToString()
                    + " Scrip Per MarketWatch : " + ConfigurationService.ScripLimit.ToString());
            }
        }

        /// <summary>
        /// Adds the Security to AuctionChaim
        /// Calls EltaDorApplication.DataFeed.addAuctionChain(sourceName);
        /// </summary>
        /// <param name="sourceName"></param>
        public void AddAuctionChain(string sourceName)
        {
            // For the ASCII feed layout, the auction symbol list is fetched over HTTP and handed
            // to the feed in chunks. Otherwise the feed loads the chain itself from the source
            // name.
            if (EltaDorApplication.DataFeed != null)
            {
                if (ConfigurationService.IsAsciiFeedStructure)
                {
                    ArrayList SymbolNames = new ArrayList();
                    string Exchage = string.Empty;

                    string auctionData = string.Empty;

                    try
                    {
                        try
                        {
                            string para;
                            string url;
                            // NSEAU maps to NSE and BSEAU to BSE, case-insensitively. Any other
                            // source name leaves Exchange empty in the query string.
                            if (sourceName.ToUpper().Equals("NSEAU"))
                                Exchage = "NSE";
                            else if (sourceName.ToUpper().Equals("BSEAU"))
                                Exchage = "BSE";

                            para = "Exchange=" + Exchage + "&" + "Compressed=false";
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getAuctionChain?" + para;
                            var response = new WebRequestProcessor(url);
                            auctionData = response.GetResponse();

                            // An empty reply, or any exception while fetching, ends the method
                            // without touching the feed.
                            if (string.IsNullOrEmpty(auctionData))
                                return;
                        }
                        catch
                        {
                            return;
                        }

                        // Records are '^'-separated and regrouped into chunks of at most 50, each
                        // prefixed with its record count. 120 records give "50^r0^...^r49^",
                        // "50^r50^...^r99^" and "20^r100^...^r119^". The loop stops after the
                        // first chunk whose remaining count is 50 or less, so exactly 100 records
                        // give two chunks of 50, and a reply with no '^' gives the single chunk
                        // "1^reply^".
                        string[] records = auctionData.Split('^');
                        ArrayList chunks = new ArrayList();

                        int size = 50;

                        bool exit;
                        do
                        {
                            string chunk = "";
                            exit = false;

                            // chunks.Count * size is the number of records that earlier chunks
                            // consumed, so idx walks the array with no overlap and no gaps.
                            int iter = records.Length - chunks.Count * size;

                            if (iter > size)
                                iter = size;
                            else
                                exit = true;

                            for (int j = 0; j < iter; j++)
                            {
                                int idx = j + chunks.Count * size;
                                chunk = chunk + records[idx] + "^";
                            }

                            chunk = (iter) + "^" + chunk;

                            chunks.Add(chunk);


                        } while (!exit);

                        // The chunks are copied into one list and sent in a single call. The outer
                        // empty catch also swallows any error from that feed call, so a failed
                        // load is silent.
                        foreach (string record in chunks)
                        {
                            SymbolNames.Add(record);
                        }
                        EltaDorApplication.DataFeed.addAuctionChainAscii(SymbolNames);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    EltaDorApplication.DataFeed.addAuctionChain(sourceName);
                }
            }
        }

        /// <summary>
        /// Adds the OFS data for the source.
        /// Calls EltaDorApplication.DataFeed.addAuctionChain(sourceName);
        /// </summary>
        /// <param name="sourceName"></param>
        public void AddOFSData(string sourceName)
        {
            // Uses the same fetch and chunking as AddAuctionChain, with OFSNSE or OFSBSE picking
            // the exchange, against the same getAuctionChain endpoint. Each chunk is then paired
            // with the Token values looked up from the matching scrip master table. Non-ASCII
            // layouts fall back to the feed's addAuctionChain with the source name.
            if (EltaDorApplication.DataFeed != null)
            {
                if (ConfigurationService.IsAsciiFeedStructure)
                {
                    Dictionary<string, string> Info = new Dictionary<string, string>();
                    string Exchage = string.Empty;

                    string auctionData = string.Empty;

                    try
                    {
                        try
                        {
                            string para;
                            string url;
                            if (sourceName.ToUpper().Equals("OFSNSE"))
                                Exchage = "NSE";
                            else if (sourceName.ToUpper().Equals("OFSBSE"))
                                Exchage = "BSE";

                            para = "Exchange=" + Exchage + "&" + "Compressed=false";
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getAuctionChain?" + para;
                            var response = new WebRequestProcessor(url);
                            auctionData = response.GetResponse();

                            if (string.IsNullOrEmpty(auctionData))
                                return;
                        }
                        catch
                        {
                            return;
                        }

                        string[] records = auctionData.Split('^');
                        ArrayList chunks = new ArrayList();

                        int size = 50;

                        bool exit;
                        do
                        {
                            string chunk = "";
                            exit = false;

                            int iter = records.Length - chunks.Count * size;

                            if (iter > size)
                                iter = size;
                            else
                                exit = true;

                            for (int j = 0; j < iter; j++)
                            {
                                int idx = j + chunks.Count * size;
                                chunk = chunk + records[idx] + "^";
                            }

                            chunk = (iter) + "^" + chunk;

                            chunks.Add(chunk);


                        } while (!exit);

                        // The table is NseScripmaster or BseScripmaster. For an unrecognised
                        // source, both the exchange and the table name stay empty.
                        string TableName = string.Empty;

                        if (Exchage.Equals("NSE"))
                            TableName = "NseScripmaster";
                        else if (Exchage.Equals("BSE"))
                            TableName = "BseScripmaster";

                        foreach (string record in chunks)
                        {
                            string scripNames = string.Empty;
                            // Splitting with a limit of 2 drops the count prefix, so "2^A!X^B!Y^"
                            // leaves "A!X^B!Y^". The trailing '^' then yields an empty entry,
                            // which the blank check skips.
                            string info = record.Split(new char[] { '^' }, 2)[1];
                            string[] SymbolRecord = info.Split('^');
                            foreach (string SInfo in SymbolRecord)
                            {
                                if (!string.IsNullOrEmpty(SInfo.Trim()))
                                {
                                    // A new DAL instance is created for each entry and disposed in
                                    // the finally block, so Dispose runs even when the lookup
                                    // throws.
                                    ScripMappingDAL objScripMappingDAL = new ScripMappingDAL();
                                    try
                                    {
                                        if (Exchage.Equals("NSE"))
                                        {
                                            // The name looked up is the text after the entry's
                                            // first '!', up to any next '!'. For NSE the last two
                                            // characters are removed first, so "N!ABCDEQ" looks up
                                            // "ABCD"; for BSE the name is used whole. Single
                                            // quotes are doubled inside the SQL literal. An entry
                                            // without '!' throws, and the outer catch abandons the
                                            // whole load.
                                            if (string.IsNullOrEmpty(scripNames))
                                                scripNames = objScripMappingDAL.GetUMCDetails("select Token from " + TableName + " where Shortname='" + SInfo.Split('!')[1].Substring(0, SInfo.Split('!')[1].Length - 2).Replace("'", "''") + "';");
                                            else
                                                scripNames = scripNames + ", " + objScripMappingDAL.GetUMCDetails("select Token from " + TableName + " where Shortname='" + SInfo.Split('!')[1].Substring(0, SInfo.Split('!')[1].Length - 2).Replace("'", "''") + "';");
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(scripNames))
                                                scripNames = objScripMappingDAL.GetUMCDetails("select Token from " + TableName + " where Shortname='" + SInfo.Split('!')[1].Replace("'", "''") + "';");
                                            else
                                                scripNames = scripNames + ", " + objScripMappingDAL.GetUMCDetails("select Token from " + TableName + " where Shortname='" + SInfo.Split('!')[1].Replace("'", "''") + "';");
                                        }
                                    }
                                    finally
                                    {
                                        if (objScripMappingDAL != null)
                                        {
                                            objScripMappingDAL.Dispose();
                                        }
                                    }
                                }
                            }
                            // The tokens found for a chunk are joined with ", " and stored under
                            // the chunk string itself. Dictionary.Add throws on a repeated chunk
                            // string, and the outer catch would then swallow it before
                            // addOFSDataAscii runs.
                            Info.Add(record, scripNames);
                        }
                        EltaDorApplication.DataFeed.addOFSDataAscii(Info);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    EltaDorApplication.DataFeed.addAuctionChain(sourceName);
                }
            }
        }

        /// <summary>
        /// Adds the security to DataFeedServer.
        /// </summary>
        /// <param name="scrips"></param>
        /// <returns>
        /// An array of quote packet with valid look-up values.
        /// </returns>
        public QuotePacket[] AddUMCKeysDerivativeChain(string[][] scrips, DataTable dt, string TableName)
        {
            // Get QuotePacket from DataFeed!
            try
            {
                // Token becomes the primary key so that Rows.Find can match rows by the packet's
                // UMC code; Find needs a primary key to work. AcceptChanges marks every row of the
                // caller's table as unchanged.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["Token"] };
                dt.AcceptChanges();

                if (EltaDorApplication.DataFeed != null)
                {
                    QuotePacket[] qp = EltaDorApplication.DataFeed.addUMCKeys(scrips);
                    foreach (QuotePacket q in qp)
                    {
                        // Each packet has its own try/catch. One failed lookup leaves that packet
                        // without lookup data, but the rest are still processed and the array is
                        // still returned.
                        try
                        {
                            if (q.LookUpObject == null)
                            {
                                // Get LookUpObject from LookUpService for all attended packet!
                                // And Set it for further use of EltaDor!
                                ExternalFields externalFields = null;
                                DataRow dr = dt.Rows.Find(q.UMCCode);
                                // Lookup data comes from the supplied row only when the UMC code
                                // is found in the table and a non-blank table name is given.
                                // Otherwise, the SYMBOL field is filled from the short-name
                                // mapping entry when one exists.
                                if (dr != null && TableName.Trim().Length > 0)
                                {
                                    externalFields = LookUpService.GetScripCodeDetailsDerivativeChain(q.MapKey, q.UMCCode, dr, TableName);
                                }
                                if (externalFields != null)
                                {
                                    q.LookUpObject = (IExternalFields)externalFields;
                                }
                                else
                                {
                                    if (LookUpService.GetMappingEntry(q.ShortName) != string.Empty)
                                    {
                                        q.setFieldValue("SYMBOL", LookUpService.GetMappingEntry(q.ShortName));
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    return qp;
                }
                return null;
            }
            catch (Exception e)
            {
                // Failures outside the per-packet handler, such as setting the key or the feed
                // call itself, are logged and give null.
                ErrorLogger.Errorlog("AddUMCKeysDerivativeChain" + e.Message);
                return null;
            }
        }

        public QuotePacket[] AddUMCKeys(string[][] scrips)
        {
            // Get QuotePacket from DataFeed!
            try
            {
                if (EltaDorApplication.DataFeed != null)
                {
                     // Unlike the derivative-chain variant, there is no per-packet handler here.
                     // An exception during any packet's lookup logs the error and returns null for
                     // the whole batch.
                     QuotePacket[] qp = EltaDorApplication.DataFeed.addUMCKeys(scrips);
                    foreach (QuotePacket q in qp)
                    {
                        if (q.LookUpObject == null)
                        {
                            // Get LookUpObject from LookUpService for all attended packet!
                            // And Set it for further use of EltaDor!
                            UpdateQuotePacket(q);
                        }
                    }
                    return qp;
                }
                return null;
            }
            catch (Exception e)
            {
                ErrorLogger.Errorlog("AddUMCKeys" + e.Message);
                return null;
            }
        }


        public QuotePacket[] AddTouchLineUMCKeys(string[][] scrips)
        {
            // Get QuotePacket from DataFeed!
            try
            {
                if (EltaDorApplication.DataFeed != null)
                {
                    // Touch-line counterpart of AddUMCKeys, with the same enrichment of packets
                    // that lack lookup data and the same all-or-nothing error handling.
                    QuotePacket[] qp = EltaDorApplication.DataFeed.addTouchLineUMCKeys(scrips);
                    foreach (QuotePacket q in qp)
                    {
                        if (q.LookUpObject == null)
                        {
                            // Get LookUpObject from LookUpService for all attended packet!
                            // And Set it for further use of EltaDor!
                            UpdateQuotePacket(q);
                        }
                    }
                    return qp;
                }
                return null;
            }
            catch (Exception e)
            {
                ErrorLogger.Errorlog("AddUMCKeys" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Get the quote packet from the data feed server.
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scripCode">Defines the script code.</param>
        /// <returns>Quote packet.</returns>
        public IPacket GetQuotePacket(string exchange, string scripCode)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                // These two-string overloads are what AddMarketDepthSecurity calls. They return
                // the feed's packet typed as IPacket, or null when there is no feed.
                return EltaDorApplication.DataFeed.getQuotePacket(exchange, scripCode);
            }
            return null;
        }

        /// <summary>
        /// Get the mdepth packet from the data feed server.
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scripCode">Defines the script code.</param>
        /// <returns>Mdepth packet.</returns>
        public IPacket GetMDepthPacket(string exchange, string Umc)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                return EltaDorApplication.DataFeed.getMDepthPacket(exchange, Umc);
            }
            return null;
        }

        /// <summary>
        /// Remove symbol from the server
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scripCode">Defines the script code.</param>
        public void RemoveUMCKey(string sourceName, string scripKey)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                EltaDorApplication.DataFeed.deleteUMCKey(sourceName, scripKey);
            }
        }

        /// <summary>
        /// Remove symbol from the server
        /// </summary>
        /// <param name="sourceName">Defines the source name.</param>
        /// <param name="scripCode">Defines the script code.</param>
        public void RemoveMdepthUMCKey(string sourceName, string scripKey)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                EltaDorApplication.DataFeed.deleteMdepthUMCKey(sourceName, scripKey);
            }
        }

        /// <summary>
        /// Remove symbol from the server
        /// </summary>
        /// <param name="keys">Keys to remove.</param>
        public void TouchLineRemoveKeys(string[] keys)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                // Bulk removal for touch-line subscriptions; RemoveKeys below is the counterpart
                // for regular quotes.
                EltaDorApplication.DataFeed.TouchLinedeleteKeys(keys);
            }
        }

        public void RemoveKeys(string[] keys)
        {
            if (EltaDorApplication.DataFeed != null)
            {
                EltaDorApplication.DataFeed.deleteKeys(keys);
            }
        }

        /// <summary>
        /// Does nothing with the list it is given.
        /// </summary>
        public void AddScrips(ArrayList scrips)
        {
        }

        /// <summary>
        /// This method posts the message to Trade status bar message
        /// on the status bar at the bottom of the main form.
        /// </summary>
        /// <param name="message">The message to be displayed.</param>
        public void TradeStatusMessage(string message)
        {
            // Same asynchronous posting as StatusMessage, but to the "TradeMessage" area instead
            // of "DfcMessage".
            DfcMessageDelegate objDfcMessageDelegate = new DfcMessageDelegate(EltaDorApplication.MainFormController.SetDfcMessage);
            objDfcMessageDelegate.BeginInvoke("TradeMessage", message, null, null);
        }

        #endregion IDataFeedInterface Members

        #region ITradeAPI Members

        public void SetBroadcastMessage(string message)
        {
            // Queued with BeginInvoke, so the caller does not wait for the main form to show the
            // message.
            ResponseDelegate upData = EltaDorApplication.MainFormController.SetBroadcastMessage;
            upData.BeginInvoke(message, null, null);
        }

        public void SetBroadcastandPopUPMessage(string response)
        {
            try
            {
                // The banner update is queued first. The popup then blocks this thread until it is
                // closed or closes itself after 30000 ms. Any error from either step is swallowed.
                this.SetBroadcastMessage(response);
                AutoClosingMessageBox.Show(response, "Trading Response", 30000);
            }
            catch
            { }
        }

        public void OnError(ErrorMessage errorMessage)
        {

            try
            {
                // Trading errors go to TradeController, and any exception from it is rethrown to
                // the caller.
                EltaDorApplication.TradeController.OnError(errorMessage);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public void OnResponse(string response, MessageIdentifier messageIndentifier)
        {
            try
            {
                // Dispatches on the kind of request that produced the response. Login responses
                // carry several outcomes, which are told apart by their text.
                switch (messageIndentifier)
                {
                    case MessageIdentifier.Login:
                        // Checked in order: OTP logout, forced logout, trade-password reply,
                        // change-password reply, then normal login. Logout markers are matched
                        // case-insensitively through ToLower. An OTP logout sets
                        // _changePasswordOnly before exiting, and the normal-login branch below
                        // reads that flag to end a password-only session.
                        if (response.ToLower().Contains("action=otplogout"))
                        {
                            EltaDor.Utility.ConfigurationService._changePasswordOnly = true;
                            EltaDorApplication.MainFormController.Exit();
                        }
                        else if (response.ToLower().Contains("action=logout"))
                        {
                            // Only two logout causes are handled. For the same user logged in
                            // elsewhere: flag set, message shown, logout, exit. For an admin
                            // forced logout: dealer info reset, message shown, exit without
                            // LogOut. Any other action=logout response does nothing.
                            if (response.ToLower().Contains("loginfromanothersource=true"))
                            {
                                ConfigurationService.SameUserLoginOtherTerminal = true;
                                response = "Logoff response received from Trading Server due to same User loggedIn in another terminal.";
                                EltaDorApplication.MainFormController.DisplayMessage(response, true,false);
                                EltaDorApplication.MainFormController.LogOut();
                                EltaDorApplication.MainFormController.Exit();
                            }
                            else if (response.ToLower().Contains("you have been logged out forcefully by the admin"))
                            {
                                EltaDorApplication.DealerInfo.Reset();
                                response = "You have been logged out forcefully by the Admin.";
                                EltaDorApplication.MainFormController.DisplayMessage(response, true, false);
                                EltaDorApplication.MainFormController.Exit();
                            }
                        }
                        else if (EltaDorApplication.DealerInfo.Action == "TRADEPASSWORD")
                        {
                            // A rejected trade password is dropped here, so OnTradePasswordSuccess
                            // never sees it; the refusal is kept for the trade password window, which
                            // tells the user.
                            if (response.Contains("Invalid trade password submitted"))
                            {
                                EltaDorApplication.DealerInfo.TradePasswordMessage = response;
                                return;
                            }
                            // The "Invalid trade password submitted" match above is
                            // case-sensitive. An accepted response is stored on DealerInfo first,
                            // then OnTradePasswordSuccess is queued with the raw response.
                            EltaDorApplication.DealerInfo.SetResponseString(response);
                            ResponseDelegate upData = EltaDorApplication.TradeController.OnTradePasswordSuccess;
                            upData.BeginInvoke(response, null, null);
                        }
                        else if (EltaDorApplication.DealerInfo.Action == "CHANGEPASSWORD")
                        {
                            if (response.ToLower().Contains("action=changepassword"))
                            {
                                // The displayed text is the third '='-separated piece, so
                                // "Action=ChangePassword=Changed" shows "Changed". A response with
                                // fewer than two '=' throws, and the closing catch rethrows it. A
                                // CHANGEPASSWORD reply without the marker is ignored.
                                response = response.Split('=')[2].ToString();
                                // The change is done: no new password is pending any more.
                                EltaDorApplication.DealerInfo.NewPassowrd = string.Empty;
                                EltaDorApplication.DealerInfo.NewTradePassowrd = string.Empty;
                                EltaDorApplication.MainFormController.SetBroadcastMessage(response);
                                EltaDorApplication.MainFormController.DisplayMessage(response, true, false);
                            }
                        }
                        else
                        {
                            // Trading source "7" clears MultiLevelClient and truncates the stored
                            // multi-level client mapping before the login continues.
                            if (ConfigurationService.getTradingSource().Equals("7"))
                            {
                                ConfigurationService.MultiLevelClient = false;
                                using (MapClientDAL objMapClientDAL = new MapClientDAL())
                                    objMapClientDAL.TruncateMultiLevelClientAtLogin();

                            }
                            // When _changePasswordOnly is true, the session existed only to change
                            // the password. The user is told, dealer info is reset, and the app
                            // logs out and exits instead of completing the login.
                            if (ConfigurationService._changePasswordOnly)
                            {
                                response = "Password changed Successfully.";
                                EltaDorApplication.DealerInfo.Reset();
                                EltaDorApplication.MainFormController.DisplayMessage(response, true,false);
                                EltaDorApplication.MainFormController.LogOut();
                                EltaDorApplication.MainFormController.Exit();

                            }
                            else
                            {
                                // Normal login stores the response and then queues OnLoginSuccess,
                                // so this method returns without waiting for post-login work.
                                EltaDorApplication.DealerInfo.SetResponseString(response);
                                ResponseDelegate upData = EltaDorApplication.TradeController.OnLoginSuccess;
                                upData.BeginInvoke(response, null, null);
                            }
                        }
                        break;

                    case MessageIdentifier.LoginWithTradePassword:
                        // A trade-password login skips all the text checks above and goes straight
                        // to OnLoginSuccess.
                        EltaDorApplication.DealerInfo.SetResponseString(response);
                        ResponseDelegate upData1 = EltaDorApplication.TradeController.OnLoginSuccess;
                        upData1.BeginInvoke(response, null, null);
                        break;

                    case MessageIdentifier.ChangePassword:
                        // A direct ChangePassword response is only shown in the banner. Pending
                        // new passwords are cleared only on the Login-path CHANGEPASSWORD branch.
                        EltaDorApplication.MainFormController.SetBroadcastMessage(response);
                        break;

                    case MessageIdentifier.Report:
                        // Report payloads go to TradeController as an object array whose first
                        // item names the kind of response. The other handlers here use the same
                        // convention ("OrderResponse", "TradeResponse", "RMSResponse" and so on).
                        EltaDorApplication.TradeController.ProcessRequest(new object[]{"ReportResponse",response});
                        break;

                    case MessageIdentifier.ReportMessage:
                      // Server text spelled "withdrawl" is corrected to "withdrawal" before it is
                      // shown. DTS report messages get the same fix in OnDTSResponse.
                      response= response.Replace("withdrawl", "withdrawal");
                      EltaDorApplication.MainFormController.SetBroadcastMessage(response);
                      break;

                    case MessageIdentifier.NodeReportMessage:
                        EltaDorApplication.MainFormController.SetBroadcastMessage(response);
                        break;

                    // Timeouts and unlisted identifiers are ignored; any exception raised in the
                    // handled cases is rethrown to the caller.
                    case MessageIdentifier.TimeOut:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public void OnAPIResponse(string response, MessageIdentifier messageIndentifier)
        {
        }

        public void OnOrderResponse(string response, TradeAPI.Manager.ITradingObject tradeObj)
        {
            try
            {
                EltaDorApplication.TradeController.ProcessRequest(new object[] { "OrderResponse", response, tradeObj });
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public void OnTradeMessageArrived(string response, MessageType messageType)
        {
            try
            {
                EltaDorApplication.TradeController.ProcessRequest(new object[] { "TradeResponse", response, messageType });
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public void OnLiveChatMessageArrived(string response)
        {
            try
            {
                // When the user has live chat turned off, incoming chat is answered automatically
                // instead of being shown. The sender is the value after '=' in the third
                // '^'-separated field, so "X^Y^From=U7^..." gives "U7".
                if (!EltaDor.Framework.Controllers.PreferencesController.IsLiveChatOn)
                {
                    string Reciever 
                        = response.Split(new char[] { '^' })[2]
                          .Split(new char[] { '=' })[1];
                    // Without chat permission every incoming item is answered. With permission,
                    // only "Action=Message" items get the not-using reply, and other actions get
                    // none. Replies go through the chat overload of GetTradeReport, which sends
                    // nothing unless login has succeeded.
                    if (!EltaDor.Utility.ConfigurationService.AllowLiveChat)
                        GetTradeReport("LiveChat", Reciever, "Currently "+EltaDorApplication.DealerInfo.UserID+" does not have permission for Live Chat.");
                    else if (response.Contains("Action=Message"))
                        GetTradeReport("LiveChat", Reciever, "Currently " + EltaDorApplication.DealerInfo.UserID + " is not using Live Chat.");
                    return;
                }

                // With chat on, the raw response goes to TradeController unchanged.
                EltaDorApplication.TradeController.OnLiveChatCommunication(response);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public bool TradePassword()
        {
            // During a relogin the trade password is not asked for again, and true is returned at
            // once. Otherwise the main form prompts and its result is returned.
            if (EltaDorApplication.DealerInfo.IsRelogin)
                return true;
            else
                return EltaDorApplication.MainFormController.TradePassword();
        }

        public bool ChangePassword(string ClientCode)
        {
            return EltaDorApplication.MainFormController.ChangePassword(ClientCode);
        }

        /// <summary>
        /// For OTP Validation
        /// </summary>
        /// <param name="ClientCode"> User ClientCode</param>
        /// <returns> the user with Validated OTP</returns>
        public bool ValidateOTP(string ClientCode)
        {
            return  EltaDorApplication.MainFormController.ValidateOTP(ClientCode);
        }

        /// <summary>
        /// For Terms and Conditions Validation
        /// </summary>
        /// <param name="ClientCode"> User ClientCode</param>
        /// <param name="SessionNo"> User Session</param>
        /// <returns> whether the terms and conditions are accepted</returns>
        public bool ValidateTermsAndCondition(string ClientCode, string SessionNo)
        {
            return EltaDorApplication.MainFormController.ValidateTermsAndCondition(ClientCode, SessionNo);
        }

        public void OnException(Exception exception)
        {
            // Trading API exceptions are passed to the main form unchanged. Exception below also
            // starts relogin handling.
            EltaDorApplication.MainFormController.OnException(exception);
        }

        public void Exception(Exception exception)
        {
            // Marks the next login as a relogin, which makes TradePassword skip its prompt and
            // OnConnect show reconnect text. It also sets _isReConnectStopMsgSCSI before the main
            // form handles the exception.
            EltaDorApplication.DealerInfo.IsRelogin = true;
            EltaDor.Utility.ConfigurationService._isReConnectStopMsgSCSI = true;
            EltaDorApplication.MainFormController.Exception();
        }

        public void DisconnectMSG()
        {

            // IsExplicitReLogin picks the banner text. Either way, the TS status indicator is
            // turned off.
            if (!EltaDorApplication.DealerInfo.IsExplicitReLogin)
            {
                EltaDorApplication.MainFormController.SetBroadcastMessage("Trading disconnected due to network fluctuation, trying to reconnect.");
            }
            else
            {
                EltaDorApplication.MainFormController.SetBroadcastMessage("Trading disconnected, trying to relogin...");
            }
            EltaDorApplication.MainFormController.Status("TS", false);
        }
        #endregion ITradeAPI Members

        #region IControlEventInterface Members

        public bool GetProxyData()
        {
            // Prefills the settings with the stored proxy user, password and domain before asking
            // the main form. The edited settings are saved back only when the main form returns
            // true.
            ProxySettings settings = new ProxySettings();
            settings.UserId = EltaDorApplication.ProxyCredientials.UserName;
            settings.Password = EltaDorApplication.ProxyCredientials.Password;
            settings.Domain = EltaDorApplication.ProxyCredientials.DomainName;
            bool proxyDataSet = EltaDorApplication.MainFormController.GetProxyData(settings);
            if (proxyDataSet)
                EltaDorApplication.ProxyCredientials.SetProxySettings(settings);

            return proxyDataSet;
        }

        #endregion

        #region ITradeAPI Members


        public bool IsExplicitLogout()
        {

            try
            {
                // Returns true whenever login has not succeeded, or when reading DealerInfo
                // throws. After a successful login it is true only if the message type is
                // TradePassword.
                if (EltaDorApplication.DealerInfo.IsLoginSuccess)
                {
                    return EltaDorApplication.DealerInfo.MessageType.Equals(TradingType.TradePassword);
                }
            }
            catch { }
            return true;
        }

        #endregion

        #region IDTS Members

        public void OnDTSResponse(object data, MessageIdentifier messageIndentifier)
        {
            try
            {
                switch (messageIndentifier)
                {
                    case MessageIdentifier.Login:
                        // DTS login mirrors the TradeAPI login: the response's string form is
                        // stored, then OnLoginSuccess is queued with it.
                        EltaDorApplication.DealerInfo.SetResponseString(data.ToString());
                        ResponseDelegate upData = EltaDorApplication.TradeController.OnLoginSuccess;
                        upData.BeginInvoke(data.ToString(), null, null);
                        break;

                    case MessageIdentifier.Order:
                        // Order and SIPOrder data must be a TradingObject; any other type throws
                        // InvalidCastException, which is rethrown to the caller. The identifier
                        // name, "Order" or "SIPOrder", is passed as the first argument.
                        EltaDorApplication.TradeController.OnPlaceOrderResponse(messageIndentifier.ToString(), (TradingObject)data);
                        break;

                    case MessageIdentifier.Report:
                        // DTS report data is passed as the raw object, not as a string, under
                        // "DTSReportResponse".
                        EltaDorApplication.TradeController.ProcessRequest(new object[]{"DTSReportResponse", data});
                        break;

                    case MessageIdentifier.ReportMessage:
                        data = data.ToString().Replace("withdrawl", "withdrawal");
                        EltaDorApplication.MainFormController.SetBroadcastMessage(data.ToString());
                        break;
                    case MessageIdentifier.SIPOrder:
                        EltaDorApplication.TradeController.OnPlaceOrderResponse(messageIndentifier.ToString(), (TradingObject)data);
                        break;
                    case MessageIdentifier.TimeOut:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #endregion


        /// <summary>
        /// Processes the Input Given from the DisplayController
        /// </summary>
        /// <param name="tradingObject"></param>
        /// <returns></returns>
        public string ProcessTradingRequest(EltaDor.TradeAPI.Manager.ITradingObject tradingObject)
        {
            string _response = string.Empty;
            // Returns an empty string when no TradeManager is set. The Login, Logout and
            // PlaceOrder entry points below call DoTradingRequest without that check.
            if (EltaDorApplication.TradeManager != null)
            {
                _response = EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);
            }
            return _response;
        }

        /// <summary>
        /// A method that provides an entry point to handle login requests.
        /// Redirects to Trade Manager
        /// </summary>
        /// <param name="tradingObject">Login ITradingObject</param>
        public void LoginWithTradePassword(ITradingObject tradingObject)
        {
            // The string that DoTradingRequest returns is discarded here.
            EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);

        }

        /// <summary>
        /// A method that provides an entry point to handle login requests.
        /// Redirects to Trade Manager
        /// </summary>
        /// <param name="tradingObject">Login ITradingObject</param>
        public void Login(ITradingObject tradingObject)
        {
            EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);

        }

        /// <summary>
        /// A method that provides an entry point to handle logout requests.
        /// Redirects to Trade Manager
        /// </summary>
        /// <param name="tradingObject">Logout ITradingObject</param>
        public void Logout(ITradingObject tradingObject)
        {
            EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);
        }

        /// <summary>
        /// A method that provides an entry point to handle Placing Order requests.
        /// Redirects to Trade Manager
        /// </summary>
        /// <param name="tradingObject">Place Order ITradingObject</param>
        public void PlaceOrder(ITradingObject tradingObject)
        {
            EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);
        }

        /// <summary>
        /// A method that provides an entry point to handle Reports
        /// Redirects to Trade Manager
        /// </summary>
        /// <param name="reportName">Name of the report.</param>
        public void GetTradeReport(string reportName, ReportDownloadType reportDownloadType, string inputParameter)
        {
            // Nothing is built or sent unless login has succeeded.
            if (EltaDorApplication.DealerInfo.IsLoginSuccess)
            {
                ReportClass reportClass = new ReportClass();

                // Two names are sent as ServiceName: ADHOCCASHREQUESTREPORT as it is, and
                // BuyingPowerReport uppercased to BUYINGPOWERREPORT. The uppercased name is what
                // the later checks and ReportName see. For other names, the ReportName set here is
                // reassigned further down.
                if (reportName.Equals("ADHOCCASHREQUESTREPORT"))
                {
                    reportName = "ADHOCCASHREQUESTREPORT";
                    reportClass.ServiceName = reportName;
                }
                else if (reportName.Equals("BuyingPowerReport")) 
                {
                    reportName = "BUYINGPOWERREPORT";
                    reportClass.ServiceName = reportName;
                }
                else
                    reportClass.ReportName = reportName;
                if (reportName.ToUpper().Equals("MTFPOSITION"))
                {
                    reportClass.ReportFor = EltaDorApplication.DealerInfo.ReportFor;
                }
                reportClass.SessionNo = EltaDorApplication.DealerInfo.SessionNo;

                // ClientCode precedence: the condition here; any other ActiveClient request takes
                // the exact active client. A type "A" user without DynamicDealerAllClientsData
                // gets "ALL" when a report gallery name is set, else the active client. Then a
                // non-empty inputParameter applies, then "ALL" for trading source "7" with
                // multi-level clients. Finally, LoggedIn gives the user's own code and anything
                // else "ALL".
                if (reportDownloadType == ReportDownloadType.ActiveClient && reportName.ToUpper().Equals("ACTIVECLIENT")
                    || reportName.ToUpper().Equals("IVRACTIVECLIENT"))  // ivr active client
                {
                    // && binds tighter than ||, so the condition reads (ActiveClient type and
                    // ACTIVECLIENT) or IVRACTIVECLIENT. IVR active client therefore always gets
                    // the active client with a '%' suffix, "C01" becoming "C01%", whatever the
                    // download type.
                    reportClass.ClientCode =  EltaDorApplication.DealerInfo.ActiveClient + "%";
                }
                else if (reportDownloadType == ReportDownloadType.ActiveClient)
                {
                    reportClass.ClientCode = EltaDorApplication.DealerInfo.ActiveClient;
                }
                else if (EltaDorApplication.DealerInfo.ClientType.Equals("A")
                && (!EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData))
                {
                    if (!string.IsNullOrEmpty(EltaDor.Utility.ConfigurationService.IsFromReportGalleryRptName))
                    {
                        reportClass.ClientCode = "ALL";
                    }
                    else 
                    {
                        reportClass.ClientCode = EltaDorApplication.DealerInfo.ActiveClient;
                    }
                }
                else if (!string.IsNullOrEmpty(inputParameter))
                {
                    reportClass.ClientCode = inputParameter;
                }
                else if (ConfigurationService.getTradingSource().Equals("7")
                    && ConfigurationService.MultiLevelClient)
                {
                    reportClass.ClientCode = "ALL";
                }
                else
                    reportClass.ClientCode = reportDownloadType == ReportDownloadType.LoggedIn ? EltaDorApplication.DealerInfo.ClientCode : "ALL";

                reportClass.DealerName = EltaDorApplication.DealerInfo.ClientName;

                if (EltaDorApplication.DealerInfo.ClientType == "A"
                    && (reportName.ToUpper().Equals("CLIENTINFORMATION")
                    || reportName.ToUpper().Equals("IVRACTIVECLIENT")))
                {
                    // Type "A" users asking for CLIENTINFORMATION or IVRACTIVECLIENT send their
                    // own code with a '%' suffix as RequestedBy; everyone else sends it plain.
                    reportClass.RequestedBy = EltaDorApplication.DealerInfo.ClientCode + "%";
                }
                else
                    reportClass.RequestedBy = EltaDorApplication.DealerInfo.ClientCode;

                // For New Web Service
                if (reportName.ToUpper().Equals("IVRACTIVECLIENT")) // ivr active client
                {
                    // IVRACTIVECLIENT is requested from the service under the name "ActiveClient".
                    // The client code and RequestedBy above already carry its '%' form.
                    reportClass.ReportName = "ActiveClient";
                }
                else
                {
                    reportClass.ReportName = reportName;
                }

                if (reportName.Equals("PendingOrder") || reportName.Equals("TradeLog") || reportName.Equals("ClientActivity") || reportName.Equals("DealerClientMap"))
                {
                    DateTime lastUpdatedTime;
                    // Retrive TimeStamp for the Dealer //
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        // These reports carry the newest stored timestamp. Type "A" users pass
                        // their client type to GetMaxTimeStamp, and others pass an empty string.
                        lastUpdatedTime = TradeController.GetMaxTimeStamp(reportName, EltaDorApplication.DealerInfo.ClientType);
                    }
                    else
                    {
                        lastUpdatedTime = TradeController.GetMaxTimeStamp(reportName, string.Empty);
                    }

                    reportClass.TimeStamp = lastUpdatedTime;

                    // Sets TimeStamp to Dealer
                    ReportClass upData = new ReportClass();
                    upData.TimeStamp = lastUpdatedTime;
                }
                // Exchange Name for ScripMaster
                if (((ReportDownloadType)reportDownloadType).Equals(ReportDownloadType.ScripMaster))
                {
                    // ScripMaster downloads reuse reportName as the exchange: "NSE" is requested
                    // as "NSEScripMaster" with Action "SECURITY". The client code chosen above is
                    // replaced by the user's own.
                    reportClass.Action = "SECURITY";
                    reportClass.Exchange = reportName; // Only For ScripMaster
                    reportClass.ReportName = reportName + "ScripMaster";
                    reportClass.ClientCode = EltaDorApplication.DealerInfo.ClientCode;
                }

                // Adding for BhavCopy Report
                if (reportName.Equals("BhavCopyReport") || reportName.Equals("TradeLogHistory") || reportName.Equals("OnlineBackupTrade") || reportName.Equals("OnlineBackupOrder")) // online back up order and trade
                {
                    // Only the four listed reports use format 1, the delimited string; all others
                    // use 2, the array form.
                    reportClass.DataFormat = 1; // As Delimited string from services
                }
                else
                {
                    reportClass.DataFormat = 2; //As Array
                }

                if (reportName.ToUpper().Equals("CLIENTWISENETPOSITION")) 
                {
                    reportClass.Periodicity = 2;
                }

                reportClass.messageType = TradingType.ReportRequest; 
                // The application controller is set as the trade manager's response target just
                // before each report request is sent.
                EltaDorApplication.TradeManager.TradeResponse = EltaDorApplication.ApplicationController;
                EltaDorApplication.TradeController.SendRequest(reportClass);
            }
        }

        /// <summary>
        /// A method that provides an entry point to handle LiveChat
        /// Redirects to Trade Manager
        /// </summary>
        /// <param name="reportName">Name of the report.</param>
        
        public void GetTradeReport(string reportName, string ChatUser, string ChatMessage)
        {
            if (EltaDorApplication.DealerInfo.IsLoginSuccess)
            {
                ReportClass reportClass = new ReportClass();
                reportClass.ReportName = reportName;

                // An empty message announces that chat is on: Action "ChatOn" from the user's
                // UserID, with IsClient "true" for trading source "7". A non-empty message is sent
                // as Action "Message" with RequestedBy set to ChatUser, which is how
                // OnLiveChatMessageArrived addresses its automatic replies.
                if (string.IsNullOrEmpty(ChatMessage))
                {
                    reportClass.Action = "ChatOn";
                    reportClass.RequestedBy = EltaDorApplication.DealerInfo.UserID;
                    if (ConfigurationService.getTradingSource().Equals("7"))
                        reportClass.IsClient = "true";
                    else
                        reportClass.IsClient = "false";
                }
                else
                {
                    reportClass.Action = "Message";
                    reportClass.RequestedBy = ChatUser;
                    reportClass.Message = ChatMessage;
                }
                
                reportClass.messageType = TradingType.LiveChatOn; // To make Live Chat type 
                EltaDorApplication.TradeManager.TradeResponse = EltaDorApplication.ApplicationController;
                EltaDorApplication.TradeController.SendRequest(reportClass);
            }
        }

        public void GetTradeReport(string reportName, ReportParams reportParams)
        {
            if (EltaDorApplication.DealerInfo.IsLoginSuccess)
            {
                ReportClass reportClass = new ReportClass();

                // Each SIP report branch registers an RptExtenedProp entry with the same default
                // array before SendRequest and uses DataFormat 3. SIPMASTER sets ClientCode only
                // when one is supplied, while SIPRejectedReport copies it even when it is empty.
                // ClientList registers its entry under "SIPFrequencyMaster".
                if (reportName.Equals("SIPMASTER"))
                {
                    reportClass.FrequencyID = reportParams.SIPFrequency;
                    reportClass.StartDate = reportParams.SIPStartDate;
                    reportClass.EndDate = reportParams.SIPEndDate;
                    reportClass.Status = reportParams.Status;
                    reportClass.ReportName = reportName;
                    reportClass.SIPCODE = reportParams.SIPCODE;
                    reportClass.Type = reportParams.Type; 
                    reportClass.DataFormat = 3;

                    if (!string.IsNullOrEmpty(reportParams.ClientCode))
                    {
                        reportClass.ClientCode = reportParams.ClientCode;
                    }

                    EltaDorApplication.TradeController.RptExtenedProp.Add("SIPDetailMaster", new object[] { false, false, "", 0, "" });

                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
                else if (reportName.Equals("SIPTransaction"))
                {
                    reportClass.FrequencyID = reportParams.SIPFrequency;
                    reportClass.StartDate = reportParams.SIPStartDate;
                    reportClass.EndDate = reportParams.SIPEndDate;
                    reportClass.Status = reportParams.Status;
                    reportClass.ReportName = reportName;
                    reportClass.SIPCODE = reportParams.SIPCODE;
                    reportClass.Type = reportParams.Type;
                    reportClass.DataFormat = 3;

                    EltaDorApplication.TradeController.RptExtenedProp.Add("SIPTransactionDetails", new object[] { false, false, "", 0, "" });

                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
                else if (reportName.Equals("SIPDetails"))
                {
                    reportClass.FrequencyID = reportParams.SIPFrequency;
                    reportClass.StartDate = reportParams.SIPStartDate;
                    reportClass.EndDate = reportParams.SIPEndDate;
                    reportClass.Status = reportParams.Status;
                    reportClass.ReportName = reportName;
                    reportClass.SIPCODE = reportParams.SIPCODE;
                    reportClass.Type = reportParams.Type;
                    reportClass.DataFormat = 3;

                    EltaDorApplication.TradeController.RptExtenedProp.Add("SIPDetailTable", new object[] { false, false, "", 0, "" });

                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
                else if (reportName.Equals("SIPRejectedReport"))
                {
                    reportClass.ClientCode = reportParams.ClientCode;
                    reportClass.FrequencyID = reportParams.SIPFrequency;
                    reportClass.StartDate = reportParams.SIPStartDate;
                    reportClass.EndDate = reportParams.SIPEndDate;
                    reportClass.Status = reportParams.Status;
                    reportClass.ReportName = reportName;
                    reportClass.SIPCODE = reportParams.SIPCODE;
                    reportClass.Type = reportParams.Type;
                    reportClass.DataFormat = 3;

                    EltaDorApplication.TradeController.RptExtenedProp.Add("SIPRejectedReport", new object[] { false, false, "", 0, "" });

                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
                else if (reportName.Equals("ClientList"))
                {
                    reportClass.ReportName = reportName;
                    reportClass.DataFormat = 3;

                    EltaDorApplication.TradeController.RptExtenedProp.Add("SIPFrequencyMaster", new object[] { false, false, "", 0, "" });

                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
                else if (reportName.Equals("SIPADD") || reportName.Equals("SIPModify"))
                {
                    reportClass.Action = "CREATESIP";
                    reportClass.ReportName = reportName;
                    reportClass.SIPName = reportParams.SIPName;
                    // SIPADD and SIPModify share one request with Action "CREATESIP", and an empty
                    // SIPCODE is sent as "0". WeightedPercent is fixed at 100, and messageType is
                    // SIP rather than ReportRequest.
                    if (string.IsNullOrEmpty(reportParams.SIPCODE))
                        reportClass.SIPCODE = "0";
                    else
                        reportClass.SIPCODE = reportParams.SIPCODE;
                    reportClass.ClientCode = reportParams.ClientCode;
                    reportClass.StartDate = reportParams.SIPStartDate;
                    reportClass.EndDate = reportParams.SIPEndDate;
                    reportClass.SIPAmount = reportParams.Amount;
                    reportClass.Type = reportParams.OrderType;
                    reportClass.SIPDetail = reportParams.SIPDataSet;
                    reportClass.SIPQuantity = reportParams.SIPQuantity;
                    reportClass.FrequencyID = reportParams.SIPFrequency;
                    reportClass.WeightedPercent = 100;
                    reportClass.messageType = TradingType.SIP;
                    reportClass.SipTypeOrder = reportParams.SIPType;
                    reportClass.OrderType = reportParams.OrderType;
                    reportClass.NextTriggerDate = reportParams.NextTriggerDate;
                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
                else if (reportName.Equals("updateSIP"))
                {
                    // updateSIP sends only the client, SIP code and status, under Action
                    // "updateSIP".
                    reportClass.Action = "updateSIP";
                    reportClass.ReportName = reportName;
                    reportClass.ClientCode = reportParams.ClientCode;
                    reportClass.SIPCODE = reportParams.SIPCODE;
                    reportClass.Status = reportParams.Status;
                    reportClass.messageType = TradingType.SIP;
                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
                else
                {
                    // Any other name containing "OnlineBackup" takes the backup branch below;
                    // every remaining name takes the general report path.
                    if (!reportName.Contains("OnlineBackup"))
                    {
                        reportClass.ReportName = reportName;
                        reportClass.SessionNo = EltaDorApplication.DealerInfo.SessionNo;
                        // The download type picks ClientCode. LoggedIn uses the user's own code
                        // and AllClient uses "ALL". For, PreviousTrade and OIHistory use the
                        // supplied code, and ActiveClient uses the active client, or "All" when
                        // that is empty. Any other type leaves ClientCode unset.
                        if (reportParams.ReportDownloadType == ReportDownloadType.LoggedIn)
                        {
                            reportClass.ClientCode = EltaDorApplication.DealerInfo.ClientCode;
                        }
                        else if (reportParams.ReportDownloadType == ReportDownloadType.AllClient)
                        {
                            reportClass.ClientCode = "ALL";
                        }
                        else if (reportParams.ReportDownloadType == ReportDownloadType.For || reportParams.ReportDownloadType == ReportDownloadType.PreviousTrade || reportParams.ReportDownloadType == ReportDownloadType.OIHistory)
                        {
                            reportClass.ClientCode = reportParams.ClientCode;
                        }
                        else if (reportParams.ReportDownloadType == ReportDownloadType.ActiveClient)
                        {                           
                            reportClass.ClientCode = (EltaDorApplication.DealerInfo.ActiveClient == "") ? "All" : EltaDorApplication.DealerInfo.ActiveClient;                            
                        }
                        reportClass.RequestedBy = EltaDorApplication.DealerInfo.ClientCode;
                        reportClass.ReportName = reportName;
                        reportClass.Exchange = reportParams.Exchange;
                        reportClass.FormDate = reportParams.FromDate;
                        reportClass.ToDate = reportParams.ToDate;
                        // An empty order number is sent as a single space, and an empty scrip as
                        // "ALL".
                        reportClass.OrderNumber = string.IsNullOrEmpty(reportParams.OrderNumber) ? " " : reportParams.OrderNumber;
                        reportClass.Scrip = string.IsNullOrEmpty(reportParams.Scrip) ? "ALL" : reportParams.Scrip;  

                        // On this path only TRADELOGHISTORY sets ReportType, from buysell, and
                        // DataFormat 1. Other reports leave DataFormat at its default.
                        if (reportName.ToUpper().Equals("TRADELOGHISTORY"))
                        {
                            reportClass.ReportType = reportParams.buysell;
                            reportClass.DataFormat = 1; // As Delimited string from services
                        }
                    }
                    else // online backup order/trade and spread report
                    {
                        // The book type comes from the name, checked in order: "SPREAD" gives 3,
                        // then "ORDER" gives 1, and anything else 2. So OnlineBackupOrder gives
                        // "1" and OnlineBackupTrade gives "2". Spread is tested first, so a name
                        // containing both words counts as a spread request.
                        if (reportName.ToUpper().Contains("SPREAD"))
                        {
                            reportClass.ReportType = "3"; // 3 : Spread Book
                        }
                        else if (reportName.ToUpper().Contains("ORDER"))
                        {
                            reportClass.ReportType = "1"; // 1 : Order Book
                        }
                        else
                        {
                            reportClass.ReportType = "2"; // 2 : Trade Book
                        }

                        reportClass.ReportName = reportName;
                        reportClass.Exchange = reportParams.Exchange;
                        reportClass.SessionNo = EltaDorApplication.DealerInfo.SessionNo;
                        reportClass.RequestedBy = EltaDorApplication.DealerInfo.ClientCode;
                        reportClass.UserRemarks = reportParams.UserRemarks;
                        reportClass.DealerCode = reportParams.DealerCode;
                        reportClass.UCC = reportParams.UCC;
                        reportClass.ClientCode = reportParams.ClientCode;
                        reportClass.Scrip = reportParams.Scrip;
                        reportClass.ProClient = reportParams.ProClient;
                        reportClass.DataFormat = 1; //As Delimited string from services
                    }
                    // Both non-SIP paths end here: set the report message type, set the
                    // application controller as response target, then send.
                    reportClass.messageType = TradingType.ReportRequest; // To make Report type
                    EltaDorApplication.TradeManager.TradeResponse = EltaDorApplication.ApplicationController;
                    EltaDorApplication.TradeController.SendRequest(reportClass);
                }
            }
        }



        #region Risk Management Systems (RMS)

        /// <summary>
        /// This method gives the response received from DTS for TradeAPI plugin.
        /// </summary>
        /// <param name="response">Response received from DTS.</param>
        /// <param name="tradeObj">Trading Object.</param>
        public void OnRMSResponse(string response, ITradingObject tradeObj)
        {
            try
            {
                // The 'as' cast yields null rather than throwing when tradeObj is not an
                // RMSObjects, so TradeController can receive a null third item.
                EltaDorApplication.TradeController.ProcessRequest(new object[] { "RMSResponse", response, tradeObj as RMSObjects});
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// This method gives the message received from DTS for TradeAPI plugin.
        /// </summary>
        /// <param name="response">Message received from DTS.</param>
        /// <param name="messageType">Type of Message Received from DTS.</param>
        public void OnRMSMessageArrived(string response, MessageType messageType)
        {
            try
            {
                // RMS messages use the same object-array convention as OnTradeMessageArrived, and
                // any exception is rethrown to the caller.
                EltaDorApplication.TradeController.ProcessRequest(new object[] { "RMSMessageResponse", response, messageType });
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #endregion


        /// <summary>
        /// Update A Quotepacket value.
        /// With required lookup data!
        /// </summary>
        /// <param name="qp">QuotePacket Requires to Update</param>
        public void UpdateQuotePacket(QuotePacket qp)
        {
            // Null packets are ignored. The lookup uses the packet's map key and UMC code. When it
            // finds nothing, SYMBOL is set from the short-name mapping entry, which is fetched
            // twice, and is left unchanged when that entry is empty.
            if (qp == null)
                return;
            // Get LookUpObject from LookUpService for all attended packet!
            // And Set it for further use of EltaDor!
            ExternalFields externalFields = LookUpService.GetScripCodeDetails(qp.MapKey, qp.UMCCode);

            if (externalFields != null)
            {
                qp.LookUpObject = (IExternalFields)externalFields;
            }
            else
            {
                //GetScrip is not Valid!
                //Try to get ShortName From Mapping Entry!
                if (LookUpService.GetMappingEntry(qp.ShortName) != string.Empty)
                {
                    qp.setFieldValue("SYMBOL", LookUpService.GetMappingEntry(qp.ShortName));
                }
            }
        }

        /// <summary>
        /// Update A Mdepth Packet value.
        /// With required lookup data!
        /// </summary>
        /// <param name="marketDepthPacket">Mdepth packet Required to Update</param>
        private void UpdateMDepthPacket(MDepthPacket marketDepthPacket)
        {
            // Depth packets are looked up by map key alone, with an empty UMC code. Unlike
            // UpdateQuotePacket there is no SYMBOL fallback, so a failed lookup leaves
            // LookUpObject null.
            if (marketDepthPacket == null)
                return;

            ExternalFields externalFields = LookUpService.GetScripCodeDetails(marketDepthPacket.MapKey, "");

            if (externalFields != null)
            {
                marketDepthPacket.LookUpObject = (IExternalFields)externalFields;
            }
        }

        #region Delegates
        /// <summary>
        /// Matches the SendUMCKey and SendTouchLineUMCKey signatures, so that SendSecurity and
        /// SendTouchLineSecurity can run them through BeginInvoke.
        /// </summary>
        private delegate void AsyncLocalSendSecurity(string mapKey, string scripCode, bool isQuoteCall);
        #endregion

    }
}
