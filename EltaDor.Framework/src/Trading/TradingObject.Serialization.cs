/*
 * Checks whether a scrip suits the current order type, supplies pick lists by key, copies the
 * object through binary serialization, and builds the delimited request string sent for an order.
 * AddScrip looks the symbol up, tests it against _orderType, may rewrite the exchange code, stores
 * that code with SetValue and passes it to GetLookUpValueandAddtoContainer. GetRequestString walks
 * a static list of column definitions over the shared _data dictionary and writes key, value
 * delimiter, value and field delimiter for each column. A static flag on DataEntryView switches it
 * to the pledge/release column set, and one call clears that flag. Clone works through
 * GetObjectData, because BinaryFormatter calls that method for ISerializable types.
 */
namespace EltaDor.Framework.Trading
{
    #region Namespaces

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Windows.Forms;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Views;
    using EltaDor.TradeAPI.Entity;
    using EltaDor.TradeAPI.Manager;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;

    #endregion

    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {
        #region Class based Methods

        /// <summary>
        /// Static, so one value is shared by every TradingObject in the process.
        /// </summary>
        public static string _senderform = string.Empty;

        /// <summary>
        /// Dictionary of Column ID Vs Column Name(Key) mapping. 
        /// and format is specified for bulkorder to be send along with value as Web BulkOrder String
        /// </summary>
        private static Dictionary<string, int> _columnDefinitionMapping = FillColumnDefinitionKeyIdMapping();

        /// <summary>
        /// static Collection of Columndefs
        /// </summary>
        private static ArrayList _tradingParametercolumnDefs = fillTOColumnDefsOfTradingParameter();


        //************************************************//

        /// <summary>
        /// Adds the scrip.
        /// </summary>
        /// <param name="sourceName">Name Of the Source</param>
        /// <param name="scripCode">ScripCode</param>
        /// <param name="umc">UMC</param>
        /// <param name="shortName">ShortName</param>
        /// <param name="longName">LongName</param>
        /// <returns>ReturnValue</returns>
        public bool AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // Holds the lookup row for the scrip; it stays null when the lookup finds nothing, and
            // the method then returns false at the end.
            ExternalFields symbolDetail;

            // The ToUpper comparison means "any" in any letter case also takes this branch. It
            // uses the configured default exchange and looks up by umc alone, without scripCode.
            if (sourceName.ToUpper().Equals("ANY"))
            {
                symbolDetail = LookUpService.GetLookUpValue(ConfigurationService.GetDefaultExchange(), umc, null, null, false);
            }
            else
            {
                symbolDetail = LookUpService.GetLookUpValue(sourceName, umc, scripCode, null, false);
            }

            if (symbolDetail != null)
            {
                // The instrument group code, such as "E", "F" or "O", drives every order-type
                // check in the switch below.
                string instrumentGroup = symbolDetail.GetFieldValue("INSTRUMENTGROUP").ToString();
                // The symbol is written before the order-type checks, so _data holds the new short
                // name even when a check below returns false.
                _data[COLUMNDEFID_SYMBOL] = symbolDetail.GetFieldValue("SHORTNAME");
                // Each case either rejects the scrip by returning false or may rewrite sourceName.
                // Order types with no case here accept any scrip and keep the exchange code
                // unchanged.
                switch (_orderType)
                {
                    case TradeOrderType.AHOQuote:
                    case TradeOrderType.AHOQuoteFirstOrderBookSecond:
                        // Quote order types accept only group "E", and they also reject the two
                        // commodity codes named here.
                        if (!instrumentGroup.Equals("E") || sourceName.Equals("NCDEX") || sourceName.Equals("MCX"))
                            return false;
                        break;
                    case TradeOrderType.Bundled:
                    case TradeOrderType.Trigger:
                        // The reverse of the quote rule: group "E" and the two commodity codes are
                        // rejected, and the inner switch then requires one of four derivative
                        // groups.
                        if (sourceName.Equals("NCDEX") || sourceName.Equals("MCX") || instrumentGroup.Equals("E"))
                            return false;
                        switch (instrumentGroup)
                        {
                            case "F":
                            case "O":
                            case "S":
                            case "SP":
                                // Only the two main codes are renamed; the other branches assign
                                // the same value back. For example, "NSE" with group "O" becomes
                                // "FONSE", while "CDNSE" stays "CDNSE". An exchange matching none
                                // of the branches is kept as given and still accepted.
                                if (sourceName == "NSE") sourceName = "FONSE";
                                else if (sourceName == "BSE") sourceName = "FOBSE";
                                else if (sourceName == "CDNSE") sourceName = "CDNSE";
                                else if (sourceName == "CDBSE") sourceName = "CDBSE";
                                //******************* Added for MCXSX Exchange *******************
                                else if (sourceName == "MCXSX") sourceName = "MCXSX";

                                //added for AUCTION Session in BSE
                                else if (sourceName == "BSEAU") sourceName = "BSEAU";
                                break;
                            default:
                                // Any group other than F, O, S or SP makes a Bundled or Trigger
                                // order refuse the scrip.
                                return false;
                        }
                        break;
                    case TradeOrderType.INT:
                    case TradeOrderType.ExAutomatedExercise:
                        // These order types reject the six listed exchange codes, so only scrips
                        // on other exchanges get through.
                        if (sourceName.Equals("NSE") || sourceName.Equals("BSE") || sourceName.Equals("FONSE") || sourceName.Equals("FOBSE") || sourceName.Equals("CDNSE") || sourceName.Equals("CDBSE"))
                            return false;
                        break;
                    case TradeOrderType.WebBulk:
                        // Bulk orders accept every instrument group. Only futures and options on
                        // the two main codes are moved to their derivative codes.
                        if (instrumentGroup.Equals("F") || instrumentGroup.Equals("O"))
                        {
                            if (sourceName.Equals("NSE"))
                            {
                                sourceName = "FONSE";
                            }
                            else if (sourceName.Equals("BSE"))
                            {
                                sourceName = "FOBSE";
                            }
                        }
                        break;
                    case TradeOrderType.ExOfflineAllocation:
                    case TradeOrderType.ExOnlineAllocation:
                        // Allocation order types accept only the F and O groups; any other group
                        // returns false.
                        if (instrumentGroup.Equals("F") || instrumentGroup.Equals("O"))
                        {
                            if (sourceName.Equals("NSE"))
                            {
                                sourceName = "FONSE";
                            }
                            else if (sourceName.Equals("BSE"))
                            {
                                sourceName = "FOBSE";
                            }
                        }
                        else
                            return false;
                        break;
                    case TradeOrderType.MTC:
                        // MTC remaps only "NSE" derivatives to "FONSE"; a "BSE" code is left as it
                        // is.
                        if (sourceName == "NSE")
                        {
                            if (instrumentGroup.Equals("F") || instrumentGroup.Equals("O"))
                            {
                                sourceName = "FONSE";
                            }
                        }
                        break;
                }
                // The exchange code, possibly rewritten above, is stored before the container
                // lookup. No branch rewrites "ANY", so "ANY" itself is stored here rather than the
                // default exchange.
                SetValue(COLUMNDEFID_TRADE_EXCHANGE, sourceName);

                if (sourceName.ToUpper().Equals("ANY"))
                    return GetLookUpValueandAddtoContainer(ConfigurationService.GetDefaultExchange(), "", umc, "", "", "", "", "", instrumentGroup, ADDSCRIP);
                else
                    return GetLookUpValueandAddtoContainer(sourceName, "", umc, scripCode, "", "", "", "", instrumentGroup, ADDSCRIP);
            }
            // Reached only when the symbol lookup returned null.
            return false;
        }

