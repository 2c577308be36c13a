/*
 * Reads and writes the per-order column values held in _data, a dictionary keyed by
 * column-definition id. SetTradingObjectValue is the write path: it picks a branch by the incoming
 * column id, stores the value, and recomputes dependent columns such as the market flag, buy/sell
 * indicator, delivery flag and order type from values already in _data. Because of this, the
 * buy/sell indicator and trading account should be set before the delivery type, and the market
 * flag before the price. SetScripRelatedData_Code and SetScripRelatedData resolve an instrument
 * through LookUpService and either copy its fields into _data or blank them and leave a message at
 * key 7008. GetValue reads by id or by key, and the static helpers build column-definition lists
 * and a key-to-id map from EltaDorApplication.ColumnDefinitions.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;

using System.Windows.Forms;

using System.Runtime.Serialization;



namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Implementation of <see cref="ITrade"/>
    /// </summary>
    public partial class TradingObject : EltaDor.TradeAPI.Manager.ITradingObject, ITrade, ICloneable, ISerializable
    {
        /// <summary>
        /// This function sets the column value in trading object
        /// </summary>
        /// <param name="columnDefinitionID"></param>
        /// <param name="value"></param>
        ///
        public void SetTradingObjectValue(int columnDefinitionID, Object value)
        {
            // Every failure below is logged through ErrorLogger.HandleError and swallowed, so the
            // caller gets no signal. Writes to _data made before the failing step stay in place.
            // Many branches read other columns with the indexer and ToString, so a missing key or
            // null value, for example in the buy/sell indicator or order type, ends up here.
            try
            {
                // A null value is ignored entirely: no column changes and no derived column is
                // recomputed.
                if (value != null)
                {
                    // The list only ever holds the incoming id, so each IndexOf test below is true
                    // exactly when columnDefinitionID equals that constant. The first matching
                    // branch handles the value and the rest are skipped.
                    ArrayList listColumndefID = new ArrayList();
                    string marketType = "";
                    listColumndefID.Add(columnDefinitionID);
                    if (listColumndefID.IndexOf(COLUMNDEFID_TRADE_CLIENTCODE) != -1)
                    {

                        // The client code and the exchange are both derived through GetFieldValue
                        // from the same input text. The exchange passed on comes from that call,
                        // not from the exchange already stored in _data.
                        string strClientValue = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_CLIENTCODE, Convert.ToString(value));
                        // The stored client code is trimmed, but the untrimmed GetFieldValue
                        // result is what gets passed to FillTradingAccountListAndUpdateProCli
                        // below.
                        _data[COLUMNDEFID_TRADE_CLIENTCODE] = strClientValue.Trim();
                        string strExchange = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_EXCHANGE, Convert.ToString(value));
                        {
                            // Runs after the client code is written, so it can see the new value
                            // in _data.
                            FillTradingAccountListAndUpdateProCli(strExchange, strClientValue);
                        }
                    }
                    else if (listColumndefID.IndexOf(COLUMNDEFID_TRADE_TRADINGACCOUNT) != -1)
                    {

                        if (string.IsNullOrEmpty(marketType))
                        {
                            // The market type is resolved from the raw account text. An empty
                            // result sets the message at key 7008 and is then checked again
                            // through GetDeliveryFlag below.
                            marketType = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_TRADINGACCOUNT, value.ToString());
                        }
                        
                        if (String.IsNullOrEmpty(marketType))
                        {
                            _data[7008] = "Invalid Trading account/Product Type!";
                        }
                        string _deliveryflag = GetDeliveryFlag(marketType);
                        // An account whose market type maps to no delivery flag is rejected. The
                        // account, delivery flag and delivery type columns are set to empty
                        // strings and the message is set, so later checks on these columns see
                        // empty text instead of stale values.
                        if (String.IsNullOrEmpty(_deliveryflag))
                        {

                            object exchange;
                            _data.TryGetValue(COLUMNDEFID_TRADE_EXCHANGE, out exchange);
                            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = "";

                            
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "";
                            _data[COLUMNDEFID_DELIVERYTYPE] = "";
                            _data[7008] = "Invalid Trading account/Product Type!";
                        }

                        else if (_data[COLUMNDEFID_ORDERTYPE].ToString().Equals("BULKORDER")) 
                        {
                            // For a bulk order the account is not written directly here;
                            // RebindAllList receives the account id and text instead. The
                            // order-type test above throws if that column is missing or null, and
                            // that ends in the outer catch.
                            RebindAllList(COLUMNDEFID_TRADE_TRADINGACCOUNT, value.ToString());
                        }
                        else
                        {
                            // Otherwise the raw value is stored as given, untrimmed.
                            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = value;
                        }
                        

                    }
                    else if (listColumndefID.IndexOf(COLUMNDEFID_ORDERCATEGORY) != -1)
                    {
                        // MO and SL-M force the price to 0.0 and the market flag to 1. LO and SL
                        // set the flag to 0 and keep the price. Any other text leaves every column
                        // unchanged, the category included. Matching is case-sensitive, so "mo"
                        // does nothing.
                        if (Convert.ToString(value) == "MO")
                        {
                            // The price is stored here as a double, whereas the price branch below
                            // stores formatted text.
                            _data[COLUMNDEFID_TRADE_PRICE] = Convert.ToDouble("0.00");
                            _data[COLUMNDEFID_TRADE_MARKET] = 1;
                            _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                        }
                        else if (Convert.ToString(value) == "LO")
                        {
                            _data[COLUMNDEFID_TRADE_MARKET] = 0;
                            _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                        }
                        else if (Convert.ToString(value) == "SL")
                        {
                            _data[COLUMNDEFID_TRADE_MARKET] = 0;
                            _data[COLUMNDEFID_ORDERCATEGORY] = "SL";
                        }
                        else if (Convert.ToString(value) == "SL-M")
                        {
                            _data[COLUMNDEFID_TRADE_PRICE] = Convert.ToDouble("0.00");
                            _data[COLUMNDEFID_TRADE_MARKET] = 1;
                            _data[COLUMNDEFID_ORDERCATEGORY] = "SL-M";
                        }

                    }
                    else if (listColumndefID.IndexOf(COLUMNDEFID_TRADE_PRICE) != -1)
                    {

                        object exchange;
                        // TryGetValue returns null for a missing exchange. Null converts to an
                        // empty string and falls to the two-decimal branch.
                        _data.TryGetValue(COLUMNDEFID_TRADE_EXCHANGE, out exchange);
                        if (Convert.ToString(exchange) == "CDNSE" || Convert.ToString(exchange) == "CDBSE" || Convert.ToString(exchange) == "MCXSX")
                        {
                            // Prices on these three exchanges keep four decimals and all others
                            // keep two: a value of 101.5 becomes the string "101.5000" or
                            // "101.50". The price is stored as text. A value passed in as a string
                            // is not reformatted, because the format specifier applies only to
                            // formattable types.
                            _data[COLUMNDEFID_TRADE_PRICE] = String.Format("{0:F4}", value);
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_PRICE] = String.Format("{0:F2}", value);
                        }
                        if (Convert.ToDouble(_data[COLUMNDEFID_TRADE_PRICE]) > 0 && _data[COLUMNDEFID_TRADE_MARKET].ToString().Trim().Equals("1"))
                        {
                            _data[COLUMNDEFID_TRADE_MARKET] = 0;
                        }

                    }
                    else if (listColumndefID.IndexOf(COLUMNDEFID_TRADE_BUYORSELL) != -1)
                    {
                        // The raw value is kept as given; only the derived indicator is
                        // normalised.
                        _data[COLUMNDEFID_TRADE_BUYORSELL] = value;

                        // Only BUY or B, in any letter case, gives B. Every other value, including
                        // empty text or a misspelling, is treated as a sell.
                        if (value.ToString().ToUpper().Equals("BUY") || value.ToString().ToUpper().Equals("B"))
                        {
                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "B";
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = "S";
                        }
                    }
                    else if (listColumndefID.IndexOf(COLUMNDEFID_DELIVERYTYPE) != -1)
                    {
                        string buySell = string.Empty;
                        // The side comes from the indicator stored earlier, not from the incoming
                        // value, so the buy/sell column must be set before the delivery type.
                        if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString() == "B")
                        {
                            buySell = "BUY";
                        }
                        else
                        {
                            buySell = "SELL";
                        }

                        // Its return value is discarded, so it is called only for its side effects
                        // before _deliveryType is read below. The trading account must already be
                        // present, because ToString throws on a missing key or a null value.
                        GetDeliVeryTypeList(buySell, _data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString());
                        string deliveryType = GetFieldValue(columnDefinitionID, COLUMNDEFID_DELIVERYTYPE, value.ToString());
                        // For a sell on an account whose delivery flag is DEL, and whose delivery
                        // type is found in _deliveryType, the flag becomes the Value of that list
                        // entry.
                        if (buySell == "SELL" && _deliveryType.Contains(deliveryType) && GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()) == "DEL")
                        {

                            try
                            {
                                // The entry is cast to ListItem. If the cast or the lookup fails,
                                // the flag is set to an empty string instead of leaving the old
                                // flag.
                                _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = ((ListItem)_deliveryType[_deliveryType.IndexOf(deliveryType)]).Value;
                            }
                            catch (Exception)
                            {
                                _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = string.Empty;
                            }
                        }
                        else
                        {
                            // A sell that fails the test above replaces _deliveryType with a
                            // one-entry list holding the raw value and takes the flag from the
                            // account. A buy leaves both the list and the flag untouched in this
                            // branch.
                            if (buySell == "SELL")
                            {
                                _deliveryType = new ArrayList();
                                _deliveryType.Add(value.ToString());
                                _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString());
                            }
                        }

                        // Edit orders and the listed report senders get a second mapping from
                        // delivery-type text to flag codes, which overrides the flag set above.
                        // When the action is not EDITORDER, a null _sender throws here into the
                        // outer catch.
                        if (_data[COLUMNDEFID_TRADE_ACTION].ToString() == EltaDor.Utility.Enums.Action.EDITORDER.ToString()
                                 || _sender.ToString().Equals("DPHOLDINGREPORTNSE")
                                 || _sender.ToString().Equals("DPHOLDINGREPORTBSE")
                                 || _sender.ToString().Equals("DPHOLDINGREPORTMCXSXEQ")
                                 || _sender.ToString().Equals("OBLIGATIONREPORTNSE")
                                 || _sender.ToString().Equals("OBLIGATIONREPORTBSE")
                                 || _sender.ToString().Equals("OBLIGATIONREPORTMCXSXEQ"))
                        {
                            // The TRADESFORM test can only matter on edit orders, because the
                            // report senders never equal it. Only sells are remapped.
                            if (!_sender.ToString().Equals("TRADESFORM")
                                    && buySell.ToString().ToUpper().Equals("SELL"))
                            {

                                // The text is upper-cased first, so "dp holding" maps to DPH. A
                                // delivery type outside these four keeps whatever flag was set
                                // above.
                                if (deliveryType.ToUpper().Equals("DP FREE STOCK"))
                                {
                                    _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "DPF";

                                } 
                                else if (deliveryType.ToUpper().Equals("DP HOLDING"))
                                {
                                    _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "DPH";
                                }
                                else if (deliveryType.ToUpper().Equals("BENEFICIARY"))
                                {
                                    _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "BEN";
                                }
                                else if (deliveryType.ToUpper().Equals("MTF"))
                                {
                                    _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "MTF";
                                }
                            }
                        }
                        
                        // A flag of MPT on a new order switches the order type to MARGINPLUS. The
                        // AMO indicator is set only when the type column is AMO and is blanked
                        // otherwise. These Equals calls compare stored objects, so they match only
                        // when the stored values are strings.
                        if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT")
                                && _action.ToString().Equals("ADDORDER"))
                        {
                            _data[COLUMNDEFID_TRADE_ORDERTYPE] = "MARGINPLUS";
                            if (_data[COLUMNDEFID_TYPE].ToString().Equals("AMO"))
                            {
                                _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";
                            }
                            else
                            {
                                _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = string.Empty;
                            }
                        }
                        else if (_data[COLUMNDEFID_TRADE_ORDERTYPE].Equals("MARGINPLUS")
                                && !_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                        {

                            // Moving away from MPT on an order still marked MARGINPLUS reverts it
                            // to NORMAL and clears the trigger price, so a margin-plus type is not
                            // left behind after its flag changes.
                            _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                        }

                        // The stored delivery type is the GetFieldValue result, not the raw input.
                        _data[COLUMNDEFID_DELIVERYTYPE] = deliveryType;
                        return;
                    }
                    else
                    {
                        // Every other column id, the exchange included, is stored as given before
                        // any derived value is recomputed.
                        _data[columnDefinitionID] = value;

                        if (columnDefinitionID == COLUMNDEFID_TRADE_EXCHANGE)
                        {
                            // The comparison is trimmed and case-insensitive, so " bse " gives OD.
                            // Every other exchange, including empty text, gives D.
                            if (value.ToString().ToUpper().Trim().Equals("BSE")
                                || value.ToString().ToUpper().Trim().Equals("CDBSE")
                                || value.ToString().ToUpper().Trim().Equals("FOBSE"))
                            {
                                _data[COLUMNDEFID_TRADE_DELIVERYTERMS] = "OD";
                            }
                            else
                            {
                                _data[COLUMNDEFID_TRADE_DELIVERYTERMS] = "D";
                            }
                        }

                        // On a buy, any write through this generic branch recomputes the delivery
                        // flag from the stored trading account. If the indicator or account is
                        // missing, the exception reaches the outer catch after the value itself
                        // was stored.
                        if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString() == "B")
                        {

                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString());
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The logged text is the only trace of the failure; the method still returns
                // normally.
                ErrorLogger.HandleError("SetTradingObjectValue", ex, "From Trading Object SetTradingObjectValue1");

            }

        }


        /// <summary>
        /// Resolves a scrip by exchange and code alone and copies the lookup result into _data,
        /// returning true. A null lookup blanks the same columns and returns false.
        /// </summary>
        public bool SetScripRelatedData_Code(string exchange, string code)
        {

            ExternalFields externalFields = null;

            try
            {

                externalFields = LookUpService.GetLookUpValue(exchange, code, "", "", true);

                if (externalFields != null)
                {

                    // INSTRUMENTNAME, DFCSCRIPCODE, TRADINGSCRIPCODE and INSTRUMENTTYPE go through
                    // ToString, so a null in any of them throws and the method returns false, with
                    // earlier columns already written. TOKEN, SHORTNAME, SERIES and COMPANYNAME
                    // are stored exactly as returned, null included.
                    _data[COLUMNDEFID_INSTRUMENTNAME] = externalFields.GetFieldValue("INSTRUMENTNAME").ToString();
                    _data[COLUMNDEFID_CODE] = externalFields.GetFieldValue("TOKEN");
                    _data[COLUMNDEFID_SYMBOL] = externalFields.GetFieldValue("SHORTNAME");
                    _data[COLUMNDEFID_SERIES] = externalFields.GetFieldValue("SERIES");
                    _data[COLUMNDEFID_SCRIPNAME] = externalFields.GetFieldValue("COMPANYNAME");
                    _data[DFCSCRIPCODE] = externalFields.GetFieldValue("DFCSCRIPCODE").ToString();
                    _data[COLUMNDEFID_TRADE_SCRIP] = externalFields.GetFieldValue("TRADINGSCRIPCODE").ToString();
                    _data[COLUMNDEFID_LONGINSTRUMENTTYPE] = externalFields.GetFieldValue("INSTRUMENTTYPE").ToString();
                    // An order term already present is kept, and only an empty or null one
                    // defaults to DAY. A missing key throws here, and the method then returns
                    // false.
                    if (string.IsNullOrEmpty(Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS])))
                    {
                        _data[COLUMNDEFID_TRADE_ORDERTERMS] = "DAY";
                    }

                }
                else
                {
                    // Failure blanks every scrip column, the order terms included, so no data from
                    // an earlier scrip survives.
                    _data[COLUMNDEFID_INSTRUMENTNAME] = "";
                    _data[COLUMNDEFID_CODE] = "";
                    _data[COLUMNDEFID_SYMBOL] = "";
                    _data[COLUMNDEFID_SERIES] = "";
                    _data[COLUMNDEFID_SCRIPNAME] = "";
                    _data[DFCSCRIPCODE] = "";
                    _data[COLUMNDEFID_TRADE_SCRIP] = "";
                    _data[COLUMNDEFID_LONGINSTRUMENTTYPE] = "";
                    _data[COLUMNDEFID_TRADE_ORDERTERMS] = "";
                    // An existing message at key 7008 is kept, so an earlier account error is not
                    // overwritten. A null or missing entry there throws into the catch, and the
                    // method returns false.
                    if (string.IsNullOrEmpty(_data[7008].ToString()))
                    {
                        _data[7008] = "Invalid Scrip Related Data";
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SetScripRelatedData_Code", ex, "From Trading Object SetScripRelatedData1");


                return false;

            }
        }

        /// <summary>
        /// Normalises the exchange, instrument type and instrument name per exchange, then runs the
        /// same lookup-and-copy as SetScripRelatedData_Code. The adjusted exchange is used only for
        /// the lookup; the parameters themselves are never written to _data.
        /// </summary>
        public bool SetScripRelatedData(string exchange, string code, string symbol, string series,
                                   string instrumentname, string expiry, string strikeprice, string optiontype)
        {

            ExternalFields externalFields = null; string instrumentType = string.Empty;
            String instrumentName = instrumentname;

            try
            {
                // Equity exchanges always look up with type E and an empty instrument name,
                // whatever name was passed. A null exchange throws here, and the method returns
                // false.
                if(exchange.Equals("NSE") ||
                    exchange.Equals("BSE"))
                {

                    instrumentType = "E";
                    instrumentName = "";

                }
                else if (exchange.Equals("FONSE") ||
                         exchange.Equals("FOBSE"))
                {

                    // The FO exchanges are looked up under their cash exchange name: FONSE with
                    // name OPTIDX becomes exchange NSE with type O.
                    if (exchange.Equals("FONSE"))
                    {
                        exchange = "NSE";
                    }
                    else if(exchange.Equals("FOBSE"))
                    {
                        exchange = "BSE";
                    }
                    // The type is the first letter of the name. An empty name gives type F with
                    // name FUT.
                    if (!String.IsNullOrEmpty(instrumentName))
                    {
                        instrumentType = instrumentName.Substring(0, 1);
                    }
                    else if (instrumentType.Equals(""))
                    {
                        instrumentType = "F";
                        instrumentName = "FUT";
                    }

                }
                else if (exchange.Equals("CDNSE"))
                {
                    if (exchange.Equals("CDNSE"))
                    {
                        exchange = "CDNSE";
                    }
                    // Currency exchanges keep their own name. A non-empty instrument name gives
                    // its first letter as the type, so FUTCUR gives F. An empty name gives F with
                    // FUTCUR.
                    if (!String.IsNullOrEmpty(instrumentName))
                    {
                        instrumentType = instrumentName.Substring(0, 1);
                    }
                     else if (instrumentType.Equals(""))
                    {
                        instrumentType = "F";
                        instrumentName = "FUTCUR";
                    }
                    if (_sender.Equals(CommandContextSender.NETPOSITIONCLIENTWISE) && (exchange.ToUpper().Equals("CDNSE") && string.IsNullOrEmpty(instrumentName) && !string.IsNullOrEmpty(instrumentType)))
                    {
                        instrumentType = instrumentType.Substring(0, 1);
                    }

                }
                else if (exchange.Equals("CDBSE"))
                {
                    if (exchange.Equals("CDBSE"))
                    {
                        exchange = "CDBSE";
                    }
                    // Same rule as CDNSE, applied to CDBSE.
                    if (!String.IsNullOrEmpty(instrumentName))
                    {
                        instrumentType = instrumentName.Substring(0, 1);
                    }
                     else if (instrumentType.Equals(""))
                    {
                        instrumentType = "F";
                        instrumentName = "FUTCUR";
                    }
                    if (_sender.Equals(CommandContextSender.NETPOSITIONCLIENTWISE) && (exchange.ToUpper().Equals("CDBSE") && string.IsNullOrEmpty(instrumentName) && !string.IsNullOrEmpty(instrumentType)))
                    {
                        instrumentType = instrumentType.Substring(0, 1);
                    }

                }
                else if (exchange.Equals("MCXSX"))
                {
                    if (exchange.Equals("MCXSX"))
                    {
                        exchange = "MCXSX";
                    }
                    // Same rule as CDNSE, applied to MCXSX.
                    if (!String.IsNullOrEmpty(instrumentName))
                    {
                        instrumentType = instrumentName.Substring(0, 1);
                    }
                    else if (instrumentType.Equals(""))
                    {
                        instrumentType = "F";
                        instrumentName = "FUTCUR";
                    }
                    if (_sender.Equals(CommandContextSender.NETPOSITIONCLIENTWISE) && (exchange.ToUpper().Equals("MCXSX") && string.IsNullOrEmpty(instrumentName) && !string.IsNullOrEmpty(instrumentType)))
                    {
                        instrumentType = instrumentType.Substring(0, 1);
                    }

                }
                else if (exchange.Equals("NCDEX"))
                {
                    // NCDEX always drops the series from the lookup. An empty name gives type F
                    // and name FUT.
                    series = "";
                    if (string.IsNullOrEmpty(instrumentName) && string.IsNullOrEmpty(instrumentType))
                    {
                        instrumentType = "F";
                        instrumentName = "FUT";
                    }
                    else if (!String.IsNullOrEmpty(instrumentName))
                    {                        
                        // For NCDEX, a name starting with FUT is sent as "FUT" and any other
                        // non-empty name as "OPT". A name starting with neither OPT nor FUT
                        // leaves instrumentType empty.
                        if (instrumentName.ToUpper().StartsWith("OPT"))
                        {
                            instrumentType = "O";
                        }
                        else if (instrumentName.ToUpper().StartsWith("FUT"))
                        {
                            instrumentType = "F";
                        }
                        instrumentName = instrumentType.Equals("F") ? "FUT" : "OPT";
                    }                    

                }
                else if (exchange.Equals("MCX"))
                {
                    // MCX with no name looks up type F with an empty series and an empty name.
                    if (string.IsNullOrEmpty(instrumentName) && string.IsNullOrEmpty(instrumentType))
                    {
                        instrumentType = "F";
                        series = "";
                    }
                    else if (!String.IsNullOrEmpty(instrumentName))
                    {
                        // A non-empty MCX name is reduced to a one-letter type by prefix, so
                        // SPREAD becomes S. A name with none of these prefixes leaves the type
                        // empty.
                        if (instrumentName.ToUpper().StartsWith("COM"))
                        {
                            instrumentType = "E";
                        }
                        else if (instrumentName.ToUpper().StartsWith("FUT"))
                        {
                            instrumentType = "F";
                        }
                        else if (instrumentName.ToUpper().StartsWith("SP"))
                        {
                            instrumentType = "S";
                        }
                        else if (instrumentName.ToUpper().StartsWith("OPT"))
                        {
                            instrumentType = "O";
                        }
                        // The name is cleared after the type is taken, so MCX lookups never pass
                        // an instrument name.
                        instrumentName = "";
                    }

                }


                // An exchange not matched above keeps an empty type and reaches this branch with
                // its name unchanged. Type E, which also comes from an MCX name starting with COM,
                // uses the other overload, which takes an extra empty argument before the symbol.
                if (!instrumentType.Equals("E"))
                {
                    externalFields = LookUpService.GetLookUpValue(exchange, instrumentType, code, symbol, series, "",
                                                                 instrumentName, expiry, strikeprice,
                                                                 optiontype, true);
                }
                else
                {

                    externalFields = LookUpService.GetLookUpValue(exchange, instrumentType, code, "", symbol, series, "",
                                                                  instrumentName, expiry, strikeprice,
                                                                  optiontype, true);
                }
                // The copy and failure handling match SetScripRelatedData_Code, including the
                // ToString calls that throw on null fields and the DAY default for empty order
                // terms.
                if (externalFields != null)
                {

                    _data[COLUMNDEFID_INSTRUMENTNAME] = externalFields.GetFieldValue("INSTRUMENTNAME").ToString();
                    _data[COLUMNDEFID_CODE] = externalFields.GetFieldValue("TOKEN");
                    _data[COLUMNDEFID_SYMBOL] = externalFields.GetFieldValue("SHORTNAME");
                    _data[COLUMNDEFID_SERIES] = externalFields.GetFieldValue("SERIES");
                    _data[COLUMNDEFID_SCRIPNAME] = externalFields.GetFieldValue("COMPANYNAME");
                    _data[DFCSCRIPCODE] = externalFields.GetFieldValue("DFCSCRIPCODE").ToString();
                    _data[COLUMNDEFID_TRADE_SCRIP] = externalFields.GetFieldValue("TRADINGSCRIPCODE").ToString();
                    _data[COLUMNDEFID_LONGINSTRUMENTTYPE] = externalFields.GetFieldValue("INSTRUMENTTYPE").ToString();
                    if (string.IsNullOrEmpty(Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS])))
                    {
                        _data[COLUMNDEFID_TRADE_ORDERTERMS] = "DAY";
                    }

                }
                else
                {
                    _data[COLUMNDEFID_INSTRUMENTNAME] = "";
                    _data[COLUMNDEFID_CODE] = "";
                    _data[COLUMNDEFID_SYMBOL] = "";
                    _data[COLUMNDEFID_SERIES] = "";
                    _data[COLUMNDEFID_SCRIPNAME] = "";
                    _data[DFCSCRIPCODE] = "";
                    _data[COLUMNDEFID_TRADE_SCRIP] = "";
                    _data[COLUMNDEFID_LONGINSTRUMENTTYPE] = "";
                    _data[COLUMNDEFID_TRADE_ORDERTERMS] = "";
                    if (string.IsNullOrEmpty(_data[7008].ToString()))
                    {
                        _data[7008] = "Invalid Scrip Related Data";
                    }

                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a null argument above, returns false. Columns
                // written before the exception stay changed.
                ErrorLogger.HandleError("SetScripRelatedData", ex, "From Trading Object SetScripRelatedData1");

                 return false;
            }
        }

        /// <summary>
        /// Returns the column value from trading object if column is available otherwise null
        /// </summary>
        /// <param name="columnDefinitionID"></param>
        /// <returns>Object</returns>
        public Object GetValue(int columnDefinitionID)
        {
            // A missing column and a column stored as null both return null, so callers cannot
            // tell them apart.
            if (_data.ContainsKey(columnDefinitionID))
            {
                return _data[columnDefinitionID];
            }

            return null;
        }

        /// <summary>
        /// Returns the column value from trading object if column is available otherwise null
        /// </summary>
        /// <param name="columnDefinitionKey"></param>
        /// <returns>Object</returns>
        public Object GetValue(string columnDefinitionKey)
        {
            Object columnValue = null;

            // The key is upper-cased and trimmed before the lookup, so " price " and "PRICE" find
            // the same entry. A null key throws, because nothing here catches it.
            string columnDefKey = columnDefinitionKey.ToUpper().Trim();
            if (_columnDefinitionMapping.ContainsKey(columnDefKey))
            {
                if (_data.ContainsKey(_columnDefinitionMapping[columnDefKey]))
                {
                    // The key is mapped to a column id through _columnDefinitionMapping and then
                    // read from _data. An unknown key, or an id with no stored value, gives null.
                    columnValue = _data[_columnDefinitionMapping[columnDefKey]];
                    return columnValue;
                }

            }


            return columnValue;
        }

        /// <summary>
        /// Total Open Quantity for SQUARE OFF
        /// </summary>
        public int TotalOpenQtyForSQOFF
        {
            get { return _totalOpenQtyForSQOFF; }
            set { _totalOpenQtyForSQOFF = value; }
        }

        /// <summary>
        /// Gets the trading object as a dictionary
        /// </summary>
        public Dictionary<int, Object> Data
        {
            get
            {
                // Returns the live dictionary itself, so callers that write to it bypass the
                // derived-column updates made by SetTradingObjectValue.
                return _data;
            }
        }

        /// <summary>
        /// Gets the buy or sell as a string
        /// </summary>
        public BuyOrSellType BuyOrSell
        {
            get
            {
                // Backed by _buyOrSell, which SetTradingObjectValue does not update; the buy/sell
                // columns it writes are kept in _data.
                return _buyOrSell;
            }
        }

        /// <summary>
        /// Get the column definition ids from eltadorApllication which should be set in trading object for trade parameter
        /// </summary>
        /// <returns></returns>
        ///
        private static ArrayList fillTOColumnDefsOfTradingParameter()
        {

            // Builds the trading-parameter columns in a fixed order by looking up each id in
            // EltaDorApplication.ColumnDefinitions and taking the entry at that index. Unlike the
            // pledge-release list, nothing is caught here, so a failed lookup propagates to the
            // caller.
            ArrayList columnDefinitions = new ArrayList();

            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ACTION)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SOURCE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SESSIONNO)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SCRIP)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TOTALQTY)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_MINQUANTITY)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_DISCLOSEQTY)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PRICE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PRICE_MPLO)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PRICE_MPSL)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TRIGPRICE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_BUYSELLINDICATOR)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_CLIENTCODE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_EXCHANGE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_MARKET)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ORDERTERMS)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TERMVALIDITY)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_DELIVERYTERMS)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_MARKETSEGMENT)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_CURRENCY)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ORDERPLACEDBY)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_USERREMARK)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_MATCHIND)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SINGLEFILLINDICATOR)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TRADINGACCOUNT)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_BUYORSELL)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_CPBROKER)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ACCREFCODE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SPREADSCRIP)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_AUCTIONNO)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(619)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PRODUCTTYPE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_AMOBULKINDICATOR)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_AONFLAG)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ORDERTYPE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_EXCHANGEORDERID)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_OREORDERID)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_EXERCISETYPE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PASSWORD)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TRANID)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_EXCHANGETRADEID)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TRADEMODIFYTYPE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_OLDMODIFIEDPRODUCT)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ISSQUAREOFF)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_WEIGHTAGE)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PROTPER)]);
            columnDefinitions.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_FAORDERID)]);

            // The list order follows the Add calls above, so inserting a column shifts the
            // position of every column after it.
            return columnDefinitions;
        }

        /// <summary>
        /// Get the column definition ids from eltadorApllication which should be set in trading object for pledgerelease parameter
        /// </summary>
        /// <returns></returns>
        ///
        private static ArrayList fillTOColumnDefsOfPledgeReleaseParameter()
        {
            try
            {
                // The whole list is built in one expression, so any failed lookup returns null
                // rather than a partial list, and callers must handle null.
                return new ArrayList
                    {          
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ACTION)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ORDERTYPE)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SESSIONNO)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SOURCE)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_CLIENTCODE)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_SCRIP)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ISINNO)], 
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TOTALQTY)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_ORDERPLACEDBY)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_TRADINGACCOUNT)],
                            EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_DPID)], 
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PRSEGMENTACCOUNT)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_FROMSEGMENTACCOUNT)],
                           EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf(COLUMNDEFID_TRADE_PLEDGERELEASETYPE)]

        }; 
            }
            catch
            {
                // Every exception is swallowed here, and nothing is logged.
                return null;
            }

        }

        /// <summary>
        /// Getting the column key and id from EltaDorApllication.Forming dictionary for retriving column id in EltaDorApllication using column key
        /// </summary>
        /// <returns></returns>
        ///
        private static Dictionary<string, int> FillColumnDefinitionKeyIdMapping()
        {
            // Only entries that are ColumnDefinition instances with Source TO are mapped, from key
            // to ID. Other items, including non-ColumnDefinition objects, are skipped.
            Dictionary<string, int> columnKeyIdMapping = new Dictionary<string, int>();

            for (int iIndex = 0; iIndex < EltaDorApplication.ColumnDefinitions.Count; iIndex++)
            {
                ColumnDefinition columnDef = EltaDorApplication.ColumnDefinitions[iIndex] as ColumnDefinition;
                if (columnDef != null)
                    try
                    {
                        if (columnDef.Source == "TO")
                        {
                            // A duplicate or null key makes Add throw, and the empty catch skips
                            // that entry. The first definition with a given key therefore wins:
                            // two TO entries keyed PRICE keep the first one's ID.
                            columnKeyIdMapping.Add(columnDef.Key, columnDef.ID);
                        }
                    }

                    catch
                    {

                    }
            }
            return columnKeyIdMapping;
        }
    }
}
