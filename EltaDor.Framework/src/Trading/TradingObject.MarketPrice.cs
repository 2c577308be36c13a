/*
 * Works out and fills market-related fields of a trading object. It averages a fill price by
 * walking market depth fetched over HTTP, and pulls quote packets from the watch controller to set
 * the trade price, last traded price, lot and price units, and the DPR and day high/low display
 * text. It also builds the custodian/CP broker list for clients that are not full participants,
 * and resets user-entered fields. Every method reads and writes the shared `_data` array through
 * its column-ID constants. Each quote or depth lookup first maps the FONSE/FOBSE codes to NSE/BSE.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using EltaDor.DataFeed;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;

namespace EltaDor.Framework.Trading
{
    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {
        #region New GetMarket Price

        /// <summary>
        /// Returns the quantity-weighted average price of buying `BuyQuantity` across the depth
        /// levels, rounded to 6 places, or 0 when depth is missing or anything throws. Example: a
        /// request for 150 against levels 100@10 and 100@11 takes 100×10=1000, then 50×11=550, and
        /// 1550/150 gives 10.333333.
        /// </summary>
        public double GetPriceFromMDepth(string exchange, string scripCode, double BuyQuantity)
        {
            try
            {
                // The depth service is queried with the cash exchange code, so the derivative
                // codes FONSE and FOBSE are mapped to NSE and BSE.
                string strExchange = exchange;
                if (exchange.Equals("FONSE"))
                    strExchange = "NSE";
                else if (exchange.Equals("FOBSE"))
                    strExchange = "BSE";

                // The original quantity is kept because `BuyQuantity` is consumed level by level,
                // and the final division needs the full amount.
                double leftQty = BuyQuantity;
                double allotedPrice = 0.00, allotedQty = 0.00, price = 0.00, bestPrice = 0.00;

                //Getting the Depth Data
                string stringToPost = "Tickers=" + System.Web.HttpUtility.UrlEncode(scripCode) + "&Exchange=" + strExchange;
                JavaScriptSerializer objJavascriptSerializer = new JavaScriptSerializer();

                string url = ConfigurationService.GetAPIServerDetail() +
                             "/FeedAPI/Services.GetMDepth?" + stringToPost;

                WebRequestProcessor objProcessor = new WebRequestProcessor(url);
                string response = objProcessor.GetResponse();

                // The response is a string map whose "data" entry holds a nested JSON array. A
                // missing "data" key throws and ends in the catch, which returns 0.
                Dictionary<string, string> objMarketDepth = objJavascriptSerializer.Deserialize<Dictionary<string, string>>(response);

                if (objMarketDepth != null)
                {
                    if (!string.IsNullOrEmpty(objMarketDepth["data"]))
                    {
                        List<Dictionary<string, object>> objTmpData = objJavascriptSerializer.Deserialize<List<Dictionary<string, object>>>(objMarketDepth["data"].ToString());

                        // Only the first instrument in the data array is read. An empty array
                        // throws and yields 0.
                        ArrayList objDepth = objTmpData[0]["depth"] as ArrayList;

                        if (objDepth != null && objDepth.Count > 0)
                        {
                            foreach (Dictionary<string, object> objRow in objDepth)
                            {
                                // Each depth row supplies the level price from "BSR" and its
                                // quantity from "BSQ". A non-numeric value throws and the method
                                // returns 0.
                                price = Convert.ToDouble(objRow["BSR"].ToString());
                                allotedQty = Convert.ToDouble(objRow["BSQ"].ToString());

                                // Levels with a zero price or zero quantity are skipped, so they
                                // neither consume quantity nor move the fallback `bestPrice`.
                                if (price > 0.00 && allotedQty > 0.00)
                                {
                                    // Records the last usable level, which prices any quantity
                                    // left over once depth runs out.
                                    bestPrice = price;
                                    if (BuyQuantity >= allotedQty)
                                    {
                                        allotedPrice = allotedPrice + Convert.ToDouble((allotedQty * price));
                                        BuyQuantity -= allotedQty;
                                    }
                                    else if (BuyQuantity < allotedQty)
                                    {
                                        allotedPrice = allotedPrice + Convert.ToDouble((BuyQuantity * price));
                                        BuyQuantity = Convert.ToDouble(0.00);
                                    }
                                }
                                // Stops walking levels once less than one unit remains. Any
                                // fraction still left is priced at `bestPrice` below.
                                if (BuyQuantity < 1.00)
                                    break;
                            }
                            // When depth is shallower than the order, the rest is charged at the
                            // last usable level. Example: 250 against 100@10 and 100@11 adds
                            // 50×11, for (1000+1100+550)/250 = 10.6.
                            if (BuyQuantity > 0.00)
                                allotedPrice = allotedPrice + Convert.ToDouble((BuyQuantity * bestPrice));

                            allotedPrice = Convert.ToDouble(allotedPrice / leftQty);
                        }
                    }
                }

                allotedPrice = System.Math.Round(allotedPrice, 6);

                return allotedPrice;
            }
            catch
            {
                return 0.00;
            }
        }

        /// <summary>
        /// Sets the trade price from the live quote, choosing the bid when the order side starts
        /// with "S" and the offer otherwise. It also fills LTP and, for commodity exchanges, the
        /// lot and price-unit fields. Every exception is swallowed, so fields set before a failure
        /// stay changed.
        /// </summary>
        private void GetLatestMarketPrice(string exchange, string dfcScripCode, string code, string shortName, string longName)
        {
            try
            {
                if (exchange.Equals("FONSE"))
                    exchange = "NSE";
                else if (exchange.Equals("FOBSE"))
                    exchange = "BSE";
                QuotePacket objQuotePacket = EltaDorApplication.WatchController.GetQuotePacket(this, exchange, dfcScripCode
                    , code, shortName, longName);

                // Stays "0.00" when no quote packet is returned, so the price is still rebound.
                string strPrice = "0.00";
                if (objQuotePacket != null)
                {
                    if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().StartsWith("S"))
                        strPrice = objQuotePacket.getFieldValue("BidPrice");
                    else
                        strPrice = objQuotePacket.getFieldValue("offerPrice");

                    // A missing LTP is stored as "0.00" rather than left at its previous value.
                    if (objQuotePacket.getFieldValue("LTP") != null)
                        _data[COLUMNDEFID_LTP] = objQuotePacket.getFieldValue("LTP");
                    else
                        _data[COLUMNDEFID_LTP] = "0.00";

                    // MCX and COMNSE take the quantity unit directly into the total-lot column and
                    // wrap the price unit in parentheses in column 0.
                    if (exchange.Equals("MCX") || exchange.Equals("COMNSE"))
                    {
                        if (objQuotePacket.getFieldValue("QTYUNIT") != null)
                            _data[COLUMNDEFID_TOTALLOT] = objQuotePacket.getFieldValue("QTYUNIT");

                        if (objQuotePacket.getFieldValue("PRICEUNIT") != null)
                            _data[0] = "(" + objQuotePacket.getFieldValue("PRICEUNIT") + ")";
                    }
                    if (exchange.Equals("NCDEX"))//For NCDEX
                    {
                        if (objQuotePacket.getFieldValue("QTYUNIT") != null)
                        {
                            // For NCDEX, the choice between quantity unit and lot size depends on
                            // the lot/quantity preferences. The ASCII feed structure replaces the
                            // total-lot value, while the other structure appends the quantity unit
                            // to the text already stored.
                            if (ConfigurationService.IsAsciiFeedStructure)
                            {
                                if (PreferencesController.IsLot_ForNCDEX)
                                    _data[COLUMNDEFID_TOTALLOT] = objQuotePacket.getFieldValue("QTYUNIT");
                                else if (ConfigurationService.IsQty_ForNCDEX)
                                    _data[COLUMNDEFID_TOTALLOT] = objQuotePacket.getFieldValue("LOTSIZE");
                            }
                            else
                            {
                                if (PreferencesController.IsLot_ForNCDEX)
                                    _data[COLUMNDEFID_TOTALLOT] = _data[COLUMNDEFID_TOTALLOT] + objQuotePacket.getFieldValue("QTYUNIT");
                                else if (ConfigurationService.IsQty_ForNCDEX)
                                    _data[COLUMNDEFID_TOTALLOT] = objQuotePacket.getFieldValue("LOTSIZE");
                            }

                        }

                        if (objQuotePacket.getFieldValue("PRICEUNIT") != null)
                            _data[0] = "(" + objQuotePacket.getFieldValue("PRICEUNIT").ToUpper().Replace("RS/", "") + ")";
                    }
                }

                // An empty or null bid/offer falls back to zero. CDNSE, CDBSE and MCXSX use four
                // decimals and every other exchange uses two.
                if (string.IsNullOrEmpty(strPrice))
                {
                    if (exchange == "CDNSE" || exchange == "CDBSE" || exchange == "MCXSX")
                        strPrice = "0.0000";
                    else
                        strPrice = "0.00";
                }

                // Pushes the chosen price through `RebindAllList`, which runs the same path as a
                // value change on the trade-price column.
                RebindAllList(COLUMNDEFID_TRADE_PRICE, strPrice);

            }
            catch { }
        }

        /// <summary>
        /// Builds two display strings from the quote: a DPR range and a day high/low line. Both are
        /// cleared first, so a null or empty exchange, a missing quote or a thrown exception leaves
        /// them blank.
        /// </summary>
        public void SetDPRValueinOrderForm(string exchange, string dfcScripCode, string code, string shortName, string longName)
        {
            try
            {
                _data[COLUMNDEFID_DPR] = "";
                _data[COLUMNDEFID_DAYHIGHLOW] = "";
                if (!string.IsNullOrEmpty(exchange))
                {
                    if (exchange.Equals("FONSE"))
                        exchange = "NSE";
                    else if (exchange.Equals("FOBSE"))
                        exchange = "BSE";
                    QuotePacket objQuotePacket = EltaDorApplication.WatchController.GetQuotePacket(this, exchange, dfcScripCode
                        , code, shortName, longName);


                    if (objQuotePacket != null)
                    {
                        // A DPR range is shown only when both circuit limits are present.
                        // Otherwise the close price alone is shown if available.
                        if (!string.IsNullOrEmpty(objQuotePacket.getFieldValue("LOWERCKTLIMIT"))
                            && !string.IsNullOrEmpty(objQuotePacket.getFieldValue("UPPERCKTLIMIT")))
                        {
                            // Commodity exchanges show only the range. Other exchanges append the
                            // close, giving for example " [ DPR : 90 ~ 110 ] Close: 100".
                            if (exchange.Equals("MCX") || exchange.Equals("NCDEX") || exchange.Equals("COMNSE") || exchange.Equals("COMBSE"))
                                _data[COLUMNDEFID_DPR] = " [ DPR : " + objQuotePacket.getFieldValue("LOWERCKTLIMIT")
                                             + " ~ " + objQuotePacket.getFieldValue("UPPERCKTLIMIT") + " ]";
                            else
                                _data[COLUMNDEFID_DPR] = " [ DPR : " + objQuotePacket.getFieldValue("LOWERCKTLIMIT")
                                         + " ~ " + objQuotePacket.getFieldValue("UPPERCKTLIMIT") + " ]" + " Close: " + objQuotePacket.getFieldValue("CLOSE");
                        }
                        else if (!string.IsNullOrEmpty(objQuotePacket.getFieldValue("CLOSE")))
                            _data[COLUMNDEFID_DPR] = "Close : " + objQuotePacket.getFieldValue("CLOSE");

                        if (!string.IsNullOrEmpty(objQuotePacket.getFieldValue("HIGH"))
                            && !string.IsNullOrEmpty(objQuotePacket.getFieldValue("LOW")))
                        {
                            _data[COLUMNDEFID_DAYHIGHLOW] = "Day High: " + objQuotePacket.getFieldValue("HIGH")
                                                + " Low: " + objQuotePacket.getFieldValue("LOW");
                        }
                        else
                            _data[COLUMNDEFID_DAYHIGHLOW] = "";
                    }
                    else
                    {
                        _data[COLUMNDEFID_DPR] = "";
                        _data[COLUMNDEFID_DAYHIGHLOW] = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same quote lookup as the other overload, but with no try/catch, so failures propagate to
        /// the caller. Only CDNSE and MCXSX get the four-decimal fallback here.
        /// </summary>
        private void GetLatestMarketPrice(string exchange, string dfcScripCode, string code, string shortName, string longName, bool value)
        {
            if (exchange.Equals("FONSE"))
                exchange = "NSE";
            else if (exchange.Equals("FOBSE"))
                exchange = "BSE";
            QuotePacket objQuotePacket = EltaDorApplication.WatchController.GetQuotePacket(this, exchange, dfcScripCode
                , code, shortName, longName);

            string strPrice = "0.00";
            if (objQuotePacket != null)
            {
                // Sell orders use the bid and all other orders use the offer field.
                if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().StartsWith("S"))
                    strPrice = objQuotePacket.getFieldValue("BidPrice");
                else
                    strPrice = objQuotePacket.getFieldValue("OfferPrice");

                if (objQuotePacket.getFieldValue("LTP") != null)
                    _data[COLUMNDEFID_LTP] = objQuotePacket.getFieldValue("LTP");
                else
                    _data[COLUMNDEFID_LTP] = "0.00";
            }

            if (string.IsNullOrEmpty(strPrice))
            {
                if (exchange == "CDNSE" || exchange == "MCXSX")
                    strPrice = "0.0000";
                else
                    strPrice = "0.00";
            }

            // When `value` is true, the price goes to an exchange-specific column, and only for
            // BSE or NSE. For any other exchange nothing is rebound in that mode.
            if (value)
            {
                if (exchange.ToString().Equals("BSE"))
                {
                    RebindAllList(TradingObject.COLUMNDEFID_TRADE_PRICE_BSE, strPrice);
                }
                else if (exchange.ToString().Equals("NSE"))
                {
                    RebindAllList(TradingObject.COLUMNDEFID_TRADE_PRICE_NSE, strPrice);
                }
            }
            else
            {
                RebindAllList(COLUMNDEFID_TRADE_PRICE, strPrice);
            }
        }

        /// <summary>
        /// Returns `newValue` when the requested column is the one being changed, and otherwise the
        /// stored value. A field under edit is therefore read with its pending content before
        /// `_data` is updated.
        /// </summary>
        private string GetFieldValue(int changedColumnDefinitionID, int fieldColumnDefinitionID, string newValue)
        {
            string fieldValue;
            if (changedColumnDefinitionID == fieldColumnDefinitionID)
                fieldValue = newValue;
            else
                fieldValue = _data[fieldColumnDefinitionID].ToString();
            return fieldValue;
        }

        #endregion

        #region IsNumeric

        /// <summary>
        /// Checks characters only. Null or empty input returns true, and `char.IsNumber` also
        /// accepts non-ASCII numeric characters. Signs and decimal points make it return false.
        /// </summary>
        public static bool IsNumeric(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                foreach (var c in text.ToCharArray())
                {
                    if (!char.IsNumber(c))
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts digits plus '.', ',' and '-' in any position and any count, so "1-2..3" passes.
        /// It does not check that the text parses as a number. Null or empty returns true.
        /// </summary>
        public static bool IsNumericOrDouble(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                var arrValue = text.ToCharArray();
                for (int indx = 0; indx < arrValue.Length; indx++)
                {
                    char c = arrValue[indx];
                    if (!char.IsNumber(c) && c != '.' && c != ',' && c != '-')
                        return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Picks the exchange's full-participant preference, then, for clients that are not full
        /// participants, builds the custodian list from the client mapping store. The first entry
        /// becomes both settlor and CP broker.
        /// </summary>
        public void FillCustodianNameList(string ClientCode,string exchange)
        {
            // An exchange not matched below keeps true, so no custodian list is built for it.
            bool isFullParticipant = true;
            if (exchange.Equals(Enums.ExchangeList.NSEFO.ToString()))
            {
            isFullParticipant= PreferencesController.IsFullParticipant_ForNSEFO;
            }
            else if (exchange.Equals(Enums.ExchangeList.NSEEQ.ToString()))
            {
                isFullParticipant=PreferencesController.IsFullParticipant_ForNSEEQ;
            }
            else if (exchange.Equals(Enums.ExchangeList.BSE.ToString()))
            {
            isFullParticipant=PreferencesController.IsFullParticipant_ForBSEEQ;

            }
            else if (exchange.Equals(Enums.ExchangeList.BFO.ToString()))
            {
             isFullParticipant=PreferencesController.IsFullParticipant_ForBSEFO;

            }
           
                else if (exchange.Equals(Enums.ExchangeList.CDBSE.ToString()))
            {
             isFullParticipant=PreferencesController.IsFullParticipant_ForCDBSE;

            }
                else if (exchange.Equals(Enums.ExchangeList.CDNSE.ToString()))
                {
                    isFullParticipant = PreferencesController.IsFullParticipant_ForCDNSE;

                }
                else if (exchange.Equals(Enums.ExchangeList.NCDEX.ToString()))
                {
                    isFullParticipant = PreferencesController.IsFullParticipant_ForNCDEX;

                }
                else if (exchange.Equals(Enums.ExchangeList.MCX.ToString()))
                {
                    isFullParticipant = PreferencesController.IsFullParticipant_ForMCX;

                }
                else if (exchange.Equals(Enums.ExchangeList.MCXSX.ToString()))
                {
                    isFullParticipant = PreferencesController.IsFullParticipant_ForMCXSX;

                }
                else if (exchange.Equals(Enums.ExchangeList.OFSNSE.ToString()))
                {
                    isFullParticipant = PreferencesController.IsFullParticipant_ForOFSNSE;

                }
                else if (exchange.Equals(Enums.ExchangeList.COMNSE.ToString()))
                {
                    isFullParticipant = PreferencesController.IsFullParticipant_ForCOMNSE;

                }
                else if (exchange.Equals(Enums.ExchangeList.COMBSE.ToString()))
                {
                    isFullParticipant = PreferencesController.IsFullParticipant_ForCOMBSE;

                }

            // The list is built only for clients that are not full participants. In every other
            // path `_paticipantClient` ends up null.
            if (!isFullParticipant)
            {
                using (MapClientDAL mapClientDal = new MapClientDAL())
                {
                    if (mapClientDal.IsClientIdPresent(ClientCode))
                    {
                        string strClient = mapClientDal.GetCustodianNameList(ClientCode);
                        // The stored literal text "NULL", in any case, is treated the same as no
                        // list.
                        if (!string.IsNullOrEmpty(strClient) && !strClient.ToUpper().Equals("NULL"))
                        {
                            ArrayList customeListCol = new ArrayList();
                            // Entries are comma-separated. Each has the form exchange|count|codes,
                            // the middle field is never read, and the codes are split on '^'. An
                            // entry with fewer than three parts throws out of the method.
                            foreach (string sItem in strClient.Split(','))
                            {
                                //NSEEQ|3|DAGS^BNPP^SPRE
                                //NSEEQ|2|DAGS^BNPP
                                string[] custodianCol = sItem.Split('|');

                                if (custodianCol[0] == exchange)
                                {
                                    string[] arrCustodian = custodianCol[2].Split('^');
                                    for (int cnt = 0; cnt < arrCustodian.Length; cnt++)
                                    {
                                        customeListCol.Add(arrCustodian[cnt]);
                                    }
                                }
                            }

                            // A blank choice is added unless one is already in the list or the
                            // preference removes blanks. It goes first when blank is the default
                            // or the form is bulk order slicing, and last otherwise.
                            if (!customeListCol.Contains("") && !PreferencesController.RemoveBlankCPBroker)
                            {
                                if (PreferencesController.DefaultCPBrokerSelectionAsBlank || (!string.IsNullOrEmpty(OpenOrderFormName) && OpenOrderFormName.Equals("BULKORDERSLICING")))
                                {
                                    // With the blank first, settlor and CP broker both start
                                    // empty. For "NSEEQ|2|DAGS^BNPP" the list becomes "", DAGS,
                                    // BNPP.
                                    customeListCol.Insert(0, "");
                                }
                                else
                                {
                                    // With the blank last, the same entry gives DAGS, BNPP, "",
                                    // and DAGS becomes the default settlor and CP broker.
                                    customeListCol.Insert(customeListCol.Count, "");
                                }
                            }

                            // The list can be empty here only when no entry matched and no blank
                            // was added.
                            if (customeListCol.Count != 0)
                            {
                                _paticipantClient = customeListCol;
                            }
                            else
                                _paticipantClient = null;
                        }
                        else
                            _paticipantClient = null;
                    }
                    else
                        _paticipantClient = null;
                }
            }
            else
                _paticipantClient = null;
            if (_paticipantClient != null)
            {
                _data[COLUMNDEFID_SETTLOR] = _paticipantClient[0] as string;
                _data[COLUMNDEFID_TRADE_CPBROKER] = _paticipantClient[0] as string;
            }
            else
            {
                // With no list, only the CP broker is cleared and the settlor keeps its current
                // value.
                _data[COLUMNDEFID_TRADE_CPBROKER] = "";
            }
        }
        
        public void ClearUserFields()
        {
            // The exchange is captured before the reset and written back at the end, so the form
            // keeps its exchange across the reset.
            string exchange = _data[COLUMNDEFID_TRADE_EXCHANGE].ToString();

            SetDefaultValues();
            // A SIP add order keeps its action through the reset. Every other action returns to
            // ADD.
            if (!_action.ToString().Equals("SIPADDOrder"))//Only For SIP set the Action Value as SIPADDOrder 
            {
                _action = Enums.Action.ADD;
            }


            // The history object is dropped before reinitialising, so the new values are not tied
            // to the previous order state.
            _historyTradingObject = null;
            IntializeValues(_action, null, _buyOrSell, _orderType);

            // The exchange is set through `SetValue` after initialisation, so the restored value
            // goes through the normal value-change path instead of being overwritten.
            SetValue(COLUMNDEFID_TRADE_EXCHANGE, exchange);
        }
    }
}
