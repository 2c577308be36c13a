/*
 * Resolves a scrip from the fields a user entered on a trading form or grid and copies the
 * matching master record into the order row held in _data. GetLookUpValueandAddtoContainer first
 * normalises the exchange, instrument type and instrument name per exchange. It then blanks the
 * inputs that the edited column makes stale, tries a lookup by code and falls back to a lookup by
 * name fields. On a hit it fills identity, quantity, product type and the expiry, strike and
 * option-type dropdown lists (_expDt, _expiryDateList, _strikePriceList, _optionTypeList) shared
 * with the rest of TradingObject. On a miss it blanks the row. GetWareHouseLocations and
 * GetQuoteDetails are small standalone readers of a lookup record and of the quote feed.
 */
using System;
using System.Data;
using System.Collections;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.TradeAPI.Manager;
using EltaDor.DAL;
using System.Linq;
using System.Web.Script.Serialization;

namespace EltaDor.Framework.Trading
{
    public partial class TradingObject
    {
        /// <summary>
        /// Returns true and fills _data when LookUpService finds a scrip, otherwise blanks the
        /// scrip fields and returns false. The parameter sender is the column id that triggered the
        /// lookup and picks which inputs are cleared, while the field _sender is the calling form
        /// and changes symbol splitting and defaults. expiryDate may arrive as a display key from
        /// _expDt and is mapped back to its raw value before lookup. The method also rebuilds
        /// _expDt when the expiry list is refreshed, so calls must run in order on one object.
        /// </summary>
        private bool GetLookUpValueandAddtoContainer(string exchange, string instrumentName, string code,
            string symbol, string series, string expiryDate, string strikePrice, string optionType,
                string instrumentType, int sender)
        {
            ExternalFields obj = null;
            string extraFilter = null;

            // Equity exchanges: the lookup is always an equity ("E") search with no instrument
            // name, whatever the caller passed.
            if (exchange.Equals("NSE") || exchange.Equals("BSE"))
            {
                //Split the symbol when scrip is partly entered
                if (!_sender.Equals(CommandContextSender.FT_SELL_FORM) && !_sender.Equals(CommandContextSender.CONDITIONAL_BUY_FORM) &&
                    !_sender.Equals(CommandContextSender.CONDITIONAL_SELL_FORM) && !_sender.Equals(CommandContextSender.BASKET_BUY_FORM) &&
                    !_sender.Equals(CommandContextSender.BASKET_SELL_FORM) && symbol.Contains("-"))
                {
                    // A partly typed "SYMBOL-SERIES" entry such as "ABC-EQ" becomes symbol "ABC"
                    // and series "EQ"; only the first two dash-separated parts are used. The
                    // listed basket, conditional and sell forms are excluded, so their symbols are
                    // passed through unsplit.
                    series = symbol.Split('-')[1].ToString();
                    symbol = symbol.Split('-')[0].ToString();
                }
                instrumentType = "E";
                instrumentName = "";
                if (exchange.Equals("BSE"))
                {
                    // BSE lookups ignore series, so it is nulled even if it was split out above.
                    series = null;
                }
            }
            else if (exchange.Equals("OFSNSE"))
            {
                instrumentType = "E";
                instrumentName = "";
            }
            else if (exchange.Equals("FONSE") || exchange.Equals("FOBSE"))
            {
                //Handled the NSEFO and BSEFO special exchange case
                if (exchange.Equals("FONSE"))
                {
                    // The FO pseudo-exchanges are looked up against the cash exchange name; the
                    // original column value is re-read from _data later for lot preferences.
                    exchange = "NSE";
                }
                else if (exchange.Equals("FOBSE"))
                {
                    exchange = "BSE";
                }
                if (!string.IsNullOrEmpty(instrumentName))
                {
                    // The first letter of the instrument name drives the type, e.g. "OPTIDX" gives
                    // "O" and "FUTSTK" gives "F".
                    instrumentType = instrumentName.Substring(0, 1);
                }
                else if (instrumentType.Equals(""))
                {
                    // With neither name nor type given, a futures search is assumed.
                    instrumentType = "F";
                    instrumentName = "FUT";
                }
            }
            else if (exchange.Equals("CDNSE"))
            {

                //Handled the CDNSE and CDBSE special exchange case
                if (exchange.Equals("CDNSE"))
                {
                    exchange = "CDNSE";
                }

                if (!string.IsNullOrEmpty(instrumentName))
                {
                    instrumentType = instrumentName.Substring(0, 1);
                }
                else if (instrumentType.Equals(""))
                {
                    instrumentType = "F";
                    instrumentName = "FUTCUR";
                }

                // In bulk quick entry a multi-letter type with no name is reduced to its first
                // letter, e.g. "FUT" becomes "F"; when a name exists the type was already set from
                // it.
                if (_sender.Equals(CommandContextSender.BULK_QUICK))
                {
                    if (exchange.ToUpper().Equals("CDNSE"))
                    {
                        if (string.IsNullOrEmpty(instrumentName) && !string.IsNullOrEmpty(instrumentType))
                        {
                            instrumentType = instrumentType.Substring(0, 1);
                        }
                    }
                }
            }
            else if (exchange.Equals("CDBSE"))
            {

                //Handled the CDNSE and CDBSE special exchange case
                if (exchange.Equals("CDBSE"))
                {
                    exchange = "CDBSE";
                }

                if (!string.IsNullOrEmpty(instrumentName))
                {
                    instrumentType = instrumentName.Substring(0, 1);
                }
                else if (instrumentType.Equals(""))
                {
                    instrumentType = "F";
                    instrumentName = "FUTCUR";
                }

                if (_sender.Equals(CommandContextSender.BULK_QUICK))
                {
                    if (exchange.ToUpper().Equals("CDBSE"))
                    {
                        if (string.IsNullOrEmpty(instrumentName) && !string.IsNullOrEmpty(instrumentType))
                        {
                            instrumentType = instrumentType.Substring(0, 1);
                        }
                    }
                }
            }
            else if (exchange.Equals("MCXSX"))
            {
                if (exchange.Equals("MCXSX"))
                {
                    exchange = "MCXSX";
                }

                if (!string.IsNullOrEmpty(instrumentName))
                {
                    instrumentType = instrumentName.Substring(0, 1);
                }
                else if (instrumentType.Equals(""))
                {
                    instrumentType = "F";
                    instrumentName = "FUTCUR";
                }
                if (_sender.Equals(CommandContextSender.BULK_QUICK))
                {
                    if (exchange.ToUpper().Equals("MCXSX"))
                    {
                        if (string.IsNullOrEmpty(instrumentName) && !string.IsNullOrEmpty(instrumentType))
                        {
                            instrumentType = instrumentType.Substring(0, 1);
                        }
                    }
                }
            }
            else if (exchange.Equals("NCDEX"))
            {
                // NCDEX searches never filter on series.
                series = "";
                // With nothing given, a futures search is assumed; otherwise only an "OPT..." name
                // changes the type, and any other name keeps the caller's type.
                if (string.IsNullOrEmpty(instrumentName) && string.IsNullOrEmpty(instrumentType))
                {
                    instrumentType = "F";
                    instrumentName = "FUT";

                }
                else if (instrumentName.ToUpper().StartsWith("OPT"))
                {
                    instrumentType = "O";
                }
            }
            else if (exchange.Equals("MCX") || exchange.Equals("COMNSE") || exchange.Equals("COMBSE"))
            {
                // With neither name nor type, a futures search is run and series is cleared.
                if (string.IsNullOrEmpty(instrumentName) && string.IsNullOrEmpty(instrumentType))
                {
                    instrumentType = "F";
                    series = "";

                }
                else if (!string.IsNullOrEmpty(instrumentName))
                {
                    // The name prefix picks the type: "COM" gives "E", "FUT" gives "F", "SP" gives
                    // "S" and "OPT" gives "O". For example, "FUTCOM" yields "F". The name is then
                    // cleared, so these exchanges are searched by type alone.
                    if (instrumentName.ToUpper().StartsWith("COM"))
                        instrumentType = "E";
                    else if (instrumentName.ToUpper().StartsWith("FUT"))
                        instrumentType = "F";
                    else if (instrumentName.ToUpper().StartsWith("SP"))
                        instrumentType = "S";
                    else if (instrumentName.ToUpper().StartsWith("OPT"))
                        instrumentType = "O";

                    instrumentName = "";
                }
            }

            // For these two order types the search is forced to options, using currency options on
            // the CD exchanges and stock options elsewhere, overriding everything set above.
            if (_orderType.Equals(TradeOrderType.WAROrder) || _orderType.Equals(TradeOrderType.WOROrder))
            {
                if (exchange.Equals("CDNSE") || exchange.Equals("CDBSE"))
                {
                    instrumentType = "O";
                    instrumentName = "OPTCUR";
                }
                else
                {
                    instrumentType = "O";
                    instrumentName = "OPTSTK";
                }
            }
            // Long names collapse to their family, e.g. "OPTSTK" to "OPT" and "FUTCUR" to "FUT".
            // instrumentName must be non-null here, because StartsWith is called on it directly.
            if (instrumentName.StartsWith("OPT"))
            {
                instrumentName = "OPT";
            }
            else if (instrumentName.StartsWith("FUT"))
            {
                instrumentName = "FUT";
            }

            //As expiry date is mmmdd in the FTPS, we are keeping hashtable of
            //mmmdd as key and ddmmmyyyy as value
            if (_expDt.Contains(expiryDate))
            {
                // The value stored in _expDt is the raw expiry value returned by an earlier
                // lookup, which is the form the lookup needs. A date not present as a key passes
                // through unchanged.
                expiryDate = _expDt[expiryDate].ToString();
            }

            // Each column edit clears the fields it makes stale so the new lookup is not
            // constrained by values belonging to the previous scrip. For example, editing the
            // symbol clears the code and the option detail but keeps series. Fields not cleared
            // still narrow the search.
            switch (sender)
            {
                case COLUMNDEFID_CODE:
                    {
                        // A typed code wins over the symbol; with no code the symbol is kept so
                        // the name-based search can still match.
                        if (!string.IsNullOrEmpty(code))
                            symbol = "";
                        series = "";
                        instrumentName = "";
                        expiryDate = "";
                        strikePrice = "";
                        optionType = "";
                        break;
                    }
                case COLUMNDEFID_SYMBOL:
                    {
                        // A typed symbol drops the old code, so the code-first lookup below is
                        // skipped.
                        if (!string.IsNullOrEmpty(symbol))
                            code = "";
                        expiryDate = "";
                        strikePrice = "";
                        optionType = "";
                        break;
                    }
                case COLUMNDEFID_INSTRUMENTNAME:
                    {
                        code = "";
                        symbol = "";
                        series = "";
                        expiryDate = "";
                        strikePrice = "";
                        optionType = "";
                        break;
                    }
                case COLUMNDEFID_SERIES:
                    {
                        code = "";
                        instrumentName = "";
                        expiryDate = "";
                        strikePrice = "";
                        optionType = "";
                        break;
                    }
                case COLUMNDEFID_EXPIRYDATE:
                    {
                        code = "";
                        series = "";
                        strikePrice = "";
                        optionType = "";
                        break;
                    }
                case COLUMNDEFID_STRIKEPRICE:
                    {
                        code = "";
                        series = "";
                        optionType = "";
                        break;
                    }
                case COLUMNDEFID_OPTIONTYPE:
                    {
                        code = "";
                        series = "";
                        // This only turns a null strike into an empty string; a strike the user
                        // already chose is kept for the option-type lookup.
                        if (string.IsNullOrEmpty(strikePrice))
                            strikePrice = "";
                        break;
                    }
                case INITIALIZEVALUE:
                    {
                        // Bulk quick entry keeps any series and expiry it was given and only turns
                        // null into empty; other forms always drop them on initialisation.
                        if (_sender.Equals(CommandContextSender.BULK_QUICK))
                        {
                            if (!exchange.ToUpper().Equals("MCX"))
                            {
                                if (string.IsNullOrEmpty(series))
                                {
                                    series = "";

                                }
                            }
                            if (string.IsNullOrEmpty(expiryDate))
                            {
                                expiryDate = "";

                            }
                        }
                        else
                        {
                            series = "";
                            expiryDate = "";

                        }
                        // Strike and option type only mean something for options, so they are
                        // cleared for every other type.
                        if (!instrumentType.Equals("O"))
                        {
                            strikePrice = "";
                            optionType = "";
                        }
                        break;
                    }
                // These cases change no inputs and go straight to the lookup.
                case 382:
                    {

                        break;
                    }
                case ADDSCRIP:
                    {

                        break;
                    }
                case 5002:
                    {

                        break;
                    }
            }

            //Get the long forms for getting the scrip by name
            if (!string.IsNullOrEmpty(code))
            {
                // The code is the most specific key, so it is tried first; the name-based searches
                // below run only if this finds nothing or no code was given.
                obj = LookUpService.GetLookUpValue(exchange, code, symbol, null, false);
            }
            if (obj == null)
            {
                // Non-equity searches pass extraFilter and the derivative fields. The equity
                // overload takes a different argument layout, with empty strings in the extra
                // slots.
                if (!instrumentType.Equals("E"))
                {
                    obj = LookUpService.GetLookUpValue(exchange, instrumentType, code, symbol,
                            series, extraFilter, instrumentName, expiryDate, strikePrice, optionType, true);
                }
                else
                {
                    obj = LookUpService.GetLookUpValue(exchange, instrumentType, code, "", symbol,
                            series, "", instrumentName, expiryDate, strikePrice, optionType, true);
                }
            }

            //Now replace the containers with values found from the lookup
            if (obj != null)
            {
                // From here _data holds the master record's values rather than what the user
                // typed, so the grid shows the canonical token, short name and series.
                _data[COLUMNDEFID_INSTRUMENTNAME] = obj.GetFieldValue("INSTRUMENTNAME").ToString();
                _data[COLUMNDEFID_CODE] = obj.GetFieldValue("TOKEN");
                _data[COLUMNDEFID_SYMBOL] = obj.GetFieldValue("SHORTNAME");
                _data[COLUMNDEFID_SERIES] = obj.GetFieldValue("SERIES");
                _data[COLUMNDEFID_SCRIPNAME] = obj.GetFieldValue("COMPANYNAME");
                _data[DFCSCRIPCODE] = obj.GetFieldValue("DFCSCRIPCODE").ToString();
                _data[COLUMNDEFID_TRADE_SCRIP] = obj.GetFieldValue("TRADINGSCRIPCODE").ToString();
                _data[COLUMNDEFID_LONGINSTRUMENTTYPE] = obj.GetFieldValue("INSTRUMENTTYPE").ToString();

                //User preferences
                if (String.IsNullOrEmpty(Convert.ToString(_data[COLUMNDEFID_TRADE_ORDERTERMS])))
                {
                    _data[COLUMNDEFID_TRADE_ORDERTERMS] = "DAY";
                }
                // The validity value is kept only for the GTD, VTD and GTT terms, which carry a
                // validity; any other term clears it.
                if (!((_data[COLUMNDEFID_TRADE_ORDERTERMS]).Equals("GTD") ||
                    ((_data[COLUMNDEFID_TRADE_ORDERTERMS]).Equals("VTD") ||
                    ((_data[COLUMNDEFID_TRADE_ORDERTERMS]).Equals("GTT")))))
                {
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = "";

                }
                //Changes for MToM Protection
                _data[COLUMNDEFID_MPROTECTION] = 0;

                //Changes for DER Protection
                _data[COLUMNDEFID_DER_PROTECTION] = 0;
                //To show ISINNO in Trading forms
                _data[COLUMNDEFID_TRADE_ISINNO] = obj.GetFieldValue("ISINCODE").ToString();



                // marketLot is the record's lot size, used below for total quantity and stored as
                // LOTSIZE. optionLot is the number of lots, taken from the user's per-exchange
                // minimum-order preference and 1 by default.
                int marketLot = GetMarketLot(obj);
                int optionLot = 1;
                //getTotalLot
                exchange = _data[COLUMNDEFID_TRADE_EXCHANGE].ToString();
                switch (exchange.ToUpper())
                {
                    case ExchangeConstants.NSE:
                        if (PreferencesController.IsUseMinOrderQty_ForNSEEQ)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForNSEEQ;
                        }
                        break;
                    case ExchangeConstants.BSE:
                        if (PreferencesController.IsUseMinOrderQty_ForBSEEQ)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForBSEEQ;
                        }
                        break;
                    case "FOBSE":
                        if (PreferencesController.IsUseMinOrderQty_ForBSEFO)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForBSEFO;
                        }
                        break;
                    case "FONSE":
                        if (PreferencesController.IsUseMinOrderQty_ForNSEFO)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForNSEFO;
                        }
                        break;
                    case ExchangeConstants.NCDEX:
                        if (PreferencesController.IsUseMinOrderQty_ForNCDEX)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForNCDEX;
                        }
                        break;
                    case ExchangeConstants.MCX:
                        if (PreferencesController.IsUseMinOrderQty_ForMCX)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForMCX;
                        }
                        break;
                    case ExchangeConstants.COMNSE:
                        if (PreferencesController.IsUseMinOrderQty_ForCOMNSE)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForCOMNSE;
                        }
                        break;
                    case ExchangeConstants.COMBSE:
                        if (PreferencesController.IsUseMinOrderQty_ForCOMBSE)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForCOMBSE;
                        }
                        break;
                    case ExchangeConstants.CDNSE:
                        if (PreferencesController.IsUseMinOrderQty_ForCDNSE)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForCDNSE;
                        }
                        break;
                    case ExchangeConstants.CDBSE:
                        if (PreferencesController.IsUseMinOrderQty_ForCDBSE)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForCDBSE;
                        }
                        break;
                    case ExchangeConstants.MCXSX:
                        if (PreferencesController.IsUseMinOrderQty_ForMCXSX)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForMCXSX;
                        }
                        break;
                    case "OFSNSE":
                        if (PreferencesController.IsUseMinOrderQty_ForOFSNSE)
                        {
                            optionLot = PreferencesController.MinOrderQty_ForOFSNSE;
                        }
                        break;
                }
                // A preference stored as 0 would give a zero quantity, so it falls back to one
                // lot.
                if (optionLot == 0)
                {
                    optionLot = 1;
                }

                _data[COLUMNDEFID_TOTALLOT] = optionLot;

                //Set default qty for NCDEX
                string UnitOfQty = null;
                // For NCDEX the total quantity is the lot count alone, not lots times market lot.
                // TOTALLOT is then replaced by QTYUNIT or LOTSIZE depending on which setting is
                // on, and stays the lot count if neither is on.
                if (exchange.ToString() == "NCDEX")
                {
                    _data[COLUMNDEFID_TRADE_TOTALQTY] = optionLot;
                    if (PreferencesController.IsLot_ForNCDEX)
                    {
                        _data[COLUMNDEFID_TOTALLOT] = obj.GetFieldValue("QTYUNIT").ToString();
                    }
                    else if (ConfigurationService.IsQty_ForNCDEX)
                    {
                        _data[COLUMNDEFID_TOTALLOT] = obj.GetFieldValue("LOTSIZE").ToString();
                    }
                    _data[COLUMNDEFID_QTYPERUNIT] = obj.GetFieldValue("QTYUNIT").ToString();
                    // The price unit becomes a bracketed label in column 0. For example, " rs/kg "
                    // gives "(RS/KG)" and, after removing "RS/", "(KG)". An empty unit leaves ""
                    // in column 0.
                    UnitOfQty = obj.GetFieldValue("PRICEUNIT").ToString().ToUpper().Trim();
                    if (!string.IsNullOrEmpty(UnitOfQty))
                    {
                        UnitOfQty = "(" + UnitOfQty + ")";
                    }

                    _data[0] = (UnitOfQty.ToUpper()).Replace("RS/", "");
                }
                else if (exchange.ToString() == "MCX")
                {
                    // MCX, COMNSE and COMBSE follow the same pattern as NCDEX. Quantity is the lot
                    // count and both TOTALLOT and QTYPERUNIT come from QTYUNIT, but the bracketed
                    // unit is stored without removing "RS/".
                    _data[COLUMNDEFID_TRADE_TOTALQTY] = optionLot;
                    _data[COLUMNDEFID_TOTALLOT] = obj.GetFieldValue("QTYUNIT").ToString();
                    _data[COLUMNDEFID_QTYPERUNIT] = obj.GetFieldValue("QTYUNIT").ToString();

                    UnitOfQty = obj.GetFieldValue("PRICEUNIT").ToString().ToUpper().Trim();
                    if (!string.IsNullOrEmpty(UnitOfQty))
                    {
                        UnitOfQty = "(" + UnitOfQty + ")";
                    }

                    _data[0] = UnitOfQty;
                }
                else if (exchange.ToString() == "COMNSE")
                {
                    _data[COLUMNDEFID_TRADE_TOTALQTY] = optionLot;
                    _data[COLUMNDEFID_TOTALLOT] = obj.GetFieldValue("QTYUNIT").ToString();
                    _data[COLUMNDEFID_QTYPERUNIT] = obj.GetFieldValue("QTYUNIT").ToString();

                    UnitOfQty = obj.GetFieldValue("PRICEUNIT").ToString().ToUpper().Trim();
                    if (!string.IsNullOrEmpty(UnitOfQty))
                    {
                        UnitOfQty = "(" + UnitOfQty + ")";
                    }

                    _data[0] = UnitOfQty;
                }
                else if (exchange.ToString() == "COMBSE")
                {
                    _data[COLUMNDEFID_TRADE_TOTALQTY] = optionLot;
                    _data[COLUMNDEFID_TOTALLOT] = obj.GetFieldValue("QTYUNIT").ToString();
                    _data[COLUMNDEFID_QTYPERUNIT] = obj.GetFieldValue("QTYUNIT").ToString();

                    UnitOfQty = obj.GetFieldValue("PRICEUNIT").ToString().ToUpper().Trim();
                    if (!string.IsNullOrEmpty(UnitOfQty))
                    {
                        UnitOfQty = "(" + UnitOfQty + ")";
                    }

                    _data[0] = UnitOfQty;
                }
                else if (exchange.ToString() == "MCXSX")
                {
                    // MCXSX takes TOTALLOT from the record's MARKETLOT instead of QTYUNIT.
                    _data[COLUMNDEFID_TRADE_TOTALQTY] = optionLot;
                    //IF OPTIONLOT IS BLANK THE QTYUNIT WILL COME TO GRID WHICH WAS NOT CORRECT.
                    _data[COLUMNDEFID_TOTALLOT] = obj.GetFieldValue("MARKETLOT").ToString();

                }
                else if (optionLot <= 0)
                {
                    // optionLot cannot be 0 here, so this branch is reached only with a negative
                    // preference; the quantity is then one market lot.
                    _data[COLUMNDEFID_TRADE_TOTALQTY] = marketLot;

                }
                else
                {
                    // Everywhere else the quantity is lots times lot size, e.g. 2 lots of 50 gives
                    // 100.
                    SetValue(COLUMNDEFID_TRADE_TOTALQTY, optionLot * marketLot);
                }

                _data[COLUMNDEFID_PRICEFACTOR] = "";
                _data[COLUMNDEFID_MINQTY] = "";

                _data[COLUMNDEFID_LOTSIZE] = marketLot;

                string productType;
                //if not cash
                if (obj.GetFieldValue("INSTRUMENTGROUP").ToString() != "E")
                {
                    object[] measure = new object[3];
                    DataSet ds = new DataSet();

                    // When the user edits expiry, strike or option type, the existing expiry list
                    // and _expDt are kept. Otherwise they are rebuilt for the newly found symbol.
                    if (sender != COLUMNDEFID_EXPIRYDATE && sender != COLUMNDEFID_STRIKEPRICE && sender != COLUMNDEFID_OPTIONTYPE)
                    {
                        List<string> expdtList = null;
                        // Commodity exchanges query the toolbar distinct values. OPTIDX and OPTSTK
                        // query by instrument name, and every other scrip queries by instrument
                        // group.
                        if (exchange.Equals("MCX") || exchange.Equals("NCDEX") || exchange.Equals("COMNSE") || exchange.Equals("COMBSE"))
                        {
                            expdtList = LookUpService.GetSecurityToolBarDistinctValues(obj.GetFieldValue("EXCHANGE").ToString(),
                                obj.GetFieldValue("INSTRUMENTGROUP").ToString(), "EXPIRYDATE", obj.GetFieldValue("SHORTNAME").ToString(), "", -1);

                        }
                        else if (obj.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().Equals("OPTIDX") ||
                            obj.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().Equals("OPTSTK"))
                        {
                            expdtList = LookUpService.GetDistictValues(obj.GetFieldValue("EXCHANGE").ToString(),
                                    obj.GetFieldValue("INSTRUMENTNAME").ToString(), "EXPIRYDATE", obj.GetFieldValue("SHORTNAME").ToString(), "", -1);
                        }
                        else
                        {
                            expdtList = LookUpService.GetDistictValues(obj.GetFieldValue("EXCHANGE").ToString(),
                                    obj.GetFieldValue("INSTRUMENTGROUP").ToString(), "EXPIRYDATE", obj.GetFieldValue("SHORTNAME").ToString(), "", -1);
                        }

                        // _expDt is emptied before refilling, so keys from the previous symbol
                        // cannot map an expiry for the new one.
                        _expDt.Clear();
                        _expiryDateList = new ArrayList();
                        if (expdtList != null)
                        {
                            foreach (object eDt in expdtList)
                            {
                                // Each raw expiry is keyed by its upper-cased "ddMMMyyyy" text,
                                // and that key is what the dropdown shows. Every listed value must
                                // parse as a date, or Convert.ToDateTime throws.
                                DateTime dt1 = Convert.ToDateTime(eDt);
                                object key = dt1.ToString("ddMMMyyyy").ToUpper();
                                _expDt[key] = eDt;
                                _expiryDateList.Add(key);
                            }
                        }
                    }
                    // When opened from trade login on FONSE, the expiry is matched to the selected
                    // row's ExpiryDate by calendar day only, since both sides are formatted as
                    // "MM/dd/yyyy" before comparing.
                    if (_sender.Equals(CommandContextSender.TRADE_LOGIN) && exchange.Equals("FONSE"))
                    {
                        foreach (DictionaryEntry expdtVal in _expDt)
                        {
                            DateTime dt1 = Convert.ToDateTime(expdtVal.Value);
                            if (dt1.ToString("MM/dd/yyyy").Equals(Convert.ToDateTime(EltaDorApplication.SelectedRow["ExpiryDate"]).ToString("MM/dd/yyyy")))
                            {
                                _data[COLUMNDEFID_EXPIRYDATE] = expdtVal.Key;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the record's own expiry is matched by object equality against
                        // the raw values in _expDt, so the types must match too. With no match the
                        // expiry cell keeps its earlier value.
                        object objLabel = obj.GetFieldValue("EXPIRYDATE");
                        foreach (DictionaryEntry e in _expDt)
                        {
                            if (e.Value.Equals(objLabel))
                            {
                                _data[COLUMNDEFID_EXPIRYDATE] = e.Key;
                                break;
                            }
                        }
                    }


                    // Non-cash scrips default to FUTURE unless the group says option or spot.
                    productType = "FUTURE";
                    if (obj.GetFieldValue("INSTRUMENTGROUP").ToString() == "O")
                    {
                        productType = "OPTION";
                        // Editing strike or option type leaves the dropdown lists as they are,
                        // except that a strike edit refreshes the option types below.
                        if (sender != COLUMNDEFID_STRIKEPRICE && sender != COLUMNDEFID_OPTIONTYPE)
                        {
                            if (obj.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().Equals("OPTIDX") ||
                               obj.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().Equals("OPTSTK") ||
                               obj.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().Equals("OPTFUT"))
                            {
                                // measure holds one DataSet per list: index 0 has the OPTIONTYPE
                                // rows and index 1 has the STRIKEPRICE rows for this symbol and
                                // expiry. Each DataSet must contain at least one table, since
                                // Tables[0] is read directly.
                                measure = LookUpService.GetNewDistictValues(obj.GetFieldValue("EXCHANGE").ToString(),
                                        obj.GetFieldValue("INSTRUMENTNAME").ToString(), "OPTIONTYPE",
                                        obj.GetFieldValue("SHORTNAME").ToString(), obj.GetFieldValue("EXPIRYDATE").ToString(),
                                        obj.GetFieldValue("STRIKEPRICE").ToString(), -1);
                                productType = "OPTION";
                                if (sender != COLUMNDEFID_STRIKEPRICE && sender != COLUMNDEFID_OPTIONTYPE)
                                {
                                    _optionTypeList = new ArrayList();
                                    ds = (DataSet)measure[0];
                                    if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in ds.Tables[0].Rows)
                                        {
                                            _optionTypeList.Add(dr["OPTIONTYPE"].ToString());
                                        }
                                    }

                                    _strikePriceList = new ArrayList();
                                    ds = (DataSet)measure[1];
                                    if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in ds.Tables[0].Rows)
                                        {
                                            _strikePriceList.Add(dr["STRIKEPRICE"].ToString());
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // Other option names get both lists from the generic distinct
                                // lookup by instrument group and expiry.
                                _optionTypeList = LookUpService.GetDistictValues(obj.GetFieldValue("EXCHANGE").ToString(),
                                        obj.GetFieldValue("INSTRUMENTGROUP").ToString(), "OPTIONTYPE", obj.GetFieldValue("SHORTNAME").ToString(),
                                        obj.GetFieldValue("EXPIRYDATE").ToString());
                                _strikePriceList = LookUpService.GetDistictValues(obj.GetFieldValue("EXCHANGE").ToString(),
                                        obj.GetFieldValue("INSTRUMENTGROUP").ToString(), "STRIKEPRICE", obj.GetFieldValue("SHORTNAME").ToString(),
                                        obj.GetFieldValue("EXPIRYDATE").ToString());
                            }
                        }
                        else if (sender == COLUMNDEFID_STRIKEPRICE)
                        {
                            // A strike edit only refreshes the option types, because the valid
                            // types can depend on the chosen strike; the strike list is kept.
                            measure = LookUpService.GetNewDistictValues(obj.GetFieldValue("EXCHANGE").ToString(),
                                        obj.GetFieldValue("INSTRUMENTNAME").ToString(), "OPTIONTYPE",
                                        obj.GetFieldValue("SHORTNAME").ToString(), obj.GetFieldValue("EXPIRYDATE").ToString(),
                                        obj.GetFieldValue("STRIKEPRICE").ToString(), -1);
                            _optionTypeList = null;
                            _optionTypeList = new ArrayList();
                            ds = (DataSet)measure[0];
                            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    _optionTypeList.Add(dr["OPTIONTYPE"].ToString());
                                }
                            }
                        }

                        //one more time assignment
                        _data[COLUMNDEFID_STRIKEPRICE] = obj.GetFieldValue("STRIKEPRICE");
                        // Strike and option type are always taken from the record, even when the
                        // user edited them.
                        _data[COLUMNDEFID_OPTIONTYPE] = obj.GetFieldValue("OPTIONTYPE");

                    }
                    else if ((obj.GetFieldValue("INSTRUMENTGROUP").ToString() == "S") &&
                       (obj.GetFieldValue("INSTRUMENTNAME").ToString() == "SPREAD"))
                    {
                        productType = "SPREAD";

                        // Spread orders are forced to the "LO" category, and as non-options they
                        // carry no strike or option type.
                        _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                        _data[COLUMNDEFID_STRIKEPRICE] = "";
                        _data[COLUMNDEFID_OPTIONTYPE] = "";
                        _strikePriceList = null;
                        _optionTypeList = null;
                    }
                    else if (obj.GetFieldValue("INSTRUMENTGROUP").ToString() == "S")
                    {
                        productType = "SPOT";

                        _data[COLUMNDEFID_STRIKEPRICE] = "";
                        _data[COLUMNDEFID_OPTIONTYPE] = "";
                        _strikePriceList = null;
                        _optionTypeList = null;
                    }
                    else
                    {
                        // Futures keep productType FUTURE and drop any option detail and lists.
                        _data[COLUMNDEFID_STRIKEPRICE] = "";
                        _data[COLUMNDEFID_OPTIONTYPE] = "";
                        _strikePriceList = null;
                        _optionTypeList = null;
                    }
                    // Series is cleared for every non-cash scrip.
                    _data[COLUMNDEFID_SERIES] = "";

                }
                else
                {
                    //cash
                    productType = "CASH";

                    // Cash scrips have no expiry, strike or option lists.
                    _expiryDateList = null;
                    _strikePriceList = null;
                    _optionTypeList = null;

                }

                _data[COLUMNDEFID_TRADE_PRODUCTTYPE] = productType;

                // Market price is fetched only for new orders, not modifications. Outside NSE and
                // BSE a priced order with a non-MPT delivery flag fetches it. For MO or SL-M, an
                // MPT flag, or NSE and BSE, only a BULKORDER order type fetches it.
                if (_action != EltaDor.Utility.Enums.Action.Modify)
                {

                    if (!_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("MO") &&
                        !_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("SL-M") &&
                        !_data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString().Equals("MPT") &&
                        !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim().Equals("NSE") &&
                        !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim().Equals("BSE"))
                    {
                        GetLatestMarketPrice(obj.GetFieldValue("EXCHANGE").ToString(), obj.GetFieldValue("DFCSCRIPCODE").ToString(),
                                obj.GetFieldValue("TOKEN").ToString(), obj.GetFieldValue("SHORTNAME").ToString(),
                                  obj.GetFieldValue("COMPANYNAME").ToString());
                    }
                    else if (_data[COLUMNDEFID_ORDERTYPE].ToString().Trim().Equals("BULKORDER"))
                    {
                        GetLatestMarketPrice(obj.GetFieldValue("EXCHANGE").ToString(), obj.GetFieldValue("DFCSCRIPCODE").ToString(),
                                obj.GetFieldValue("TOKEN").ToString(), obj.GetFieldValue("SHORTNAME").ToString(),
                                    obj.GetFieldValue("COMPANYNAME").ToString());
                    }
                }
                
                //To show ISINNO in Quote and Portfolio in sender window
                _data[COLUMNDEFID_TRADE_ISINNO1] = string.Empty;
                // The using block disposes the data access object even when the query throws.
                using (SecuritiesDAL secDAL = new SecuritiesDAL())
                {
                    if (!string.IsNullOrEmpty(obj.GetFieldValue("ISINCODE").ToString()))
                    {
                        // Single quotes are doubled so an ISIN containing one stays inside the SQL
                        // string literal, e.g. O'X becomes O''X.
                        string isinCode = obj.GetFieldValue("ISINCODE").ToString().Replace("'", "''");
                        if ((exchange.Equals(ExchangeConstants.NSE)) || (exchange.Equals(ExchangeConstants.BSE)))
                        {
                            // An NSE scrip is checked against the BSE master and a BSE scrip
                            // against the NSE master. The result is whatever GetIndexToken returns
                            // for that ISIN query.
                            if (exchange.Equals(ExchangeConstants.NSE))
                            {
                                _data[COLUMNDEFID_TRADE_ISINNO1] = secDAL.GetIndexToken("Select ISINCode from BSEScripMaster where ISINCode='" + isinCode + "'");
                            }
                            else if (exchange.Equals(ExchangeConstants.BSE))
                            {
                                _data[COLUMNDEFID_TRADE_ISINNO1] = secDAL.GetIndexToken("Select ISINCode from NSEScripMaster where ISINCode='" + isinCode + "'");
                            }
                        }
                    }
                }




                // Success: every field above has been written from the found record.
                return true;


            }
            //scrip not found, so blank all
            _data[COLUMNDEFID_TRADE_SCRIP] = "";
            // No scrip matched. The identity and quantity cells are blanked so the row never mixes
            // old scrip data with new inputs.
            _data[COLUMNDEFID_INSTRUMENTNAME] = "";
            _data[COLUMNDEFID_CODE] = "";
            _data[COLUMNDEFID_SYMBOL] = "";
            _data[COLUMNDEFID_SERIES] = "";
            _data[COLUMNDEFID_TRADE_TOTALQTY] = "";
            // This exchange is the value rewritten for the lookup, not the re-read column. MCXSX,
            // CDNSE and CDBSE show prices with four decimals and the rest with two.
            if (exchange.Equals(ExchangeConstants.MCXSX) || exchange.Equals(ExchangeConstants.CDNSE)
                 || exchange.Equals(ExchangeConstants.CDBSE))
            {
                _data[COLUMNDEFID_TRADE_PRICE] = "0.0000";
            }
            else
            {
                _data[COLUMNDEFID_TRADE_PRICE] = "0.00";

            }
            // The dropdown lists are dropped so the grid offers no expiries, strikes or option
            // types for an unknown scrip.
            _expiryDateList = null;
            _strikePriceList = null;
            _optionTypeList = null;
            return false;
        }

        /// <summary>
        /// Splits the record's WareHouse field on '~', so "A~B" gives a two-item list of "A" and
        /// "B". An empty field returns null rather than an empty list.
        /// </summary>
        private static IList GetWareHouseLocations(ExternalFields externObj)
        {
            string[] locationList = null;
            string warelocation = externObj.GetFieldValue("WareHouse").ToString();
            if (!string.IsNullOrEmpty(warelocation))
            {
                locationList = warelocation.Split('~');
            }
            return locationList;
        }

        /// <summary>
        /// Asks the feed API for one column of one ticker and returns "exchange|ticker|LTP|Close|".
        /// The reply must be a JSON object whose string field "data" itself holds a JSON array of
        /// quote objects.
        /// </summary>
        private string GetQuoteDetails(string exchange, string scripCode, string ColName)
        {
            string result = null ;
            string serviceResult = null;
            JavaScriptSerializer js;

            try
            {
                // result first holds the query, e.g. "Tickers=NSE.123&Columns=LTP", and is then
                // reused for the response text.
                result = "Tickers=" + exchange + "." + scripCode + "&Columns="+ ColName;
                js = new JavaScriptSerializer();
                string url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + result;
                WebRequestProcessor reqProcessor = new WebRequestProcessor(url);
                result = reqProcessor.GetResponse();
                
                // Deserialising to a string dictionary requires every top-level value to be a
                // string. Any other shape throws and the method returns null.
                var parentJson = js.Deserialize<Dictionary<string, string>>(result);
                if (parentJson != null)
                {
                    // When the array is empty, result still holds the raw response text, and that
                    // text is returned as is.
                    var dataJson = js.Deserialize<List<Dictionary<string, string>>>(parentJson["data"].ToString());
                    if (dataJson != null && dataJson.Count > 0)
                    {
                        int i = 0;
                        foreach (Dictionary<string, string> quoteObj in dataJson)
                        {
                            // Each pass overwrites result, so the returned string reflects the
                            // last quote in the array. Each quote must have exchange, ticker, LTP
                            // and Close keys or the lookup throws.
                            result = quoteObj["exchange"].ToString() + "|" + quoteObj["ticker"].ToString() + "|" + quoteObj["LTP"].ToString() + "|" + quoteObj["Close"].ToString() + "|";
                            i++;
                        }
                    }
                }

                // serviceResult is assigned only after every step succeeds.
                serviceResult = result;

            }
            catch
            {
            }

            // Null means the request, parsing or a key lookup failed, since the empty catch
            // swallows every exception.
            return serviceResult;
        }
    }
}
