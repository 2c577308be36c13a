/*
 * Builds the pick lists an order form offers and the defaults it starts from: exchanges by order
 * type, trading accounts with each account's delivery flag, delivery types by side and action, the
 * default disclosed quantity and the scrip's market lot. The methods share the order's _data
 * columns and write _exchangeList, _tradingAccountList, _deliveryType and
 * _tradingAccountAndDeliveryFlagDictionary. FillTradingAccountListAndUpdateProCli sets the client
 * name, PROCLI and account-reference columns, and fills accounts through
 * GetListFormTradingAccountList, which clears and refills the flag dictionary. GetDeliveryFlag,
 * GetDeliVeryTypeList and BindDeliveryList read that dictionary, so delivery types follow the
 * latest account fill. Several methods swallow exceptions and fall back to 0, null or a partial
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Holds the order details used while entering or changing a trade.
    /// </summary>
    public partial class TradingObject
    {
        #region Private Methods  

        /// <summary>
        /// Gets the default disclosed qty.
        /// </summary>
        /// <param name="exchange">The exchange.</param>
        /// <returns></returns>
        private int GetDefaultDisclosedQty(string exchange)
        {
            try
            {
                // Matching is exact and case-sensitive, so any exchange not listed, such as
                // "FONSE" or a lower-case "nse", falls through the switch and keeps this 0; a null
                // exchange matches no case and also gives 0.
                int disclosedQty = 0;
                switch (exchange)
                {
                    case "NSE":
                        disclosedQty = PreferencesController.DisclosedQtyNSEEQ;
                        break;
                    case "BSE":
                        disclosedQty = PreferencesController.DisclosedQtyBSEEQ;
                        break;
                    case "CDNSE":
                        disclosedQty = PreferencesController.DisclosedQtyCDNSE;
                        break;
                    case "CDBSE":
                        disclosedQty = PreferencesController.DisclosedQtyCDBSE;
                        break;
                    case "MCX":
                        disclosedQty = PreferencesController.DisclosedQtyMCX;
                        break;
                    case "NCDEX":
                        disclosedQty = PreferencesController.DisclosedQtyNCDEX;
                        break;
                    case "COMNSE":
                        disclosedQty = PreferencesController.DisclosedQtyCOMNSE;
                        break;
                    case "COMBSE":
                        disclosedQty = PreferencesController.DisclosedQtyCOMBSE;
                        break;
                }
                return disclosedQty;
            }
            catch
            {
                // Any exception raised while reading a preference also yields 0, so a caller
                // cannot tell a failure from an unset default.
                return 0;
            }
        }

        /// <summary>
        /// Fills the exchange list.
        /// </summary>
        /// <param name="orderType">Type of the order.</param>
        private void FillExchangeList(string orderType)
        {
            // A null or empty order type, or one that none of the branches below matches, leaves
            // _exchangeList as it was. Every comparison is exact and case-sensitive, so
            // "SlicingOrder" and "OrderInstruction" must arrive in that mixed case.
            if (!string.IsNullOrEmpty(orderType))
            {
                if ((orderType.Equals("EQUITYORDER")) || (orderType.Equals("EQUITYFASTORDER")))
                {
                    // Only buy orders (indicator "B", compared after upper-casing) are offered
                    // exchange lists that include OFS; sell and any other indicator get the plain
                    // equity list.
                    if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().ToUpper().Equals("B"))
                    {

                        // When the form was opened for an NSE OFS order, the buy list narrows to
                        // the OFS exchange entries alone.
                        if (OFSNSEOrderForm)
                        {
                            _exchangeList = ListService.GetListValue("OFSNSEEXCHANGE");
                        }
                        else
                        {
                            _exchangeList = ListService.GetListValue("EXCHANGELISTEQUITYWITHOFS");
                        }
                    }
                    else
                        _exchangeList = ListService.GetListValue("EXCHANGELISTEQUITY");
                }
                else if (orderType.Equals("DERIVATIVEORDER"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTDERIVATIVE");
                }
                else if (orderType.Equals("DERIVATIVEFASTORDER"))
                {
                    // The fast derivative form has its own list, separate from the one shared by
                    // derivative, spread, exercise and offline-exercise entries.
                    _exchangeList = ListService.GetListValue("EXCHANGELISTFASTDERIVATIVE");
                }
                else if (orderType.Equals("BULKORDER") || orderType.Equals("SlicingOrder"))
                {
                    // Bulk and slicing orders share this list with basket, NONE and
                    // order-instruction entries.
                    _exchangeList = ListService.GetListValue("EXCHANGELISTBULKORDER");
                }
                else if (orderType.Equals("BASKETORDER"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTBULKORDER");
                }
                else if (orderType.Equals("SPREADORDER"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTDERIVATIVE");
                }
                else if (orderType.Equals("EXOFFLINEENTRY"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTDERIVATIVE");
                }
                else if (orderType.Equals("EXENTRY") || orderType.Equals("EXERCISECONFIRM"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTDERIVATIVE");
                }
                else if ((orderType.Equals("DELIVERYINTENTIONORDER")) || orderType.Equals("DI") || (orderType.Equals("COMMODITYORDER")))
                {
                    // Delivery-intention orders ("DELIVERYINTENTIONORDER" or "DI") and commodity
                    // orders both draw on the commodities list.
                    _exchangeList = ListService.GetListValue("EXCHANGELISTCOMMODITIES");
                }
                    //For PNS, Security Free transfer, Stock Pledge Or UnPledge
                else if (orderType.Equals("NONE"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTBULKORDER");
                }
                else if (orderType.Equals("DELIVERY"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTPRODUCTCONVERSION");
                }
                else if (orderType.Equals("SIPORDERS"))
                {
                    _exchangeList = ListService.GetListValue("SIPEXCHANGELIST");
                }
                //An order instruction is for a scrip of any segment: its pick is sent as an order of its exchange's kind (TradeAdaptor.Instruction)
                else if (orderType.Equals("OrderInstruction"))
                {
                    _exchangeList = ListService.GetListValue("EXCHANGELISTBULKORDER");
                }

            }
        }

        /// <summary>
        /// Fills the trading account list and update pro cli.
        /// </summary>
        /// <param name="exchange">The exchange.</param>
        /// <param name="clientCode">The client code.</param>
        private void FillTradingAccountListAndUpdateProCli(string exchange, string clientCode)
        {
            // Nothing runs for a null or empty client code, so the account list and the PROCLI,
            // ACCREFCODE and client-name columns keep their previous values.
            if (!string.IsNullOrEmpty(clientCode))
            {
                using (MapClientDAL mapClientDAL = new MapClientDAL())
                {
                    // For a logged-in user of client type "C" or "M", the name is the user's own
                    // and the accounts come from the user's equity account list for the exchange.
                    // The steps below still run and can overwrite both.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                    {
                        _data[COLUMNDEFID_CLIENTNAME] = EltaDorApplication.DealerInfo.ClientName;

                        // The lookup key is the upper-cased exchange plus "#EQUITY", e.g. "nse"
                        // gives "NSE#EQUITY". A copy of the stored array is handed on, and a
                        // missing key sets the account list to null.
                        if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                        {
                            _tradingAccountList = GetListFormTradingAccountList(exchange.ToUpper(), EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone() as string[], _tradingAccountAndDeliveryFlagDictionary);
                        }
                        else
                            _tradingAccountList = null;
                    }
                    // Only the first row of the client details is used; it gives the client type,
                    // the name and the raw trading-account list that is expanded later.
                    DataTable dataTable = mapClientDAL.GetClientDetails(clientCode);
                    string clientType = "", clientName = "", taList = "";

                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        clientType = dataTable.Rows[0]["ClientType"].ToString();
                        clientName = dataTable.Rows[0]["ClientName"].ToString();
                        taList = dataTable.Rows[0]["TAList"].ToString();
                    }
                    else
                    {
                        // With no row, the type, name and account list stay empty strings. The
                        // message is written to column 7008, and GetClientType then works out the
                        // type.
                        _data[7008] = "Client does not exist";
                    }

                    // Institutional and special clients keep their own type only on BSE. On any
                    // other exchange they are treated as "CLI", e.g. "INST" on NSE becomes "CLI".
                    if (!string.IsNullOrEmpty(exchange) && !exchange.Equals("BSE"))
                    {
                        if (clientType.Equals("INST") || clientType.Equals("SPLCLI"))
                            clientType = "CLI";

                    }

                    if (string.IsNullOrEmpty(clientType))
                    {
                        // GetClientType decides from the dealer's broker and client codes, so a
                        // code missing from the database still resolves to PRO, SELF, DEALER or
                        // CLI.
                        clientType = GetClientType(clientCode);
                    }
                    //In F&O  BROKERCLIENT is the dealer pro account, hence client account type "PRO" will map to "DEALER"
                    if (clientType.ToUpper().Equals("PRO") || clientType.ToUpper().Equals("DEALER"))
                    {
                        // Arbitrage dealers book own-account orders as "CLI", a non-dealer login
                        // books them as "SELF", and any other dealer as "PRO". PROCLI and
                        // ACCREFCODE always get the same value in this block.
                        if (EltaDorApplication.DealerInfo.IsArbitrage)
                        {
                            _data[COLUMNDEFID_PROCLI] = "CLI";
                            _data[COLUMNDEFID_TRADE_ACCREFCODE] = "CLI";
                        }
                        else if (!(EltaDorApplication.TradeController._isDealer))
                        {
                            _data[COLUMNDEFID_PROCLI] = "SELF";
                            _data[COLUMNDEFID_TRADE_ACCREFCODE] = "SELF";
                        }
                        else
                        {
                            _data[COLUMNDEFID_PROCLI] = "PRO";
                            _data[COLUMNDEFID_TRADE_ACCREFCODE] = "PRO";
                        }
                        // The name from the database replaces any name set earlier. Accounts again
                        // come from the dealer's own equity list for the exchange, not from the
                        // client record.
                        _data[COLUMNDEFID_CLIENTNAME] = clientName;
                        if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                        {
                            _tradingAccountList = GetListFormTradingAccountList(exchange.ToUpper(), EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone() as string[], _tradingAccountAndDeliveryFlagDictionary);
                        }
                        else
                            _tradingAccountList = null;
                    }
                    else if (clientType.ToUpper().Equals("SELF") && !(EltaDorApplication.TradeController._isDealer))
                    {
                        // A SELF client on a non-dealer login changes only PROCLI and ACCREFCODE;
                        // the name and account list are left untouched. A SELF client on a dealer
                        // login falls through to the general branch below.
                        _data[COLUMNDEFID_PROCLI] = "SELF";
                        _data[COLUMNDEFID_TRADE_ACCREFCODE] = "SELF";
                    }
                    else // CLI and others part 
                    {
                        // Columns and accounts are filled only when the database returned a name;
                        // an unknown client goes straight to the group check.
                        if (!string.IsNullOrEmpty(clientName))
                        {
                            // On BSE the database type is used as it stands, so "INST" or "SPLCLI"
                            // are kept.
                            if (_data[COLUMNDEFID_TRADE_EXCHANGE].Equals("BSE"))
                            {
                                _data[COLUMNDEFID_PROCLI] = clientType;
                                _data[COLUMNDEFID_CLIENTNAME] = clientName;
                                _data[COLUMNDEFID_TRADE_ACCREFCODE] = clientType;
                            }
                            else
                            {
                                // This test reads the type already in the PROCLI column from an
                                // earlier fill, not clientType, so a previous SPLCLI or INST value
                                // is folded to "CLI".
                                if ((!(_data[COLUMNDEFID_TRADE_EXCHANGE].Equals("BSE"))) && (_data[COLUMNDEFID_PROCLI].Equals("SPLCLI") || _data[COLUMNDEFID_PROCLI].Equals("INST")))
                                {
                                    _data[COLUMNDEFID_CLIENTNAME] = clientName;
                                    _data[COLUMNDEFID_PROCLI] = "CLI";
                                    _data[COLUMNDEFID_TRADE_ACCREFCODE] = "CLI";
                                }
                                else
                                {

                                    _data[COLUMNDEFID_CLIENTNAME] = clientName;
                                    _data[COLUMNDEFID_PROCLI] = clientType;
                                    _data[COLUMNDEFID_TRADE_ACCREFCODE] = clientType;
                                }
                            }

                            // The client's TA list is expanded for the exchange into one string of
                            // entries separated by "||", each later split on a comma into account
                            // and flag. A null result clears the account list.
                            string fullTaList = mapClientDAL.GetClientTradingAccountList(taList, exchange);

                            if (fullTaList != null)
                            {
                                string[] taLists = fullTaList.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                                _tradingAccountList = GetListFormTradingAccountList(exchange.ToUpper(), taLists, _tradingAccountAndDeliveryFlagDictionary);
                            }
                            else
                                _tradingAccountList = null;
                        }
                        // A group code gathers the TA lists of every member row, joined with no
                        // separator, and expands them the same way, replacing any list built
                        // above.
                        if (_data[COLUMNDEFID_PROCLI].ToString().Equals("GRP"))
                        {
                            string taa = string.Empty;
                            dataTable = mapClientDAL.GetClientDetailsFromGroup(clientCode);
                            foreach (DataRow row in dataTable.Rows)
                            {
                                if (string.IsNullOrEmpty(taa))
                                {
                                    taa = row["TAList"].ToString();
                                }
                                else
                                {
                                    taa = taa + row["TAList"].ToString();
                                }
                            }
                            string fullTaaList = mapClientDAL.GetClientTradingAccountList(taa, exchange);
                            if (fullTaaList != null)
                            {
                                string[] taaLists = fullTaaList.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                                _tradingAccountList = GetListFormTradingAccountList(exchange.ToUpper(), taaLists, _tradingAccountAndDeliveryFlagDictionary);
                            }
                            else
                                _tradingAccountList = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the type of the column.
        /// </summary>
        /// <param name="clientCode">The client code.</param>
        /// <returns></returns>
        private string GetClientType(string clientCode)
        {
            // A BrokerClientID containing "^" holds several broker codes, and an exact,
            // case-sensitive match with any one of them gives "PRO".
            if (EltaDorApplication.DealerInfo.BrokerClientID.Contains("^"))
            {
                string[] brokerClients = EltaDorApplication.DealerInfo.BrokerClientID.Split('^');
                if (brokerClients != null && brokerClients.Length > 0)
                {
                    // E.g. "B01^B02" with client "B02" returns "PRO", while client "C9" falls
                    // through to the dealer-code check below.
                    for (int i = 0; i < brokerClients.Length; i++)
                    {
                        if (brokerClients[i].Equals(clientCode))
                            return "PRO";
                    }
                }
            }
            else
            {
                // With a single broker code, a non-dealer login is always "SELF" whatever the
                // client code, and a dealer gets "PRO" only on an exact match.
                if (!(EltaDorApplication.TradeController._isDealer))
                    return "SELF";
                else if ((EltaDorApplication.DealerInfo.BrokerClientID.Equals(clientCode)) && (EltaDorApplication.TradeController._isDealer))
                    return "PRO";
            }

            // Remaining codes are "DEALER" when they equal the logged-in client code and "CLI"
            // otherwise. In the "^" branch, a non-dealer login also reaches this point.
            if (EltaDorApplication.DealerInfo.ClientCode.Equals(clientCode)) return "DEALER";
            return "CLI";
        }

        /// <summary>
        /// Gets the delivery flag.
        /// </summary>
        /// <param name="tradingAccount">The trading account.</param>
        /// <returns></returns>
        internal string GetDeliveryFlag(string tradingAccount)
        {
            // Keys are stored upper-case by GetListFormTradingAccountList, so the account is
            // upper-cased before the lookup. A missing dictionary, a missing key or a null flag
            // all give an empty string, which callers compare against "MPT", "DEL" or "MTF".
            if (_tradingAccountAndDeliveryFlagDictionary != null && _tradingAccountAndDeliveryFlagDictionary.ContainsKey(tradingAccount.ToUpper()))
            {
                if (_tradingAccountAndDeliveryFlagDictionary[tradingAccount.ToUpper()] != null)
                {
                    return _tradingAccountAndDeliveryFlagDictionary[tradingAccount.ToUpper()];
                }
                else
                    return "";
            }
            else
                return "";
        }

        /// <summary>
        /// Gets the deli very type list.
        /// </summary>
        /// <param name="buyOrSell">The buy or sell.</param>
        /// <param name="tradingAccountValue">The trading account value.</param>
        private void GetDeliVeryTypeList(string buyOrSell, string tradingAccountValue)
        {
            // Any exception leaves _deliveryType holding whatever was last assigned before the
            // throw, and nothing is reported.
            try
            {
                // First branch: a sell on an account flagged "MAR", modified from the net-position
                // screen on an exchange other than BSE or NSE, gets a fixed list of at most two
                // entries: the current delivery type and the account itself.
                if (buyOrSell.Equals("SELL") && !string.IsNullOrEmpty(tradingAccountValue) && _tradingAccountAndDeliveryFlagDictionary.ContainsKey(tradingAccountValue.ToUpper()) && _tradingAccountAndDeliveryFlagDictionary[tradingAccountValue.ToUpper()] == "MAR" && (_action.ToString().Equals("MODIFYTRADE") && buyOrSell.Equals("SELL") && _sender.ToString().Equals("NETPOSITION") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("BSE") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NSE")))
                {

                    _deliveryType = new ArrayList();
                    // An account flagged "MPT" shows "MARGIN PLUS" whatever the delivery-flag
                    // column holds; otherwise the column's code is turned into its display name.
                    if (GetDeliveryFlag(tradingAccountValue).Equals("MPT"))
                        _deliveryType.Add("MARGIN PLUS");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("DEL"))
                        _deliveryType.Add("DELIVERY");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MAR"))
                        _deliveryType.Add("MARGIN");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MTF"))
                        _deliveryType.Add("MARGIN FUNDING");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("OBL"))
                        _deliveryType.Add("OBLIGATION");
                    _deliveryType.Add(tradingAccountValue);//Shows always in SO ExistingTradingAccount and New TradingAccount
                }
                else if (buyOrSell.Equals("SELL") && !string.IsNullOrEmpty(tradingAccountValue) && _tradingAccountAndDeliveryFlagDictionary.ContainsKey(tradingAccountValue.ToUpper()) && _tradingAccountAndDeliveryFlagDictionary[tradingAccountValue.ToUpper()] == "DEL" || (_action.ToString().Equals("MODIFYTRADE") && buyOrSell.Equals("SELL") && !_sender.ToString().Equals("TRADESFORM") && !string.IsNullOrEmpty(tradingAccountValue)))
                {
                    // Because && binds tighter than ||, this branch is taken for a sell on an
                    // account flagged "DEL". It is also taken, whatever the flag, for any sell
                    // with an account that is modified from a sender other than TRADESFORM.
                    _deliveryType = BindDeliveryList();

                }
                else if (buyOrSell.Equals("SELL") && !string.IsNullOrEmpty(tradingAccountValue) && _tradingAccountAndDeliveryFlagDictionary.ContainsKey(tradingAccountValue.ToUpper()) && _tradingAccountAndDeliveryFlagDictionary[tradingAccountValue.ToUpper()] == "MTF" || (_action.ToString().Equals("MODIFYTRADE") && buyOrSell.Equals("SELL") && !_sender.ToString().Equals("TRADESFORM") && !string.IsNullOrEmpty(tradingAccountValue)))//For conversion y M to MTF.
                {
                    // The part after || repeats the test above, so this branch is reached only by
                    // a sell on an account flagged "MTF" that is not such a modify.
                    _deliveryType = ListService.GetListValue("MARGINFUNDSTYPES");

                }
                else
                {
                    // Everything else, buys included, gets at most one entry. E.g. a delivery flag
                    // of "SIP" gives ["SIP"], an unknown non-empty code gives the account value,
                    // and an empty code gives an empty list.
                    _deliveryType = new ArrayList();
                    if (GetDeliveryFlag(tradingAccountValue).Equals("MPT"))
                        _deliveryType.Add("MARGIN PLUS");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("DEL"))
                        _deliveryType.Add("DELIVERY");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MAR"))
                        _deliveryType.Add("MARGIN");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MTF"))
                        _deliveryType.Add("MARGIN FUNDING");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MFS"))
                        _deliveryType.Add("STOCK MARKING");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("OBL"))
                        _deliveryType.Add("OBLIGATION");
                    else if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("SIP"))
                        _deliveryType.Add("SIP");
                    else if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString()))
                        _deliveryType.Add(tradingAccountValue);
                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Binds the delivery list.
        /// </summary>
        /// <returns></returns>
        private IList BindDeliveryList()
        {
            // Any failure, including a result with no tables, returns null instead of a list.
            try
            {
                DataSet datasetTradingSequence = new DataSet();
                using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                {
                    // The fetched trading sequence replaces the empty DataSet created above.
                    datasetTradingSequence = preferencesDAL.FetchTradingSequence();

                }
                IList listdeliverytype = new ArrayList();
                ListItem _listitem;
                // With AutoAsset on, a "DEL" account or a sell during product conversion gets a
                // single "AUTO" item, and the trading-sequence rows are ignored.
                if (ConfigurationService.AutoAsset && (GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()) == "DEL" || (_data[COLUMNDEFID_ORDERSTATUS].ToString().ToUpper().Trim().Equals("PRODUCT CONVERSION") && _data[COLUMNDEFID_TRADE_BUYORSELL].ToString().ToUpper().Trim().Equals("SELL"))))
                {
                    _listitem = new ListItem("AUTO", "AUTO");
                    listdeliverytype.Add(_listitem);
                }
                //In Product conversion AutoBtn donot need to show in deliverytype
                else if (datasetTradingSequence.Tables[0].Rows.Count > 0)
                {
                    // Items keep the row order of the trading sequence. Each row's DeliveryText is
                    // the shown text, and a short code is the value.
                    for (int i = 0; i < datasetTradingSequence.Tables[0].Rows.Count; i++)
                    {
                        string DeliverType = Convert.ToString(datasetTradingSequence.Tables[0].Rows[i]["DeliveryText"]);
                        string DeliverText = "";
                        //Trading Sequence will filter out to make only MTF as a deliverytype when selecting MTF in TA.
                        if (DeliverType != "MTF")
                        {
                            // Only three texts have codes: BENEFICIARY maps to "BEN", DP FREE
                            // STOCK to "DPF" and DP HOLDING to "DPH". Any other non-MTF row is
                            // added with an empty code.
                            if (DeliverType == "BENEFICIARY")
                            {
                                DeliverText = "BEN";
                            }
                            else if (DeliverType == "DP FREE STOCK")
                            {
                                DeliverText = "DPF";
                            }
                            else if (DeliverType == "DP HOLDING")
                            {
                                DeliverText = "DPH";
                            }

                            _listitem = new ListItem(Convert.ToString(datasetTradingSequence.Tables[0].Rows[i]["DeliveryText"]), Convert.ToString(DeliverText));
                            listdeliverytype.Add(_listitem);
                        }
                        else if (GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()) == "MTF")
                        {
                            _listitem = new ListItem(Convert.ToString(datasetTradingSequence.Tables[0].Rows[i]["DeliveryText"]), "MTF");
                            listdeliverytype.Add(_listitem);
                        }
                    }
                }
                return listdeliverytype;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Gets the deli very type list for product conversion.
        /// </summary>
        /// <param name="buyOrSell">The buy or sell.</param>
        /// <param name="tradingAccountValue">The trading account value.</param>
        private void GetDeliVeryTypeListForProductCon(string buyOrSell, string tradingAccountValue)
        {
            // Any sell, or a buy on an account flagged "DEL", is offered the full delivery-type
            // list. The lookup uses the account as passed while stored keys are upper-case, so
            // only an upper-case account matches.
            if (buyOrSell.Equals("SELL") || (_tradingAccountAndDeliveryFlagDictionary.ContainsKey(tradingAccountValue) && _tradingAccountAndDeliveryFlagDictionary[tradingAccountValue] == "DEL"))
            {
                _deliveryType = ListService.GetListValue("DELIVERYTYPES");
            }
            else
            {
                // Other buys get a one-entry list holding the account value itself.
                _deliveryType = new ArrayList();
                _deliveryType.Add(tradingAccountValue);
            }
        }

        /// <summary>
        /// Gets the list form trading account list.
        /// </summary>
        /// <param name="exchange">The exchange.</param>
        /// <param name="orderFields">The order fields.</param>
        /// <param name="tradingAccountAndDeliveryFlagDictionary">The trading account and delivery flag dictionary.</param>
        /// <returns></returns>
        private IList GetListFormTradingAccountList(string exchange, string[] orderFields, Dictionary<string, string> tradingAccountAndDeliveryFlagDictionary)
        {
            // The list is created before the try, so whatever was collected before an exception is
            // still returned.
            ArrayList listOfTradingAccount = new ArrayList();
            try
            {
                // The dictionary passed in is emptied first, so each call replaces every flag from
                // an earlier fill. Callers pass _tradingAccountAndDeliveryFlagDictionary, which
                // GetDeliveryFlag reads.
                tradingAccountAndDeliveryFlagDictionary.Clear();
                string[] tradingAccountList = null;

                // The dealer's equity list for the exchange decides which accounts are allowed;
                // without it, no account is added and no flag is stored.
                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                {
                    tradingAccountList = (string[])EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone();
                }

                // Only the first entry is checked for null. Each entry is expected as
                // "ACCOUNT,FLAG", and any entry that does not split into exactly two parts is
                // skipped.
                if (!string.IsNullOrEmpty(exchange) && orderFields != null && orderFields.Length > 0 && orderFields[0] != null)
                {
                    for (int i = 0; i < orderFields.Length; i++)
                    {
                        string[] taArray = orderFields[i].Split(',');

                        if (taArray.Length == 2)
                        {
                            // Inside the switch, break leaves the switch and keeps the entry,
                            // while continue skips to the next entry. Derivative, commodity and
                            // currency exchanges keep only flags starting with "MAR" or "MPT",
                            // OFSNSE keeps only "DEL", and other exchanges keep every flag.
                            switch (exchange)
                            {
                                case "FOBSE":
                                case "FONSE":
                                case "MCX":
                                case "NCDEX":
                                case "CDNSE":
                                case "CDBSE":
                                case "MCXSX":
                                    if (taArray[1].StartsWith("MAR") || taArray[1].StartsWith("MPT"))
                                    {
                                        break;
                                    }
                                    continue;

                                case "OFSNSE":
                                    if (taArray[1].StartsWith("DEL"))
                                    {
                                        break;
                                    }
                                    continue;
                            }
                            // SIP-flagged accounts are kept only when the object is owned by the
                            // net position, the order book or the trades form; every other flag
                            // passes.
                            if (
                                _data[COLUMNDEFID_TRADINGOBJECTOWNER].ToString().Equals("NETPOSITION") 
                                ||     _data[COLUMNDEFID_TRADINGOBJECTOWNER].ToString().Equals("ORDERBOOK") || _data[COLUMNDEFID_TRADINGOBJECTOWNER].ToString().Equals("TRADESFORM")|| !taArray[1].Equals("SIP"))
                            {
                                if (tradingAccountList != null)
                                {
                                    for (int index = 0; index < tradingAccountList.Length; index++)
                                    {
                                        if (!string.IsNullOrEmpty(tradingAccountList[index]))
                                        {
                                            // An account is listed once, upper-cased, when it
                                            // matches the part before the first comma of a dealer
                                            // entry, ignoring case and surrounding spaces. A
                                            // dealer entry without a comma makes Substring throw,
                                            // which ends the scan.
                                            if (!listOfTradingAccount.Contains(taArray[0].ToUpper()) && taArray[0].Trim().ToUpper().Equals(tradingAccountList[index].Substring(0, tradingAccountList[index].IndexOf(",")).Trim().ToUpper()))
                                                listOfTradingAccount.Add(taArray[0].ToUpper());

                                            // The flag is stored for every kept entry as long as
                                            // the dealer list has a non-empty entry, even when the
                                            // account matched none. E.g. on FONSE with entries
                                            // "ta1,MAR" and "TA2,DEL" and dealer list "TA1,X", the
                                            // result is ["TA1"] and the dictionary holds TA1
                                            // mapped to MAR.
                                            tradingAccountAndDeliveryFlagDictionary[taArray[0].ToUpper()] = taArray[1].ToUpper();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return listOfTradingAccount;
        }


        /// <summary>
        /// Gets the market lot.
        /// </summary>
        /// <param name="externObj">The extern obj.</param>
        /// <returns></returns>
        private static int GetMarketLot(ExternalFields externObj)
        {
            int mktLot = 1;
            // Commodity exchanges (NCDEX, COMNSE, MCX, COMBSE) read LOTSIZE without the presence
            // check used for other exchanges.
            if (externObj.GetFieldValue("EXCHANGE").ToString().Equals("NCDEX") || externObj.GetFieldValue("EXCHANGE").ToString().Equals("COMNSE") || externObj.GetFieldValue("EXCHANGE").ToString().Equals("MCX") || externObj.GetFieldValue("EXCHANGE").ToString().Equals("COMBSE"))
            {
                mktLot = Convert.ToInt32(externObj.GetFieldValue("LOTSIZE"));
            }
            else if (externObj.GetFieldValue("LOTSIZE") != null && !string.IsNullOrEmpty(externObj.GetFieldValue("LOTSIZE").ToString()))
            {
                // Other exchanges use LOTSIZE only when it is present and non-empty, so an equity
                // scrip with no lot size keeps 1, while "50" gives 50. A non-numeric value makes
                // Convert.ToInt32 throw, and nothing here catches it.
                mktLot = Convert.ToInt32(externObj.GetFieldValue("LOTSIZE"));
            }
            return mktLot;
        }
        #endregion
    }
}
