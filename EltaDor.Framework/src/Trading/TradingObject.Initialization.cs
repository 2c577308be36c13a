/*
 * Fills a TradingObject's column dictionary, _data, from whatever the caller selected before an
 * order window opens. IntializeValues resets every column it knows to a default and stamps the
 * order-type group. It then picks one path by the kind of selection: a quote packet, a
 * TradingObject, a DataRow or a string. DataRows are routed further by the _action and _sender
 * fields through a chain of branches, most of which fill their fields and return. Scrip identity
 * comes through AddScrip, FillLookupFields or GetLookUpValueandAddtoContainer, with tokens read
 * from the scrip masters. Modify and conversion paths end by copying the final fields into
 * snapshot members such as _price and _TotalQty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;


using EltaDor.Utility;
using EltaDor.TradeAPI;
using EltaDor.TradeAPI.Manager;
using EltaDor.DataFeed;
using EltaDor.DAL;

using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using static EltaDor.Utility.Enums;

using Action = EltaDor.Utility.Enums.Action;

using EltaDor.Collections;

namespace EltaDor.Framework.Trading
{
    public partial class TradingObject : ITradingObject
    {

        #region Intialization of TradingObject

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal. Null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // For example, "AB'C" becomes "AB''C", which SQL reads back as the original text with
            // one quote. Every scrip-master query in IntializeValues passes its row or quote text
            // through here before placing it between quotes.
            return value == null ? value : value.Replace("'", "''");
        }

        //--------------------------------
        private void IntializeValues(Utility.Enums.Action action, object selectedData, BuyOrSellType buyOrSell, Utility.Enums.TradeOrderType orderType)
        {

            // This is the enum name upper-cased, so BUY gives "BUY". It fills TRADE_BUYORSELL
            // below, and its first character fills TRADE_BUYSELLINDICATOR. Row branches that read
            // the side from the row overwrite both.
            string buyOrSellString = buyOrSell.ToString().ToUpper();

            // The reset must come first: later branches set only the fields they know about and
            // rely on every other field already holding its default.
            _data[COLUMNDEFID_TRADINGOBJECTOWNER] = "";
            // TRADE_ACTION starts as the action parameter's name. The row branches, however, test
            // the _action field, and many of them rewrite this column with _action's name. The
            // ORDERBOOK branch stores Action.DELETE itself, and the net-position square-off and
            // pledge branches store ADDORDER's name, so the column's final text depends on the
            // path taken.
            _data[COLUMNDEFID_TRADE_ACTION] = action.ToString();

            // ORDERTYPE is blanked here and set again from orderType's name near the end of this
            // header part; nothing in between reads it. TRADE_ORDERTYPE is a different column, and
            // it receives the group name from the switch below.
            _data[COLUMNDEFID_ORDERTYPE] = "";
            _data[COLUMNDEFID_ORDERCATEGORY] = "";
            // The exchange starts blank. Row branches that know their exchange set it, and a plain
            // string selection takes it from the part before '!'. A path that sets none leaves the
            // record with no exchange, which the lookup calls then receive as "".
            _data[COLUMNDEFID_TRADE_EXCHANGE] = "";
            _data[COLUMNDEFID_CODE] = "";
            _data[COLUMNDEFID_INSTRUMENTNAME] = "";
            _data[COLUMNDEFID_LONGINSTRUMENTTYPE] = "";
            _data[COLUMNDEFID_SYMBOL] = "";
            _data[COLUMNDEFID_SERIES] = "";
            _data[COLUMNDEFID_EXPIRYDATE] = "";
            _data[COLUMNDEFID_STRIKEPRICE] = "";
            _data[COLUMNDEFID_OPTIONTYPE] = "";
            _data[0] = "";

            // Arbitrage dealers trade for a fixed client, so the client name, client code and CLI
            // flag are preset here rather than left blank.
            if (EltaDorApplication.DealerInfo.IsArbitrage)
                _data[COLUMNDEFID_CLIENTNAME] = EltaDorApplication.DealerInfo.ClientName;
            else
                _data[COLUMNDEFID_CLIENTNAME] = "";

            _data[COLUMNDEFID_PROTECTIONPERCENTAGE] = "";
            // The covered flag "C", the column DataFieldConstants calls CoverOrderFlag, is the
            // only non-blank default in this group. No branch in this method changes it, so every
            // record built here carries "C".
            _data[COLUMNDEFID_COVEREDUNCOVERED] = "C";

            // PROCLI is "CLI" for arbitrage dealers and blank otherwise. Later branches may
            // replace it with the row's ProOrCli, the BSE client type from TradesDAL, or the bulk
            // row's ProCli. The HSISCOMM branch forces "CLI" for every dealer.
            if (EltaDorApplication.DealerInfo.IsArbitrage)
                _data[COLUMNDEFID_PROCLI] = "CLI";
            else
                _data[COLUMNDEFID_PROCLI] = "";

            _data[COLUMNDEFID_TOTALLOT] = "";
            _data[COLUMNDEFID_DISLOT] = "";
            _data[COLUMNDEFID_LTP] = "";
            _data[COLUMNDEFID_LOTSIZE] = "";
            _data[COLUMNDEFID_SUBBROKER] = "";
            _data[COLUMNDEFID_SETTLOR] = "";
            // MFAON starts as "MF" rather than blank, and no branch here changes it.
            _data[COLUMNDEFID_MFAON] = "MF";
            _data[COLUMNDEFID_MFQTY] = "";
            _data[COLUMNDEFID_DELIVERYTYPE] = "";
            _data[COLUMNDEFID_TRADE_MARKET] = "";
            _data[COLUMNDEFID_TRADE_WEIGHTAGE] = "";
            // Total quantity starts as the text "0", not blank, so a path that never reaches a
            // quantity column still carries a numeric value. Branches later store the row's text
            // here or, on the position paths, an int such as openQty or netQty, so readers of this
            // column must accept both types.
            _data[COLUMNDEFID_TRADE_TOTALQTY] = "0";
            _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = "";
            _data[COLUMNDEFID_TRADE_PRICE] = "";
            _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
            _data[COLUMNDEFID_TRADE_PRICE_MPLO] = "";
            _data[COLUMNDEFID_TRADE_PRICE_MPSL] = "";

            if (EltaDorApplication.DealerInfo.IsArbitrage)
            {
                // For arbitrage dealers the client code is the dealer's own code, matching the
                // client name and CLI set above. Every row branch that reads ClientCode from the
                // row replaces it, except the HSISCOMM branch, which sets the dealer's code for
                // all dealers.
                _data[COLUMNDEFID_TRADE_CLIENTCODE] = EltaDorApplication.DealerInfo.ClientCode;
            }
            else
            {
                _data[COLUMNDEFID_TRADE_CLIENTCODE] = "";
            }

            // This default is the int 0, while nearly every other default is a string. Branches
            // later store the row's quantity here as text, for example "150" from PendingQuantity,
            // so the type of this column depends on the path.
            _data[COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY] = 0;
            _data[COLUMNDEFID_TRADE_DELIVERYTERMS] = "";
            _data[COLUMNDEFID_TRADE_USERREMARK] = "";
            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = "";
            // This holds "BUY" or "SELL" from the parameter until a branch decides the side from
            // the row. Position square-offs reverse it only when buy minus sell is non-zero, so a
            // flat position keeps this value.
            _data[COLUMNDEFID_TRADE_BUYORSELL] = buyOrSellString;
            _data[COLUMNDEFID_TRADE_CPBROKER] = "";
            _data[COLUMNDEFID_TRADE_AUCTIONNO] = "";
            _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "";
            _data[COLUMNDEFID_TRADE_AONFLAG] = 0;
            // ORDERSTATUS is the column OrderControlsKeys ties to the status control. "New Order"
            // stays for fresh orders. The modify, cancel, square-off and conversion branches
            // replace it with texts such as "Modify Order", "Cancel Order", "Square-Off Order" or
            // "Product Conversion".
            _data[COLUMNDEFID_ORDERSTATUS] = "New Order";
            _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "";
            _data[COLUMNDEFID_TYPE] = "";            
            _data[COLUMNDEFID_TRADE_SCRIP] = "";
            // The indicator is the first letter of the side, "B" or "S".
            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = buyOrSellString.Substring(0, 1);
            _data[COLUMNDEFID_TRADE_ORDERTERMS] = "";
            _data[COLUMNDEFID_TRADE_TERMVALIDITY] = "";
            _data[COLUMNDEFID_TRADE_MARKETSEGMENT] = "";
            _data[COLUMNDEFID_TRADE_CURRENCY] = "";
            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "";
            _data[COLUMNDEFID_TRADE_EXERCISETYPE] = "";
            _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = "";
            _data[COLUMNDEFID_TRADE_OREORDERID] = "";
            _data[COLUMNDEFID_TRADE_FAORDERID] = "";
            _data[COLUMNDEFID_TRADE_TRANID] = "";
            _data[COLUMNDEFID_TRADE_EXCHANGETRADEID] = "";
            _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = "";
            _data[COLUMNDEFID_TRADE_OLDMODIFIEDPRODUCT] = "";
            _data[COLUMNDEFID_TRADE_ISSQUAREOFF] = "";
            _data[COLUMNDEFID_TRADE_EXECUTIONTYPE] = "";
            _data[COLUMNDEFID_TRADE_ORDERSTATE] = "";
            // EXTYPE "Ex" pairs with the exercise type 1 that the EXERCISE order-type group
            // stores. The delivery-instruction branch may switch it to "DEx" or "DEL" together
            // with types 0 and 2.
            _data[COLUMNDEFID_EXTYPE] = "Ex";
            // The bulk status and its flag both start as "Inprocess", and nothing in this method
            // changes either one.
            _data[COLUMNDEFID_BULK_STATUS] = "Inprocess";
            _data[DFCSCRIPCODE] = "";
            _data[COLUMNDEFID_SCRIPNAME] = "";
            _data[COLUMNDEFID_BULK_STATUSFLAG] = "Inprocess";
            _data[COLUMNDEFID_TRADE_RELEASEDQTY] = "0";
            _data[COLUMNDEFID_TRADE_REMAININGQTY] = "0";
            _data[COLUMNDEFID_TRADE_PROTPER] = "";

            // The _BSE and _NSE copies of the scrip and order fields are cleared separately from
            // the shared ones. In this method, the NSE auction path writes only SCRIPNAME_NSE, and
            // the pledge branches write CODE_BSE and CODE_NSE; every other copy keeps "".
            _data[COLUMNDEFID_CODE_BSE] = "";
            _data[COLUMNDEFID_SYMBOL_BSE] = "";
            _data[COLUMNDEFID_SERIES_BSE] = "";
            _data[COLUMNDEFID_SCRIPNAME_BSE] = "";
            _data[COLUMNDEFID_LONGINSTRUMENTTYPE_BSE] = "";
            _data[DFCSCRIPCODE_BSE] = "";
            _data[COLUMNDEFID_TRADE_SCRIP_BSE] = "";
            _data[COLUMNDEFID_LOTSIZE_BSE] = "";
            _data[COLUMNDEFID_TRADE_PRICE_BSE] = "";
            _data[COLUMNDEFID_TRADE_MARKETSEGMENT_BSE] = "";
            _data[COLUMNDEFID_TRADE_EXCHANGE_NSE] = "";
            _data[COLUMNDEFID_TRADE_EXCHANGE_BSE] = "";
            _data[COLUMNDEFID_TRADE_DELIVERYTERMS_BSE] = "";
            _data[COLUMNDEFID_TRADE_ORDERTERMS_BSE] = "";
            _data[COLUMNDEFID_ORDERCATEGORY_BSE] = "";
            _data[COLUMNDEFID_PROTECTIONPERCENTAGE_BSE] = "";
            _data[COLUMNDEFID_TRADE_TRIGPRICE_BSE] = "";
            _data[COLUMNDEFID_TRADE_TERMVALIDITY_BSE] = "";

            _data[COLUMNDEFID_TRADE_TERMVALIDITY_NSE] = "";
            _data[COLUMNDEFID_TRADE_TRIGPRICE_NSE] = "";
            _data[COLUMNDEFID_ORDERCATEGORY_NSE] = "";
            _data[COLUMNDEFID_TRADE_ORDERTERMS_NSE] = "";
            _data[COLUMNDEFID_TRADE_DELIVERYTERMS_NSE] = "";
            _data[COLUMNDEFID_TRADE_MARKETSEGMENT_NSE] = "";
            _data[COLUMNDEFID_TRADE_PRICE_NSE] = "";
            _data[COLUMNDEFID_LOTSIZE_NSE] = "";
            _data[COLUMNDEFID_TRADE_SCRIP_NSE] = "";
            _data[COLUMNDEFID_LONGINSTRUMENTTYPE_NSE] = "";
            _data[COLUMNDEFID_SCRIPNAME_NSE] = "";
            _data[COLUMNDEFID_SERIES_NSE] = "";
            _data[COLUMNDEFID_SYMBOL_NSE] = "";
            _data[COLUMNDEFID_CODE_NSE] = "";
            _data[COLUMNDEFID_TRADE_USERREMARK_BSE] = "";
            _data[COLUMNDEFID_TRADE_USERREMARK_NSE] = "";
            _data[COLUMNDEFID_TYPE_BSE] = "";
            _data[COLUMNDEFID_TYPE_NSE] = "";
            _data[COLUMNDEFID_TRADE_MARKET_BSE] = "";
            _data[COLUMNDEFID_TRADE_MARKET_NSE] = "";

            _data[COLUMNDEFID_TRADE_BOOKTYPE] = "";

            _data[COLUMNDEFID_TRADE_LAST_MODIFIED_DATE] = "";
            _data[COLUMNDEFID_TRADE_ORDER_DATE_TIME] = "";
            _data[COLUMNDEFID_TRADE_CLIENTNAME] = "";
            _data[COLUMNDEFID_TRADE_CPBROKER] = "";
            // FOCUSONPREFIX starts as the bool false rather than as text. The quote path writes
            // false again just before it returns.
            _data[COLUMNDEFID_FOCUSONPREFIX] = false;
            // the order forms' own flags (scrip chosen, edit modified, focus on the client grid), read as bool when a form is activated
            _data[9102] = _data[9104] = _data[9105] = false;
            _data[COLUMNDEFID_MPROTECTION] = "";
            _data[COLUMNDEFID_TRADE_SINGLEFILLINDICATOR] = "0";
            _data[COLUMNDEFID_PRICEFACTOR] = "";
            _data[COLUMNDEFID_MINQTY] = "";
            _data[COLUMNDEFID_SIPFREQUENCY] = "";
            // BULK_SEQUENCENO starts as the int 0. Names.TriggerEvalPrice and
            // ColumnDefinationId.CMB_SEQNO point to this same column, so this default is what
            // those names hold too.
            _data[COLUMNDEFID_BULK_SEQUENCENO] = 0;
            _data[7008] = "";
            _data[COLUMNDEFID_TRADE_SLICEORDER] = "";
            _data[COLUMNDEFID_TRADE_RELEASEDQTY] = "0";
            // SLICEORDERID, the column Names.OrderSliceNo names, starts as "0" together with the
            // slice details ID. A record built from anything other than the slice book therefore
            // carries slice number zero.
            _data[COLUMNDEFID_TRADE_SLICEORDERID] = "0";
            _data[COLUMNDEFID_TRADE_SLICEDETAILSID] = "0";
            _data[COLUMNDEFID_TRADE_ISFROMSLICEBOOK] = "";
            _data[COLUMNDEFID_SLICE_CREATEDTIME] = "";
            _data[COLUMNDEFID_SLICE_TYPE] = "";
            // Trailing stop-loss fields exist only when AdvancingStopLoss is on; later reads of
            // them are guarded by the same setting.
            if (ConfigurationService.AdvancingStopLoss)
            {
                // The trailing flag starts as "", and the LTP-change, first-price and
                // trigger-modify fields start as "0". The order-book modify branch later stores a
                // bool into isTrailingStopLoss, so that column holds either text or a bool
                // depending on the path.
                _data[COLUMNDEFID_isTrailingStopLoss] = "";
                _data[COLUMNDEFID_OnLTPChange] = "0";
                _data[COLUMNDEFID_FirstOrderPrice] = "0";
                _data[COLUMNDEFID_TriggerModify] = "0";
            }

            #region: Order Type

            // Order types not listed here leave TRADE_ORDERTYPE as set by earlier code. Only the
            // normal group clears the participant list.
            switch (orderType)
            {
                case Utility.Enums.TradeOrderType.BuyAtMarket:
                case Utility.Enums.TradeOrderType.BuyAtBestAsk:
                case Utility.Enums.TradeOrderType.SellAtMarket:
                case Utility.Enums.TradeOrderType.SellAtBestBid:
                case Utility.Enums.TradeOrderType.BuyAtBestBid:
                case Utility.Enums.TradeOrderType.SellAtBestAsk:
                case Utility.Enums.TradeOrderType.OtherOrder:
                case Utility.Enums.TradeOrderType.BULKORDERSLICING:
                case Utility.Enums.TradeOrderType.EQUITYORDER:
                case Utility.Enums.TradeOrderType.EQUITYFASTORDER:
                case Utility.Enums.TradeOrderType.DERIVATIVEORDER:
                case Utility.Enums.TradeOrderType.DERIVATIVEFASTORDER:
                case Utility.Enums.TradeOrderType.COMMODITYORDER:
                case Utility.Enums.TradeOrderType.LO:
                case Utility.Enums.TradeOrderType.LimitOrder:
                case Utility.Enums.TradeOrderType.Product:
                case Utility.Enums.TradeOrderType.SlicingOrder:
                case Utility.Enums.TradeOrderType.BULKORDER:
                case Utility.Enums.TradeOrderType.BASKETORDER:
                case Utility.Enums.TradeOrderType.OrderInstruction:
                    // NORMAL is the group for plain, market-side, fast, bulk, basket, slicing and
                    // instruction orders. Clearing _paticipantClient here means the CP-broker
                    // reorder in the order-book modify branch runs only if the list is set again
                    // before that point, because that step skips a null list.
                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                    _paticipantClient = null;
                    break;
                case Utility.Enums.TradeOrderType.SPREAD:
                    // SPREAD, unlike the NORMAL group, leaves _paticipantClient as it was.
                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "SPREAD";
                    break;
                case Utility.Enums.TradeOrderType.EXERCISECONFIRM:
                case Utility.Enums.TradeOrderType.EXERCISECANCEL:
                case Utility.Enums.TradeOrderType.EXERCISEREFUSE:
                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "EXERCISE";
                    // The exercise group stores the int 1 in EXERCISETYPE, where the reset left
                    // "". The delivery-instruction branch may replace it with 0, 1 or 2 from the
                    // row's ExerciseType text.
                    _data[COLUMNDEFID_TRADE_EXERCISETYPE] = 1;
                    break;
                case Utility.Enums.TradeOrderType.DELIVERYINSTRUCTION:
                case Utility.Enums.TradeOrderType.DI:
                    // DI and DELIVERYINSTRUCTION both give "DELIVERY". TradeAdaptor passes DI for
                    // the Delivery Report's modify and cancel, and DELIVERYINSTRUCTION for a
                    // net-position conversion, so both of those requests fall in this group.
                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "DELIVERY";
                    break;
                case Utility.Enums.TradeOrderType.SIPORDER:
                    // SIPORDER maps to the plural text "SIPORDERS", not to the enum name.
                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "SIPORDERS";
                    break;
            }
            #endregion

            #region: this sets the property to open an orderform in the calling window.

            // ORDERBOOK is matched without regard to case, but NETPOSITION must match exactly.
            if (_sender.ToString().ToUpper().Equals("ORDERBOOK"))
                _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
            // Other senders leave the owner blank at this point. Most row branches set it to the
            // sender's name themselves, and the quote path never sets it.
            if (_sender.ToString().Equals("NETPOSITION"))
                _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();

            #region "Selected Data Exist"
            // Null or an empty string counts as no selection.
            if (!string.IsNullOrEmpty(Convert.ToString(selectedData)))
            {
                // Convert.ToString gives a DataRow's non-empty type name, so any row counts as a
                // selection; only null or "" clear the flag. A packet counts whenever its ToString
                // is not empty.
                IsSelectedData = true;
            }
            else
            {
                IsSelectedData = false;
            }
            #endregion

            #region: OfsNseOrder
            // An OFSNSE selection, given either as a plain string or as a quote from that source,
            // opens the OFS form. The quote path casts to QuotePacket, so any other IPacket type
            // throws.
            if (selectedData is string && ((string)selectedData).Equals("OFSNSE"))
            {
                // Only these two forms set OFSNSEOrderForm, and this method never clears it.
                // TradeAdaptor's NewOrder lists "OFSNSE" among the equity exchanges, so an OFS
                // item's "OFSNSE" string arrives here as the selection.
                OFSNSEOrderForm = true;
            }
            else if (selectedData is IPacket && ((QuotePacket)selectedData).SourceName.Equals("OFSNSE"))
            {
                OFSNSEOrderForm = true;
            }
            #endregion

            #region "OpenOrderFormName"
            // OrderFormName is read here but never set in this method. It must be assigned before
            // this runs for BULKORDERSLICING to carry into OpenOrderFormName; any other form name
            // leaves OpenOrderFormName untouched.
            if (!string.IsNullOrEmpty(OrderFormName) && OrderFormName.Equals("BULKORDERSLICING"))
            {
                OpenOrderFormName = "BULKORDERSLICING";
            }
            #endregion

            #endregion

            // ORDERTYPE gets the orderType name through SetValue after all the defaults, so
            // EQUITYORDER gives "EQUITYORDER", while TRADE_ORDERTYPE keeps its group text such as
            // "NORMAL". Every path below starts with this column set, except the book-spread path,
            // which replaces the whole dictionary.
            SetValue(COLUMNDEFID_ORDERTYPE, orderType.ToString());

            #region: "Initialize only if Selected Data is QuotePacket (for calling from Watch)"

            // Quotes come from a watch or ticker. The method always returns after this block, even
            // when the packet is not a QuotePacket.
            if (selectedData is IPacket)
            {
                QuotePacket quote = selectedData as QuotePacket;
                if (quote != null)
                {
                    // Auction quotes always open a SELL, priced and sized from the auction fields.
                    if (quote.PacketType.Equals("AU"))
                    {
                        #region: AUCTION
                        // Count starts at 1, so an auction scrip is added as found when the
                        // database check throws. A count of 0 stores the raw code as a CASH
                        // product.
                        long count = 1;
                        // Only NSEAU and BSEAU run the master check. An AU quote from any other
                        // source keeps count at 1, skips both AddScrip calls, and gets only the
                        // side, type and segment. It also gets the NSE auction fields when its
                        // source starts with "NSE". A source name shorter than three characters
                        // makes the prefix test further down throw.
                        if (quote.SourceName.Equals("NSEAU") || quote.SourceName.Equals("BSEAU"))
                        {
                            try
                            {
                                using (SecuritiesDAL securitiesdal = new SecuritiesDAL())
                                {
                                    if (quote.SourceName.Equals("NSEAU"))
                                    {
                                        // NSE codes are matched on the Scrip column and BSE codes
                                        // on ShortName, the same columns the token queries below
                                        // use.
                                        count = securitiesdal.GetCount("select Count(*) from NSEScripMaster where Scrip ='" + EscapeSql(quote.ScripCode) + "'");
                                    }
                                    else if (quote.SourceName.Equals("BSEAU"))
                                    {
                                        count = securitiesdal.GetCount("select Count(*) from BSEScripMaster where ShortName ='" + EscapeSql(quote.ScripCode) + "'");
                                    }
                                }
                                // An unknown scrip is kept as raw text so that the form can still
                                // show it.
                                if (count == 0)
                                {
                                    _data[COLUMNDEFID_SYMBOL] = quote.ScripCode;
                                    _data[COLUMNDEFID_TRADE_SCRIP] = quote.ScripCode;
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                }
                            }
                            catch { }
                        }
                        // A count above 1 fails both tests. A code that matches several master
                        // rows is therefore neither stored raw nor passed to AddScrip, and only
                        // the auction side, type, segment and prices below are filled. For
                        // example, two BSEScripMaster rows with the same ShortName give count 2
                        // and no scrip.
                        if (count == 1)
                        {
                            string token = string.Empty;
                            // Quotes without a UMC token get one from the scrip master.
                            if (string.IsNullOrEmpty(quote.UMCCode))
                            {
                                using (SecuritiesDAL securitiesDal = new SecuritiesDAL())
                                {
                                    if (quote.SourceName.Equals("NSEAU"))
                                    {
                                        // Unlike the count query above, this lookup sits outside
                                        // any try, so a failing query propagates out of
                                        // IntializeValues.
                                        token = securitiesDal.GetIndexToken("select Token from NSEScripMaster where Scrip ='" + EscapeSql(quote.ScripCode) + "'");
                                    }
                                    else if (quote.SourceName.Equals("BSEAU"))
                                    {
                                        token = securitiesDal.GetIndexToken("select Token from BSEScripMaster where ShortName ='" + EscapeSql(quote.ScripCode) + "'");
                                    }
                                }
                            }
                            else
                            {
                                token = quote.UMCCode;
                            }
                            if (quote.SourceName.Equals("NSEAU"))
                            {
                                // An NSE auction scrip code ends in a two-character series, so
                                // dropping the last two characters leaves the symbol. For example,
                                // a code of length 8 keeps its first 6 characters. A code shorter
                                // than 2 characters makes Substring throw.
                                string symbol = Convert.ToString(quote.ScripCode.Substring(0, quote.ScripCode.Length - 2));
                                // Substring(0, 3) turns NSEAU into the cash exchange NSE for
                                // AddScrip. AddScrip then receives the trimmed symbol and the
                                // token, with no short or long name.
                                AddScrip(quote.SourceName.Substring(0, 3), symbol, token, null, null);
                            }

                            if (quote.SourceName.Equals("BSEAU"))
                            {
                                string scripCode = Convert.ToString(quote.ScripCode);
                                // BSE auction codes are passed whole as the scrip code; only NSE
                                // codes lose a two-character series.
                                AddScrip(quote.SourceName.Substring(0, 3), scripCode, token, null, null);
                            }
                        }
                        // These three values are written after the scrip step, so they override
                        // the buyOrSell argument and any side or segment set while adding the
                        // scrip.
                        SetValue(COLUMNDEFID_TRADE_BUYORSELL, "SELL");
                        SetValue(COLUMNDEFID_TYPE, "AU(Auction)");
                        SetValue(COLUMNDEFID_TRADE_MARKETSEGMENT, "AU");

                        if (quote.SourceName.Equals("BSEAU"))
                        {
                            // BSE auctions take their size from AuctionQty and their price from
                            // CutOffRate, while NSE auctions use AuctionTotalSellQty and
                            // BestSellPrice. Both copy AuctionNumber into the auction number.
                            SetValue(COLUMNDEFID_TRADE_TOTALQTY, quote.getFieldValue("AuctionQty"));
                            SetValue(COLUMNDEFID_TRADE_PRICE, quote.getFieldValue("CutOffRate"));
                            SetValue(COLUMNDEFID_TRADE_AUCTIONNO, quote.getFieldValue("AuctionNumber"));
                        }
                        // This test matches NSEAU by its first three letters, whereas the BSE test
                        // above needs the exact name BSEAU. Any source name starting with "NSE" on
                        // an AU packet therefore takes the NSE auction fields.
                        if (Convert.ToString(quote.SourceName.Substring(0, 3)).Equals("NSE"))
                        {
                            SetValue(COLUMNDEFID_TRADE_TOTALQTY, quote.getFieldValue("AuctionTotalSellQty"));
                            // NSE auctions copy the sell quantity into the NSE scrip-name field as
                            // well.
                            SetValue(COLUMNDEFID_SCRIPNAME_NSE, quote.getFieldValue("AuctionTotalSellQty"));
                            SetValue(COLUMNDEFID_TRADE_PRICE, quote.getFieldValue("BestSellPrice"));
                            SetValue(COLUMNDEFID_TRADE_AUCTIONNO, quote.getFieldValue("AuctionNumber"));
                        }
                        #endregion
                    }
                    else
                    {
                        #region: COMMON
                        // Auction-source quotes without the auction packet type are checked
                        // against the master the same way. Other sources go straight to AddScrip
                        // by token.
                        if (quote.SourceName.Equals("NSEAU") || quote.SourceName.Equals("BSEAU"))
                        {
                            // This is the same check as in the auction path. Count starts at 1 and
                            // a failed query keeps it there, 0 stores the code raw as CASH, and
                            // more than one match adds nothing.
                            long count = 1;
                            try
                            {
                                using (SecuritiesDAL securitiesdal = new SecuritiesDAL())
                                {
                                    if (quote.SourceName.Equals("NSEAU"))
                                    {
                                        count = securitiesdal.GetCount("select Count(*) from NSEScripMaster where Scrip ='" + EscapeSql(quote.ScripCode) + "'");
                                    }
                                    else if (quote.SourceName.Equals("BSEAU"))
                                    {
                                        count = securitiesdal.GetCount("select Count(*) from BSEScripMaster where ShortName ='" + EscapeSql(quote.ScripCode) + "'");
                                    }
                                }
                                if (count == 0)
                                {
                                    _data[COLUMNDEFID_SYMBOL] = quote.ScripCode;
                                    _data[COLUMNDEFID_TRADE_SCRIP] = quote.ScripCode;
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                }
                            }
                            catch { }
                            if (count == 1)
                            {
                                // Unlike the auction path, the full scrip code goes to AddScrip
                                // together with the quote's Umc, ShortName and LongName, and no
                                // series is trimmed.
                                AddScrip(quote.SourceName.Substring(0, 3), quote.ScripCode, quote.Umc, quote.ShortName, quote.LongName);
                            }
                        }
                        else
                        {                                
                            // Non-auction sources pass their full source name as the exchange and
                            // name the scrip by Umc and ShortName, with an empty scrip code and
                            // long name.
                            AddScrip(quote.SourceName, "", quote.Umc, quote.ShortName, "");
                        }

                        // This stays empty unless the sender is the ticker bar or a watch. Quotes
                        // from other senders therefore keep the reset quantity "0".
                        string tradingQty = string.Empty;

                        string tradePrice;
                        // Price is taken from the opposite side of the book: a sell uses the bid
                        // and a buy the offer. Quantity is prefilled only from the ticker bar or
                        // watch, and only when it is positive.
                        if (_data[COLUMNDEFID_TRADE_BUYORSELL].ToString().StartsWith("S"))
                        {
                            // For example, a SELL opened on a quote whose BidPrice is 101.50 gets
                            // 101.50 as its price, and from a watch it also gets BidQty as its
                            // quantity. The side tested is TRADE_BUYORSELL, which the reset set
                            // from the buyOrSell argument.
                            tradePrice = quote.getFieldValue("BidPrice");
                            if (_sender.Equals(Utility.Enums.CommandContextSender.TICKERBAR) || _sender.Equals(Utility.Enums.CommandContextSender.WATCH))
                                tradingQty = quote.getFieldValue("BidQty");
                        }
                        else
                        {
                            tradePrice = quote.getFieldValue("OfferPrice");
                            if (_sender.Equals(Utility.Enums.CommandContextSender.TICKERBAR) || _sender.Equals(Utility.Enums.CommandContextSender.WATCH))
                                tradingQty = quote.getFieldValue("OfferQty");
                        }

                        // A non-numeric quantity makes ToInt32 throw here, outside the try.
                        if (!string.IsNullOrEmpty(tradingQty) && Convert.ToInt32(tradingQty) > 0)
                            _data[COLUMNDEFID_TRADE_TOTALQTY] = tradingQty;


                        // A missing price defaults to "0.00". The price lists are rebound only
                        // when the price is actually different, and parse errors are ignored.
                        if (string.IsNullOrEmpty(tradePrice))
                            tradePrice = "0.00";
                        try
                        {
                            // For example, a current price of "100" and a quote price of "100.00"
                            // both parse to 100, so RebindAllList is skipped. An empty current
                            // price always rebinds. An unparsable one throws into the empty catch,
                            // and the rebind is skipped.
                            string currentPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                            if (string.IsNullOrEmpty(currentPrice) || !Convert.ToDouble(currentPrice).Equals(Convert.ToDouble(tradePrice)))
                                RebindAllList(COLUMNDEFID_TRADE_PRICE, tradePrice);
                        }
                        catch { }

                        // Client code and trading account from the quote override the defaults
                        // when they are non-blank. A null value would throw on Trim.
                        if (!quote.Clientcode.Trim().Equals(string.Empty))
                        {
                            // A blank code leaves the value the reset set, which for arbitrage
                            // dealers is the dealer's own code.
                            SetValue(COLUMNDEFID_TRADE_CLIENTCODE,
                                                    quote.Clientcode);
                        }

                        if (!quote.TradingAccount.Trim().Equals(""))
                        {
                             SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT,
                                                     quote.TradingAccount);
                        }

                        // Non-auction quotes always end with no auction number, whatever AddScrip
                        // may have left there.
                        _data[COLUMNDEFID_TRADE_AUCTIONNO] = string.Empty;
                        #endregion
                    }
                }
                // The quote path writes FOCUSONPREFIX as false a second time and returns, so no
                // quote reaches the spread, DataRow or string handling below.
                _data[COLUMNDEFID_FOCUSONPREFIX] = false;
                return;
            }
            #endregion

            #region: OrderBookSpreadOrder - Inialise value for bookspread
            // A spread order from the book reuses the same data object, so changes made here are
            // seen through the source TradingObject too.
            if (selectedData is TradingObject && _sender.Equals(Utility.Enums.CommandContextSender.BOOKSPREADORDER))
            {
                TradingObject tEmail = selectedData as TradingObject;
                // From here on, both objects write into one dictionary. The defaults and ORDERTYPE
                // written above belonged to the discarded dictionary and are lost. For example, a
                // later SetValue of the price on either object shows on both.
                _data = tEmail._data;
                return;
            }
            #endregion

            //Data row handling
            if (selectedData is DataRow)
            {
                #region: "Initialize only if Selected Data is DataRow (for calling from OrderBook, NetPosition or TradeDetails)"

                // Each column read from dataRow must exist in its table, or the indexer throws an
                // ArgumentException. When there is no exact match, column names are matched
                // without regard to case, which is how "NSECODE" finds an "NSECode" column. An
                // empty database value comes back as DBNull, whose ToString is "".
                DataRow dataRow = selectedData as DataRow;

                #region: "Added for setting Trade Type for NetPosition"

                // Net-position callers record the trade type before any other branch runs.
                if (_sender.ToString().Equals("COMBINEDNETPOSITION") || _sender.ToString().Equals("NETPOSITION") || _sender.ToString().Equals("MYNETPOSITION"))
                {
                    // NetPositionTradeType is set for the three net-position senders before any
                    // action test, so it holds the row's TradeType whichever branch follows.
                    NetPositionTradeType = dataRow["TradeType"].ToString();
                }

                #endregion
                #region Modifying and Cancelling Delivey InstructionOrder
                // These branches test the _action and _sender fields, not the action parameter.
                // TradeAdaptor's ReportBranches build objects with sender DELIVERYINFN, action
                // MODIFY or CANCEL, and order type DI, which is the combination this branch
                // serves.
                if (_action.Equals(Utility.Enums.Action.MODIFY) || _action.Equals(Utility.Enums.Action.CANCEL))
                {                    
                    if (_sender.Equals(Utility.Enums.CommandContextSender.DELIVERYINFN))
                    {
                        // Only EXERCISED, ACCEPTED and DELIVERED instructions are loaded. The
                        // status is compared upper-cased and trimmed.
                        if (dataRow["OrderStatus"].ToString().ToUpper().Trim().Equals("EXERCISED") || dataRow["OrderStatus"].ToString().ToUpper().Trim().Equals("ACCEPTED") || dataRow["OrderStatus"].ToString().ToUpper().Trim().Equals("DELIVERED"))
                        {
                            SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                            // Delivery intentions always show as BUY with indicator B, overriding
                            // both the buyOrSell argument and any side the row had.
                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                            if (_action.Equals(Utility.Enums.Action.MODIFY))
                            {
                                // The title reads "Modify Order" for MODIFY and "Cancel Order" for
                                // CANCEL. TRADE_ACTION is then rewritten with _action's name, so
                                // it agrees with the title even when the action parameter
                                // differed.
                                _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                            }
                            else
                            {
                                _data[COLUMNDEFID_ORDERSTATUS] = "Cancel Order";
                            }
                            _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                            // BrokerTranID becomes the transaction id, LatestOrderID the order id,
                            // and ExchangeOrderNo the exchange order id; together these name the
                            // intention being changed.
                            _data[COLUMNDEFID_TRADE_TRANID] = dataRow["BrokerTranID"].ToString();
                            _data[COLUMNDEFID_TRADE_OREORDERID] = dataRow["LatestOrderID"].ToString();
                            _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNo"].ToString();
                            _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"].ToString();
                            // The price is fixed at "0.00" whatever the row holds; the Quantity
                            // column supplies the size below.
                            SetValue(COLUMNDEFID_TRADE_PRICE, "0.00");
                            // Lookup fields are filled from the scrip set just above, and the code
                            // and symbol they produce feed the container lookup on the next line,
                            // so this order must be kept.
                            this.FillLookupFields();
                            GetLookUpValueandAddtoContainer(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString(), "",
                                _data[COLUMNDEFID_CODE].ToString(), _data[COLUMNDEFID_SYMBOL].ToString(), "", "", "", "", "", INITIALIZEVALUE);
                            SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                            SetValue(COLUMNDEFID_TRADE_TOTALQTY, dataRow["Quantity"].ToString());
                            // The original remaining quantity is stored as the row's text,
                            // replacing the int 0 default, and equals the total quantity just set.
                            _data[COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY] = dataRow["Quantity"].ToString();
                            // Order placed by comes from the row's OrderPlacedBy here, whereas the
                            // order-book edit and modify branches put the logged-in dealer's
                            // client code there.
                            _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = dataRow["OrderPlacedBy"].ToString();
                            // Only the exact upper-cased texts "DO NOT EXERCISE", "EXERCISE "
                            // (with its trailing space) and "DELIVERY" change the type. Any other
                            // text keeps the reset values: type 1 from the EXERCISE order types,
                            // or "", with EXTYPE "Ex".
                            if (dataRow["ExerciseType"] != null)
                            {
                                // A DataRow gives DBNull, not null, for an empty value, so the
                                // test above passes whenever the column exists. An empty value
                                // then reads as "" and matches none of these texts.
                                if (dataRow["ExerciseType"].ToString().ToUpper() == "DO NOT EXERCISE")
                                {
                                    // The three pairs are 0 with "DEx", 1 with "Ex", and 2 with
                                    // "DEL". EXERCISETYPE is stored as an int and EXTYPE as text,
                                    // so readers test them separately.
                                    _data[COLUMNDEFID_TRADE_EXERCISETYPE] = 0;
                                    _data[COLUMNDEFID_EXTYPE] = "DEx";
                                }
                                else if (dataRow["ExerciseType"].ToString().ToUpper() == "EXERCISE ")
                                {
                                    _data[COLUMNDEFID_TRADE_EXERCISETYPE] = 1;
                                    _data[COLUMNDEFID_EXTYPE] = "Ex";
                                }
                                else if (dataRow["ExerciseType"].ToString().ToUpper() == "DELIVERY")
                                {
                                    _data[COLUMNDEFID_TRADE_EXERCISETYPE] = 2;
                                    _data[COLUMNDEFID_EXTYPE] = "DEL";
                                }
                            }
                        }

                        // Snapshot is taken even when the status check above failed, in which case
                        // it holds the reset defaults. The return then skips every other branch
                        // for this sender.
                        _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                        _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                        _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                        _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                        _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                        _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                        _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                        _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                        _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                        _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                        _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                        // PROTPER was reset to "" at the top, so on this path the protection price
                        // is always "0.00".
                        if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                            _ProtPrice = "0.00";
                        else
                            _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);
                        return;
                    }
                }
                #endregion

                #region Modifying and Cancelling Delivey InstructionOrderForOnATS
                if (_action.Equals(Utility.Enums.Action.MODIFY) || _action.Equals(Utility.Enums.Action.CANCEL))
                {                    
                    // These two senders accept only DELIVERED rows, where DELIVERYINFN also
                    // accepts EXERCISED and ACCEPTED. The status is compared upper-cased and
                    // trimmed, as it is there.
                    if (_sender.Equals(Utility.Enums.CommandContextSender.DELIVERYINFNFROMONATS) || _sender.Equals(Utility.Enums.CommandContextSender.DELIVERYINFNFROMBOTH))
                    {
                        if (dataRow["OrderStatus"].ToString().ToUpper().Trim().Equals("DELIVERED"))
                        {
                            // The fill matches the DELIVERYINFN branch except that there is no
                            // ExerciseType mapping. EXERCISETYPE and EXTYPE therefore keep the
                            // values that the reset and the order-type switch gave them.
                            SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                            if (_action.Equals(Utility.Enums.Action.MODIFY))
                            {
                                _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                            }
                            else
                            {
                                _data[COLUMNDEFID_ORDERSTATUS] = "Cancel Order";
                            }
                            _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                            _data[COLUMNDEFID_TRADE_TRANID] = dataRow["BrokerTranID"].ToString();
                            _data[COLUMNDEFID_TRADE_OREORDERID] = dataRow["LatestOrderID"].ToString();
                            _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNo"].ToString();
                            _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"].ToString();
                            SetValue(COLUMNDEFID_TRADE_PRICE, "0.00");
                            this.FillLookupFields();
                            GetLookUpValueandAddtoContainer(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString(), "",
                                _data[COLUMNDEFID_CODE].ToString(), _data[COLUMNDEFID_SYMBOL].ToString(), "", "", "", "", "", INITIALIZEVALUE);
                            SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                            SetValue(COLUMNDEFID_TRADE_TOTALQTY, dataRow["Quantity"].ToString());
                            _data[COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY] = dataRow["Quantity"].ToString();
                            _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = dataRow["OrderPlacedBy"].ToString();
                        }

                        // As in the branch above, the snapshot and return run whatever the order
                        // status was, so a non-DELIVERED row opens with default values.
                        _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                        _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                        _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                        _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                        _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                        _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                        _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                        _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                        _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                        _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                        _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                        if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                            _ProtPrice = "0.00";
                        else
                            _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);
                        return;
                    }
                }
                #endregion

                #region Editing OrderBook
                // EDIT loads an order-book row only for the statuses below. Status is compared
                // exactly, so for example "accepted" in lower case does not match.
                if (_action.Equals(Action.EDIT))
                {
                    // Only ACCEPTED, AMO and VTD orders can be edited. A row in any other status
                    // drops through with no return, so the DataRow branch ends with only the reset
                    // defaults and the exchange-less state.
                    if (dataRow["Status"] != null && (dataRow["Status"].ToString().Equals("ACCEPTED") || dataRow["Status"].ToString().Equals("AMO") || dataRow["Status"].ToString().Equals("VTD")))
                    {
                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                        _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                        // TRADE_ORDERTYPE is forced to NORMAL here, whatever group the order-type
                        // switch chose.
                        _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                        _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();

                        _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"].ToString();
                        // "Market" or exactly "0.00" marks a market order. A price written as "0"
                        // or "0.0000" is loaded as a limit order at that price.
                        if (dataRow["Price"].ToString() == "Market" || dataRow["Price"].ToString().Equals("0.00"))
                        {
                            // Market orders store price "0.00", TRADE_MARKET as the int 1, and
                            // category MO. Limit orders keep the row's price with 0 and LO. On
                            // this path TRADE_MARKET changes from the reset's "" to an int.
                            _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                            _data[COLUMNDEFID_TRADE_MARKET] = 1;
                            _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Price"].ToString();
                            _data[COLUMNDEFID_TRADE_MARKET] = 0;
                            _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                        }
                        // A SPREAD category passes "SPREAD" as the instrument name to the lookup,
                        // while every other category passes the row's InstrumentName. The code and
                        // symbol come from the row either way.
                        if (Convert.ToString(dataRow["OrderCategory"]).Equals("SPREAD"))
                        {
                            GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), Convert.ToString(dataRow["OrderCategory"]),
                                   dataRow["Code"].ToString(), dataRow["Symbol"].ToString(), "", "", "", "", "", INITIALIZEVALUE);
                        }
                        else
                        {
                            GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(),
                                dataRow["Code"].ToString(), dataRow["Symbol"].ToString(), "", "", "", "", "", INITIALIZEVALUE);
                        }

                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                        // Editing opens with the pending quantity rather than the original size.
                        // For example, a row with PendingQuantity 60 opens for 60, and the same
                        // text becomes ORIGINALREMAININGQUANTITY below.
                        SetValue(COLUMNDEFID_TRADE_TOTALQTY, dataRow["PendingQuantity"].ToString());
                        SetValue(COLUMNDEFID_TRADE_DISCLOSEQTY, dataRow["DisclosedQuantity"].ToString());
                        // ProductType goes into the trading account column, which
                        // DataFieldConstants also names ProductType.
                        SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"].ToString());
                        // Delivery type is matched on the list item's Value, case-insensitively,
                        // and the key is stored. The loop stops at the first entry that is not a
                        // ListItem, so any items after it are never checked.
                        if (_deliveryType != null)
                        {
                            foreach (Object obj in _deliveryType)
                            {
                                if (!(obj is ListItem)) break;

                                if (((ListItem)obj).Value.ToUpper() == dataRow["TradeType"].ToString().ToUpper())
                                {
                                    SetValue(COLUMNDEFID_DELIVERYTYPE, ((ListItem)obj).key);
                                    break;
                                }
                            }
                        }
                        // The order category from the row replaces the MO or LO guess above only
                        // when its upper-cased, trimmed text equals an item Value exactly. The
                        // stored key is the list's key, not the row text.
                        if (dataRow.Table.Columns.Contains("OrderCategory") && (!string.IsNullOrEmpty(dataRow["OrderCategory"].ToString())))
                        {
                            // The foreach casts every element to ListItem, so a non-ListItem
                            // element throws InvalidCastException here instead of ending the loop
                            // as in the delivery loop above. A null _orderCategory throws as well.
                            // For example, a row category of " sl " is compared as "SL".
                            foreach (ListItem item in _orderCategory)
                            {
                                if (item.Value == dataRow["OrderCategory"].ToString().Trim().ToUpper())
                                {
                                    SetValue(COLUMNDEFID_ORDERCATEGORY, item.key);
                                    break;
                                }
                            }
                        }
                        // For AMO orders the transaction id is set to OrderID here. BrokerTranID
                        // replaces it further down, before the snapshot, so only the AMO indicator
                        // survives from this step.
                        if (dataRow["Status"].ToString().Equals("AMO"))
                        {
                            _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";
                            _data[COLUMNDEFID_TRADE_TRANID] = dataRow["OrderID"].ToString();
                        }
                        // This stores the same pending quantity text as TOTALQTY, for example
                        // "60", replacing the int 0 default.
                        _data[COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY] = dataRow["PendingQuantity"].ToString();

                        // A zero trigger, in any numeric form, is shown as blank.
                        if (!string.IsNullOrEmpty(dataRow["TriggerPrice"].ToString().Trim()))
                        {
                            if (Convert.ToDouble(dataRow["TriggerPrice"].ToString().Trim()) == 0)
                                _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                            else
                                _data[COLUMNDEFID_TRADE_TRIGPRICE] = dataRow["TriggerPrice"].ToString().Trim();

                        }
                        // The SL test compares text, so "0" or "0.000" is not treated as zero here
                        // and would still set SL, while the block above blanks the trigger field.
                        if (!string.IsNullOrEmpty(dataRow["TriggerPrice"].ToString()) && !dataRow["TriggerPrice"].ToString().Equals("0.00") &&
                            !dataRow["TriggerPrice"].ToString().Equals("0.0000"))
                        {
                            _data[COLUMNDEFID_ORDERCATEGORY] = "SL";
                        }
                        if (_action.Equals(Utility.Enums.Action.MODIFY) && _data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                        {
                            SetValue(COLUMNDEFID_ORDERCATEGORY, dataRow["MarketOrders"].ToString().Trim().ToUpper());
                        }
                        // Order book rows name the side column either "BS" or "BuySellIndicator".
                        // The side text is whatever the indicator starts with, and anything but
                        // "B" becomes SELL.
                        if (dataRow.Table.Columns.Contains("BS"))
                        {
                            // Whichever column exists supplies the raw indicator text, such as "B"
                            // or "BUY". With neither column, the indicator keeps the first letter
                            // of the buyOrSell argument.
                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = dataRow["BS"].ToString();
                        }
                        else
                            if (dataRow.Table.Columns.Contains("BuySellIndicator"))
                        {
                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = dataRow["BuySellIndicator"].ToString();
                        }
                        if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().Trim().StartsWith("B"))
                        {
                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                        }

                        // These columns are copied as text without checks. CPBrokerId, AuctionNo,
                        // MarketSegment, AccRefCode, OrderTerms and DeliveryTerms must all exist
                        // in the row's table.
                        _data[COLUMNDEFID_TRADE_CPBROKER] = dataRow["CPBrokerId"].ToString();
                        _data[COLUMNDEFID_TRADE_AUCTIONNO] = dataRow["AuctionNo"].ToString();
                        _data[COLUMNDEFID_TRADE_MARKETSEGMENT] = dataRow["MarketSegment"].ToString();
                        _data[COLUMNDEFID_TRADE_ACCREFCODE] = dataRow["AccRefCode"].ToString();
                        _data[COLUMNDEFID_TRADE_ORDERTERMS] = dataRow["OrderTerms"].ToString();
                        _data[COLUMNDEFID_TRADE_DELIVERYTERMS] = dataRow["DeliveryTerms"].ToString();
                        // Order placed by becomes the logged-in dealer, not the row's original
                        // placer.
                        _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = EltaDorApplication.DealerInfo.ClientCode;
                        _data[COLUMNDEFID_TRADE_USERREMARK] = dataRow["UserRemarks"].ToString();
                        _data[COLUMNDEFID_TRADE_TRANID] = dataRow["BrokerTranID"].ToString();
                        _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNumber"].ToString();
                        // GoodTillDaysOrDates fills TERMVALIDITY, the column DataFieldConstants
                        // calls IsValidDate.
                        _data[COLUMNDEFID_TRADE_TERMVALIDITY] = dataRow["GoodTillDaysOrDates"].ToString();

                        // The snapshot is taken here, after every edited field is final, and the
                        // branch then returns. A row whose status failed the test above skips both
                        // the snapshot and the return.
                        _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                        _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                        _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                        _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                        _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                        _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                        _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                        _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                        _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                        _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                        _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                        if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                            _ProtPrice = "0.00";
                        else
                            _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);
                        return;
                    }
                }
                #endregion
                else
                {
                    #region: SquareOff in Client Position
                    // Client-position square-off keeps the row's side and category. Only the price
                    // is forced to 0.00 for MO; there is no reversal of direction here.
                    if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.FTNETPOSITION))
                    {
                        // The exchange is written straight into _data here, rather than through
                        // SetValue as most branches do.
                        _data[COLUMNDEFID_TRADE_EXCHANGE] = dataRow["Exchange"].ToString();
                        if (dataRow["Exchange"].ToString().Trim().Equals("NSE"))
                        {
                            try
                            {
                                // An empty ScripCode leaves symbol and series blank without
                                // entering the split. For example, "XYZEQ" becomes symbol "XYZ"
                                // and series "EQ".
                                if (!string.IsNullOrEmpty(dataRow["ScripCode"].ToString()))
                                {
                                    // The NSE ScripCode is symbol followed by a two-character
                                    // series, and it is split here into the two fields. Any
                                    // Substring failure is swallowed by the catch below, which
                                    // leaves symbol and series blank.
                                    SetValue(COLUMNDEFID_SYMBOL, dataRow["ScripCode"].ToString().Substring(0, dataRow["ScripCode"].ToString().Length - 2));
                                    SetValue(COLUMNDEFID_SERIES, dataRow["ScripCode"].ToString().Substring(dataRow["ScripCode"].ToString().Length - 2));
                                }
                            }
                            catch { }
                        }
                        else if (dataRow["Exchange"].ToString().Trim().Equals("BSE"))
                        {
                            // BSE uses the whole ScripCode as the symbol, with no series part.
                            SetValue(COLUMNDEFID_SYMBOL, dataRow["ScripCode"].ToString());
                        }
                        else
                        {
                            string scripExchange = string.Empty;
                            string token = string.Empty;
                            string shortName = string.Empty;
                            // F&O exchange names map to the cash exchange for AddScrip, but the
                            // token lookup still queries "<Exchange>ScripMaster" with the row's
                            // own exchange name.
                            if (dataRow["Exchange"].ToString().Equals("FONSE"))
                            {
                                // For example, a FONSE row passes "NSE" to AddScrip but queries
                                // FONSEScripMaster for the token.
                                scripExchange = "NSE";
                            }
                            else if (dataRow["Exchange"].ToString().Equals("FOBSE"))
                            {
                                scripExchange = "BSE";
                            }
                            else
                            {
                                scripExchange = dataRow["Exchange"].ToString();
                            }
                            try
                            {
                                using (SecuritiesDAL securitiesDal = new SecuritiesDAL())
                                {
                                    token = securitiesDal.GetIndexToken("Select Token from " + dataRow["Exchange"].ToString() + "ScripMaster where Scrip = '" + EscapeSql(Convert.ToString(dataRow["ScripCode"])) + "'");
                                }
                                // A scrip code may carry extra parts after '~'. Only the part
                                // before the first '~' is used as the short name.
                                if (dataRow["ScripCode"].ToString().Contains("~"))
                                {
                                    shortName = dataRow["ScripCode"].ToString().Split('~')[0].ToString();
                                }
                                else
                                {
                                    shortName = dataRow["ScripCode"].ToString();
                                }
                            }
                            catch { }
                            // If the query or the split threw, token and shortName are still "",
                            // and AddScrip receives empty identifiers rather than being skipped.
                            AddScrip(scripExchange, "", token, shortName, "");
                        }
                        // BuySell must be non-empty, or Substring(0, 1) throws.
                        _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = dataRow["BuySell"].ToString().Substring(0, 1);
                        // The category is copied as is. Only MO zeroes the price and only SL
                        // copies the trigger, so other categories such as SL-M keep the reset ""
                        // trigger.
                        _data[COLUMNDEFID_ORDERCATEGORY] = dataRow["OrderCategory"].ToString();
                        if (dataRow["OrderCategory"].ToString().Equals("MO"))
                        {
                            SetValue(COLUMNDEFID_TRADE_PRICE, "0.00");
                        }
                        else
                        {
                            SetValue(COLUMNDEFID_TRADE_PRICE, dataRow["Price"].ToString());
                        }
                        if (dataRow["OrderCategory"].ToString() == "SL")
                        {
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = dataRow["TriggerPrice"].ToString();
                        }
                        // The quantity is the row's Quantity text, taken without an absolute
                        // value, unlike the net-position square-off.
                        _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["Quantity"].ToString();
                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                        _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = dataRow["TradingAccount"].ToString();
                        // The row's Validity fills ORDERTERMS, the column DataFieldConstants calls
                        // Qualifier.
                        _data[COLUMNDEFID_TRADE_ORDERTERMS] = dataRow["Validity"].ToString();
                        return;
                    }
                    #endregion

                    #region: Squareoff in NetPosition and Cancel from OrderBook
                    // ORDERBOOK enters here for any action, and the record is turned into a
                    // cancel. NETPOSITION enters only on SQUAREOFF.
                    if ((_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.NETPOSITION)) || _sender.Equals(CommandContextSender.ORDERBOOK))
                    {
                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                        if (_sender.Equals(CommandContextSender.ORDERBOOK))
                        {
                            // This stores the Action value itself rather than its name, so a
                            // reader that compares TRADE_ACTION as text sees "DELETE" only after
                            // converting it. Cancel rows also get order id OrderId, transaction id
                            // "0" and the exchange order number.
                            _data[COLUMNDEFID_TRADE_ACTION] = Action.DELETE;
                            _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                            _data[COLUMNDEFID_ORDERSTATUS] = "Cancel Order";
                            _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                            _data[COLUMNDEFID_TRADE_OREORDERID] = dataRow["OrderId"].ToString();
                            _data[COLUMNDEFID_TRADE_TRANID] = "0";
                            _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNumber"].ToString();
                        }
                        if (_sender.Equals(CommandContextSender.NETPOSITION))
                        {
                            // The square-off goes out as a new order, the action the order
                            // confirmations know it by.
                            _data[COLUMNDEFID_TRADE_ACTION] = Action.ADDORDER.ToString();
                            _data[COLUMNDEFID_ORDERSTATUS] = "Square-Off Order";
                            // With default market orders on, the commodity exchanges are set to MO
                            // here. The check at 911 then sets MO and a zero price for every
                            // exchange on this sender.
                            if (PreferencesController.DefaultMarketOrder)
                            {
                                if (dataRow["Exchange"].ToString().Equals("MCX") ||
                                    dataRow["Exchange"].ToString().Equals("NCDEX") ||
                                        dataRow["Exchange"].ToString().Equals("COMNSE") ||
                                            dataRow["Exchange"].ToString().Equals("COMBSE"))
                                    _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                            }
                        }
                        _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                        // Scrip is stored as the row's object without ToString, so an empty value
                        // is stored as DBNull rather than "".
                        _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"];
                        if (_sender.Equals(CommandContextSender.ORDERBOOK))
                        {
                            // NSE order-book symbols are stored with the series appended, for
                            // example symbol plus "EQ". Other exchanges use the plain symbol.
                            if (dataRow["Exchange"].ToString().ToUpper().Equals("NSE"))
                                _data[COLUMNDEFID_SYMBOL] = dataRow["Symbol"].ToString() + dataRow["Series"].ToString();
                            else
                                _data[COLUMNDEFID_SYMBOL] = dataRow["Symbol"].ToString();
                        }
                        else
                        {
                            // NETPOSITION rows use the Scrip object as the symbol, and it too
                            // stays DBNull when empty.
                            _data[COLUMNDEFID_SYMBOL] = dataRow["Scrip"];
                        }

                        string exchange3 = dataRow["Exchange"].ToString();
                        _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"];

                        int openQty;
                        int buySellDifference;
                        if (_sender.Equals(CommandContextSender.NETPOSITION))
                        {
                            if (!(exchange3 == "COMNSE") && !(exchange3 == "COMBSE") && !(exchange3 == "MCX") &&
                                !(exchange3 == "NCDEX") && !exchange3.Equals("MCXSX"))
                            {
                                // Direction comes from buy minus sell, not from the sign of Net
                                // Qty. A positive difference is a long position, squared off by a
                                // SELL. A negative one is squared off by a BUY. Zero leaves the
                                // direction passed in by the caller.
                                buySellDifference = Convert.ToInt32(dataRow["Buy Qty"]) - Convert.ToInt32(dataRow["Sell Qty"]);
                                // Quantity is the absolute net, so a short of -25 opens a
                                // square-off order for 25.
                                openQty = Math.Abs(Convert.ToInt32(dataRow["Net Qty"].ToString()));
                            }
                            else
                            {
                                // Commodity exchanges carry positions in lots, so the lot columns
                                // replace the quantity columns. For example, BuyLot 4 and SellLot
                                // 1 gives +3, so the order is a SELL for |NetLot| lots.
                                buySellDifference = Convert.ToInt32(dataRow["BuyLot"]) - Convert.ToInt32(dataRow["SellLot"]);
                                openQty = Math.Abs(Convert.ToInt32(dataRow["NetLot"].ToString()));
                            }
                            // For example, Buy Qty 100 and Sell Qty 40 give +60 and a SELL. Buy
                            // Qty 20 and Sell Qty 70 give -50 and a BUY. Equal quantities give 0
                            // and keep the caller's side.
                            if (buySellDifference > 0)
                                SetValue(COLUMNDEFID_TRADE_BUYORSELL, "SELL");
                            else if (buySellDifference < 0)
                                SetValue(COLUMNDEFID_TRADE_BUYORSELL, "BUY");
                        }
                        else
                        {
                            // Reached only when the sender is ORDERBOOK. The order's own side and
                            // pending quantity are reused as is, with no reversal.
                            openQty = Math.Abs(Convert.ToInt32(dataRow["PendingQuantity"]));
                            buySellDifference = openQty;
                            // Only an exact "S" gives SELL; any other BS text, including "SELL" or
                            // " S", opens a BUY.
                            if (dataRow["BS"].ToString().Equals("S"))
                                SetValue(COLUMNDEFID_TRADE_BUYORSELL, "SELL");
                            else
                                SetValue(COLUMNDEFID_TRADE_BUYORSELL, "BUY");
                        }

                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                        if (_sender.Equals(CommandContextSender.ORDERBOOK))
                        {
                            // Order-book rows pass the full contract (series, expiry, strike,
                            // option type and instrument type) to the lookup. Position rows below
                            // resolve only a token, a short name and an instrument name.
                            GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["Code"].ToString(),
                                dataRow["Symbol"].ToString(), dataRow["Series"].ToString(), dataRow["ExpiryDate"].ToString(), dataRow["StrikePrice"].ToString(),
                                dataRow["OptionType"].ToString(), dataRow["InstrumentType"].ToString(), INITIALIZEVALUE);
                        }
                        else
                        {
                            // Net-position rows resolve the scrip through DFCScripCode. If the
                            // lookup returns null, the instrument fields stay empty.
                            ExternalFields scripDetails = LookUpService.GetScripCodeGetDetails(exchange3, dataRow["DFCScripCode"].ToString());
                            if (scripDetails != null)
                            {
                                string token = scripDetails.GetFieldValue("TOKEN").ToString();
                                string shortName = scripDetails.GetFieldValue("SHORTNAME").ToString();
                                string instrumentName = scripDetails.GetFieldValue("INSTRUMENTNAME").ToString();
                                GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), instrumentName, token, shortName, "", "", "", "", "", INITIALIZEVALUE);
                            }
                        }

                        if (PreferencesController.DefaultMarketOrder && _sender.Equals(CommandContextSender.NETPOSITION))
                        {
                            SetValue(COLUMNDEFID_ORDERCATEGORY, "MO");
                            SetValue(COLUMNDEFID_TRADE_PRICE, "0.00");
                        }
                        else if (_sender.Equals(CommandContextSender.NETPOSITION))
                        {
                            // Without default market orders, the limit price starts at the row's
                            // MarketPrice. An order-book cancel takes the order's own Price
                            // instead.
                            _data[COLUMNDEFID_TRADE_PRICE] = dataRow["MarketPrice"].ToString();
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Price"].ToString();
                        }

                        // Both arms store the same absolute open quantity.
                        if (_sender.Equals(CommandContextSender.NETPOSITION))
                            SetValue(COLUMNDEFID_TRADE_TOTALQTY, openQty);
                        else
                            SetValue(COLUMNDEFID_TRADE_TOTALQTY, openQty);

                        // The account column differs between tables, so TradingAccount is used
                        // when present and ProductType otherwise; one of the two must exist.
                        if (dataRow.Table.Columns.Contains("TradingAccount"))
                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"]);
                        else
                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"]);

                        // ISSQUAREOFF "1" marks only net-position square-offs here; an order-book
                        // cancel leaves it "".
                        if (_sender.Equals(CommandContextSender.NETPOSITION))
                            _data[COLUMNDEFID_TRADE_ISSQUAREOFF] = "1";

                        // MCX and MCXSX square-offs use their own square-off product lists in
                        // place of the normal product types.
                        if (_sender.Equals(CommandContextSender.NETPOSITION) && exchange3.ToUpper().Equals("MCX"))
                            _productTypeList = ListService.GetListValue("OrderTermsMCXSOFF");
                        else if (_sender.Equals(CommandContextSender.NETPOSITION) && exchange3.ToUpper().Equals("MCXSX"))
                            _productTypeList = ListService.GetListValue("OrderTermsMCXSXSOFF");

                        // This holds the same absolute quantity as TOTALQTY, for example 25 for a
                        // Net Qty of -25, or the pending quantity for an order-book cancel.
                        _totalOpenQtyForSQOFF = openQty;
                        // For BSE, the client type from the trades store sets both PROCLI and the
                        // account reference. When it is found, the method returns early; otherwise
                        // it falls out of the branch with the same data.
                        if (dataRow["Exchange"].ToString().Equals("BSE") && _sender.Equals(CommandContextSender.NETPOSITION))
                        {
                            // A TradesDAL is created for this one lookup. GetClientType takes the
                            // client code and exchange, and an empty result leaves PROCLI and the
                            // account reference as they were.
                            TradesDAL tradesdal = new TradesDAL();
                            string _clientType = Convert.ToString(tradesdal.GetClientType(dataRow["ClientCode"].ToString(), dataRow["Exchange"].ToString()));

                            if (!string.IsNullOrEmpty(_clientType))
                            {
                                _data[COLUMNDEFID_PROCLI] = _clientType;
                                _data[COLUMNDEFID_TRADE_ACCREFCODE] = _clientType;
                                return;
                            }
                        }
                    }
                    #endregion
                    else
                    {
                        #region: Squareoff in Holdings Position
                        if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.NETPHOLDING))
                        {
                            string exchange = string.Empty;
                            // Holdings rows name their exchange in MarketPriceOf. When that is
                            // blank, or names an exchange this dealer cannot trade, the prefix
                            // before '!' in DFCScripCode is used instead.
                            if (string.IsNullOrEmpty(dataRow["MarketPriceOf"].ToString()))
                                exchange = Convert.ToString(dataRow["DFCScripCode"]).Split('!')[0];
                            else
                                exchange = Convert.ToString(dataRow["MarketPriceOf"]);

                            string scripName;
                            // Only the part before '~' in ScripId is used as the scrip name.
                            if (Convert.ToString(dataRow["ScripId"]).Contains("~"))
                                scripName = Convert.ToString(dataRow["ScripId"]).Split('~')[0];
                            else
                                scripName = Convert.ToString(dataRow["ScripId"]);

                            // For example, a DFCScripCode of "NSE!XYZEQ" yields "NSE" as the
                            // fallback exchange.
                            if (!EltaDorApplication.DealerInfo.ExchangeNameList.Contains(exchange))
                                exchange = Convert.ToString(dataRow["DFCScripCode"]).Split('!')[0];

                            // The final exchange drives every later test in this branch: lots
                            // versus quantities, the NSE code parsing, ISIN versus code lookup,
                            // the MCX product lists and the BSE client type.
                            SetValue(COLUMNDEFID_TRADE_EXCHANGE, exchange);
                            if (_sender.Equals(CommandContextSender.NETPHOLDING))
                                _data[COLUMNDEFID_ORDERSTATUS] = "Square-Off Order";
                            _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();

                            int openQty;
                            int buySellDifference;
                            if (_sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                if (!(exchange == "COMNSE") && !(exchange == "COMBSE") && !(exchange == "MCX") &&
                                    !(exchange == "NCDEX") && !exchange.Equals("MCXSX"))
                                {
                                    // Same direction rule as net-position square-off: a positive
                                    // buy-minus-sell difference means SELL, a negative one means
                                    // BUY, and zero keeps the incoming side.
                                    buySellDifference = Convert.ToInt32(dataRow["Buy Qty"]) - Convert.ToInt32(dataRow["Sell Qty"]);
                                    openQty = Math.Abs(Convert.ToInt32(dataRow["Net Qty"].ToString()));
                                }
                                else
                                {
                                    buySellDifference = Convert.ToInt32(dataRow["BuyLot"]) - Convert.ToInt32(dataRow["SellLot"]);
                                    openQty = Math.Abs(Convert.ToInt32(dataRow["NetLot"].ToString()));
                                }
                                // For commodity holdings, BuyLot 2 and SellLot 5 give -3, so the
                                // order is a BUY for |NetLot| lots.
                                if (buySellDifference > 0)
                                    SetValue(COLUMNDEFID_TRADE_BUYORSELL, "SELL");
                                else if (buySellDifference < 0)
                                    SetValue(COLUMNDEFID_TRADE_BUYORSELL, "BUY");
                            }
                            else
                            {
                                // Unreachable under the enclosing NETPHOLDING check. It mirrors
                                // the order-book fallback of the net-position branch.
                                openQty = Math.Abs(Convert.ToInt32(dataRow["PendingQuantity"]));
                                buySellDifference = openQty;
                                if (dataRow["BS"].ToString().Equals("S"))
                                    SetValue(COLUMNDEFID_TRADE_BUYORSELL, "SELL");
                                else
                                    SetValue(COLUMNDEFID_TRADE_BUYORSELL, "BUY");
                            }

                            SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());

                            string scripCode = string.Empty;
                            if (exchange.Equals("NSE"))
                            {
                                // DFCScripCode lists "EXCHANGE!code" entries separated by commas.
                                // The first entry starting with this exchange supplies the code.
                                // If the only entry is BSE, "EQ" is appended to form an NSE-style
                                // code.
                                if (dataRow["DFCScripCode"].ToString().Contains(","))
                                {
                                    // For example, "BSE!123,NSE!XYZEQ" splits into two entries,
                                    // and the one starting with NSE gives "XYZEQ". If no entry
                                    // starts with NSE, scripCode stays "". An entry without '!'
                                    // makes the [1] index throw.
                                    string[] scripCodes = dataRow["DFCScripCode"].ToString().Split(',');
                                    foreach (string item in scripCodes)
                                    {
                                        if (item.StartsWith(exchange))
                                        {
                                            scripCode = item.Split('!')[1].ToString();
                                            break;
                                        }
                                    }
                                }
                                else if (dataRow["DFCScripCode"].ToString().Split('!')[0].ToString().Equals("BSE"))
                                {
                                    // For example, a single entry "BSE!XYZ" becomes "XYZEQ".
                                    scripCode = dataRow["DFCScripCode"].ToString().Split('!')[1].ToString() + "EQ";
                                }
                                else
                                {
                                    // A single non-BSE entry such as "NSE!XYZEQ" gives "XYZEQ".
                                    scripCode = dataRow["DFCScripCode"].ToString().Split('!')[1].ToString();
                                }
                            }
                            else
                            {
                                // Exchanges other than NSE take the ScripId text as their code.
                                scripCode = dataRow["ScripId"].ToString();
                            }

                            ExternalFields scripDetails;
                            // NSE and BSE are resolved by ISIN; other exchanges by scrip code.
                            if (exchange.Equals("NSE") || exchange.Equals("BSE"))
                                scripDetails = LookUpService.GetScripLookupUsingISIN(exchange, dataRow["ISINCode"].ToString());
                            else
                                scripDetails = LookUpService.GetScripCodeGetDetails(exchange, scripCode);

                            // With no lookup result the instrument fields stay blank, but
                            // quantity, price and side are still filled.
                            if (scripDetails != null)
                            {
                                string token = scripDetails.GetFieldValue("TOKEN").ToString();
                                string shortName = scripDetails.GetFieldValue("SHORTNAME").ToString();
                                string instrumentName = scripDetails.GetFieldValue("INSTRUMENTNAME").ToString();
                                scripDetails.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                GetLookUpValueandAddtoContainer(exchange, instrumentName, token, shortName, "", "", "", "", "", INITIALIZEVALUE);
                            }

                            if (PreferencesController.DefaultMarketOrder && _sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                SetValue(COLUMNDEFID_ORDERCATEGORY, "MO");
                                SetValue(COLUMNDEFID_TRADE_PRICE, "0.00");
                            }
                            else if (_sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                // Without default market orders, the price is the holding's
                                // MarketPrice.
                                _data[COLUMNDEFID_TRADE_PRICE] = dataRow["MarketPrice"].ToString();
                            }
                            else
                            {
                                _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Price"].ToString();
                            }

                            if (_sender.Equals(CommandContextSender.NETPHOLDING))
                                SetValue(COLUMNDEFID_TRADE_TOTALQTY, openQty);
                            else
                                SetValue(COLUMNDEFID_TRADE_TOTALQTY, openQty);

                            if (dataRow.Table.Columns.Contains("TradingAccount"))
                                SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"]);
                            else
                                SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"]);

                            if (_sender.Equals(CommandContextSender.NETPHOLDING))
                                _data[COLUMNDEFID_TRADE_ISSQUAREOFF] = "1";

                            if (_sender.Equals(CommandContextSender.NETPHOLDING) && exchange.ToUpper().Equals("MCX"))
                                _productTypeList = ListService.GetListValue("OrderTermsMCXSOFF");
                            else if (_sender.Equals(CommandContextSender.NETPHOLDING) && exchange.ToUpper().Equals("MCXSX"))
                                _productTypeList = ListService.GetListValue("OrderTermsMCXSXSOFF");

                            _totalOpenQtyForSQOFF = openQty;
                            // Unlike the net-position branch, a BSE client type that is found does
                            // not return early here; the ISIN assignment and the return below run
                            // either way.
                            if (exchange.Equals("BSE") && _sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                TradesDAL tradesdal = new TradesDAL();
                                string _clientType = Convert.ToString(tradesdal.GetClientType(dataRow["ClientCode"].ToString(), exchange));
                                if (!string.IsNullOrEmpty(_clientType))
                                {
                                    _data[COLUMNDEFID_PROCLI] = _clientType;
                                    _data[COLUMNDEFID_TRADE_ACCREFCODE] = _clientType;
                                }
                            }
                            // ISIN is kept on the record for holdings square-off.
                            _data[COLUMNDEFID_TRADE_ISINNO] = dataRow["ISINCode"].ToString();
                            return;
                        }
                        #endregion

                        #region Modifying and Cancelling OrderBook
                        // These four actions share one fill. CONFIRM and INPROCESSMODIFY are
                        // stored in TRADE_ACTION by name, like MODIFY and CANCEL.
                        if (_action.Equals(Action.MODIFY) || _action.Equals(Action.CONFIRM) || _action.Equals(Action.CANCEL) || _action.Equals(Action.INPROCESSMODIFY))
                        {
                            // Modify or cancel applies only to ACCEPTED, AMO, VTD or INPROCESS
                            // orders. Other statuses fall through and the method ends with only
                            // the defaults set.
                            if (dataRow["Status"] != null && (dataRow["Status"].ToString().Equals("ACCEPTED") || dataRow["Status"].ToString().Equals("AMO") ||
                                dataRow["Status"].ToString().Equals("VTD") || dataRow["Status"].ToString().Equals("INPROCESS")))
                            {
                                SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                                // AMO and VTD statuses copy their own name into TYPE, the column
                                // FieldsConstants calls OrderType.
                                if (dataRow["Status"].ToString().Equals("AMO"))
                                    _data[COLUMNDEFID_TYPE] = "AMO";
                                if (dataRow["Status"].ToString().Equals("VTD"))
                                    _data[COLUMNDEFID_TYPE] = "VTD";
                                // A non-blank auction number overrides the AMO or VTD type with
                                // the auction type.
                                if (!string.IsNullOrEmpty(dataRow["AuctionNo"].ToString().Trim()))
                                    SetValue(COLUMNDEFID_TYPE, "AU(Auction)");
                                _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"].ToString();

                                // The in-process flag tells later steps that the order has not yet
                                // reached the exchange.
                                if (dataRow["Status"].ToString().Equals("INPROCESS"))
                                    _data[COLUMNDEFID_INPROCESSORDERMODIFYCANCEL] = true;
                                else
                                    _data[COLUMNDEFID_INPROCESSORDERMODIFYCANCEL] = false;

                                if (!string.IsNullOrEmpty(dataRow["Price"].ToString()) && !dataRow["Price"].ToString().ToUpper().Equals("MARKET") &&
                                    Convert.ToDouble(dataRow["Price"].ToString()) != 0)
                                {
                                    _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Price"].ToString();
                                    _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                    _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                                    // With market price protection on, a bought option that was
                                    // sent as a market order is reopened as a market order, even
                                    // though a protected limit price is stored on the row.
                                    if (EltaDorApplication.DealerInfo.MarketOrderPriceProtection)
                                    {
                                        // MarketOrder must hold a boolean true, because
                                        // Equals(true) on the text "True" fails. All four tests
                                        // must hold: an instrument starting with "OPT", side "B",
                                        // MarketOrders "MO", and the flag.
                                        if (dataRow["InstrumentName"].ToString().Trim().StartsWith("OPT") && dataRow["BS"].ToString().Trim().Equals("B") &&
                                            dataRow["MarketOrders"].ToString().Trim().Equals("MO") && dataRow["MarketOrder"].Equals(true))
                                        {
                                            _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                            _data[COLUMNDEFID_TRADE_MARKET] = 1;
                                            _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                                        }
                                    }
                                }
                                else
                                {
                                    _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                    string triggerPrice = dataRow["TriggerPrice"].ToString().Trim();
                                    // A non-zero trigger with no price is a stop-loss market
                                    // order. Only with AdvancingStopLoss on are the trailing
                                    // fields restored from the row. Otherwise the market flag and
                                    // category keep their earlier values.
                                    if (!string.IsNullOrEmpty(triggerPrice) && !Convert.ToDouble(triggerPrice).Equals(0d))
                                    {
                                        if (ConfigurationService.AdvancingStopLoss)
                                        {
                                            _data[COLUMNDEFID_TRADE_MARKET] = 1;
                                            // This is true unless the row's IsTrailingStopLoss
                                            // text is exactly "0", so an empty value gives true.
                                            // The column now holds a bool instead of the reset "".
                                            _data[COLUMNDEFID_isTrailingStopLoss] = !dataRow["IsTrailingStopLoss"].ToString().Equals("0");
                                            _data[COLUMNDEFID_OnLTPChange] = dataRow["OnLTPChange"].ToString();
                                            _data[COLUMNDEFID_FirstOrderPrice] = dataRow["InitialPrice"].ToString();
                                            _data[COLUMNDEFID_TriggerModify] = dataRow["TriggerGap"].ToString();
                                        }
                                    }
                                    else if (dataRow["InstrumentName"].ToString().ToUpper().Equals("SPREAD") && dataRow["MarketOrder"].ToString().ToUpper().Equals("FALSE"))
                                    {
                                        // A spread whose MarketOrder reads FALSE in any case stays
                                        // a limit order at price "0.00".
                                        _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                        _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                                    }
                                    else if (_data[COLUMNDEFID_ORDERCATEGORY].Equals("LO") &&
                                        (dataRow["Exchange"].ToString().Equals("MCX") || dataRow["Exchange"].ToString().Equals("NCDEX")))
                                    {
                                        _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                        _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                                    }
                                    else
                                    {
                                        // Any other zero-price order without a trigger reopens as
                                        // a market order.
                                        _data[COLUMNDEFID_TRADE_MARKET] = 1;
                                        _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                                    }

                                    // SL-M overrides the choice above. MCX and NCDEX take plain
                                    // MO, because the SL form is carried in the market segment
                                    // further down.
                                    if (dataRow["MarketOrders"].ToString().Equals("SL-M"))
                                    {
                                        _data[COLUMNDEFID_TRADE_MARKET] = 1;
                                        if (dataRow["Exchange"].ToString().Equals("MCX") || dataRow["Exchange"].ToString().Equals("NCDEX"))
                                            _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                                        else
                                            _data[COLUMNDEFID_ORDERCATEGORY] = "SL-M";
                                    }
                                }
                                // OrderID becomes the order id that the modify or cancel will
                                // target.
                                _data[COLUMNDEFID_TRADE_OREORDERID] = dataRow["OrderID"].ToString();

                                if (Convert.ToString(dataRow["OrderCategory"]).Equals("SPREAD"))
                                {
                                    GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), Convert.ToString(dataRow["OrderCategory"]),
                                           dataRow["Code"].ToString(), dataRow["Symbol"].ToString().Trim(), "", "", "", "", "", INITIALIZEVALUE);
                                }
                                else
                                {
                                    GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(),
                                        dataRow["Code"].ToString(), dataRow["Symbol"].ToString().Trim(), "", "", "", "", "", INITIALIZEVALUE);
                                }

                                // The client code is upper-cased here, unlike the edit branch,
                                // which copies it as the row has it.
                                SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString().ToUpper());
                                if (ConfigurationService.IsQty_ForNCDEX && dataRow["Exchange"].ToString().Equals("NCDEX"))
                                {
                                    // With IsQty_ForNCDEX on, pending quantity is shown in lots.
                                    // For example, 500 pending with a lot size of 10 gives 50. An
                                    // empty lot size divides by 1, so the raw quantity passes
                                    // through. Integer division drops any remainder.
                                    SetValue(COLUMNDEFID_TRADE_TOTALQTY, Convert.ToString(Convert.ToInt32(dataRow["PendingQuantity"].ToString()) /
                                        (string.IsNullOrEmpty(_data[COLUMNDEFID_LOTSIZE].ToString()) ? 1 : Convert.ToInt32(_data[COLUMNDEFID_LOTSIZE].ToString()))));
                                }
                                else
                                {
                                    SetValue(COLUMNDEFID_TRADE_TOTALQTY, dataRow["PendingQuantity"].ToString());
                                }
                                // An empty value skips the check and leaves the reset "". Both
                                // columns are converted as objects, so PendingQuantity must be
                                // numeric too.
                                if (!string.IsNullOrEmpty(dataRow["DisclosedQuantity"].ToString()))
                                {
                                    // A disclosed quantity larger than what is still pending would
                                    // be rejected on modify, so it resets to "0". For example,
                                    // disclosed 200 against pending 150 gives "0".
                                    if (Convert.ToInt32(dataRow["DisclosedQuantity"]) > Convert.ToInt32(dataRow["PendingQuantity"]))
                                        SetValue(COLUMNDEFID_TRADE_DISCLOSEQTY, "0");
                                    else
                                        SetValue(COLUMNDEFID_TRADE_DISCLOSEQTY, dataRow["DisclosedQuantity"].ToString());
                                }
                                SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"].ToString());
                                if (_deliveryType != null)
                                {
                                    foreach (Object obj in _deliveryType)
                                    {
                                        if (!(obj is ListItem)) break;

                                        if (((ListItem)obj).Value.ToUpper() == dataRow["TradeType"].ToString().ToUpper())
                                        {
                                            SetValue(COLUMNDEFID_DELIVERYTYPE, ((ListItem)obj).key);
                                            break;
                                        }
                                    }
                                }
                                if (dataRow.Table.Columns.Contains("OrderCategory") && (!string.IsNullOrEmpty(dataRow["OrderCategory"].ToString())))
                                {
                                    // This is the same category match as in the edit branch; a
                                    // non-ListItem element throws here rather than ending the
                                    // loop.
                                    foreach (ListItem item in _orderCategory)
                                    {
                                        if (item.Value == dataRow["OrderCategory"].ToString().Trim().ToUpper())
                                        {
                                            SetValue(COLUMNDEFID_ORDERCATEGORY, item.key);
                                            break;
                                        }
                                    }
                                }
                                if (dataRow["Status"].ToString().Equals("AMO"))
                                {
                                    _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";
                                    _data[COLUMNDEFID_TRADE_TRANID] = dataRow["OrderID"].ToString();
                                }
                                if (dataRow["Exchange"].ToString().Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                                {
                                    // This divides by TradesEntity.NCDEXLotSize, not by the lot
                                    // size held on this record. The two lot-size sources must
                                    // agree, or the original remaining quantity and the shown
                                    // total quantity will differ.
                                    _data[COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY] =
                                        Convert.ToString(Convert.ToInt32(dataRow["PendingQuantity"].ToString()) / Convert.ToInt32(TradesEntity.NCDEXLotSize));
                                }
                                else
                                {
                                    // Outside the NCDEX lot mode, the original remaining quantity
                                    // is the pending quantity text, for example "60".
                                    _data[COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY] = dataRow["PendingQuantity"].ToString();
                                }

                                if (!string.IsNullOrEmpty(dataRow["TriggerPrice"].ToString().Trim()))
                                {
                                    if (Convert.ToDouble(dataRow["TriggerPrice"].ToString().Trim()) == 0)
                                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                                    else
                                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = dataRow["TriggerPrice"].ToString().Trim();
                                }
                                // Stop-loss categories are set from the trigger only for exchanges
                                // outside MCX, NCDEX and COMNSE. Those three carry "SL" in the
                                // market segment at 1301 instead.
                                if (!string.IsNullOrEmpty(dataRow["TriggerPrice"].ToString()) && !dataRow["TriggerPrice"].ToString().Equals("0.00") &&
                                    !dataRow["TriggerPrice"].ToString().Equals("0.0000") && !dataRow["Exchange"].ToString().Equals("MCX") &&
                                    !dataRow["Exchange"].ToString().Equals("NCDEX") && !dataRow["Exchange"].ToString().Equals("COMNSE"))
                                {
                                    // For example, a BSE order with trigger "98.50" and
                                    // MarketOrders "sl-m" gets "SL-M", while the same trigger with
                                    // MarketOrders "SL" gets "SL".
                                    if (dataRow["MarketOrders"].ToString().Trim().ToUpper().Equals("SL-M"))
                                        _data[COLUMNDEFID_ORDERCATEGORY] = "SL-M";
                                    else
                                        _data[COLUMNDEFID_ORDERCATEGORY] = "SL";
                                }
                                // The MPT check reads the delivery flag slot that the reset at the
                                // top of this method set to "". It holds "MPT" only if a call made
                                // after the reset has set it.
                                if (_action.Equals(Action.MODIFY) && _data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                                {
                                    SetValue(COLUMNDEFID_ORDERCATEGORY, dataRow["MarketOrders"].ToString().Trim().ToUpper());
                                }
                                if (dataRow.Table.Columns.Contains("BS"))
                                {
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = dataRow["BS"].ToString();
                                }
                                else if (dataRow.Table.Columns.Contains("BuySellIndicator"))
                                {
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = dataRow["BuySellIndicator"].ToString();
                                }
                                if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().Trim().StartsWith("B"))
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                else
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";

                                _data[COLUMNDEFID_TRADE_CPBROKER] = dataRow["CPBrokerId"].ToString();
                                // When a counter-party broker is present, the last participant
                                // entry is moved to the front as a blank. The list must be
                                // non-empty, which the Count check ensures.
                                if (!string.IsNullOrEmpty(dataRow["CPBrokerId"].ToString()) && _paticipantClient != null && _paticipantClient.Count > 0)
                                {
                                    _paticipantClient.RemoveAt(_paticipantClient.Count - 1);
                                    _paticipantClient.Insert(0, "");
                                }
                                _data[COLUMNDEFID_TRADE_AUCTIONNO] = dataRow["AuctionNo"].ToString();
                                // For example, an MCX order with trigger "101.50" gets segment
                                // "SL", while a trigger of "0.00" keeps the row's MarketSegment.
                                if (dataRow["Exchange"].ToString().Equals("MCX") || dataRow["Exchange"].ToString().Equals("NCDEX") || dataRow["Exchange"].ToString().Equals("COMNSE"))
                                {
                                    if (!string.IsNullOrEmpty(dataRow["TriggerPrice"].ToString()) && !dataRow["TriggerPrice"].ToString().Equals("0.00") &&
                                        !dataRow["TriggerPrice"].ToString().Equals("0.0000"))
                                        _data[COLUMNDEFID_TRADE_MARKETSEGMENT] = "SL";
                                    else
                                        _data[COLUMNDEFID_TRADE_MARKETSEGMENT] = dataRow["MarketSegment"].ToString();
                                }
                                else
                                {
                                    _data[COLUMNDEFID_TRADE_MARKETSEGMENT] = dataRow["MarketSegment"].ToString();
                                }
                                // ACCREFCODE, and for non-BSE exchanges PROCLI as well, comes from
                                // ProOrCli.
                                _data[COLUMNDEFID_TRADE_ACCREFCODE] = dataRow["ProOrCli"].ToString();
                                _data[COLUMNDEFID_TRADE_ORDERTERMS] = dataRow["OrderTerms"].ToString();
                                // Order placed by becomes the logged-in dealer, as in the edit
                                // branch.
                                _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = EltaDorApplication.DealerInfo.ClientCode;
                                // A blank UserRemarks keeps the reset "" rather than writing the
                                // row's empty text.
                                if (!string.IsNullOrEmpty(dataRow["UserRemarks"].ToString()))
                                {
                                    _data[COLUMNDEFID_TRADE_USERREMARK] = dataRow["UserRemarks"].ToString();
                                }
                                // Transaction id is "0" for a normal modify. An AMO modify set it
                                // to the order id at 1247, and this line replaces that value.
                                _data[COLUMNDEFID_TRADE_TRANID] = "0";
                                _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNumber"].ToString();
                                _data[COLUMNDEFID_TRADE_TERMVALIDITY] = dataRow["GoodTillDaysOrDates"].ToString();

                                // OFS cut-off bidding is allowed only for an OFSNSE market order
                                // in the RS series. The series comes from the lookup filled above,
                                // so this check must stay after GetLookUpValueandAddtoContainer.
                                if (_data[COLUMNDEFID_TRADE_EXCHANGE].Equals("OFSNSE") && _data[COLUMNDEFID_SERIES].Equals("RS") && _data[COLUMNDEFID_ORDERCATEGORY].Equals("MO"))
                                {
                                    // The flag is the text "TRUE". Other orders keep whatever this
                                    // column already held, because the reset does not list it.
                                    _data[COLUMNDEFID_OFSORDER_CUTOFFALLOWED] = "TRUE";
                                }

                                // These fields snapshot the loaded order so that a later modify
                                // can compare against the values first shown. They must be taken
                                // after every field above is final.
                                _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                                _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                                _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                                _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                                _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                                _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                                _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                                _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                                _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                                    _ProtPrice = "0.00";
                                else
                                    _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);

                                // For BSE, PROCLI keeps the value it already had: the arbitrage
                                // default or "". Other exchanges take ProOrCli from the row.
                                if (dataRow["Exchange"].Equals("BSE"))
                                {
                                    _data[COLUMNDEFID_PROCLI] = _data[COLUMNDEFID_PROCLI].ToString();
                                }
                                else
                                {
                                    _data[COLUMNDEFID_PROCLI] = dataRow["ProOrCli"].ToString();
                                }
                                // Protection percentage is written after _ProtPrice is captured
                                // above, so _ProtPrice still holds the reset value "0.00", not
                                // this row's value.
                                _data[COLUMNDEFID_TRADE_PROTPER] = dataRow["ProtectionPer"].ToString();
                                return;
                            }
                        }
                        #endregion

                        #region Modifying and Cancelling Modified OrderBook ie.conversion
                        else if (_action.Equals(Action.CONVERSION))
                        {
                            // Conversion needs only identifiers, client, exchange, scrip and the
                            // original quantity. No lookup or snapshot is taken.
                            if (dataRow["OriginalOrderId"] != null)
                            {
                                // The null test above passes for any value once the column exists,
                                // DBNull included. OriginalOrderId serves as both the order id and
                                // the transaction id.
                                _data[COLUMNDEFID_TRADE_OREORDERID] = dataRow["OriginalOrderId"].ToString().Trim();
                                _data[COLUMNDEFID_TRADE_TRANID] = dataRow["OriginalOrderId"].ToString().Trim();
                                _data[COLUMNDEFID_TRADE_CLIENTCODE] = dataRow["ClientCode"].ToString().Trim();
                                _data[COLUMNDEFID_TRADE_EXCHANGE] = dataRow["Exchange"].ToString().Trim();
                                // "SCRIP" finds a "Scrip" column through the case-insensitive
                                // lookup, and every value here is trimmed.
                                _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["SCRIP"].ToString().Trim();
                                // The total quantity is OriginalOrderQuantity, not a pending
                                // quantity.
                                _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["OriginalOrderQuantity"].ToString().Trim();
                                return;
                            }
                        }
                        #endregion

                        #region: change Delivery-to-trade
                        else if (_action.Equals(Action.MODIFYTRADE) && orderType.Equals(Utility.Enums.TradeOrderType.DELIVERYINSTRUCTION))
                        {
                            // TradeAdaptor's NETPOSITIONCONVERSION command builds this combination
                            // with sender NETPOSITION. Holdings rows with sender NETPHOLDING take
                            // the MarketPriceOf path below.
                            if (_sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                string holdingExchange = "";
                                // When the holding has no exchange name, the preferred exchange is
                                // used.
                                if (!string.IsNullOrEmpty(Convert.ToString(dataRow["MarketPriceOf"])))
                                    holdingExchange = Convert.ToString(dataRow["MarketPriceOf"]);
                                else
                                    holdingExchange = PreferencesController.PreferredExchange;
                                // For example, a holding with a blank MarketPriceOf opens on the
                                // preferred exchange, but the scrip steps below still read
                                // MarketPriceOf and so see "".
                                SetValue(COLUMNDEFID_TRADE_EXCHANGE, holdingExchange);
                            }
                            else
                            {
                                SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString().Trim());
                            }
                            _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                            // The title depends on the DataTable's name: position tables show
                            // "Product Conversion", and any other table shows "Modify Order".
                            if (dataRow.Table.ToString() == "NETPOSITION" || dataRow.Table.ToString() == "NETPOSITIONQUERY" ||
                                dataRow.Table.ToString() == "SELFNETPOSITIONQUERY" || dataRow.Table.ToString() == "COMBINEDNETPOSITION")
                                _data[COLUMNDEFID_ORDERSTATUS] = "Product Conversion";
                            else
                                _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                            // TRADE_ACTION takes _action's name, MODIFYTRADE, which is what
                            // TradeAdaptor's GetAction returns for NETPOSITIONCONVERSION.
                            _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();

                            int netQty = 0;
                            int netLot = 0;
                            if (_sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                string scripCode = string.Empty;
                                if (dataRow["MarketPriceOf"].ToString().Equals("NSE"))
                                {
                                    if (dataRow["DFCScripCode"].ToString().Contains(","))
                                    {
                                        string[] scripCodes = dataRow["DFCScripCode"].ToString().Split(',');
                                        foreach (string item in scripCodes)
                                        {
                                            if (item.StartsWith(dataRow["MarketPriceOf"].ToString()))
                                            {
                                                scripCode = item.Split('!')[1].ToString();
                                                break;
                                            }
                                        }
                                    }
                                    else if (dataRow["DFCScripCode"].ToString().Split('!')[0].ToString().Equals("BSE"))
                                    {
                                        scripCode = dataRow["DFCScripCode"].ToString().Split('!')[1].ToString() + "EQ";
                                    }
                                    else
                                    {
                                        scripCode = dataRow["DFCScripCode"].ToString().Split('!')[1].ToString();
                                    }
                                }
                                else
                                {
                                    scripCode = dataRow["ScripId"].ToString();
                                }
                                // The ISIN is stored before the lookup, and NSE and BSE resolve
                                // the scrip by it.
                                _data[COLUMNDEFID_TRADE_ISINNO] = dataRow["ISINCode"].ToString();

                                ExternalFields scripDetails;
                                if (dataRow["MarketPriceOf"].ToString().Equals("NSE") || dataRow["MarketPriceOf"].ToString().Equals("BSE"))
                                    scripDetails = LookUpService.GetScripLookupUsingISIN(dataRow["MarketPriceOf"].ToString(), dataRow["ISINCode"].ToString());
                                else
                                    scripDetails = LookUpService.GetScripCodeGetDetails(dataRow["MarketPriceOf"].ToString(), scripCode);

                                if (scripDetails != null)
                                {
                                    string token = scripDetails.GetFieldValue("TOKEN").ToString();
                                    string shortName = scripDetails.GetFieldValue("SHORTNAME").ToString();
                                    string instrumentName = scripDetails.GetFieldValue("INSTRUMENTNAME").ToString();
                                    scripDetails.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                    GetLookUpValueandAddtoContainer(dataRow["MarketPriceOf"].ToString(), instrumentName, token, shortName, "", "", "", "", "", INITIALIZEVALUE);
                                }
                                else
                                {
                                    // Without a lookup result, the container lookup still runs
                                    // with the row's InstrumentName and ScripId and no token.
                                    GetLookUpValueandAddtoContainer(dataRow["MarketPriceOf"].ToString(), dataRow["InstrumentName"].ToString(), "",
                                        dataRow["ScripId"].ToString(), "", "", "", "", "", INITIALIZEVALUE);
                                }
                                // The Net Qty text set here is replaced below by an int quantity
                                // or lot count.
                                _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["Net Qty"].ToString();
                                // An empty NetLot leaves netLot at 0, so a commodity holding
                                // without lots opens with quantity 0.
                                if (!string.IsNullOrEmpty(dataRow["NetLot"].ToString()))
                                    netLot = Convert.ToInt32(dataRow["NetLot"]);
                                netQty = Convert.ToInt32(dataRow["Net Qty"]);
                                // Zero or negative net quantity is treated as SELL. For example,
                                // Net Qty -40 on NSE gives SELL 40 through -netQty. Commodity
                                // exchanges use the lot count instead.
                                if (netQty > 0)
                                {
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                    // Quantity is stored as an int here. For MCX, NCDEX, MCXSXFO
                                    // and MCXSX, a BUY of 3 lots stores 3 rather than the Net Qty.
                                    if (dataRow["MarketPriceOf"].ToString().ToUpper() == "MCX" || dataRow["MarketPriceOf"].ToString().ToUpper() == "NCDEX" ||
                                        dataRow["MarketPriceOf"].ToString().Equals("MCXSXFO") || dataRow["MarketPriceOf"].ToString().Equals("MCXSX"))
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = netLot;
                                    else
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = netQty;
                                }
                                else
                                {
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    // Convert.ToInt16 throws OverflowException beyond 32767 lots
                                    // in either direction. For example, NetLot -3 gives 3.
                                    if (dataRow["MarketPriceOf"].ToString().ToUpper() == "MCX" || dataRow["MarketPriceOf"].ToString().ToUpper() == "NCDEX" ||
                                        dataRow["MarketPriceOf"].Equals("MCXSXFO") || dataRow["MarketPriceOf"].Equals("MCXSX"))
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = Math.Abs(Convert.ToInt16(netLot));
                                    else
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = -netQty;
                                }
                                // NetPositionid is carried in the exchange order id column.
                                _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["NetPositionid"].ToString();
                                // Currency segments and MCXSX are priced to four decimals, and
                                // everything else to two. For example, a net price of 73.12345
                                // becomes "73.1235" here, or "73.12" elsewhere.
                                if (dataRow["MarketPriceOf"].ToString().ToUpper() == "CDNSE" || dataRow["MarketPriceOf"].ToString().ToUpper() == "MCXSX" ||
                                    dataRow["MarketPriceOf"].ToString().ToUpper() == "CDBSE")
                                    _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F4}", Convert.ToDouble(dataRow["Net Price"]));
                                else
                                    _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F2}", Convert.ToDouble(dataRow["Net Price"]));
                                // Conversions open as limit orders at the net price.
                                _data[COLUMNDEFID_TRADE_MARKET] = 0;
                            }
                            else
                            {
                                // Position rows identify the scrip by their UMC column, passed as
                                // the code, with the symbol and contract fields left blank.
                                GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["UMC"].ToString(),
                                    "", "", "", "", "", "", INITIALIZEVALUE);
                                if (!string.IsNullOrEmpty(dataRow["NetLot"].ToString()))
                                    netLot = Convert.ToInt32(dataRow["NetLot"]);
                                netQty = Convert.ToInt32(dataRow["Net Qty"]);
                                if (netQty > 0)
                                {
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                    if (dataRow["Exchange"].ToString().ToUpper() == "MCX" || dataRow["Exchange"].ToString().ToUpper() == "NCDEX" ||
                                        dataRow["Exchange"].Equals("MCXSXFO") || dataRow["Exchange"].Equals("MCXSX"))
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = netLot;
                                    else
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = netQty;
                                }
                                else
                                {
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    if (dataRow["Exchange"].ToString().ToUpper() == "MCX" || dataRow["Exchange"].ToString().ToUpper() == "NCDEX" ||
                                        dataRow["Exchange"].Equals("MCXSXFO") || dataRow["Exchange"].Equals("MCXSX"))
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = Math.Abs(Convert.ToInt16(netLot));
                                    else
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = -netQty;
                                }
                                _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["NetPositionid"].ToString();
                                if (dataRow["Exchange"].ToString().ToUpper() == "CDNSE" || dataRow["Exchange"].ToString().ToUpper() == "MCXSX" ||
                                    dataRow["Exchange"].ToString().ToUpper() == "CDBSE")
                                    _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F4}", Convert.ToDouble(dataRow["Net Price"]));
                                else
                                    _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F2}", Convert.ToDouble(dataRow["Net Price"]));
                                _data[COLUMNDEFID_TRADE_MARKET] = 0;
                            }

                            SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString().Trim());
                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                            // Order placed by is the row's client code, not the dealer's.
                            _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = dataRow["ClientCode"].ToString();
                            // OLDMODIFIEDPRODUCT keeps the row's account as it was, while
                            // TRADINGACCOUNT is the product the conversion changes; both start
                            // equal here.
                            _data[COLUMNDEFID_TRADE_OLDMODIFIEDPRODUCT] = dataRow["TradingAccount"].ToString();
                            // Modify type 2 marks a position-level conversion and 1 a single-trade
                            // change. Other senders keep "".
                            if (_sender.Equals(CommandContextSender.NETPOSITION) || _sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 2;
                                _data[COLUMNDEFID_TRADE_CPBROKER] = "";
                            }
                            else if (_sender.Equals(CommandContextSender.TRADEDETAILS))
                            {
                                _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 1;
                            }

                            // The snapshot captures the int quantity or lot count set above as
                            // text, for example "3".
                            _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                            _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                            _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                            _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                            _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                            _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                            _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                            _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                            _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                            _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                            _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                            if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                                _ProtPrice = "0.00";
                            else
                                _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);

                            // The lot recalculation runs after the snapshot, so _TotalQty holds
                            // the lot count, while TOTALLOT holds lots times lot size.
                            if (_sender.Equals(CommandContextSender.NETPHOLDING))
                            {
                                if (dataRow["MarketPriceOf"].ToString().Equals("BSE") && _sender.Equals(CommandContextSender.NETPHOLDING))
                                {
                                    TradesDAL tradesdal = new TradesDAL();
                                    string _clientType = Convert.ToString(tradesdal.GetClientType(dataRow["ClientCode"].ToString(), dataRow["MarketPriceOf"].ToString()));
                                    if (!string.IsNullOrEmpty(_clientType))
                                    {
                                        _data[COLUMNDEFID_PROCLI] = _clientType;
                                        _data[COLUMNDEFID_TRADE_ACCREFCODE] = _clientType;
                                    }
                                }
                                if (dataRow["MarketPriceOf"].ToString().ToUpper() == "MCX" || dataRow["MarketPriceOf"].ToString().ToUpper() == "NCDEX" ||
                                    dataRow["MarketPriceOf"].Equals("COMNSE") || dataRow["MarketPriceOf"].Equals("COMBSE") || dataRow["MarketPriceOf"].Equals("MCXSX"))
                                {
                                    // The lot text is split on a single space into a numeric first
                                    // token and an optional unit. The first token must parse as an
                                    // integer, or Convert.ToInt32 throws.
                                    string[] lotParts = _data[COLUMNDEFID_TOTALLOT].ToString().Split(' ');
                                    if (lotParts != null && lotParts.Length > 1 && !string.IsNullOrEmpty(lotParts[1].ToString()) &&
                                        Regex.IsMatch(lotParts[1].ToString(), "^[a-zA-Z]+$"))
                                    {
                                        // Worked example: with netQty -5, netLot -3 and a lot text
                                        // of "100 KG", this writes 3 * 100 followed by the unit,
                                        // giving "300 KG". The unit is kept only when the second
                                        // token is purely alphabetic.
                                        _data[COLUMNDEFID_TOTALLOT] = ((netQty > 0 ? netLot : Math.Abs(Convert.ToInt16(netLot))) * Convert.ToInt32(lotParts[0].ToString())) + " " + lotParts[1].ToString();
                                        return;
                                    }
                                    // When the lot text has no alphabetic unit after the space,
                                    // only the number is stored, so a value like "100" becomes 300
                                    // for three lots.
                                    _data[COLUMNDEFID_TOTALLOT] = (netQty > 0 ? netLot : Math.Abs(Convert.ToInt16(netLot))) * Convert.ToInt32(lotParts[0].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // BSE positions take the client type for PROCLI and the account
                                // reference when TradesDAL returns one.
                                if (dataRow["Exchange"].ToString().Equals("BSE") && _sender.Equals(CommandContextSender.NETPOSITION))
                                {
                                    TradesDAL tradesdal = new TradesDAL();
                                    string _clientType = Convert.ToString(tradesdal.GetClientType(dataRow["ClientCode"].ToString(), dataRow["Exchange"].ToString()));
                                    if (!string.IsNullOrEmpty(_clientType))
                                    {
                                        _data[COLUMNDEFID_PROCLI] = _clientType;
                                        _data[COLUMNDEFID_TRADE_ACCREFCODE] = _clientType;
                                    }
                                }
                                // The lot arithmetic below runs only for these exchanges; other
                                // exchanges leave TOTALLOT as it was set earlier.
                                if (dataRow["Exchange"].ToString().ToUpper() == "MCX" || dataRow["Exchange"].ToString().ToUpper() == "NCDEX" ||
                                    dataRow["Exchange"].Equals("COMNSE") || dataRow["Exchange"].Equals("COMBSE") || dataRow["Exchange"].Equals("MCXSX"))
                                {
                                    string[] lotParts = _data[COLUMNDEFID_TOTALLOT].ToString().Split(' ');
                                    if (lotParts != null && lotParts.Length > 1 && !string.IsNullOrEmpty(lotParts[1].ToString()) &&
                                        Regex.IsMatch(lotParts[1].ToString(), "^[a-zA-Z]+$"))
                                    {
                                        // Same lot arithmetic as the holdings branch: for a short
                                        // position, the lot count is made positive before it is
                                        // multiplied by the per-lot size from the first token.
                                        _data[COLUMNDEFID_TOTALLOT] = ((netQty > 0 ? netLot : Math.Abs(Convert.ToInt16(netLot))) * Convert.ToInt32(lotParts[0].ToString())) + " " + lotParts[1].ToString();
                                        return;
                                    }
                                    // For example, NetLot 4 with a lot text of "50" stores the int
                                    // 200.
                                    _data[COLUMNDEFID_TOTALLOT] = (netQty > 0 ? netLot : Math.Abs(Convert.ToInt16(netLot))) * Convert.ToInt32(lotParts[0].ToString());
                                    return;
                                }
                            }
                        }
                        #endregion
                        else
                        {
                            #region: Product conversion from NetPosition or TradeDetails
                            if (_action.Equals(Action.MODIFYTRADE))
                            {
                                // Product conversion is reached only with the SellAtMarket or
                                // BuyAtBestBid order types. Tables other than the three position
                                // tables and TRADEDETAILS still snapshot and return with only the
                                // defaults.
                                if (orderType.Equals(Utility.Enums.TradeOrderType.SellAtMarket) || orderType.Equals(Utility.Enums.TradeOrderType.BuyAtBestBid))
                                {
                                    if (dataRow.Table.ToString() == "NETPOSITION" || dataRow.Table.ToString() == "NETPOSITIONQUERY" ||
                                        dataRow.Table.ToString() == "SELFNETPOSITIONQUERY")
                                    {
                                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString().Trim());
                                        _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                        _data[COLUMNDEFID_ORDERSTATUS] = "Product Conversion";
                                        _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                        // The scrip is looked up by UMC, as in the delivery
                                        // conversion, with no symbol.
                                        GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["UMC"].ToString(),
                                            "", "", "", "", "", "", INITIALIZEVALUE);
                                        int netQty = Convert.ToInt32(dataRow["Net Qty"]);
                                        // Net Qty of zero falls into the SELL branch with a
                                        // quantity of 0.
                                        if (netQty > 0)
                                        {
                                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                            _data[COLUMNDEFID_TRADE_TOTALQTY] = netQty;
                                        }
                                        else
                                        {
                                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                            _data[COLUMNDEFID_TRADE_TOTALQTY] = -netQty;
                                        }
                                        _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["NetPositionid"].ToString();
                                        // Net Price is copied as text here, without the F2 or F4
                                        // formatting that the delivery conversion applies.
                                        _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Net Price"].ToString();
                                        _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString().Trim());
                                        SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                                        _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = dataRow["ClientCode"].ToString();
                                        _data[COLUMNDEFID_TRADE_OLDMODIFIEDPRODUCT] = dataRow["TradingAccount"].ToString();
                                        // The sender is compared with COMBINEDNETPOSITION here, so
                                        // a plain NETPOSITION sender leaves the modify type as "".
                                        if (_sender.Equals(CommandContextSender.COMBINEDNETPOSITION))
                                            _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 2;
                                        else if (_sender.Equals(CommandContextSender.TRADEDETAILS))
                                            _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 1;
                                    }
                                    else if (dataRow.Table.ToString() == "TRADEDETAILS")
                                    {
                                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                        _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                        _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                                        _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                        // Trade rows take the side from BS, where position rows
                                        // use the sign of Net Qty.
                                        if (dataRow["BS"].ToString().Trim().StartsWith("B"))
                                        {
                                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                        }
                                        else
                                        {
                                            _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                        }
                                        _data[COLUMNDEFID_TRADE_TRANID] = dataRow["BrokerTranID"].ToString();
                                        _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNumber"].ToString();
                                        // The trade id is trimmed; the transaction id and exchange
                                        // order number are copied as they are.
                                        _data[COLUMNDEFID_TRADE_EXCHANGETRADEID] = dataRow["TradeId"].ToString().Trim();
                                        GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["Code"].ToString(),
                                            dataRow["Symbol"].ToString().Trim(), "", "", "", "", "", INITIALIZEVALUE);
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["Quantity"].ToString();
                                        _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Price"].ToString();
                                        _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString().Trim());
                                        SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"].ToString());
                                        _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = dataRow["OrderPlacedBy"].ToString();
                                        if (_sender.Equals(CommandContextSender.COMBINEDNETPOSITION))
                                            _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 2;
                                        else if (_sender.Equals(CommandContextSender.TRADEDETAILS))
                                            _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 1;
                                    }

                                    _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                                    _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                                    _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                                    _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                                    _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                                    _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                                    _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                    _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                                    _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                    _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                                    _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                                    if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                                        _ProtPrice = "0.00";
                                    else
                                        _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);
                                    return;
                                }
                            }
                            #endregion

                            #region: Trade modification from TradeDetails
                            // Trade modification arrives with the BuyAtMarket order type. Any
                            // other order type with MODIFYTRADE continues into the later chain.
                            if (_action.Equals(Action.MODIFYTRADE) && orderType.Equals(Utility.Enums.TradeOrderType.BuyAtMarket))
                            {
                                // TradeAdaptor's PlaceBuyOrder command builds exactly this
                                // combination: sender TRADEDETAILS, action MODIFYTRADE and order
                                // type BuyAtMarket.
                                SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                // The row's Remarks column fills the user remark.
                                _data[COLUMNDEFID_TRADE_USERREMARK] = dataRow["Remarks"].ToString();
                                _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                                _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                if (dataRow["BS"].ToString().Trim().StartsWith("B"))
                                {
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                }
                                else
                                {
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                }
                                _data[COLUMNDEFID_TRADE_TRANID] = dataRow["BrokerTranID"].ToString();
                                _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNumber"].ToString();
                                _data[COLUMNDEFID_TRADE_EXCHANGETRADEID] = dataRow["TradeId"].ToString().Trim();
                                GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["Code"].ToString(),
                                    dataRow["Symbol"].ToString(), "", "", "", "", "", INITIALIZEVALUE);
                                _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["Quantity"].ToString();
                                _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Price"].ToString();
                                _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString().Trim());
                                SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"].ToString());
                                // The row's OrderPlacedBy is kept, unlike the order-book branches,
                                // which put the dealer there.
                                _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = dataRow["OrderPlacedBy"].ToString();
                                if (_sender.Equals(CommandContextSender.COMBINEDNETPOSITION))
                                    _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 2;
                                else if (_sender.Equals(CommandContextSender.TRADEDETAILS))
                                    _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 1;

                                _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                                _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                                _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                                _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                                _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                                _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                                _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                                _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                                _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                                    _ProtPrice = "0.00";
                                else
                                    _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);

                                // BSE client type replaces PROCLI and the account reference when
                                // present. The method returns either way, because this is the end
                                // of the branch.
                                if (dataRow["Exchange"].ToString().Equals("BSE") && _sender.Equals(CommandContextSender.TRADEDETAILS))
                                {
                                    TradesDAL tradesdal = new TradesDAL();
                                    string _clientType = Convert.ToString(tradesdal.GetClientType(dataRow["ClientCode"].ToString(), dataRow["Exchange"].ToString()));
                                    if (!string.IsNullOrEmpty(_clientType))
                                    {
                                        _data[COLUMNDEFID_PROCLI] = _clientType;
                                        _data[COLUMNDEFID_TRADE_ACCREFCODE] = _clientType;
                                        return;
                                    }
                                }
                            }
                            #endregion
                            else
                            {
                                #region : Sell in Holdings
                                // HOLDINGS_NSE sells from NSE holdings: exchange NSE, symbol and
                                // series split from NSECode, and quantity from AvailableQty.
                                if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.HOLDINGS_NSE))
                                {
                                    // Unless AutoAsset is on, the delivery source comes from the
                                    // row. With AutoAsset on, _selDel keeps whatever value it had
                                    // before this call.
                                    if (!(ConfigurationService.AutoAsset))
                                    {
                                        _selDel = Convert.ToString(dataRow["Source"]).ToUpper();
                                    }
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "NSE");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    // The NSECode is split into symbol and a two-character series,
                                    // as elsewhere. A code shorter than 2 characters throws, and
                                    // this branch has no catch.
                                    SetValue(COLUMNDEFID_SYMBOL, dataRow["NSECode"].ToString().Substring(0, dataRow["NSECode"].ToString().Length - 2).ToString());
                                    SetValue(COLUMNDEFID_SERIES, dataRow["NSECode"].ToString().Substring(dataRow["NSECode"].ToString().Length - 2, 2).ToString());
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());

                                    #region: Sales
                                    // An "OBL" source keeps the row's trading account. Otherwise
                                    // the account whose delivery flag is "DEL" and whose key
                                    // matches the row's account is chosen.
                                    if (_selDel.Equals("OBL"))
                                    {
                                        SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                                    }
                                    else
                                        if (_tradingAccountAndDeliveryFlagDictionary.ContainsValue("DEL"))
                                        {
                                            foreach (KeyValuePair<string, string> pair in _tradingAccountAndDeliveryFlagDictionary)
                                            {
                                                // For example, a row account "DELIVERY" that the
                                                // dictionary flags "DEL" is chosen, while a "DEL"
                                                // account with another name is skipped here.
                                                if (pair.Value == "DEL" && dataRow["TradingAccount"].ToString().Equals(pair.Key))
                                                {
                                                    SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, pair.Key);
                                                    break;
                                                }
                                            }
                                        }

                                    if (_deliveryType != null)
                                    {
                                        foreach (Object obj in _deliveryType)
                                        {
                                            if (!(obj is ListItem))
                                            {
                                                break;
                                            }
                                            // _selDel from the row is already upper-cased, and
                                            // both sides are upper-cased again here.
                                            if (((ListItem)obj).Value.ToUpper() == _selDel.ToUpper())
                                            {
                                                SetValue(COLUMNDEFID_DELIVERYTYPE, ((ListItem)obj).key);

                                                // An MTF delivery type switches the trading account
                                                // to the first account flagged "MTF".
                                                if (((ListItem)obj).key == "MTF")
                                                {
                                                    foreach (KeyValuePair<string, string> pair in _tradingAccountAndDeliveryFlagDictionary)
                                                    {
                                                        if (pair.Value == "MTF")
                                                        {
                                                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, pair.Key);
                                                            break;
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    // Holdings sales are cash, normal orders. The price is not
                                    // set, so it stays as the reset left it.
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQty"].ToString();
                                    // "NSECODE" matches the "NSECode" column read above through
                                    // the case-insensitive lookup.
                                    string scripcode1 = dataRow["NSECODE"].ToString();
                                    SetValue(COLUMNDEFID_TRADE_SCRIP, scripcode1.ToString());
                                    // TRADE_SCRIP is set before FillLookupFields, as in the
                                    // delivery branches.
                                    FillLookupFields();

                                    #endregion
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region: Sell in Holdings
                                if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.HOLDINGS_BSE))
                                {
                                    if (!(ConfigurationService.AutoAsset))
                                    {
                                        _selDel = Convert.ToString(dataRow["Source"]).ToUpper();
                                    }

                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "BSE");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    // BSE holdings use BSECode whole as the symbol, with no series
                                    // split.
                                    SetValue(COLUMNDEFID_SYMBOL, dataRow["BSECode"].ToString());
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());

                                    #region: Sales
                                    if (_selDel.Equals("OBL"))
                                    {
                                        SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                                    }
                                    else
                                        if (_tradingAccountAndDeliveryFlagDictionary.ContainsValue("DEL"))
                                        {
                                            foreach (KeyValuePair<string, string> pair in _tradingAccountAndDeliveryFlagDictionary)
                                            {
                                                // Unlike the NSE branch, BSE takes the first "DEL"
                                                // account without matching it to the row's account.
                                                if (pair.Value == "DEL")
                                                {
                                                    SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, pair.Key);
                                                    break;
                                                }
                                            }
                                        }

                                    if (_deliveryType != null)
                                    {
                                        foreach (Object obj in _deliveryType)
                                        {
                                            if (!(obj is ListItem))
                                            {
                                                break;
                                            }
                                            // Here _selDel is compared already upper-cased, so a
                                            // list Value is matched case-insensitively only
                                            // because both sides are upper.
                                            if (((ListItem)obj).Value.ToUpper() == _selDel)
                                            {
                                                SetValue(COLUMNDEFID_DELIVERYTYPE, ((ListItem)obj).key);
                                                break;
                                            }
                                        }
                                    }

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQty"].ToString();
                                    _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["BSECODE"].ToString();
                    
                                    #endregion
                                    #region: current market price
                                    // CMP comes from the row's CMP column normally, and from
                                    // LastTradedPrice when AutoAsset is on.
                                    if (!ConfigurationService.AutoAsset)
                                    {
                                        _data[COLUMNDEFID_TRADE_CMP] = dataRow["CMP"].ToString();
                                        SetValue(COLUMNDEFID_TRADE_CMP, dataRow["CMP"].ToString());
                                    }
                                    else
                                    {
                                        _data[COLUMNDEFID_TRADE_CMP] = dataRow["LastTradedPrice"].ToString();
                                        SetValue(COLUMNDEFID_TRADE_CMP, dataRow["LastTradedPrice"].ToString());
                                    }
                                    #endregion

                                    FillLookupFields();
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region: Sell in Holdings
                                if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.HOLDINGS_NSEDERIVATIVES))
                                {
                                    // Unlike the NSE and BSE holdings branches, this one reads
                                    // Source even when AutoAsset is on.
                                    _selDel = Convert.ToString(dataRow["Source"]).ToUpper();

                                    // These holdings trade on MCXSXEQ at market, with price
                                    // "0.00", and the scrip comes from MCXSXEQCODE.
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "MCXSXEQ");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());

                                    #region: SellingCode
                                    if (_tradingAccountAndDeliveryFlagDictionary.ContainsValue("DEL"))
                                    {
                                        foreach (KeyValuePair<string, string> pair in _tradingAccountAndDeliveryFlagDictionary)
                                        {
                                            // A DEL flag, or an account literally keyed
                                            // "DELIVERY", picks the trading account.
                                            if (pair.Value == "DEL" || pair.Key == "DELIVERY")
                                            {
                                                SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, pair.Key);
                                                break;
                                            }
                                        }
                                    }

                                    if (_deliveryType != null)
                                    {
                                        foreach (Object obj in _deliveryType)
                                        {
                                            if (!(obj is ListItem))
                                            {
                                                break;
                                            }
                                            // The match uses the row's Source text, the same value
                                            // _selDel holds above.
                                            if (((ListItem)obj).Value.ToUpper() == dataRow["Source"].ToString().ToUpper())
                                            {
                                                SetValue(COLUMNDEFID_DELIVERYTYPE, ((ListItem)obj).key);

                                                if (((ListItem)obj).key == "MTF")
                                                {
                                                    foreach (KeyValuePair<string, string> pair in _tradingAccountAndDeliveryFlagDictionary)
                                                    {
                                                        if (pair.Value == "MTF")
                                                        {
                                                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, pair.Key);
                                                            break;
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    #endregion

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQty"].ToString();
                                    _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                    _data[COLUMNDEFID_TRADE_MARKET] = 1;

                                    SetValue(COLUMNDEFID_TRADE_SCRIP, dataRow["MCXSXEQCODE"].ToString());
                    
                                    FillLookupFields();
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region Sell in Holdings
                                if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.HOLDINGS_NSEUNDERLYING))
                                {
                                    _selDel = Convert.ToString(dataRow["Source"]).ToUpper();

                                    // NSEL holdings follow the MCXSXEQ branch step for step, with
                                    // exchange NSEL and the scrip from NSELCODE.
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "NSEL");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());

                                    #region: SellingCode
                                    if (_tradingAccountAndDeliveryFlagDictionary.ContainsValue("DEL"))
                                    {
                                        foreach (KeyValuePair<string, string> pair in _tradingAccountAndDeliveryFlagDictionary)
                                        {
                                            if (pair.Value == "DEL" || pair.Key == "DELIVERY")
                                            {
                                                SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, pair.Key);
                                                break;
                                            }
                                        }
                                    }

                                    if (_deliveryType != null)
                                    {
                                        foreach (Object obj in _deliveryType)
                                        {
                                            if (!(obj is ListItem))
                                            {
                                                break;
                                            }
                                            if (((ListItem)obj).Value.ToUpper() == dataRow["Source"].ToString().ToUpper())
                                            {
                                                SetValue(COLUMNDEFID_DELIVERYTYPE, ((ListItem)obj).key);

                                                if (((ListItem)obj).key == "MTF")
                                                {
                                                    foreach (KeyValuePair<string, string> pair in _tradingAccountAndDeliveryFlagDictionary)
                                                    {
                                                        if (pair.Value == "MTF")
                                                        {
                                                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, pair.Key);
                                                            break;
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    #endregion

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQty"].ToString();
                                    _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                    _data[COLUMNDEFID_TRADE_MARKET] = 1;

                                    SetValue(COLUMNDEFID_TRADE_SCRIP, dataRow["NSELCODE"].ToString());
                    
                                    FillLookupFields();
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region If the transaction is Delivery In and Normal Mode
                                // Delivery-in and return requests are pledge instructions, not
                                // exchange orders. The H and R release types below are the only
                                // difference between the two branches, apart from the DPF or DPH
                                // quantity column.
                                if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.DELIVERYINNORMAL))
                                {
                                    // Pledge requests always carry NSE as the exchange and store
                                    // both the NSE and BSE codes.
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "NSE");
                                    // The request goes out as a new order, the action the DP pledge
                                    // confirmations know it by.
                                    _data[COLUMNDEFID_TRADE_ACTION] = Action.ADDORDER.ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    if (ConfigurationService.AutoAsset)
                                    {
                                        // With AutoAsset on, delivery-in takes the DPF column as
                                        // its quantity; the return branch below takes DPH.
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["DPF"].ToString();
                                    }
                                    else
                                    {
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQty"].ToString();
                                    }
                                    _data[COLUMNDEFID_CODE_BSE] = dataRow["BSECode"].ToString();
                                    _data[COLUMNDEFID_CODE_NSE] = dataRow["NSECode"].ToString();
                                    // TRADE_ORDERTYPE "DPPLEDGE" replaces the group chosen by the
                                    // order-type switch.
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "DPPLEDGE";
                                    // A pledge scrip is stored as "NSECode~BSECode", so both codes
                                    // travel together.
                                    _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["NSECode"].ToString() + "~" + dataRow["BSECode"].ToString();
                                    _data[COLUMNDEFID_TRADE_ISINNO] = dataRow["ISINCODE"].ToString();
                                    _data[COLUMNDEFID_TRADE_DPID] = dataRow["DPID"].ToString();
                                    // The PR and FROM segment accounts, which DataFieldConstants
                                    // calls ToSegmentAccount and FromSegmentAccount, both take the
                                    // row's SEGMENTACCOUNT.
                                    _data[COLUMNDEFID_TRADE_PRSEGMENTACCOUNT] = dataRow["SEGMENTACCOUNT"].ToString();
                                    _data[COLUMNDEFID_TRADE_FROMSEGMENTACCOUNT] = dataRow["SEGMENTACCOUNT"].ToString();
                                    _data[COLUMNDEFID_TRADE_PLEDGERELEASETYPE] = "H";
                                    _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = dataRow["TRADINGACCOUNT"].ToString();

                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region If the transaction is Return and Normal Mode
                                if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.RETURNNORMAL))
                                {
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "NSE");
                                    _data[COLUMNDEFID_TRADE_ACTION] = Action.ADDORDER.ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    if (ConfigurationService.AutoAsset)
                                    {
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["DPH"].ToString();
                                    }
                                    else
                                    {
                                        _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQty"].ToString();
                                    }
                                    _data[COLUMNDEFID_CODE_BSE] = dataRow["BSECode"].ToString();
                                    _data[COLUMNDEFID_CODE_NSE] = dataRow["NSECode"].ToString();
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "DPPLEDGE";
                                    _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["NSECode"].ToString() + "~" + dataRow["BSECode"].ToString();
                                    _data[COLUMNDEFID_TRADE_ISINNO] = dataRow["ISINCODE"].ToString();
                                    _data[COLUMNDEFID_TRADE_DPID] = dataRow["DPID"].ToString();
                                    _data[COLUMNDEFID_TRADE_PRSEGMENTACCOUNT] = dataRow["SEGMENTACCOUNT"].ToString();
                                    _data[COLUMNDEFID_TRADE_FROMSEGMENTACCOUNT] = dataRow["SEGMENTACCOUNT"].ToString();
                                    _data[COLUMNDEFID_TRADE_PLEDGERELEASETYPE] = "R";
                                    _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = dataRow["TRADINGACCOUNT"].ToString();

                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region: SquareOff in Download
                                // DOWNLOAD rows read NSECODE for NSE and BSECODE for any other
                                // exchange.
                                if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.DOWNLOAD))
                                {
                                    string scripCode = "";
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    string exchange = dataRow["Exchange"].ToString();
                                    if (exchange.ToUpper().Equals("NSE"))
                                        scripCode = dataRow["NSECODE"].ToString();
                                    else
                                        scripCode = dataRow["BSECODE"].ToString();
                                    _data[COLUMNDEFID_TRADE_SCRIP] = scripCode;

                                    // OPENQTY must be numeric; for example, 30 opens a SELL for
                                    // 30.
                                    int openQty = Convert.ToInt32(dataRow["OPENQTY"]);
                                    // OPENQTY sign decides the reverse side: positive opens a
                                    // SELL, negative a BUY, and zero keeps the caller's side. The
                                    // total quantity below is the absolute value.
                                    if (openQty > 0)
                                        SetValue(COLUMNDEFID_TRADE_BUYORSELL, "SELL");
                                    else if (openQty < 0)
                                        SetValue(COLUMNDEFID_TRADE_BUYORSELL, "BUY");

                                    SetValue(COLUMNDEFID_TRADE_PRICE, "0.00");
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    // This uses ScripCodeGetDetails, where the position branches
                                    // call GetScripCodeGetDetails.
                                    ExternalFields scripDetails = LookUpService.ScripCodeGetDetails(exchange, scripCode);
                                    if (scripDetails != null)
                                    {
                                        string token = scripDetails.GetFieldValue("TOKEN").ToString();
                                        string shortName = scripDetails.GetFieldValue("SHORTNAME").ToString();
                                        string instrumentName = scripDetails.GetFieldValue("INSTRUMENTNAME").ToString();
                                        GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), instrumentName, token, shortName, "", "", "", "", "", INITIALIZEVALUE);
                                    }
                                    // The absolute open quantity is stored, so a short of -10 puts
                                    // 10 into total quantity and into _totalOpenQtyForSQOFF.
                                    SetValue(COLUMNDEFID_TRADE_TOTALQTY, Math.Abs(openQty));
                                    if (_sender.Equals(CommandContextSender.DOWNLOAD))
                                        _data[COLUMNDEFID_TRADE_ISSQUAREOFF] = "1";
                                    _totalOpenQtyForSQOFF = Math.Abs(openQty);
                                    return;
                                }
                                #endregion

                                #region Squareoff for OrderBook
                                // The ONATS senders always open a SELL for the available quantity.
                                // ONATS prices it as a market order; the NSE and BSE variants
                                // leave the price as reset.
                                if (_sender.Equals(CommandContextSender.ONATS))
                                {
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    // The exchange is passed as the row's object, not its text.
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"]);
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    // This reads AvailableQuantity, where the holdings branches
                                    // read AvailableQty.
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQuantity"].ToString();
                                    _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                    _data[COLUMNDEFID_TRADE_MARKET] = 1;
                                    _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"].ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                                    FillLookupFields();
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region Squareoff for OrderBook
                                if (_sender.Equals(CommandContextSender.ONATSNSE))
                                {
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "NSE");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    _data[COLUMNDEFID_TRADE_ISINNO] = dataRow["ISINNO"].ToString();
                                    SecurityMasterDAL _sceurityDal = new SecurityMasterDAL();
                                    // Short name is read from the master by ISIN; it is used only
                                    // when the row's exchange is not NSE.
                                    string securityMasterNSE = _sceurityDal.GetProfileData("Select ShortName from NSEScripMaster where ISINCode='" + EscapeSql(dataRow["ISINNO"].ToString()) + "'");
                                    if (dataRow["Exchange"].ToString().Equals("NSE"))
                                    {
                                        if (!string.IsNullOrEmpty(dataRow["Scrip"].ToString()))
                                        {
                                            // Scrip holds symbol plus a two-character series for
                                            // NSE. The empty check above guards only the null or
                                            // empty case; a one-character value still throws.
                                            SetValue(COLUMNDEFID_SYMBOL, dataRow["Scrip"].ToString().Substring(0, dataRow["Scrip"].ToString().Length - 2).ToString());
                                            SetValue(COLUMNDEFID_SERIES, dataRow["Scrip"].ToString().Substring(dataRow["Scrip"].ToString().Length - 2, 2).ToString());
                                        }
                                    }
                                    else
                                    {
                                        // Non-NSE rows take whatever short name the ISIN query
                                        // returned as the symbol.
                                        SetValue(COLUMNDEFID_SYMBOL, securityMasterNSE);
                                    }
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQuantity"].ToString();
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region Squareoff for OrderBook
                                if (_sender.Equals(CommandContextSender.ONATSBSE))
                                {
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "BSE");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    _data[COLUMNDEFID_TRADE_ISINNO] = dataRow["ISINNO"].ToString();
                                    SecurityMasterDAL _sceurityDal = new SecurityMasterDAL();
                                    string securityMasterBSE = _sceurityDal.GetProfileData("Select ShortName from BSEScripMaster where ISINCode='" + EscapeSql(dataRow["ISINNO"].ToString()) + "'");
                                    // ONATSBSE rows on NSE still take the symbol from Scrip with
                                    // the series dropped, while other rows use the BSE master's
                                    // short name.
                                    if (dataRow["Exchange"].ToString().Equals("NSE"))
                                    {
                                        // No empty check here: an empty or one-character Scrip
                                        // makes Substring throw.
                                        SetValue(COLUMNDEFID_SYMBOL, dataRow["Scrip"].ToString().Substring(0, dataRow["Scrip"].ToString().Length - 2).ToString());
                                    }
                                    else
                                    {
                                        SetValue(COLUMNDEFID_SYMBOL, securityMasterBSE);
                                    }
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                    SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AvailableQuantity"].ToString();
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    return;
                                }
                                #endregion

                                #region Squareoff for HSIS NSE
                                // The HSIS branches read upper-case column names such as
                                // AVAILABLEQTY and CLIENTCODE, and open market SELLs at "0.00".
                                if (_sender.Equals(CommandContextSender.HSISNSE))
                                {
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "NSE");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AVAILABLEQTY"].ToString();

                                    _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                    _data[COLUMNDEFID_TRADE_MARKET] = 1;

                                    _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["NSECODE"].ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["CLIENTCODE"].ToString());

                                    FillLookupFields();
                                    return;
                                }
                                #endregion

                                #region Squareoff for HSIS BSE
                                if (_sender.Equals(CommandContextSender.HSISBSE))
                                {
                                    _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, "BSE");
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();

                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["AVAILABLEQTY"].ToString();

                                    _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                    _data[COLUMNDEFID_TRADE_MARKET] = 1;

                                    _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["BSECODE"].ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["CLIENTCODE"].ToString());

                                    FillLookupFields();
                                    return;
                                }
                                #endregion

                                #region Squareoff for HSISComm
                                if (_sender.Equals(CommandContextSender.HSISCOMM))
                                {
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"]);

                                    // Commodity holdings set the code, symbol and client name from
                                    // the row's UMC, Symbol and Name through SetValue.
                                    SetValue(COLUMNDEFID_CODE, dataRow["UMC"]);
                                    SetValue(COLUMNDEFID_SYMBOL, dataRow["Symbol"]);
                                    // Commodity holdings open a BUY under the dealer's own client
                                    // code as CLI, not the row's client.
                                    SetValue(COLUMNDEFID_CLIENTNAME, dataRow["Name"]);

                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, EltaDorApplication.DealerInfo.ClientCode);
                                    _data[COLUMNDEFID_PROCLI] = "CLI";

                                    // The side is forced to BUY at market, the reverse of the SELL
                                    // that the other holdings branches open.
                                    _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                    _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = "CASH";
                                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                                    _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                                    _data[COLUMNDEFID_TRADE_MARKET] = 1;

                                    _data[COLUMNDEFID_TRADE_SCRIP] = dataRow["Scrip"].ToString();
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();

                                    FillLookupFields();
                                    return;
                                }
                                #endregion

                                #region: Bulk order
                                // Bulk rows carry user-entered text, and these columns are read by
                                // display header names such as "Delivery Type" and "Trig.Price".
                                if (_sender.Equals(CommandContextSender.BULKORDER))
                                {
                                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                    _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                    // The indicator is the first letter of BuySell, so "Buy" gives
                                    // "B"; an empty BuySell throws.
                                    _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = dataRow["BuySell"].ToString().Substring(0, 1);
                                    _data[COLUMNDEFID_TYPE] = dataRow["Type"].ToString();
                                    // Any Type other than exactly "NORMAL" marks the row AMO, for
                                    // example "AMO" or "Normal".
                                    if (dataRow["Type"].ToString() == "NORMAL")
                                        _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "";
                                    else
                                        _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";

                                    if (dataRow["BuySell"].ToString().ToUpper().StartsWith("B"))
                                        _data[COLUMNDEFID_TRADE_BUYORSELL] = BuyOrSellType.BUY.ToString();
                                    else
                                        _data[COLUMNDEFID_TRADE_BUYORSELL] = BuyOrSellType.SELL.ToString();

                                    // MCX bulk rows without a series take the instrument type as
                                    // series, and the row is changed in place before the lookup
                                    // reads it.
                                    if (dataRow["Exchange"].ToString().ToUpper().Equals("MCX") && string.IsNullOrEmpty(dataRow["Series"].ToString()) &&
                                        !string.IsNullOrEmpty(dataRow["InstrumentType"].ToString()))
                                    {
                                        // The row is changed in place, so its table keeps the
                                        // copied Series after this call.
                                        dataRow["Series"] = dataRow["InstrumentType"];
                                    }
                                    // A blank Code passes an empty code, with the same symbol and
                                    // contract fields as the other call.
                                    if (!string.IsNullOrEmpty(dataRow["Code"].ToString()))
                                    {
                                        GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentType"].ToString(), dataRow["Code"].ToString(),
                                            dataRow["Symbol"].ToString(), dataRow["Series"].ToString(), dataRow["ExpiryDate"].ToString(), dataRow["StrikePrice"].ToString(),
                                            dataRow["Option Type"].ToString().Trim(), dataRow["InstrumentType"].ToString(), INITIALIZEVALUE);
                                    }
                                    else
                                    {
                                        GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentType"].ToString(), string.Empty,
                                            dataRow["Symbol"].ToString(), dataRow["Series"].ToString(), dataRow["ExpiryDate"].ToString(), dataRow["StrikePrice"].ToString(),
                                            dataRow["Option Type"].ToString().Trim(), dataRow["InstrumentType"].ToString(), INITIALIZEVALUE);
                                    }
                                    // ProCli is copied as the bulk row has it, overriding the
                                    // arbitrage default.
                                    _data[COLUMNDEFID_PROCLI] = dataRow["ProCli"].ToString();
                                    SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientID"].ToString());
                                    SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());

                                    // Sell-side short codes map to delivery-type names: DPF, DPH
                                    // and BEN expand, and anything else is upper-cased as is.
                                    if (dataRow["BuySell"].ToString().ToUpper().StartsWith("S"))
                                    {
                                        if (dataRow["Delivery Type"].ToString().ToUpper().Equals("DPF"))
                                            SetValue(COLUMNDEFID_DELIVERYTYPE, "DP FREE STOCK");
                                        else if (dataRow["Delivery Type"].ToString().ToUpper().Equals("DPH"))
                                            SetValue(COLUMNDEFID_DELIVERYTYPE, "DP HOLDING");
                                        else if (dataRow["Delivery Type"].ToString().ToUpper().Equals("BEN"))
                                            SetValue(COLUMNDEFID_DELIVERYTYPE, "BENEFICIARY");
                                        else if (dataRow["Delivery Type"].ToString().ToUpper().Equals("MTF"))
                                            SetValue(COLUMNDEFID_DELIVERYTYPE, "MTF");
                                        else
                                            SetValue(COLUMNDEFID_DELIVERYTYPE, dataRow["Delivery Type"].ToString().ToUpper());
                                    }
                                    else
                                    {
                                        // Buy rows store the Delivery Type text upper-cased. In
                                        // the DEL test below, _deliveryType is used without a null
                                        // check, so a sell row needs the list set.
                                        SetValue(COLUMNDEFID_DELIVERYTYPE, dataRow["Delivery Type"].ToString().ToUpper());
                                    }

                                    // For a DEL-flagged sell, the delivery flag slot takes the
                                    // Value of the matching delivery item. A missing item makes
                                    // IndexOf return -1, which throws and is caught as empty.
                                    if ((dataRow["BuySell"].ToString().ToUpper() == "SELL" || dataRow["BuySell"].ToString().ToUpper() == "S") &&
                                        _deliveryType.Contains(dataRow["Delivery Type"].ToString()) &&
                                        GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()) == "DEL")
                                    {
                                        try
                                        {
                                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = ((ListItem)_deliveryType[_deliveryType.IndexOf(dataRow["Delivery Type"].ToString())]).Value;
                                        }
                                        catch (Exception)
                                        {
                                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // Buy rows and sells that fail the test take the flag that
                                        // GetDeliveryFlag returns for the row's TradingAccount.
                                        _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = GetDeliveryFlag(dataRow["TradingAccount"].ToString());
                                    }

                                    // Bulk values are copied as typed, with no numeric checks.
                                    // "Order Category", "Disclosed Qty", "Trig.Price", "Validity"
                                    // and "AucNo" must exist as columns.
                                    SetValue(COLUMNDEFID_TRADE_TOTALQTY, dataRow["TotalQty"].ToString());
                                    SetValue(COLUMNDEFID_TRADE_PRICE, dataRow["Price"].ToString());
                                    _data[COLUMNDEFID_ORDERCATEGORY] = dataRow["Order Category"].ToString();
                                    _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = dataRow["Disclosed Qty"].ToString();
                                    _data[COLUMNDEFID_TRADE_TRIGPRICE] = dataRow["Trig.Price"].ToString();
                                    _data[COLUMNDEFID_TRADE_ORDERTERMS] = dataRow["Validity"].ToString();
                                    _data[COLUMNDEFID_TRADE_AUCTIONNO] = dataRow["AucNo"].ToString();
                                    // The MCX and NCDEX good-till date is reformatted as
                                    // "dd-MMM-yy". The text must parse as a date under the current
                                    // culture, or ToDateTime throws.
                                    if (dataRow["Exchange"].ToString().ToUpper().Equals("MCX") || dataRow["Exchange"].ToString().ToUpper().Equals("NCDEX"))
                                    {
                                        if (dataRow.Table.Columns.Contains("GoodTillDays"))
                                        {
                                            string goodTillDateMCXNCDEX = dataRow["GoodTillDays"].ToString();
                                            if (!string.IsNullOrEmpty(goodTillDateMCXNCDEX))
                                            {
                                                goodTillDateMCXNCDEX = Convert.ToDateTime(goodTillDateMCXNCDEX).ToString("dd-MMM-yy");
                                                _data[COLUMNDEFID_TRADE_TERMVALIDITY] = goodTillDateMCXNCDEX;
                                            }
                                        }
                                    }
                                    // Return happens only when a CP Broker column exists;
                                    // otherwise execution leaves the branch with the same data.
                                    if (dataRow.Table.Columns.Contains("CP Broker"))
                                    {
                                        _data[COLUMNDEFID_TRADE_CPBROKER] = dataRow["CP Broker"].ToString();
                                        return;
                                    }
                                }
                                #endregion
                                else
                                {
                                    #region: Offline order book
                                    // Offline orders restore every field from the saved row, with
                                    // no direction or quantity derivation.
                                    if (_sender.Equals(CommandContextSender.OFFLINEORDERBOOK))
                                    {
                                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                        _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                        _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = dataRow["BuySellIndicator"].ToString();
                                        _data[COLUMNDEFID_TYPE] = dataRow["OrderType"].ToString();
                                        if (dataRow["OrderType"].ToString() == "NORMAL")
                                            _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "";
                                        else
                                            _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";
                                        // BuySellType text is stored as the side without being
                                        // normalised to BUY or SELL.
                                        _data[COLUMNDEFID_TRADE_BUYORSELL] = dataRow["BuySellType"].ToString();
                                        // Expiry and option type are passed as "", while symbol,
                                        // series, strike and instrument type come from the row.
                                        GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["ScripCode"].ToString(),
                                            dataRow["Symbol"].ToString(), dataRow["Series"].ToString(), "", dataRow["StrikePrice"].ToString(), "",
                                            dataRow["InstrumentType"].ToString(), INITIALIZEVALUE);
                                        _data[COLUMNDEFID_PROCLI] = dataRow["ProOrCli"].ToString();
                                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString());
                                        SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                                        SetValue(COLUMNDEFID_TRADE_TOTALQTY, dataRow["TotalQuantity"].ToString());
                                        SetValue(COLUMNDEFID_TRADE_PRICE, dataRow["Price"].ToString());
                                        _data[COLUMNDEFID_ORDERCATEGORY] = dataRow["OrderCategory"].ToString();
                                        _data[COLUMNDEFID_DELIVERYTYPE] = dataRow["DeliveryType"].ToString();
                                        _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = dataRow["DisclosedQuantity"].ToString();
                                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = dataRow["TriggerPrice"].ToString();
                                        _data[COLUMNDEFID_TRADE_AUCTIONNO] = dataRow["AuctionNo"].ToString();
                                        return;
                                    }
                                    #endregion

                                    #region: Trade modification
                                    if (_action.Equals(Action.MODIFYTRADE))
                                    {
                                        string segment = string.Empty;
                                        // Holdings use MarketPriceOf as the exchange, OpenPosition
                                        // for the side, and MarketPrice as the price. Other
                                        // senders use Exchange, BS and Price.
                                        if (_sender.Equals(CommandContextSender.NETPHOLDING))
                                        {
                                            // Holdings on NSE or BSE are grouped as the "EQUITY"
                                            // segment for lookup. Other holdings look up by their
                                            // own segment name.
                                            segment = Convert.ToString(dataRow["MarketPriceOf"]);
                                            if (segment.Equals("NSE") || segment.Equals("BSE"))
                                                segment = "EQUITY";
                                            SetValue(COLUMNDEFID_TRADE_EXCHANGE, Convert.ToString(dataRow["MarketPriceOf"]));
                                            _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                            _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                                            _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                            if (dataRow["OpenPosition"].ToString().Trim().StartsWith("B"))
                                            {
                                                _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                                _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                            }
                                            else
                                            {
                                                _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                                _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                            }
                                            _data[COLUMNDEFID_TRADE_PRICE] = dataRow["MarketPrice"].ToString();
                                            _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                        }
                                        else
                                        {
                                            SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                            _data[COLUMNDEFID_TRADINGOBJECTOWNER] = _sender.ToString();
                                            _data[COLUMNDEFID_ORDERSTATUS] = "Modify Order";
                                            _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                            if (dataRow["BS"].ToString().Trim().StartsWith("B"))
                                            {
                                                _data[COLUMNDEFID_TRADE_BUYORSELL] = "BUY";
                                                _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                                            }
                                            else
                                            {
                                                _data[COLUMNDEFID_TRADE_BUYORSELL] = "SELL";
                                                _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                                            }
                                            _data[COLUMNDEFID_TRADE_PRICE] = dataRow["Price"].ToString();
                                            _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                            _data[COLUMNDEFID_TRADE_TRANID] = dataRow["BrokerTranID"].ToString();
                                            _data[COLUMNDEFID_TRADE_EXCHANGEORDERID] = dataRow["ExchangeOrderNumber"].ToString();
                                            _data[COLUMNDEFID_TRADE_EXCHANGETRADEID] = dataRow["TradeId"].ToString().Trim();
                                        }

                                        if (_sender.Equals(CommandContextSender.NETPHOLDING))
                                        {
                                            // For example, MarketPriceOf "NSE" or "BSE" becomes
                                            // segment EQUITY and takes the ISIN or code lookup,
                                            // while "MCX" stays MCX and is looked up by its
                                            // InstrumentName and ScripId.
                                            if (segment.Equals("EQUITY"))
                                            {
                                                string scripCode = string.Empty;
                                                if (dataRow["MarketPriceOf"].ToString().Equals("NSE"))
                                                {
                                                    if (dataRow["DFCScripCode"].ToString().Contains(","))
                                                    {
                                                        string[] scripCodes = dataRow["DFCScripCode"].ToString().Split(',');
                                                        foreach (string item in scripCodes)
                                                        {
                                                            if (item.StartsWith(dataRow["MarketPriceOf"].ToString()))
                                                            {
                                                                scripCode = item.Split('!')[1].ToString();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else if (dataRow["DFCScripCode"].ToString().Split('!')[0].ToString().Equals("BSE"))
                                                    {
                                                        scripCode = dataRow["DFCScripCode"].ToString().Split('!')[1].ToString() + "EQ";
                                                    }
                                                    else
                                                    {
                                                        scripCode = dataRow["DFCScripCode"].ToString().Split('!')[1].ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    scripCode = dataRow["ScripId"].ToString();
                                                }

                                                ExternalFields scripDetails;
                                                if (dataRow["MarketPriceOf"].ToString().Equals("NSE") || dataRow["MarketPriceOf"].ToString().Equals("BSE"))
                                                    scripDetails = LookUpService.GetScripLookupUsingISIN(dataRow["MarketPriceOf"].ToString(), dataRow["ISINCode"].ToString());
                                                else
                                                    scripDetails = LookUpService.GetScripCodeGetDetails(dataRow["MarketPriceOf"].ToString(), scripCode);

                                                if (scripDetails != null)
                                                {
                                                    string token = scripDetails.GetFieldValue("TOKEN").ToString();
                                                    string shortName = scripDetails.GetFieldValue("SHORTNAME").ToString();
                                                    string instrumentName = scripDetails.GetFieldValue("INSTRUMENTNAME").ToString();
                                                    scripDetails.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                                    if (dataRow["MarketPriceOf"].ToString().Equals("BSE"))
                                                        GetLookUpValueandAddtoContainer(dataRow["MarketPriceOf"].ToString(), instrumentName, token, shortName, "", "", "", "", "", INITIALIZEVALUE);
                                                    else
                                                        GetLookUpValueandAddtoContainer(dataRow["MarketPriceOf"].ToString(), instrumentName, token, shortName, "", "", "", "", "", INITIALIZEVALUE);
                                                }
                                            }
                                            else
                                            {
                                                GetLookUpValueandAddtoContainer(segment, dataRow["InstrumentName"].ToString(), "", dataRow["ScripId"].ToString(),
                                                    "", "", "", "", "", INITIALIZEVALUE);
                                            }
                                            // Holdings take Net Qty as text, while trade rows take
                                            // Quantity.
                                            _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["Net Qty"].ToString();
                                        }
                                        else
                                        {
                                            GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["Code"].ToString(),
                                                dataRow["Symbol"].ToString(), "", "", "", "", "", INITIALIZEVALUE);
                                            _data[COLUMNDEFID_TRADE_TOTALQTY] = dataRow["Quantity"].ToString();
                                        }

                                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString().Trim());
                                        if (_sender.Equals(CommandContextSender.NETPHOLDING))
                                        {
                                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["TradingAccount"].ToString());
                                            // Holdings put the logged-in dealer in order placed
                                            // by, while trade rows keep OrderPlacedBy.
                                            _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = EltaDorApplication.DealerInfo.ClientCode;
                                        }
                                        else
                                        {
                                            SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"].ToString());
                                            _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = dataRow["OrderPlacedBy"].ToString();
                                        }
                                        if (_sender.Equals(CommandContextSender.COMBINEDNETPOSITION))
                                            _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 2;
                                        else if (_sender.Equals(CommandContextSender.TRADEDETAILS))
                                            _data[COLUMNDEFID_TRADE_TRADEMODIFYTYPE] = 1;

                                        _tradingAcc = Convert.ToString(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT]);
                                        _DeliveryType = Convert.ToString(_data[COLUMNDEFID_DELIVERYTYPE]);
                                        _ClientCode = Convert.ToString(_data[COLUMNDEFID_TRADE_CLIENTCODE]);
                                        _TotalQty = Convert.ToString(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                                        _Ordcategory = Convert.ToString(_data[COLUMNDEFID_ORDERCATEGORY]);
                                        _price = Convert.ToString(_data[COLUMNDEFID_TRADE_PRICE]);
                                        _orderTerm = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                        _disclosedQty = Convert.ToString(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                                        _Validity = Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS]);
                                        _ValidityDate = Convert.ToString(_data[COLUMNDEFID_TRADE_TERMVALIDITY]);
                                        _TrigPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_TRIGPRICE]);
                                        if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PROTPER].ToString()))
                                            _ProtPrice = "0.00";
                                        else
                                            _ProtPrice = Convert.ToString(_data[COLUMNDEFID_TRADE_PROTPER]);
                                        return;
                                    }
                                    #endregion

                                    #region: Futures from option chain
                                    if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.OPTIONCHAIN))
                                    {
                                        string token = string.Empty;
                                        // Futures from the option chain always open on FONSE, with
                                        // AddScrip receiving NSE.
                                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, "FONSE");
                                        using (SecuritiesDAL securitiesDal = new SecuritiesDAL())
                                        {
                                            // The futures token is the FONSE contract whose
                                            // instrument name starts with F and whose expiry
                                            // matches the row's date, formatted "yyyy/MM/dd". With
                                            // no token, only the symbol key is set.
                                            token = securitiesDal.GetIndexToken("Select Token from FONSEScripMaster where ShortName='" + EscapeSql(dataRow["Symbol"].ToString()) +
                                                "' and InstrumentName like 'F%'  and ExpiryDate = '" + Convert.ToDateTime(dataRow["ExpiryDate"]).ToString("yyyy/MM/dd") + "'");
                                        }
                                        if (string.IsNullOrEmpty(token))
                                        {
                                            // SetKeyValues writes the symbol straight into _data,
                                            // without SetValue.
                                            SetKeyValues(COLUMNDEFID_SYMBOL, dataRow["Symbol"].ToString());
                                            return;
                                        }
                                        AddScrip("NSE", "", token, dataRow["Symbol"].ToString(), "");
                                        return;
                                    }
                                    #endregion

                                    #region: Scrip from market movers
                                    if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.MARKETMOVERS))
                                    {
                                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString());
                                        // Rows with no code set just the exchange.
                                        if (string.IsNullOrEmpty(dataRow["Code"].ToString()))
                                            return;
                                        // AddScrip takes the row's Code as the token and Symbol as
                                        // the short name.
                                        AddScrip(dataRow["Exchange"].ToString(), "", dataRow["Code"].ToString(), dataRow["Symbol"].ToString(), "");
                                        return;
                                    }
                                    #endregion

                                    #region: Client position
                                    if (_action.Equals(Action.SQUAREOFF) && _sender.Equals(CommandContextSender.CLIENTPOSITION))
                                    {
                                        SetValue(COLUMNDEFID_TRADE_EXCHANGE, dataRow["Exchange"].ToString().Trim());
                                        _data[COLUMNDEFID_TRADE_ACTION] = _action.ToString();
                                        // Client positions are looked up by exchange, instrument
                                        // name and code only, with no symbol.
                                        GetLookUpValueandAddtoContainer(dataRow["Exchange"].ToString(), dataRow["InstrumentName"].ToString(), dataRow["Code"].ToString(),
                                            "", "", "", "", "", "", INITIALIZEVALUE);
                                        SetValue(COLUMNDEFID_TRADE_CLIENTCODE, dataRow["ClientCode"].ToString().Trim());
                                        SetValue(COLUMNDEFID_TRADE_TRADINGACCOUNT, dataRow["ProductType"].ToString());
                                        return;
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // Any other selection, such as null or a TradingObject from a sender other than
                // BOOKSPREADORDER, ends with only the defaults. For example, "FONSE!1234" sets
                // exchange FONSE.
                if (selectedData is String)
                {
                    // A plain string selection is "EXCHANGE!..."; only the exchange part before
                    // '!' is used.
                    SetValue(COLUMNDEFID_TRADE_EXCHANGE, selectedData.ToString().Split('!')[0].ToString());
                }
            }
        }
        #endregion
    }
}