        /*      METHOD GetListValue(key)
         *      RETURN: ENTRY-VALUES LISTS..
         */
        public IList GetListValue(string key)
        {
            // Public entry point that passes the key straight to the private resolver.
            return GetListValues(key);
        }

        /*      METHOD GetListValues(key)
         *      RETURN: ENTRY-VALUES LISTS (FROM DIFFERENT OBJECT OR DIFFERENT LOGIC)..
         */
        private IList GetListValues(string key)
        {
            // Some keys return lists cached on the instance, which may be null if they were never
            // filled. Others fetch from ListService on each call. A few return null when the order
            // type does not match, and an unknown key throws.
            switch (key)
            {
                case ("EXCHANGE"): return _exchangeList;
                case ("MARKETSEGEMENTLIST"): return _marketSegementList;
                case ("EXPIRYDATE"): return _expiryDateList;
                case ("STRIKEPRICE"): return _strikePriceList;
                case ("OPTIONTYPE"): return _optionTypeList;
                case ("TRADINGACCOUNTS"): return _tradingAccountList;
                case ("PRODUCTTTYPES"): return _productTypeList;
                case ("NSEL_PRODUCTTTYPES"): return ListService.GetListValue("NSEL_PRODUCTTTYPES");
                case ("MCXSX_PRODUCTTTYPES"): return ListService.GetListValue("MCXSX_PRODUCTTTYPES");
                case ("DELIVERYTYPES"): return _deliveryType;
                case ("PRODUCTTTYPESBSE"): return _productTypeListBSE;
                case ("ORDEROPENCLOSE"):
                case ("COVEREDUNCOVERED"):
                case ("MFAON"):
                    // The ContainsKey check means a missing order-type column gives null instead
                    // of an exception. Any order type other than the two listed also falls to
                    // null.
                    if (_data.ContainsKey(COLUMNDEFID_ORDERTYPE) && (_data[COLUMNDEFID_ORDERTYPE].ToString() == "DERIVATIVEORDER" || _data[COLUMNDEFID_ORDERTYPE].ToString() == "BULKORDER")) return ListService.GetListValue(key);
                    break;
                case ("BUYSELLTYPES"):
                    // Every matching order type gets the "BulkOrderBuySell" list, not a list named
                    // after the key that was asked for.
                    if (_data.ContainsKey(COLUMNDEFID_ORDERTYPE) && (_data[COLUMNDEFID_ORDERTYPE].ToString() == "BULKORDER" || _data[COLUMNDEFID_ORDERTYPE].ToString() == "EXENTRY" || _data[COLUMNDEFID_ORDERTYPE].ToString() == "BASKETORDER")) return ListService.GetListValue("BulkOrderBuySell");
                    break;
                case ("ACCOUNTTYPE"): return ListService.GetListValue("ACCOUNTTYPE");
                case ("PROCLI"):
                case ("BSEPROCLI"):
                    // The choice rests on the current exchange, not on the key: a BSE trade gets
                    // the BSE list even when "PROCLI" is requested, and any other exchange gets
                    // the plain list even for "BSEPROCLI".
                    if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString() == "BSE")
                        return ListService.GetListValue("BSEPROCLI");
                    return ListService.GetListValue("PROCLI");

                case ("BULKPROCLI"):
                    return ListService.GetListValue("BULKPROCLI");
                case ("EXTYPE"):
                    // Both allocation order types share one list; every other order type gets the
                    // delivery-intention list.
                    if (_orderType == TradeOrderType.ExOnlineAllocation || _orderType == TradeOrderType.ExOfflineAllocation)
                        return ListService.GetListValue("ExOfflineType");
                    else
                        return ListService.GetListValue("DeliveryIntentionExType");
                case ("WAREHOUSES"): return _wareHouseLoactions;
                case ("ORDERCATEGORY"): return _orderCategory;
                case ("ORDERTYPELIST"): return ListService.GetListValue("ORDERTYPELIST");
                case ("ORDERTYPELISTEQUITY"):
                    // The ToUpper comparison accepts the code in any letter case and switches to
                    // the OFS variant of the list.
                    if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().ToUpper().Equals("OFSNSE"))
                        return ListService.GetListValue("ORDERTYPELISTOFSEQUITY");
                    else
                        return ListService.GetListValue("ORDERTYPELISTEQUITY");
                case ("FA_FADExchangeList"): return ListService.GetListValue("FA_FADExchangeList");
                case ("PARTICIPANTCLIENTS"): return _paticipantClient;
                case ("OrderTakenBy"): return ListService.GetListValue("OrderTakenBy");
                case ("OrderRead"): return ListService.GetListValue("OrderRead");
                case ("SIPEXCHANGELIST"): return ListService.GetListValue("SIPEXCHANGELIST");
                case ("EXCHANGELISTDERIVATIVE"): return ListService.GetListValue("EXCHANGELISTDERIVATIVE");
                // The cached field is refreshed from the main form controller on every request, so
                // the copy that GetObjectData writes is whatever the last request loaded.
                case ("FREQUENCYLIST"): _frequencyList = EltaDorApplication.MainFormController.FrequencyList; return (IList)_frequencyList;
                case ("FA_FADExchangeListNotANY"): return ListService.GetListValue("FA_FADExchangeListNotANY");
                case ("INSTRUMENTNAME"):
                // These keys are recognised but have no list; they break out to the final return
                // null instead of throwing.
                case ("DELIVERYTERMS"): break;
                // Unknown keys throw, so callers must pass one of the keys listed above.
                default: throw new Exception("No List");
            }
            return null;
        }

        /// <summary>
        /// Makes a deep copy by serializing into memory and reading back. The copy holds only what
        /// GetObjectData writes, and every object reachable from those values must be serializable
        /// or Serialize throws.
        /// </summary>
        public object Clone()
        {


            BinaryFormatter bf = new BinaryFormatter();

            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, this);
            // Rewinds the stream before reading; without this, Deserialize would start at the end
            // of the written data.
            ms.Seek(0, SeekOrigin.Begin);
            TradingObject tradingObject = (TradingObject)bf.Deserialize(ms);

            return tradingObject;
        }



        /// <summary>
        /// Writes each field under a name, paired with an "is…" flag so the reading side can tell a
        /// null field from a present one. _data and the account dictionary are first serialized
        /// into a MemoryStream, and the stream object is stored, so the reader must deserialize
        /// that buffer a second time. The names written here must match the names the reading
        /// constructor asks for.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this._data != null)
            {


                // A second formatter serializes the whole dictionary on its own. Every key and
                // value in _data must therefore be serializable, or this throws before any field
                // is added.
                BinaryFormatter bf = new BinaryFormatter();

                MemoryStream ms = new MemoryStream();
                bf.Serialize(ms, this._data);

                info.AddValue("isData", true);
                info.AddValue("_data", ms, ms.GetType());
            }
            else
            {
                info.AddValue("isData", false);
            }

            // The runtime type of each value is passed explicitly, so the entry is stored with its
            // actual type rather than object.
            info.AddValue("_messageType", this._messageType, this._messageType.GetType());
            info.AddValue("_valueDelimeter", this._valueDelimeter);
            info.AddValue("_fieldDelimeter", this._fieldDelimeter);
            info.AddValue("_action", this._action, this._action.GetType());
            info.AddValue("_buyOrSell", this._buyOrSell, this._buyOrSell.GetType());
            info.AddValue("_orderType", this._orderType, this._orderType.GetType());

            // Each optional field follows the same pattern: a true flag plus the value when
            // present, otherwise only a false flag.
            if (_expDt != null)
            {
                info.AddValue("isExpDt", true);
                info.AddValue("_expDt", this._expDt, this._expDt.GetType());
            }
            else
            {
                info.AddValue("isExpDt", false);
            }

            if (_exchangeList != null)
            {
                info.AddValue("isExchangeList", true);
                info.AddValue("_exchangeList", this._exchangeList, this._exchangeList.GetType());
            }
            else
            {
                info.AddValue("isExchangeList", false);
            }

            if (_marketSegementList != null)
            {
                info.AddValue("isMarketSegementList", true);
                info.AddValue("_marketSegementList", this._marketSegementList, this._marketSegementList.GetType());
            }
            else
            {
                info.AddValue("isMarketSegementList", false);
            }

            if (_expiryDateList != null)
            {
                info.AddValue("isExpiryDateList", true);
                info.AddValue("_expiryDateList", this._expiryDateList, this._expiryDateList.GetType());
            }
            else
            {
                info.AddValue("isExpiryDateList", false);
            }

            if (_strikePriceList != null)
            {
                info.AddValue("isStrikePriceList", true);
                info.AddValue("_strikePriceList", this._strikePriceList, this._strikePriceList.GetType());
            }
            else
            {
                info.AddValue("isStrikePriceList", false);
            }

            if (_optionTypeList != null)
            {
                info.AddValue("isOptionTypeList", true);
                info.AddValue("_optionTypeList", this._optionTypeList, this._optionTypeList.GetType());
            }
            else
            {
                info.AddValue("isOptionTypeList", false);
            }

            if (_tradingAccountList != null)
            {
                info.AddValue("isTradingAccountList", true);
                info.AddValue("_tradingAccountList", this._tradingAccountList, this._tradingAccountList.GetType());
            }
            else
            {
                info.AddValue("isTradingAccountList", false);
            }

            if (_productTypeList != null)
            {
                info.AddValue("isProductTypeList", true);
                info.AddValue("_productTypeList", this._productTypeList, this._productTypeList.GetType());
            }
            else
            {
                info.AddValue("isProductTypeList", false);
            }

            if (_productTypeListBSE != null)
            {
                info.AddValue("isProductTypeListBSE", true);
                info.AddValue("_productTypeListBSE", this._productTypeListBSE, this._productTypeListBSE.GetType());
            }
            else
            {
                info.AddValue("isProductTypeListBSE", false);
            }
            if (_deliveryType != null)
            {
                info.AddValue("isDeliveryType", true);
                info.AddValue("_deliveryType", this._deliveryType, this._deliveryType.GetType());
            }
            else
            {
                info.AddValue("isDeliveryType", false);
            }
            if (_orderCategory != null)
            {
                info.AddValue("isOrderCategory", true);
                info.AddValue("_orderCategory", this._orderCategory, this._orderCategory.GetType());
            }
            else
            {
                info.AddValue("isOrderCategory", false);
            }
            if (this._paticipantClient != null)
            {
                info.AddValue("isPaticipant", true);
                info.AddValue("_paticipantClient", this._paticipantClient, this._paticipantClient.GetType());
            }
            else
            {
                info.AddValue("_paticipantClient", false);
            }
            if (_frequencyList != null)
            {
                info.AddValue("frequencyList", true);
                info.AddValue("_frequencyList", this._frequencyList, this._frequencyList.GetType());
            }
            else
            {
                info.AddValue("_frequencyList", false);
            }

            // Serialized into its own stream in the same way as _data, so the reader must unpack
            // the stored MemoryStream to get the dictionary back.
            if (_tradingAccountAndDeliveryFlagDictionary != null)
            {


                BinaryFormatter bf = new BinaryFormatter();

                MemoryStream ms = new MemoryStream();
                bf.Serialize(ms, this._tradingAccountAndDeliveryFlagDictionary);

                info.AddValue("istradingAccountAndDeliveryFlagDictionary", true);
                info.AddValue("_tradingAccountAndDeliveryFlagDictionary", ms, ms.GetType());
            }
            else
            {
                info.AddValue("istradingAccountAndDeliveryFlagDictionary", false);
            }
        }

        /// <summary>
        /// Gets the request string.
        /// </summary>
        /// <returns> The Request in a string </returns>
        public string GetRequestString()
        {
            // Collects one "key, delimiter, value, delimiter" fragment per column definition, in
            // list order.
            var sResult = new StringBuilder();

            // The flag is static on the view, so it applies to whichever trading object builds a
            // request next; this branch clears it after one use.
            if (DataEntryView._isPledgeReleaseOrder)
            {
                // The pledge/release column list is filled lazily the first time it is found
                // empty, and is then reused.
                if (_pledgeReleaseParametercolumnDefs.Count <= 0)
                {
                    _pledgeReleaseParametercolumnDefs = fillTOColumnDefsOfPledgeReleaseParameter();
                }

                foreach (ColumnDefinition colDef in _pledgeReleaseParametercolumnDefs)
                {
                    // A missing or null value becomes "", which the type checks below replace with
                    // a default.
                    object value = this._data[colDef.ID];

                    if (value == null)
                        value = "";
                    // Fragment parts are key, value delimiter, value and field delimiter. If the
                    // delimiters are '=' and '$', as the literal suffixes appended further down
                    // assume, a blank String column with key SCRIP gives "SCRIP= $".
                    object[] s = new object[4];
                    s[0] = colDef.Key;
                    s[1] = _valueDelimeter;

                    if (colDef.ColumnType.Equals(EltaDor.Utility.Enums.ColumnType.String))
                    {
                        // The blank test trims first, so a value of only spaces counts as empty:
                        // String columns send " ", Int columns "0", Double columns "0.00", and
                        // other types send the raw text.
                        s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? " " : value.ToString();
                    }
                    else if (colDef.ColumnType.Equals(EltaDor.Utility.Enums.ColumnType.Int))
                    {
                        s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? "0" : value.ToString();
                    }
                    else if (colDef.ColumnType.Equals(EltaDor.Utility.Enums.ColumnType.Double))
                    {
                        s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? "0.00" : value.ToString();
                    }
                    else
                    {
                       
                        s[2] = value.ToString();
                    }
                    s[3] = _fieldDelimeter;
                    sResult.AppendFormat("{0}{1}{2}{3}", s);
                }
                // Cleared so the next request, from any instance, uses the normal trading
                // parameters.
                DataEntryView._isPledgeReleaseOrder = false;
                return sResult.ToString();
            }
            else
            {
                // The shared static column list fixes both the set of keys and their order in the
                // request.
                foreach (ColumnDefinition colDef in _tradingParametercolumnDefs)
                {
                    // Every column ID in the static list is read from _data; a null entry is sent
                    // as the type default.
                    object value = _data[colDef.ID];

                    if (value == null)
                        value = "";

                    object[] s = new object[4];
                    // When advancing stop loss is enabled and the trailing flag is true, the
                    // REMARKS value gets the stop-loss settings appended. Remarks "X" becomes "X
                    // AdvancingSL=…,InitialPrice=…,TriggerGap=…", and blank remarks start with a
                    // space.
                    s[0] = colDef.Key;
                    s[1] = _valueDelimeter;

                    //***  AdvisorySL Changes start  ***//

                    if (ConfigurationService.AdvancingStopLoss &&
                        _data.ContainsKey(COLUMNDEFID_isTrailingStopLoss) &&
                        !_data[COLUMNDEFID_isTrailingStopLoss].Equals("") &&
                        s[0].Equals("REMARKS") &&
                        System.Convert.ToBoolean(_data[COLUMNDEFID_isTrailingStopLoss]))
                    { value += " AdvancingSL=" + _data[COLUMNDEFID_OnLTPChange] + ",InitialPrice=" + _data[COLUMNDEFID_FirstOrderPrice] + ",TriggerGap=" + _data[COLUMNDEFID_TriggerModify]; }

                    //***  AdvisorySL Changes end  ***//

                    if (colDef.ColumnType.Equals(ColumnType.String))
                    {
                        // On the four commodity exchange codes, market segment "SL" is sent as
                        // "RL"; any other segment or exchange goes out unchanged.
                        if (colDef.Key.Equals("MARKETSEGMENT") && this._data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString().Equals("SL") &&
                            (this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX") || this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX") || this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMNSE") || this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMBSE")))
                        {
                            s[2] = "RL";
                        }
                        else if (colDef.Key.Equals("EXCHANGE") && this._data[COLUMNDEFID_TRADINGOBJECTOWNER].ToString().Equals("COMBINEDNETPOSITION") && this._data[COLUMNDEFID_ORDERSTATUS].ToString().Equals("Product Conversion"))
                        {
                            // For a product conversion raised from the combined net position, the
                            // two equity exchange codes are sent as "EQUITY", and the SCRIP column
                            // below sends the ISIN instead of the scrip.
                            if (value.Equals("NSE") || value.Equals("BSE"))
                            {
                                s[2] = "EQUITY";
                            }
                            else
                                s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? " " : value.ToString();
                        }
                        else if (colDef.Key.Equals("SCRIP") && this._data[COLUMNDEFID_TRADINGOBJECTOWNER].ToString().Equals("COMBINEDNETPOSITION") && this._data[COLUMNDEFID_ORDERSTATUS].ToString().Equals("Product Conversion"))
                        {
                            if (this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NSE") || this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("BSE"))
                            {
                                s[2] = this._data[COLUMNDEFID_TRADE_ISINNO].ToString();
                            }
                            else
                                s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? " " : value.ToString();
                        }
                        else
                        {
                            s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? " " : value.ToString();
                        }
                    }
                    else if (colDef.ColumnType.Equals(ColumnType.Int))
                    {
                        // With the NCDEX quantity setting on, disclosed quantity is turned into
                        // lots by integer division. For example, 250 with a lot size of 100 sends
                        // 2.
                        if (colDef.Key.Equals("DISCLOSEDQUANTITY") && this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                        {
                            s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? "0" : (Convert.ToInt32(value) / (Convert.ToInt32(this._data[COLUMNDEFID_LOTSIZE].ToString()))).ToString();
                        }
                        else
                        {
                            s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? "0" : value.ToString();
                        }
                    }
                    else if (colDef.ColumnType.Equals(ColumnType.Double))
                    {
                        s[2] = string.IsNullOrEmpty(value.ToString().Trim()) ? "0.00" : value.ToString();
                        // For an option market buy ("1" in the market column) under price
                        // protection, the price comes from market depth for the total quantity
                        // instead of the entered value.
                        if (colDef.ID.Equals(COLUMNDEFID_TRADE_PRICE) && EltaDorApplication.DealerInfo.MarketOrderPriceProtection && this._data[COLUMNDEFID_INSTRUMENTNAME].ToString().Trim().StartsWith("OPT") && this._data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().Trim().Equals("B") && this._data[COLUMNDEFID_TRADE_MARKET].ToString().Trim().Equals("1"))
                        {
                            double dPrice = 0;
                            dPrice = GetPriceFromMDepth(this._data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim(), this._data[DFCSCRIPCODE].ToString().Trim(), Convert.ToDouble(this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString()));
                            s[2] = dPrice.ToString();
                        }
                    }
                    else
                    {
                        s[2] = value.ToString();
                    }

                    s[3] = _fieldDelimeter;
                    sResult.AppendFormat("{0}{1}{2}{3}", s);
                }

                // Extra settings are appended after all columns, so they follow the last field
                // delimiter.
                if (this._data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE") && PreferencesController.IsMyNetPositionOpen)
                {
                    sResult.Append("SETTLEMENTKEY=MNP$");
                }
                if (this._data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("REJECTEDSIPRERUN"))
                {
                    // The swap happens only if the exact text "ACTION=ADDORDER$" appears, which
                    // needs those delimiters and that action value.
                    sResult.Replace("ACTION=ADDORDER$", "ACTION=ADDSIPREJECTEDORDER$");
                }
                // Bulk orders carry a trailing flag that is not one of the column definitions.
                if (_orderType.Equals(TradeOrderType.WebBulk))
                {
                    sResult.Append("BulkOrder=1$");
                }

                return sResult.ToString();
            }
        }

        /// <summary>
        /// Returns a new empty dictionary on each call; nothing is added to it.
        /// </summary>
        public Dictionary<String, String> GetAPIRequestString()
        {
            Dictionary<String, String> dataCollection = new Dictionary<string, string>();

            return dataCollection;
        }

        public string GetRequestParameters()
        {
            return null;
        }

        public void SetResponseString(string requestString)
        {
        }

        /// <summary>
        /// These values are static, so all TradingObject instances share one copy, and a change
        /// made through one instance is seen by every other.
        /// </summary>
        private static string _bulkCsv = string.Empty;
        private static string _selDel = string.Empty;
        private static string _tradingAcc = string.Empty;
        private static string _DeliveryType = string.Empty;
        private static string _TotalQty = string.Empty;
        private static string _ClientCode = string.Empty;
        private static string _Ordcategory = string.Empty;
        private static string _price = string.Empty;
        private static string _orderTerm = string.Empty;
        private static string _disclosedQty = string.Empty;
        private static string _Validity = string.Empty;
        private static string _ValidityDate = string.Empty;
        private static string _TrigPrice = string.Empty;
        private static string _ProtPrice = string.Empty;
        private static bool _mtrade = false;
        private static int _ordersliceid = 0;


        static bool _mpLoPrice = true;
        #endregion

        /// <summary>
        /// Gets the type of the message.
        /// </summary>
        /// <value>
        /// The type of the message.
        /// </value>
        public TradingType MessageType
        {
            // The same field is written into the serialization data by GetObjectData.
            get { return _messageType; }
            set { _messageType = value; }
        }
    }
}
