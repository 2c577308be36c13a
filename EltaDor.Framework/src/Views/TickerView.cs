/*
 * Feeds a scrolling ticker control with small bitmaps, each showing a scrip or trade label, a
 * price line and a trend image. Scrips come from a portfolio, or from open positions plus
 * holdings, and LoadPortPolioDetails turns them into per-exchange token lists, looks them up and
 * registers them with the watch controller. Feed callbacks pass quote packets to AddQuote, which
 * queues each changed packet at most once per map key and starts the ticker's timer.
 * BuildTickerItemAndSend takes the oldest queued packet, builds a label by ticker type and hands
 * the rendered image to the ticker. A trades ticker instead renders every row of the static trade
 * table, and the control's name, trimmed and upper-cased, selects the behaviour throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;

namespace EltaDor.Framework.Views
{
    public class TickerView : ITickerView
    { 
        #region Variables

        private bool disposed;
        private string _name;
        private ITicker _ticker;
        /// <summary>
        /// FIFO queue of quote packets waiting to be drawn. Its SyncRoot is the single lock that
        /// guards both this list and _qoutePacketKeys.
        /// </summary>
        private ArrayList _qoutePackets;
        /// <summary>
        /// Holds the map keys of queued packets in step with _qoutePackets, so a scrip waits in the
        /// queue at most once.
        /// </summary>
        private ArrayList _qoutePacketKeys; // To Keep Track of Added Quote Packets
        /// <summary>
        /// Static, so every TickerView shares one trade table. BuildTradeTickerItemAndSend does
        /// nothing while it is null.
        /// </summary>
        public static DataTable _tickerTrade;
        public static string _tickerTradeFilter = null;
        /// <summary>
        /// BuildTradeTickerItemAndSend copies the shared static filter into this instance field at
        /// its start.
        /// </summary>
        public string _tickTradeFilter = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The ticker must also be a Control, because most methods cast it to read its Name, and
        /// that cast throws for any other type.
        /// </summary>
        public TickerView(ITicker ticker)
        {
            _ticker = ticker;
            _qoutePackets = ArrayList.Synchronized(new ArrayList());
            _qoutePacketKeys = new ArrayList();
        }
        #endregion

        #region ITickerView Members

        /// <summary>
        /// A non-zero id loads that portfolio's scrips; zero builds the list from open net
        /// positions plus holdings with available quantity. The trades ticker has no portfolio:
        /// its trades are loaded and drawn when it is shown.
        /// </summary>
        public void AddPortfolio(int protfolioID)
        {
            if (((Control)_ticker).Name.Trim().ToUpper().Equals("TICKERTRADES"))
                return;
            if (protfolioID != 0)
            {
                DataTable dtScrips;
                using (PortfolioDAL securitiesDAL = new PortfolioDAL())
                {
                    // The DAL call receives the dealer's exchange list and the month-wise expiry
                    // preference along with the ID. Its table must carry the ExchangeCode,
                    // InstrumentType and Token columns that LoadPortPolioDetails reads.
                    dtScrips = securitiesDAL.GetExchangeName(protfolioID, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio);
                }
                if (dtScrips != null)
                {
                    LoadPortPolioDetails(dtScrips);
                }
            }
            else
            {
                // Any exception from the queries, the merge or the load ends this branch silently.
                try
                {
                    DataTable NetPositionQueryTable, AssetReportTable;
                    using (SecuritiesDAL securitiesDAL = new SecuritiesDAL())
                    {
                        // Open positions with a non-zero net quantity whose type is Settlement or
                        // empty. The columns are aliased to the names LoadPortPolioDetails
                        // expects.
                        NetPositionQueryTable = securitiesDAL.GetIndexDetail("select Exchange as ExchangeCode,InstrumentType,Instrumentname,UMC as Token,Symbol, dfcscripcode as ExpiryText, 'FALSE' as IsBlank from NetpositionQuery where NetpositionType in('Settlement','') and `Net qty` <> 0");
                    }
                    using (SecuritiesDAL securitiesDAL = new SecuritiesDAL())
                    {
                        // AutoAsset chooses between the asset report and the DP holding report as
                        // the holdings source. In both cases NSE rows match on short name plus
                        // series, and BSE rows are taken only where the NSE code is empty.
                        if (ConfigurationService.AutoAsset)
                            AssetReportTable = securitiesDAL.GetIndexDetail("select 'NSE' as ExchangeCode,'EQUITIES' as InstrumentType,'' as Instrumentname,Token,ShortName as Symbol, concat(ShortName,Series) as ExpiryText,'FALSE' as IsBlank from NseScripMaster inner join Assetreport AR on concat(ShortName,Series) = AR.NSECode where AR.NSECode <> '' and AR.AvailableQty > 0 Union All select 'BSE' as ExchangeCode,'EQUITIES' as InstrumentType,'' as Instrumentname,Token,ShortName as Symbol, ShortName as ExpiryText,'FALSE' as IsBlank from BseScripMaster inner join Assetreport AR on ShortName = AR.BSECode where AR.NSECode = '' and AR.AvailableQty > 0");
                        else
                            AssetReportTable = securitiesDAL.GetIndexDetail("select 'NSE' as ExchangeCode,'EQUITIES' as InstrumentType,'' as Instrumentname,Token,ShortName as Symbol, concat(ShortName,Series) as ExpiryText, 'FALSE' as IsBlank from NseScripMaster inner join DPHoldingReport DPH on concat(ShortName,Series) = DPH.NSECode where DPH.NSECode <> '' and DPH.AvailableQty > 0 Union All select 'BSE' as ExchangeCode,'EQUITIES' as InstrumentType,'' as Instrumentname,Token,ShortName as Symbol, ShortName as ExpiryText, 'FALSE' as IsBlank from BseScripMaster inner join DPHoldingReport DPH on ShortName = DPH.BSECode where DPH.NSECode = '' and DPH.AvailableQty > 0");
                    }
                    // Merges holdings into the positions table and skips a row whose Token is
                    // already present. Rows are copied by ItemArray, which places values by
                    // position, so both queries must keep the same column order.
                    foreach (DataRow dr in AssetReportTable.Rows)
                    {
                        bool exists = NetPositionQueryTable.AsEnumerable().Where(c => c.Field<string>("Token").Equals(dr["Token"])).Count() > 0;
                        if (!exists)
                            NetPositionQueryTable.Rows.Add(dr.ItemArray);
                    }
                    if (NetPositionQueryTable != null)
                    {
                        LoadPortPolioDetails(NetPositionQueryTable);
                    }
                }
                catch
                { }
            }
        }
        public ContextMenuStrip ContextMenu
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
      
        public void AddCompleted(IPacket qP)
        {                      
        }

        /// <summary>
        /// A null batch is ignored. Each packet goes through the same change and duplicate checks
        /// as a single update.
        /// </summary>
        public void AddCompletedBatch(QuotePacket[] qP)
        {
            if (qP != null)
            {
                foreach (QuotePacket packet in qP)
                {
                    AddQuote(packet);
                }
            }
        }

        /// <summary>
        /// Used By Tcp Data Feed
        /// </summary>
        public void Refresh(int sourceNumber, string exchange, string Umc, string scripCode, string shortName,
            string longName, bool Futures, string sID, Object dataPacket)
        {            
            // Futures quotes are keyed by scrip code, the feed's futures delimiter and the series
            // ID; all others by scrip code alone. When the feed returns no packet for the key,
            // nothing is queued.
            string mapKey = scripCode;
            if(Futures)
                mapKey = scripCode + InterpretQuotes.FuturesDelimiter + sID;

            QuotePacket qP = EltaDorApplication.DataFeed.getQuotePacket(exchange, mapKey);
            if(qP!=null)
                AddQuote(qP);
        }

        public void RefreshMarketPicture(int sourceNumber, string exchange, string Umc, string scripCode, 
            string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            // Builds the same key as Refresh and queues the packet the same way.
            string mapKey = scripCode;
            if (Futures)
                mapKey = scripCode + InterpretQuotes.FuturesDelimiter + sID;

            QuotePacket qP = EltaDorApplication.DataFeed.getQuotePacket(exchange, mapKey);
            if (qP != null)
                AddQuote(qP);
        }

        public void AddScrip(string sourceName,string scripCode, string Umc, string shortName, string longName)
        {
        }

        public void AddScrip(IPacket iPacket)
        {
        }

        /// <summary>
        /// Each inner array describes one scrip, in the order LoadPortPolioDetails builds it:
        /// exchange, scrip code, token, short name, company name.
        /// </summary>
        public void AddScrips(string[][] mapKeys)
        {
            EltaDorApplication.WatchController.AddScrips(this, mapKeys);
        }

        public void RemoveScrip(string sourceName, string umc)
        {            
        }

        /// <summary>
        /// Detaches this view from the watch controller. LoadPortPolioDetails calls it before
        /// registering a new scrip list.
        /// </summary>
        public void CloseView()
        {
            EltaDorApplication.WatchController.RemoveView(this);
        }

        public void ClearData()
        {
        }
       
        /// <summary>
        /// Queues a packet only if it has both LTQ and LTP, at least one of them differs from its
        /// previous value (CompareCurrentPrev returns something other than "="), and its map key is
        /// not already queued. For example, an LTP move with an unchanged LTQ is queued, but a
        /// second update for a scrip still waiting in the queue is dropped. Because the check and
        /// the add happen under one lock, two feed threads cannot queue the same key.
        /// </summary>
        private void AddQuote(QuotePacket qp)
        {
            lock (_qoutePackets.SyncRoot)
            {
                if (qp != null)
                {
                    string qty = qp.getFieldValue("LTQ");
                    string value = qp.getFieldValue("LTP");
                    if (String.IsNullOrEmpty(qty) == false && String.IsNullOrEmpty(value) == false)
                    {
                        string priceResult = qp.CompareCurrentPrev("LTP", "Number");
                        string qtyResult = qp.CompareCurrentPrev("LTQ", "Number");
                        if (!priceResult.Equals("=")||!qtyResult.Equals("="))
                        {
                            if (!(_qoutePacketKeys.Contains(qp.MapKey)))
                            {
                                _qoutePackets.Add(qp);
                                _qoutePacketKeys.Add(qp.MapKey);
                                // The ticker's timer is started each time a packet enters the
                                // queue.
                                _ticker.TimerStart();
                            }
                        }                                               
                    }
                }
            }
        }

        public void BuildTickerItemAndSend()
        {
            QuotePacket qp=null;
            // Only the dequeue happens under the lock, and all drawing happens after it is
            // released, so AddQuote is not held up while an image is rendered.
            lock (_qoutePackets.SyncRoot)
            {
                if (_qoutePackets.Count > 0)
                {
                    qp = _qoutePackets[0] as QuotePacket;
                    _qoutePackets.RemoveAt(0);
                    // Removing the key lets the same scrip be queued again on its next change.
                    _qoutePacketKeys.Remove(qp.MapKey);
                }
            }
            if (qp != null)
            {
                int trend = 0;
                string text = "";
                string scripText = string.Empty;
                string expirydate = string.Empty;
                
                // The trend comes from comparing LTP with its previous value: "-" gives -1, "+"
                // gives 1 and anything else gives 0. CreateBitMapImage uses this value to pick the
                // arrow image.
                string Result=qp.CompareCurrentPrev("LTP", "Number");
                if (Result == "-")
                {
                    trend = -1;
                } else if (Result == "+")
                {
                    trend = 1;
                }
                else
                {
                    trend = 0;
                }
                // Second line of the item, the LTP followed by the percentage change in brackets.
                text = " LTP: " + qp.getFieldValue("LTP") + " ( " + qp.getFieldValue("%CHANGE") + " ) ";
                // Nothing is drawn while the control is hidden or the packet has no ExternalFields
                // lookup object. The packet has already left the queue, so it is simply discarded.
                if (_ticker != null && ((Control)_ticker).Visible)
                {
                    ExternalFields extFields = qp.LookUpObject as ExternalFields;
                    if (extFields != null)
                    {
                        // Each ticker type accepts its own sources and INSTRUMENTGROUP values. A
                        // packet it does not accept leaves scripText empty and is skipped below.
                        switch (((Control)_ticker).Name.Trim().ToUpper())
                        {
                            // BSE labels are the Umc plus the short name. NSE labels need group E
                            // and add series and market type. Any other source gets no label.
                            case "TICKEREQ":
                                if (qp.SourceName.Equals("BSE"))
                                    scripText = qp.Umc + " " + qp.ShortName;
                                else
                                {
                                    if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E") && qp.SourceName.Equals("NSE"))
                                        scripText = qp.ShortName + " " + extFields.GetFieldValue("SERIES") + " " + extFields.GetFieldValue("MARKETTYPE");
                                }
                                break;
                            // Group F labels are instrument, short name and expiry. Group O labels
                            // add strike price and option type to that.
                            case "TICKERDER":
                                if (qp.SourceName.Equals("CDNSE") || qp.SourceName.Equals("NSE") || qp.SourceName.Equals("FONSE") || qp.SourceName.Equals("BSE") || qp.SourceName.Equals("NCDEX") || qp.SourceName.Equals("FOBSE") || qp.SourceName.Equals("COMNSE") || qp.SourceName.Equals("MCXSX" ) || qp.SourceName.Equals("CDBSE" ))
                                {
                                    if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString() == "F")
                                    {
                                        // SerExp must parse as a date, and it is printed in dd MMM
                                        // yyyy form. A value that does not parse throws out of
                                        // this method, because there is no catch around it.
                                        DateTime dt = Convert.ToDateTime(qp.getFieldValue("SerExp"));
                                        expirydate = dt.ToString("dd MMM yyyy");
                                        scripText = qp.getFieldValue("Instrument") + " " + qp.ShortName + " " + expirydate;
                                    }
                                    else if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString() == "O")
                                    {
                                        DateTime dt = Convert.ToDateTime(qp.getFieldValue("SerExp"));
                                        expirydate = dt.ToString("dd MMM yyyy");
                                        scripText = qp.getFieldValue("Instrument") + " " + qp.ShortName + " " + expirydate + " " + qp.getFieldValue("StrikePrice") + " " + qp.getFieldValue("OptionType");
                                    }
                                }
                                break;
                            // Group E from the listed sources gets short name, series and market
                            // type. Groups F and O get the derivative label from any source.
                            case "TICKERINTEGRATED":
                                if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E"))
                                {
                                    if (qp.SourceName.Equals("NSE") || qp.SourceName.Equals("NCDEX") || qp.SourceName.Equals("BSE") || qp.SourceName.Equals("MCXSX") || qp.SourceName.Equals("MCX") || qp.SourceName.Equals("COMNSE"))
                                        scripText = qp.ShortName + " " + extFields.GetFieldValue("SERIES") + " " + extFields.GetFieldValue("MARKETTYPE");
                                }
                                else
                                {
                                    if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString() == "F")
                                    {
                                        DateTime dt = Convert.ToDateTime(qp.getFieldValue("SerExp"));
                                        expirydate = dt.ToString("dd MMM yyyy");
                                        scripText = qp.getFieldValue("Instrument") + " " + qp.ShortName + " " + expirydate;
                                    }
                                    else if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString() == "O")
                                    {
                                        DateTime dt = Convert.ToDateTime(qp.getFieldValue("SerExp"));
                                        expirydate = dt.ToString("dd MMM yyyy");
                                        scripText = qp.getFieldValue("Instrument") + " " + qp.ShortName + " " + expirydate + " " + qp.getFieldValue("StrikePrice") + " " + qp.getFieldValue("OptionType");
                                    }
                                }
                                break;
                            // Only NCDEX, MCX and COMNSE are accepted. Group E is labelled only
                            // for NCDEX, group F for all three, and group O gets no label.
                            case "TICKERSPOT":
                                if (qp.SourceName.Equals("NCDEX") || qp.SourceName.Equals("MCX") || qp.SourceName.Equals("COMNSE"))
                                {
                                    if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E") && qp.SourceName.Equals("NCDEX"))
                                        scripText = qp.ShortName + " " + extFields.GetFieldValue("SERIES") + " " + extFields.GetFieldValue("MARKETTYPE");
                                    else if (extFields.GetFieldValue("INSTRUMENTGROUP").ToString() == "F")
                                    {
                                        DateTime dt = Convert.ToDateTime(qp.getFieldValue("SerExp"));
                                        expirydate = dt.ToString("dd MMM yyyy");
                                        scripText = qp.getFieldValue("Instrument") + " " + qp.ShortName + " " + expirydate;
                                    }
                                }
                                break;
                        }
                        // A trades ticker gets no item from quote packets; its items come from
                        // BuildTradeTickerItemAndSend.
                        if (!((Control)_ticker).Name.Trim().ToUpper().Equals("TICKERTRADES"))
                        {
                            if (!String.IsNullOrEmpty(scripText))
                            {
                                Image tickerImage = CreateBitMapImage(scripText, text, trend);
                                _ticker.AddTickerItem(tickerImage);
                            }
                        }
                    }
                }
            }
        }
        public void BuildTradeTickerItemAndSend()
        {
            // Does nothing until the static trade table has been assigned.
            if (_tickerTrade == null)
                return;
            int trend = 0;
            string tradeString = "";
            string qoute = string.Empty;
            // Any failure on a row, such as a missing column or an unparsable price, ends the loop
            // silently. Images already handed to the ticker stay sent.
            try
            {
                _tickTradeFilter = _tickerTradeFilter;
                // Each call walks every row, so the whole trade list is rendered again every time
                // this runs.
                foreach (DataRow row in _tickerTrade.Rows)
                {
                    qoute = string.Empty;
                    string exchange = Convert.ToString(row["Exchange"]);
                    // Currency segments round the price to four decimals and the rest to two. For
                    // example, quantity 100 at 73.45678 reads "100 @ 73.4568" on CDNSE and "100 @
                    // 73.46" on NSE.
                    if (exchange.Equals("CDNSE") || exchange.Equals("MCXSX") || exchange.Equals("CDBSE"))
                        tradeString = row["Quantity"] + " @ " + Math.Round(Convert.ToDecimal(row["Price"]), 4).ToString();
                    else
                        tradeString = row["Quantity"] + " @ " + Math.Round(Convert.ToDecimal(row["Price"]), 2).ToString();

                    // Only "B" counts as up; every other indicator is treated as a sell. As a
                    // result, trades never get the no-trend image.
                    if (Convert.ToString(row["BuySellIndicator"]).ToUpper().Equals("B")) 
                        trend = 1;
                    else
                        trend = -1;
                    // Equity rows from the listed exchanges read symbol, upper-cased series and a
                    // fixed " N". Futures and options use the stored expiry text as is, without
                    // date formatting.
                    if (Convert.ToString(row["InstrumentType"]).ToUpper().Equals("EQUITIES"))
                    {
                        if (exchange.ToUpper().Equals("NSE") || exchange.ToUpper().Equals("FONSE") || exchange.ToUpper().Equals("NCDEX") || exchange.ToUpper().Equals("BSE" ) || exchange.ToUpper().Equals("MCX") || exchange.ToUpper().Equals("COMNSE") || exchange.ToUpper().Equals("FOBSE") || exchange.ToUpper().Equals("MCXSX" ))
                        {
                            qoute = Convert.ToString(row["SymbolScripID"]) + " " + Convert.ToString(row["SERIES"]).ToUpper() + " N";
                        }
                    }
                    else
                    {
                        if (Convert.ToString(row["InstrumentType"]).ToUpper().Equals("FUTURES"))
                        {
                            string expDate = Convert.ToString(row["ExpiryDate"]);
                            qoute = Convert.ToString(row["InstrumentName"]) + " " + Convert.ToString(row["SymbolScripID"]) + " " + expDate;
                        }
                        else if (Convert.ToString(row["InstrumentType"]).ToUpper().Equals("OPTIONS"))
                        {
                            string expDate = Convert.ToString(row["ExpiryDate"]);
                            qoute = Convert.ToString(row["InstrumentName"]) + " " + Convert.ToString(row["SymbolScripID"]) + " " + expDate + " " + Convert.ToString(row["StrikePrice"]) + " " + Convert.ToString(row["OptionType"]);
                        }
                    }
                    // CDNSE and CDBSE rows are relabelled with instrument name, symbol and expiry
                    // whatever their instrument type, replacing any label set above.
                    if (exchange.ToUpper().Equals("CDNSE"))
                    {
                        string expDate = Convert.ToString(row["ExpiryDate"]);
                        qoute = Convert.ToString(row["InstrumentName"]) + " " + Convert.ToString(row["SymbolScripID"]) + " " + expDate;
                        
                    }
                    if (exchange.ToUpper().Equals("CDBSE"))
                    {
                        string expDate = Convert.ToString(row["ExpiryDate"]);
                        qoute = Convert.ToString(row["InstrumentName"]) + " " + Convert.ToString(row["SymbolScripID"]) + " " + expDate;

                    }
                    // qoute is reset for each row, so a row that sets no label is not drawn.
                    if (!string.IsNullOrEmpty(qoute))
                    {
                        Image tickerImage = CreateBitMapImage(qoute, tradeString, trend);
                        lock (tickerImage)
                        {
                            _ticker.AddTickerItem(tickerImage);
                        }
                    }
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Renders one item from caller-supplied text. An empty top line adds nothing. The trend
        /// value means the same as in CreateBitMapImage.
        /// </summary>
        public void DrawTrade(string upText, string downText, int trend)
        {
            if (!string.IsNullOrEmpty(upText))
            {
                Image tickerImage = CreateBitMapImage(upText, downText, trend);
                lock (tickerImage)
                {
                    _ticker.AddTickerItem(tickerImage);
                }
            }
        }
        
        /// <summary>
        /// Renders the upper text, the lower text and a trend image into one bitmap sized to the
        /// text and the control height. The caller owns the returned bitmap. The finally block
        /// disposes only the graphics, the brush and the cloned trend image.
        /// </summary>
        private Image CreateBitMapImage(string upText, string downText, int trend)
        {
            // A 1x1 bitmap exists only to get a Graphics object for measuring. It is replaced once
            // the text width is known.
            Bitmap bmpTemp = new Bitmap(1, 1);
            Image trendImage;
            ImageAttributes trendAttributes;
            Font oFont = _ticker.Font;
            SolidBrush oBrush;
            // The integrated and derivative tickers use customized foreground colours; every other
            // ticker uses the control's ForeColor.
            if (((Control)_ticker).Name.Trim().ToUpper().Equals("TICKERINTEGRATED"))
                oBrush = new SolidBrush( CustomizeUserInterface.GetColor("IntegratedTicker", "Integrated Ticker", "ForegroundColor"));
            else if (((Control)_ticker).Name.Trim().ToUpper().Equals("TICKERDER"))
                oBrush = new SolidBrush( CustomizeUserInterface.GetColor("DervTicker", "Derv Ticker", "ForegroundColor"));
            else 
                oBrush = new SolidBrush(_ticker.ForeColor);
            // On the trades ticker the text colour also follows the side: blue for up, red for
            // down.
            if (((Control)_ticker).Name.Trim().ToUpper().Equals("TICKERTRADES"))
            {
                // For trend > 0 the up image is used if set, and for 0 the no-trend image if set.
                // Everything else, including a case whose image is null, falls to the down image.
                if (trend > 0 && _ticker.UpTrendImage != null)
                {
                    oBrush.Color = Color.FromArgb(0, 0, 200);
                    lock (_ticker.UpTrendImage)
                    {
                        // A clone is taken under a lock on the shared image, so the finally block
                        // can dispose its copy without touching the ticker's own image.
                        trendImage = (Image)_ticker.UpTrendImage.Clone();
                        trendAttributes = _ticker.IaUpTrend;
                    }
                }
                else if (trend == 0 && _ticker.NoTrendImage != null)
                {
                    lock (_ticker.NoTrendImage)
                    {
                        trendImage = (Image)_ticker.NoTrendImage.Clone();
                        trendAttributes = _ticker.IaNoTrend;
                    }
                }
                else
                {
                    oBrush.Color = Color.FromArgb(200, 0, 0);
                    lock (_ticker.DownTrendImage)
                    {
                        trendImage = (Image)_ticker.DownTrendImage.Clone();
                        trendAttributes = _ticker.IaDownTrend;
                    }
                }
            }
            else
            {
                if (trend > 0 && _ticker.UpTrendImage != null)
                {
                    lock (_ticker.UpTrendImage)
                    {
                        trendImage = (Image)_ticker.UpTrendImage.Clone();
                        trendAttributes = _ticker.IaUpTrend;
                    }
                }
                else if (trend == 0 && _ticker.NoTrendImage != null)
                {
                    lock (_ticker.NoTrendImage)
                    {
                        trendImage = (Image)_ticker.NoTrendImage.Clone();
                        trendAttributes = _ticker.IaNoTrend;
                    }
                }
                else
                {
                    lock (_ticker.DownTrendImage)
                    {
                        trendImage = (Image)_ticker.DownTrendImage.Clone();
                        trendAttributes = _ticker.IaDownTrend;
                    }
                }
            }
            Graphics oGraphics = Graphics.FromImage(bmpTemp);
            try
            {
                // The width is the measured width of both strings joined plus the up image width,
                // and the trend image sits at x equal to that measured text width. For example,
                // 120 px of text and a 16 px image give a 136 px bitmap with the image at x 120.
                SizeF oSize = oGraphics.MeasureString(upText + downText, oFont);
                int iWidth = (int)oSize.Width + _ticker.UpTrendImage.Width;
                SizeF oSizeDn = oGraphics.MeasureString(upText + downText, oFont);
                System.Drawing.Rectangle iRectBoxDst = new Rectangle((int)oSizeDn.Width, 0, trendImage.Width,_ticker.Height);

                // new Bitmap(bitmap, size) scales the 1x1 bitmap to full size. The old Graphics
                // and bitmap are disposed before drawing starts on the new one.
                Bitmap bmpSmall = bmpTemp;
                bmpTemp = new Bitmap(bmpSmall, new Size(iWidth, _ticker.Height));
                oGraphics.Dispose();
                bmpSmall.Dispose();
                oGraphics = Graphics.FromImage(bmpTemp);
                oGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                oGraphics.DrawString(upText, oFont, oBrush, 0, 0);
                // The lower line starts 5 px before the end of the upper text, at DownTrendRectY
                // minus 3.
                oGraphics.DrawString(downText, oFont, oBrush, (int)oGraphics.MeasureString(upText, oFont).Width - 5, _ticker.DownTrendRectY - 3);
                oGraphics.DrawImage(trendImage, iRectBoxDst, 0, 0, trendImage.Width, trendImage.Height, GraphicsUnit.Pixel, trendAttributes);
                return bmpTemp;

            }
            catch
            {
                // On a drawing failure, the bitmap as drawn so far is returned instead of an
                // exception being thrown.
                return bmpTemp;
            }
            finally
            {
                oGraphics.Dispose();
                oBrush.Dispose();
                trendImage.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the ticker's subscriptions from a scrips table, or for a trades ticker redraws
        /// the trade table.
        /// </summary>
        public void LoadPortPolioDetails(DataTable dtScrips)
        {
            // The view is detached from the watch controller before anything else, even when the
            // table turns out empty.
            CloseView();
            Dictionary<string, string> qoteToken = new Dictionary<string, string>();
            string nsetoken = string.Empty;
            string nfotoken = string.Empty;
            string bsetoken = string.Empty;
            string ncdextoken = string.Empty;
            string forbsetoken = string.Empty;
            string mcxtoken = string.Empty;
            string comnsetoken = string.Empty;
            string curnsetoken = string.Empty;
            string curbsetoken = string.Empty;
            string mcxvaltoken = string.Empty;
            if (((Control)_ticker).Name.Trim().ToUpper().Equals("TICKERTRADES"))
            {
                BuildTradeTickerItemAndSend();
                return;
            }
            if (dtScrips != null && dtScrips.Rows.Count > 0)
            {

                // Tokens are grouped per scrip master by exchange code. NSE and BSE rows split on
                // whether InstrumentType starts with "EQ", and the rest go to their derivative
                // masters. FONSE joins the NSE derivative list, and unknown codes are ignored.
                // Every token gets a trailing comma.
                foreach (DataRow dr in dtScrips.Rows)
                {
                    if (dr["ExchangeCode"].ToString().Equals("NSE"))
                    {
                        if (dr["InstrumentType"].ToString().StartsWith("EQ"))
                            nsetoken = nsetoken + dr["Token"] + ",";
                        else
                            nfotoken = nfotoken + dr["Token"] + ",";
                    }
                    else if (dr["ExchangeCode"].ToString().Equals("BSE"))
                    {
                        if (dr["InstrumentType"].ToString().StartsWith("EQ"))
                            bsetoken = bsetoken + dr["Token"] + ",";
                        else
                            forbsetoken = forbsetoken + dr["Token"] + ",";
                    }
                    else if (dr["ExchangeCode"].ToString().Equals("NCDEX"))
                        ncdextoken = ncdextoken + dr["Token"] + ",";
                    else if (dr["ExchangeCode"].ToString().Equals("MCX"))
                        mcxtoken = mcxtoken + dr["Token"] + ",";
                    else if (dr["ExchangeCode"].ToString().Equals("COMNSE"))
                        comnsetoken = comnsetoken + dr["Token"] + ",";
                    else if (dr["ExchangeCode"].ToString().ToUpper().Equals("FONSE"))
                        nfotoken = nfotoken + dr["Token"] + ",";
                    else if (dr["ExchangeCode"].ToString().ToUpper().Equals("CDNSE"))
                        curnsetoken = curnsetoken + dr["Token"] + ",";
                    else if (dr["ExchangeCode"].ToString().ToUpper().Equals("CDBSE" ))
                        curbsetoken = curbsetoken + dr["Token"] + ",";
                    else if (dr["ExchangeCode"].ToString().ToUpper().Equals("MCXSX"))
                        mcxvaltoken = mcxvaltoken + dr["Token"] + ",";
                }

                // Drops the trailing comma, so "101,205," becomes "101,205".
                if (nsetoken.Trim().Length > 0)
                    nsetoken = nsetoken.Substring(0, nsetoken.Length - 1);
                if (bsetoken.Trim().Length > 0)
                    bsetoken = bsetoken.Substring(0, bsetoken.Length - 1);
                if (ncdextoken.Trim().Length > 0)
                    ncdextoken = ncdextoken.Substring(0, ncdextoken.Length - 1);
                if (nfotoken.Trim().Length > 0)
                    nfotoken = nfotoken.Substring(0, nfotoken.Length - 1);
                if (forbsetoken.Trim().Length > 0)
                    forbsetoken = forbsetoken.Substring(0, forbsetoken.Length - 1);
                if (mcxtoken.Trim().Length > 0)
                    mcxtoken = mcxtoken.Substring(0, mcxtoken.Length - 1);
                if (comnsetoken.Trim().Length > 0)
                    comnsetoken = comnsetoken.Substring(0, comnsetoken.Length - 1);
                if (curnsetoken.Trim().Length > 0)
                    curnsetoken = curnsetoken.Substring(0, curnsetoken.Length - 1);
                if (curbsetoken.Trim().Length > 0)
                    curbsetoken = curbsetoken.Substring(0, curbsetoken.Length - 1);
                if (mcxvaltoken.Trim().Length > 0)
                    mcxvaltoken = mcxvaltoken.Substring(0, mcxvaltoken.Length - 1);

                // All ten masters are added, with an empty string where no token matched. For
                // example, a portfolio of only NSE equities sends nine empty lists.
                qoteToken.Add("NSEScripMaster", nsetoken);
                qoteToken.Add("FONSEScripMaster", nfotoken);
                qoteToken.Add("BSEScripMaster", bsetoken);
                qoteToken.Add("NCDEXScripMaster", ncdextoken);
                qoteToken.Add("FOBSEScripMaster", forbsetoken);
                qoteToken.Add("MCXScripMaster", mcxtoken);
                qoteToken.Add("COMNSEScripMaster", comnsetoken);
                qoteToken.Add("CDNSEScripMaster", curnsetoken);
                qoteToken.Add("CDBSEScripMaster", curbsetoken);
                qoteToken.Add("MCXSXScripMaster", mcxvaltoken);
                ExternalFields[] externalFields = LookUpService.PortfolioGetLookUpValue(qoteToken);
                // A null or empty lookup result stops here, after CloseView has already run, so no
                // scrips are registered.
                if (externalFields == null || externalFields.Length==0)
                    return;
                string[][] scripsToAdd = new string[externalFields.Length][];
                int i = 0;
               
                foreach (ExternalFields fld in externalFields)
                {
                     // ToString is called on each field value, so a null value for any of these
                     // five fields throws here.
                     scripsToAdd[i] = new string[]{ fld.GetFieldValue("EXCHANGE").ToString(), fld.GetFieldValue("DFCSCRIPCODE").ToString(),fld.GetFieldValue("TOKEN").ToString(), fld.GetFieldValue("SHORTNAME").ToString(), fld.GetFieldValue("COMPANYNAME").ToString()};
                     i++;
                }
                
                this.AddScrips(scripsToAdd);
            }
        }

        #endregion ITickerView Members

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of the Managed and Unmanaged resources
            Dispose(true);

            // Tell the GC that the Finalize process no longer needs to be run for this object.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members

        /// <summary>
        /// Runs its body once. It only clears the ticker reference and does not dispose the ticker
        /// control itself.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (_ticker != null)
                {
                    _ticker = null;
                }
                disposed = true;
            }
        }
    }
}
