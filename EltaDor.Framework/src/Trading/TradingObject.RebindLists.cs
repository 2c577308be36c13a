/*
 * Recomputes the dependent columns of one order row, held in _data by column ID, after a single
 * column receives a new value. RebindAllList seeds a rebind list with the edited column, and each
 * block runs only when its column is on that list. A block may append other columns, so one edit
 * cascades through type, exchange, pro/client flag, client code, trading account or buy/sell,
 * price, delivery type, quantities, trigger price, terms and validity. Defaults come from
 * per-exchange PreferencesController settings and DealerInfo. Several blocks end the call with
 * return, and a market segment change re-enters the method recursively.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization;

//Project References
using EltaDor.Utility;
using EltaDor.DataFeed;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Interfaces;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.TradeAPI.Manager;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Framework.Trading
{
    #region TradingObject
    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {

        #region Rebind list on followers methods
        /// <summary>
        /// RebindAllList:This function refreshes the columns once value was changed.
        /// </summary>
        /// <param name="columnDefinitionID"> column definition ID</param>        
        /// <param name="newValue">newvalue entered by user</param>
        private void RebindAllList(int columnDefinitionID, string newValue)
        {
            // Column IDs whose dependent values must be rebuilt in this call. The list starts with
            // only the edited column, and blocks below test it with IndexOf and append further IDs
            // so that later blocks in the same call fire. The position of each block in the
            // method, not the order of the list, decides what runs first.
            ArrayList columnsForRebind = new ArrayList();
            columnsForRebind.Add(columnDefinitionID);
            // Status text longer than 25 characters is cleared before anything reads it. Later
            // blocks compare this status with "PRODUCT CONVERSION" and "MODIFY ORDER", and both of
            // those fit within the limit.
            if (_data[COLUMNDEFID_ORDERSTATUS].ToString().Length > 25)
            {
                _data[COLUMNDEFID_ORDERSTATUS] = "";
            }

            #region BuySell
            // Buy/sell is resolved once through GetFieldValue, before any block changes _data. The
            // buy/sell, trading-account and delivery-type blocks compare it with "SELL", and the
            // buy/sell block stores its first character as the indicator.
            string buyOrSell = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_BUYORSELL, newValue);
            #endregion

            #region PROorCLI
            // proCliValue is an instance field, so this call resets it, and a nested call from the
            // order-type block resets it too. Arbitrage dealers get "CLI" in both the field and
            // the row. The exchange block overwrites the field, and near the end GetFieldValue
            // fills it only if it is still empty.
            proCliValue = "";
            if (EltaDorApplication.DealerInfo.IsArbitrage)
            {
                proCliValue = "CLI";
                _data[COLUMNDEFID_PROCLI] = "CLI";
            }
            #endregion

            // Stays empty unless the client-code block picks a preferred account. The
            // trading-account block treats empty as a signal to ask GetFieldValue instead.
            string tradingAccount = "";

            #region UserType
            // Receives the per-exchange scrip code prefix. When it is non-empty, the exchange
            // block pushes it into COLUMNDEFID_CODE.
            string userType = "";
            #endregion

            #region ClientCode
            // Candidate client code. The arbitrage dealer code, the per-exchange prefix or
            // retained ID, the dealer's active client and finally the row's current value may each
            // replace it in turn, so the last applicable source wins.
            string clientCode = "";
            if (EltaDorApplication.DealerInfo.IsArbitrage)
            {
                // Arbitrage dealers write their own client code into the row at once. The exchange
                // block can still replace the candidate later in the same call.
                clientCode = EltaDorApplication.DealerInfo.ClientCode;
                _data[COLUMNDEFID_TRADE_CLIENTCODE] = EltaDorApplication.DealerInfo.ClientCode;
            }
            #endregion

            #region OrderType

            string ordertype = "";
            #endregion

            #region OrderType

            // ordertype starts empty just above, so this test always passes, and the value comes
            // from GetFieldValue for COLUMNDEFID_TYPE. The delivery-type block also reads this
            // value and compares it with "AMO".
            if (string.IsNullOrEmpty(ordertype))
            {
                ordertype = GetFieldValue(columnDefinitionID, COLUMNDEFID_TYPE, newValue);
            }
            #endregion

            // Runs only when COLUMNDEFID_TYPE is the edited column, because nothing earlier
            // appends it. Each recognised value sets COLUMNDEFID_TRADE_ORDERTYPE and the AMO/bulk
            // indicator, and some also reset the market segment through a nested call.
            if (columnsForRebind.IndexOf(COLUMNDEFID_TYPE) != -1)
            {

                _data[COLUMNDEFID_TYPE] = ordertype;
                // These two labels are matched exactly and case-sensitively, while "AMO" and "VTD"
                // below are upper-cased first. Both labels clear the AMO/bulk indicator.
                if (ordertype.Equals("RL(Normal)") || ordertype.Equals("AU(Auction)"))
                {
                    // The value in _data[COLUMNDEFID_TRADE_DELIVERYFLAG] equal to "MPT" switches the order type to
                    // MARGINPLUS. The same test recurs when price, account and delivery type are
                    // rebuilt.
                    if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                    {
                        // The margin-plus path keeps the MPLO, MPSL and trigger prices the user
                        // may already have entered. Only the indicator is cleared.
                        _data[COLUMNDEFID_TRADE_ORDERTYPE] = "MARGINPLUS";
                        _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = string.Empty;
                    }
                    else
                    {
                        // A normal order drops any margin-plus limit and stop prices and the
                        // trigger price, so stale values cannot survive a switch away from margin
                        // plus.
                        _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                        _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = string.Empty;
                        _data[COLUMNDEFID_TRADE_PRICE_MPLO] = string.Empty;
                        _data[COLUMNDEFID_TRADE_PRICE_MPSL] = string.Empty;
                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = string.Empty;
                    }
                    // Re-enters this method with the market segment column as the edited column.
                    // The segment block then stores "AU" or "RL" and clears the auction number
                    // unless it is "AU"; for "AU" it also forces category "LO" and terms "DAY".
                    // The nested call runs the generic steps at the end of the method before
                    // control comes back here.
                    if (ordertype.Equals("AU(Auction)"))
                    {
                        RebindAllList(TradingObject.COLUMNDEFID_TRADE_MARKETSEGMENT, "AU");
                    }
                    else
                    {
                        RebindAllList(TradingObject.COLUMNDEFID_TRADE_MARKETSEGMENT, "RL");
                    }
                }
                else if (ordertype.ToUpper().Equals("AMO"))
                {
                    _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";
                    if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                    {
                        _data[COLUMNDEFID_TRADE_ORDERTYPE] = "MARGINPLUS";
                    }
                    else
                    {
                        _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                    }
                    RebindAllList(TradingObject.COLUMNDEFID_TRADE_MARKETSEGMENT, "RL");
                }
                else if (ordertype.ToUpper().Equals("VTD"))
                {
                    _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "VTD";
                    if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                    {
                        _data[COLUMNDEFID_TRADE_ORDERTYPE] = "MARGINPLUS";
                    }
                    else
                    {
                        _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                    }
                    RebindAllList(TradingObject.COLUMNDEFID_TRADE_MARKETSEGMENT, "RL");
                }
                else
                {
                    // Any other value, including empty, falls back to NORMAL but still marks the
                    // indicator "AMO". It clears the margin-plus prices and the trigger and leaves
                    // the market segment unchanged.
                    _data[TradingObject.COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                    _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";
                    _data[COLUMNDEFID_TRADE_PRICE_MPLO] = string.Empty;
                    _data[COLUMNDEFID_TRADE_PRICE_MPSL] = string.Empty;
                    _data[COLUMNDEFID_TRADE_TRIGPRICE] = string.Empty;
                }

                columnsForRebind.Add(COLUMNDEFID_TRADE_AMOBULKINDICATOR);
            }
            // Runs when COLUMNDEFID_ORDERTYPE is the edited column. It stores the new text,
            // rebuilds the exchange list for it with FillExchangeList, and queues the exchange
            // block and then the buy/sell block.
            if (columnsForRebind.IndexOf(COLUMNDEFID_ORDERTYPE) != -1)
            {
                _data[COLUMNDEFID_ORDERTYPE] = newValue;
                FillExchangeList(newValue);
                // For a row not built from selected data, the preferred exchange is used if the
                // rebuilt list has it, and otherwise the list's first entry. For example,
                // preference "BSE" with list "NSE","FONSE" writes "NSE". An empty preference
                // leaves the exchange column unchanged unless the list contains that same empty
                // value.
                if (!IsSelectedData)
                {
                    string exchange = PreferencesController.PreferredExchange;
                    if (_exchangeList != null && _exchangeList.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(exchange) || _exchangeList.Contains(exchange))
                        {
                            if (_exchangeList.Contains(exchange))
                            {
                                _data[COLUMNDEFID_TRADE_EXCHANGE] = exchange;
                            }
                            else
                            {
                                exchange = _exchangeList[0].ToString();
                                _data[COLUMNDEFID_TRADE_EXCHANGE] = exchange;
                            }
                        }
                    }
                }
                // The exchange block runs before the buy/sell block because it sits earlier in the
                // method; the order of the two Add calls does not matter.
                columnsForRebind.Add(COLUMNDEFID_TRADE_EXCHANGE);
                //Set BS after exchange
                columnsForRebind.Add(COLUMNDEFID_TRADE_BUYORSELL);
            }

            #region Exchange
            // Resolved once through GetFieldValue. Every later per-exchange switch and comparison
            // in this call uses this value, and the exchange block also writes it into the row.
            string exchange1 = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_EXCHANGE, newValue);
            #endregion
            // Runs when the exchange is edited or queued by the COLUMNDEFID_ORDERTYPE block. It
            // reloads the scrip, clears option lists when needed, rebuilds all per-exchange
            // defaults, and queues the pro/client block, which leads on to client code, trading
            // account and delivery type.
            if (columnsForRebind.IndexOf(COLUMNDEFID_TRADE_EXCHANGE) != -1)
            {
                _data[COLUMNDEFID_TRADE_EXCHANGE] = exchange1;
                // The scrip lookup is skipped only for an AddOrder coming from the BSANSE or BSAFO
                // sender. Every other action or sender passes, and inside, the lookup runs only if
                // the exchange itself was the edited column.
                if (!_action.Equals(Action.AddOrder) ||
                    !((_sender.Equals(CommandContextSender.BSANSE)) ||
                    _sender.Equals(CommandContextSender.BSAFO)))
                {
                    if (COLUMNDEFID_TRADE_EXCHANGE == columnDefinitionID)
                    {
                        // Re-resolves the current symbol on the new exchange. With "NSE" and both
                        // symbol and series present, the series is passed as well; with only a
                        // symbol, it is looked up alone. With no symbol, IntializeValues
                        // re-initialises the row with the current action, buy/sell and order type.
                        if (newValue.Equals("NSE") &&
                            !string.IsNullOrEmpty(_data[COLUMNDEFID_SYMBOL].ToString()) &&
                            !string.IsNullOrEmpty(_data[COLUMNDEFID_SERIES].ToString()))
                        {
                            GetLookUpValueandAddtoContainer(newValue, "", "", _data[COLUMNDEFID_SYMBOL].ToString(), _data[COLUMNDEFID_SERIES].ToString(), "", "", "", "", TradingObject.COLUMNDEFID_SYMBOL);
                        }
                        else if (!string.IsNullOrEmpty(_data[COLUMNDEFID_SYMBOL].ToString()))
                        {
                            GetLookUpValueandAddtoContainer(newValue, "", "", _data[COLUMNDEFID_SYMBOL].ToString(), "", "", "", "", "", TradingObject.COLUMNDEFID_SYMBOL);
                        }
                        else
                        {
                            IntializeValues(_action, null, _buyOrSell, _orderType);
                        }

                        // A new order moving to "BSE" refreshes its trading-account list and
                        // pro/client flag for the row's current client code straight away, before
                        // the defaults below are rebuilt.
                        if (this._action.Equals(Action.AddOrder))
                        {
                            if (exchange1.Equals("BSE"))
                            {
                                FillTradingAccountListAndUpdateProCli(exchange1, _data[COLUMNDEFID_TRADE_CLIENTCODE].ToString());
                            }
                        }
                    }
                }

                // With a symbol set, cached warehouse, expiry, strike and option lists are dropped
                // unless exchange1 and newValue fall in one family. The families are
                // "FONSE"/"FOBSE", "CDNSE"/"CDBSE"/"MCXSX" and "MCX"/"NCDEX". For example, "FOBSE"
                // to "FONSE" keeps the lists, and "NSE" to "CDNSE" clears them.
                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_SYMBOL].ToString()))
                {
                    if (!(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("FONSE") && newValue.Equals("FOBSE")) &&
                        !(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("FOBSE") && newValue.Equals("FONSE")))
                    {
                        if (!((_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("CDNSE") || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("CDBSE") || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSX")) && (newValue.Equals("CDNSE") || newValue.Equals("CDBSE") || newValue.Equals("MCXSX") )) &&
                            (!((_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX") || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX"))) || !(newValue.Equals("MCX") || newValue.Equals("NCDEX"))))
                        {
                            _wareHouseLoactions = null;
                            _expiryDateList = null;
                            _strikePriceList = null;
                            _optionTypeList = null;
                        }
                    }
                }

                // Per-exchange defaults are collected by the switch below and written to the row
                // afterwards. sModification becomes the user remark, and sDefaultOrderCategory,
                // when set, takes precedence over the computed sOrderCategory.
                string sDeliveryTerm = "";
                string sMarketSegment = "";
                string sOrderTerm = "";
                string sOrderCategory = "";
                string sDefaultOrderCategory = "";
                string sModification = string.Empty;
                // Reset so that the pro/client default comes only from the exchange's preference,
                // or from the row for a new "BSE" order. An exchange with no case below leaves it,
                // the prefix, validity and category defaults all empty.
                proCliValue = "";
                // Every case reads the same group of per-exchange preferences: scrip prefix,
                // pro/client default, retained remark, client ID prefix, retained client ID,
                // validity and order category.
                switch (exchange1)
                {
                    case "NSE":
                        userType = PreferencesController.ScripCodePrefix_ForNSEEQ;
                        proCliValue = PreferencesController.ProOrCli_ForNSEEQ;

                        // The remark is retained unless the action is "MODIFYTRADE" or "CONFIRM"
                        // while the row owner is "NETPOSITION" or "ORDERBOOK". Either half alone
                        // still lets the remark through. The same test recurs in every case.
                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                           (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                               ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                             !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            if (PreferencesController.IsRetainUserRemarks_ForNSEEQ)
                            {
                                sModification = PreferencesController.RetainUserRemarks_ForNSEEQ;
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForNSEEQ)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForNSEEQ;
                        }

                        // Assigned after the prefix, so when both options are on, the retained
                        // last client ID replaces the prefix. The client-code block stores this
                        // retained ID whenever the client code is rebound.
                        if (PreferencesController.IsRetainLastClientID_ForNSEEQ)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForNSEEQ;
                        }

                        // The preferred validity is kept only if the exchange's product-type list
                        // contains it. The preferred category applies later unless a
                        // default-market-order preference overrides it.
                        sOrderTerm = PreferencesController.Validity_ForNSEEQ;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForNSEEQ;
                        break;
                    case "BSE":
                        userType = PreferencesController.ScripCodePrefix_ForBSEEQ;
                        // Unlike the other exchanges, a new "BSE" order keeps a non-empty
                        // pro/client value already in the row. It falls back to the BSE preference
                        // only for other actions or an empty value.
                        if (this._action.Equals(Action.AddOrder) && !string.IsNullOrEmpty(_data[COLUMNDEFID_PROCLI].ToString()))
                        {
                            proCliValue = _data[COLUMNDEFID_PROCLI].ToString();
                        }
                        else
                        {
                            proCliValue = PreferencesController.ProOrCli_ForBSEEQ;
                        }

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                           (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                               ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                             !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForBSEEQ)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForBSEEQ;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForBSEEQ)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForBSEEQ;
                        }

                        if (PreferencesController.IsRetainLastClientID_ForBSEEQ)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForBSEEQ;
                        }

                        sOrderTerm = PreferencesController.Validity_ForBSEEQ;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForBSEEQ;
                        break;
                    case "FOBSE":
                        userType = PreferencesController.ScripCodePrefix_ForBSEFO;
                        proCliValue = PreferencesController.ProOrCli_ForBSEFO;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                            (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                                ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                              !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForBSEFO)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForBSEFO;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForBSEFO)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForBSEFO;
                        }

                        if (PreferencesController.IsRetainLastClientID_ForBSEFO)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForBSEFO;
                        }

                        sOrderTerm = PreferencesController.Validity_ForBSEFO;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForBSEFO;
                        break;
                    case "FONSE":
                        userType = PreferencesController.ScripCodePrefix_ForNSEFO;
                        proCliValue = PreferencesController.ProOrCli_ForNSEFO;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                          (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                              ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                              !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForNSEFO)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForNSEFO;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForNSEFO)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForNSEFO;
                        }

                        if (PreferencesController.IsRetainLastClientID_ForNSEFO)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForNSEFO;
                        }

                        sOrderTerm = PreferencesController.Validity_ForNSEFO;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForNSEFO;
                        break;
                    // The commodity cases "NCDEX", "MCX", "COMNSE" and "COMBSE" read the same
                    // preferences as the others. Their market segment list is replaced below by
                    // the fixed pair "RL", "SL", and their categories come from the commodity
                    // list.
                    case "NCDEX":
                        userType = PreferencesController.ScripCodePrefix_ForNCDEX;
                        proCliValue = PreferencesController.ProOrCli_ForNCDEX;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                            (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                              ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                              !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForNCDEX)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForNCDEX;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForNCDEX)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForNCDEX;
                        }

                        if (PreferencesController.IsRetainLastClientID_ForNCDEX)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForNCDEX;
                        }


                        sOrderTerm = PreferencesController.Validity_ForNCDEX;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForNCDEX;
                        break;
                    case "MCX":
                        userType = PreferencesController.ScripCodePrefix_ForMCX;
                        proCliValue = PreferencesController.ProOrCli_ForMCX;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                            (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                              ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                              !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForMCX)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForMCX;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForMCX)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForMCX;
                        }

                        if (PreferencesController.IsRetainLastClientID_ForMCX)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForMCX;
                        }


                        sOrderTerm = PreferencesController.Validity_ForMCX;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForMCX;
                        break;
                    case "COMNSE":
                        userType = PreferencesController.ScripCodePrefix_ForCOMNSE;
                        proCliValue = PreferencesController.ProOrCli_ForCOMNSE;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                            (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                              ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                              !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForCOMNSE)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForCOMNSE;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForCOMNSE)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForCOMNSE;
                        }

                        if (PreferencesController.IsRetainLastClientID_ForCOMNSE)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForCOMNSE;
                        }


                        sOrderTerm = PreferencesController.Validity_ForCOMNSE;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForCOMNSE;
                        break;
                    case "COMBSE":
                        userType = PreferencesController.ScripCodePrefix_ForCOMBSE;
                        proCliValue = PreferencesController.ProOrCli_ForCOMBSE;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                            (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                              ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                              !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForCOMBSE)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForCOMBSE;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForCOMBSE)
                        {
                            clientCode = PreferencesController.PrefixClientIDWith_ForCOMBSE;
                        }

                        if (PreferencesController.IsRetainLastClientID_ForCOMBSE)
                        {
                            clientCode = PreferencesController.RetainLastClientID_ForCOMBSE;
                        }


                        sOrderTerm = PreferencesController.Validity_ForCOMBSE;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForCOMBSE;
                        break;
                    case "CDNSE":
                        userType = PreferencesController.ScripCodePrefix_ForCDNSE;
                        proCliValue = PreferencesController.ProOrCli_ForCDNSE;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                            (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                              ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                              !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForCDNSE)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForCDNSE;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForCDNSE)
                        {

                            clientCode = PreferencesController.PrefixClientIDWith_ForCDNSE;

                        }

                        if (PreferencesController.IsRetainLastClientID_ForCDNSE)
                        {

                            clientCode = PreferencesController.RetainLastClientID_ForCDNSE;

                        }


                        sOrderTerm = PreferencesController.Validity_ForCDNSE;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForCDNSE;
                        break;
                    case "MCXSX":
                        userType = PreferencesController.ScripCodePrefix_ForMCXSX;
                        proCliValue = PreferencesController.ProOrCli_ForMCXSX;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                           (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                               ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                             !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForMCXSX)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForMCXSX;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForMCXSX)
                        {

                            clientCode = PreferencesController.PrefixClientIDWith_ForMCXSX;

                        }

                        if (PreferencesController.IsRetainLastClientID_ForMCXSX)
                        {

                            clientCode = PreferencesController.RetainLastClientID_ForMCXSX;

                        }


                        sOrderTerm = PreferencesController.Validity_ForMCXSX;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForMCXSX;
                        break;
                    case "CDBSE":
                        userType = PreferencesController.ScripCodePrefix_ForCDBSE;
                        proCliValue = PreferencesController.ProOrCli_ForCDBSE;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                           (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                               ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                             !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForCDBSE)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForCDBSE;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForCDBSE)
                        {

                            clientCode = PreferencesController.PrefixClientIDWith_ForCDBSE;

                        }

                        if (PreferencesController.IsRetainLastClientID_ForCDBSE)
                        {

                            clientCode = PreferencesController.RetainLastClientID_ForCDBSE;

                        }


                        sOrderTerm = PreferencesController.Validity_ForCDBSE;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForCDBSE;
                        break;
                    // "OFSNSE" is the only exchange whose cut-off checkbox column is set to "1"
                    // and whose categories come from the OFSORDERCATEGORY list, both below.
                    case "OFSNSE":
                        userType = PreferencesController.ScripCodePrefix_ForOFSNSE;
                        proCliValue = PreferencesController.ProOrCli_ForOFSNSE;

                        if ((!(_data[COLUMNDEFID_TRADE_ACTION].Equals("MODIFYTRADE")) &&
                           (!(_data[COLUMNDEFID_TRADE_ACTION].Equals("CONFIRM")))) ||
                               ((!(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("NETPOSITION"))) &&
                             !(_data[COLUMNDEFID_TRADINGOBJECTOWNER].Equals("ORDERBOOK"))))
                        {
                            {
                                if (PreferencesController.IsRetainUserRemarks_ForOFSNSE)
                                {
                                    sModification = PreferencesController.RetainUserRemarks_ForOFSNSE;
                                }
                            }
                        }

                        if (PreferencesController.IsPrefixWithClientID_ForOFSNSE)
                        {

                            clientCode = PreferencesController.PrefixClientIDWith_ForOFSNSE;

                        }

                        if (PreferencesController.IsRetainLastClientID_ForOFSNSE)
                        {

                            clientCode = PreferencesController.RetainLastClientID_ForOFSNSE;

                        }


                        sOrderTerm = PreferencesController.Validity_ForOFSNSE;
                        sDefaultOrderCategory = PreferencesController.OrderCategory_ForOFSNSE;
                        break;

                }

                // Client types "C" and "M" always submit as "CLI", whatever the exchange
                // preference.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                    proCliValue = "CLI";

                // For client type "A", the active client becomes the candidate even when empty if
                // DynamicDealerAllClientsData is off; when it is on, only a non-empty active
                // client replaces it. Other client types use a non-empty active client unless it
                // is the placeholder "CLIENT FILTER[CTRL+Q]" in any case.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    if (!ConfigurationService.DynamicDealerAllClientsData)
                        clientCode = EltaDorApplication.DealerInfo.ActiveClient.ToString();
                    else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient.ToString()))
                        clientCode = EltaDorApplication.DealerInfo.ActiveClient.ToString();
                }
                else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient.ToString()) && !EltaDorApplication.DealerInfo.ActiveClient.ToUpper().Equals("CLIENT FILTER[CTRL+Q]"))
                    clientCode = EltaDorApplication.DealerInfo.ActiveClient.ToString();

                // The last fallback keeps the client code already in the row when every earlier
                // source left the candidate empty.
                if (string.IsNullOrEmpty(clientCode))
                {
                    if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_CLIENTCODE].ToString()))
                        clientCode = _data[COLUMNDEFID_TRADE_CLIENTCODE].ToString();
                }

                

                // The segment list changes only when DealerInfo has an entry for this exchange,
                // upper-cased. Commodity exchanges then get a fixed list with "RL" first and "SL"
                // second, and others get the dealer's own list. Without an entry, the list from an
                // earlier exchange stays.
                if (EltaDorApplication.DealerInfo.ExchangeMarketSegmentList.ContainsKey(exchange1.ToUpper()))
                {
                    if (exchange1.Equals("MCX") || exchange1.Equals("NCDEX") || exchange1.Equals("COMNSE") || exchange1.Equals("COMBSE"))
                    {
                        List<string> _CommodityNSESegmentList = new List<string>();
                        _CommodityNSESegmentList.Add("RL");
                        _CommodityNSESegmentList.Add("SL");
                        if (_marketSegementList == null)
                        {
                            _marketSegementList = _CommodityNSESegmentList;
                        }
                        else
                        {
                            _marketSegementList = _CommodityNSESegmentList;
                        }
                    }
                    else
                    {
                        _marketSegementList = EltaDorApplication.DealerInfo.ExchangeMarketSegmentList[exchange1.ToUpper()];
                    }

                }

                // Refreshes the product types for the exchange, and separately the "BSE" product
                // types whenever DealerInfo has them. A missing key keeps the previous list.
                if (!string.IsNullOrEmpty(exchange1))
                {
                    if (EltaDorApplication.DealerInfo.ExchangeTermsList.ContainsKey(exchange1.ToUpper()))
                    {
                        _productTypeList = EltaDorApplication.DealerInfo.ExchangeTermsList[exchange1.ToUpper()];
                    }

                    if (EltaDorApplication.DealerInfo.ExchangeTermsList.ContainsKey("BSE"))
                    {
                        _productTypeListBSE = EltaDorApplication.DealerInfo.ExchangeTermsList["BSE"];
                    }                    
                }

                // The default delivery term is the first entry of the exchange's delivery-term
                // list, or empty when DealerInfo has none for it.
                if (EltaDorApplication.DealerInfo.ExchangeDeliveryTermsList.ContainsKey(exchange1.ToUpper()))
                {
                    sDeliveryTerm = EltaDorApplication.DealerInfo.ExchangeDeliveryTermsList[exchange1.ToUpper()][0];
                }

                // The default segment is the first entry of whichever segment list is current.
                // That can be the list kept from a previous exchange when none exists for this
                // one.
                if (_marketSegementList != null)
                {
                    sMarketSegment = (string)_marketSegementList[0];
                }

                // Keeps the preferred validity only when the product-type list contains it, and
                // otherwise takes the first product type. For example, preference "GTC" with list
                // "DAY","IOC" gives "DAY".
                if (_productTypeList != null)
                {
                    if (string.IsNullOrEmpty(sOrderTerm) || !_productTypeList.Contains(sOrderTerm))
                    {
                        sOrderTerm = (string)_productTypeList[0];
                    }
                }

                // A bulk order on the BULKORDERSLICING form always uses the commodity category
                // list and its first entry, whatever the exchange.
                if ((!string.IsNullOrEmpty(OrderFormName) && OrderFormName.Equals("BULKORDERSLICING") && _data[COLUMNDEFID_ORDERTYPE].ToString().Equals("BULKORDER")))
                {
                    _orderCategory = ListService.GetListValue("COMMODITYORDERCATEGORY");
                    sOrderCategory = _orderCategory[0].ToString();
                }
                else
                {
                    // Commodity exchanges and "MCXSX" use the commodity category list, "OFSNSE"
                    // the OFS list, and every other exchange the general ORDERCATEGORY list. The
                    // market-order defaults below index into this same list.
                    if (exchange1.ToUpper() == "NCDEX" || exchange1.ToUpper() == "MCX" || exchange1.ToUpper().Equals("COMNSE") || exchange1.ToUpper().Equals("COMBSE") || exchange1.ToUpper().Equals("MCXSX"))
                    {
                        _orderCategory = ListService.GetListValue("COMMODITYORDERCATEGORY");
                    }
                    else if (exchange1.ToUpper().Equals("OFSNSE"))
                    {
                        _orderCategory = ListService.GetListValue("OFSORDERCATEGORY"); 
                    }
                    else
                    {
                        _orderCategory = ListService.GetListValue("ORDERCATEGORY");
                    }

                    if (_orderCategory != null)
                    {
                        if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) && Convert.ToDouble(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) > 0)
                        {
                            sOrderCategory = "SL";
                        }
                        else
                        {
                            sOrderCategory = _orderCategory[0].ToString();
                        }

                    }
                }

                //set defualt values for actions...
                _data[COLUMNDEFID_TRADE_EXCHANGE] = exchange1;
                // Writes the collected defaults. Any earlier segment, delivery term and order
                // terms are replaced whenever this block runs, and the currency is always "RUPEE".
                _data[COLUMNDEFID_TRADE_MARKETSEGMENT] = sMarketSegment;
                _data[COLUMNDEFID_TRADE_DELIVERYTERMS] = sDeliveryTerm;
                _data[COLUMNDEFID_TRADE_ORDERTERMS] = sOrderTerm;
                _data[COLUMNDEFID_TRADE_CURRENCY] = "RUPEE";
                //checkbox --cut off or excut off
                if (exchange1.Equals("OFSNSE"))
                {
                    // Only "OFSNSE" marks the cut-off column "1"; every other exchange resets it
                    // to "0".
                    _data[COLUMNDEFID_OFSORDER_CUTOFFALLOWED] = "1";
                }
                else
                {
                    _data[COLUMNDEFID_OFSORDER_CUTOFFALLOWED] = "0";
                }
              

                // With DefaultMarketOrder on and a net position sender, compared by its name, the
                // category becomes the second entry of the category list, the price "0.0" and the
                // market flag 1. Senders whose name starts with "DPH" get the same under
                // DefaultMarketOrderOnAssetreportF1F2. Both paths need at least two categories in
                // the list.
                if (PreferencesController.DefaultMarketOrder &&
                    (_sender.ToString().Equals("COMBINEDNETPOSITION")||_sender.ToString().Equals("NETPOSITION")||_sender.ToString().Equals("MYNETPOSITION")))
                {
                    sOrderCategory = _orderCategory[1].ToString();
                    _data[COLUMNDEFID_ORDERCATEGORY] = sOrderCategory;
                    _data[COLUMNDEFID_TRADE_PRICE] = "0.0";
                    _data[COLUMNDEFID_TRADE_MARKET] = 1;
                }
                else if (PreferencesController.DefaultMarketOrderOnAssetreportF1F2 && _sender.ToString().StartsWith("DPH"))
                {
                    sOrderCategory = _orderCategory[1].ToString();
                    _data[COLUMNDEFID_ORDERCATEGORY] = sOrderCategory;
                    _data[COLUMNDEFID_TRADE_PRICE] = "0.0";
                    _data[COLUMNDEFID_TRADE_MARKET] = 1;
                }
                else
                {
                    // Otherwise an empty market flag becomes 0. A per-exchange default category,
                    // when set, wins over the computed one.
                    if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_MARKET].ToString()))
                    {
                        _data[COLUMNDEFID_TRADE_MARKET] = 0;
                    }

                    if (!string.IsNullOrEmpty(sDefaultOrderCategory))
                    {
                        {
                            _data[COLUMNDEFID_ORDERCATEGORY] = sDefaultOrderCategory;

                            // With no scrip code yet, the price is reset to "0.0", and a default
                            // category of "MO", in any case, also sets the market flag to 1.
                            if (string.IsNullOrEmpty(this._data[COLUMNDEFID_CODE].ToString()))
                            {
                                _data[COLUMNDEFID_TRADE_PRICE] = "0.0";
                                if (this._data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("MO"))
                                {
                                    this._data[COLUMNDEFID_TRADE_MARKET] = 1;
                                }

                            }
                        }
                    }
                    else
                    {
                        _data[COLUMNDEFID_ORDERCATEGORY] = sOrderCategory;
                    }
                }

                // The pro/client value from the switch and the client-type override is written
                // here. The pro/client block below rewrites it together with the account reference
                // code.
                _data[COLUMNDEFID_PROCLI] = proCliValue;


                // SIP orders skip this. Otherwise a non-empty prefix goes through SetValue; if the
                // code is still empty afterwards, the prefix is written directly and the
                // focus-on-prefix flag is set, otherwise the flag is cleared. With no prefix and
                // no code, code, symbol, quantity, series and the price (unless "MO") are cleared.
                if (!_data[COLUMNDEFID_TRADE_ORDERTYPE].ToString().Equals("SIPORDERS"))
                {
                    if (!string.IsNullOrEmpty(userType))
                    {
                        SetValue(COLUMNDEFID_CODE, userType);
                        if (string.IsNullOrEmpty(this._data[COLUMNDEFID_CODE].ToString()))
                        {
                            _data[TradingObject.COLUMNDEFID_FOCUSONPREFIX] = true;
                            _data[COLUMNDEFID_CODE] = userType;
                        }
                        else
                        {
                            _data[TradingObject.COLUMNDEFID_FOCUSONPREFIX] = false;
                        }
                    }
                    else if (string.IsNullOrEmpty(userType))
                    {
                        if (!string.IsNullOrEmpty(this._data[COLUMNDEFID_CODE].ToString()))
                        {
                            _data[TradingObject.COLUMNDEFID_FOCUSONPREFIX] = false;
                        }
                        else
                        {
                            _data[COLUMNDEFID_CODE] = string.Empty;
                            _data[TradingObject.COLUMNDEFID_SYMBOL] = string.Empty;
                            _data[TradingObject.COLUMNDEFID_TRADE_TOTALQTY] = string.Empty;
                            if (!this._data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("MO"))
                            {
                                _data[COLUMNDEFID_TRADE_PRICE] = string.Empty;
                            }
                            _data[TradingObject.COLUMNDEFID_SERIES] = string.Empty;
                            _data[TradingObject.COLUMNDEFID_FOCUSONPREFIX] = false;
                        }
                    }
                }

                // A null remark from preferences is stored as empty text.
                if (sModification == null)
                {
                    sModification = "";
                }
                _data[COLUMNDEFID_TRADE_USERREMARK] = sModification;
                // Queues the pro/client block, which in turn queues client code, trading account
                // and delivery type.
                columnsForRebind.Add(TradingObject.COLUMNDEFID_PROCLI);
            }
            
            // Runs when the cut-off checkbox column is edited. On "OFSNSE", a value of "TRUE"
            // (trimmed, any case) sets the category to "MO" through SetValue, and anything else
            // sets "LO".
            if (columnsForRebind.IndexOf(COLUMNDEFID_OFSORDER_CUTOFFALLOWED) != -1)
            {
                if (_data[TradingObject.COLUMNDEFID_TRADE_EXCHANGE].Equals("OFSNSE"))
                {
                    if (newValue.ToUpper().Trim().Equals("TRUE"))
                    {
                        SetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY, "MO");
                    }
                    else
                       SetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY, "LO");
                }
            }

            // Nothing appends the segment column, so this runs only when the segment is the edited
            // column, either directly or from the nested call in the type block. The write below
            // therefore stores the segment itself.
            if (columnsForRebind.IndexOf(COLUMNDEFID_TRADE_MARKETSEGMENT) != -1)
            {
                _data[columnDefinitionID] = newValue;

                // Any segment other than "AU" clears the auction number. "AU" and "OL" force
                // category "LO", and "AU" also fixes the order terms to "DAY".
                if (newValue != "AU")
                {
                    _data[COLUMNDEFID_TRADE_AUCTIONNO] = "";
                }
                if (newValue == "AU" || newValue == "OL")
                {
                    _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                }

                if ((columnDefinitionID.Equals(COLUMNDEFID_TRADE_MARKETSEGMENT) && (newValue.Equals("AU"))))
                {
                    _data[COLUMNDEFID_TRADE_ORDERTERMS] = "DAY";
                }

                // On commodity exchanges the segment text is also compared with "MO", "LO" and
                // "RL". "MO" stores the number 0 as price with market flag 1, "LO" sets the flag
                // to 0, and "RL" clears the trigger price.
                if (exchange1.Equals("NCDEX") ||
                        exchange1.Equals("MCX") || exchange1.Equals("COMNSE") || exchange1.Equals("COMBSE"))
                {
           

                    if (newValue.Equals("MO"))
                    {
                        _data[COLUMNDEFID_TRADE_PRICE] = Convert.ToDouble("0.00");
                        _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 1;

                    }
                    else if (newValue.Equals("LO"))
                    {
                        _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 0;
                    }

                    if (newValue.Equals("RL"))
                    {
                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                    }
                }
            }
            // Runs only when the category is the edited column. It stores the new category and
            // then adjusts price, trigger and market flag according to its value.
            if (columnsForRebind.IndexOf(COLUMNDEFID_ORDERCATEGORY) != -1)
            {

                _data[columnDefinitionID] = newValue;
                switch (_data[COLUMNDEFID_ORDERCATEGORY].ToString())
                {
                    case "LO":
                        // For "LO" with a scrip set outside "NSE" and "BSE", the latest market
                        // price is fetched, except for a modify whose price is already positive.
                        // The price text is parsed only when the action is ModifyOrder.
                        if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_SCRIP].ToString()) &&
                            (!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim().Equals("NSE")) &&
                            (!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim().Equals("BSE")) &&
                            (!(_action.Equals(Action.ModifyOrder) && (_action.Equals(Action.ModifyOrder) && (Convert.ToDouble(_data[COLUMNDEFID_TRADE_PRICE].ToString()) > 0)))))
                        {
                            GetLatestMarketPrice(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim(), _data[DFCSCRIPCODE].ToString().Trim(), _data[COLUMNDEFID_CODE].ToString().Trim(), _data[COLUMNDEFID_SYMBOL].ToString().Trim(), _data[COLUMNDEFID_SCRIPNAME].ToString().Trim());

                        }
                        // "LO" and "MO" clear the trigger price except on the four commodity
                        // exchanges, where any trigger is kept.
                        if (!(exchange1.Equals("NCDEX") ||
                                exchange1.Equals("MCX") ||
                                exchange1.Equals("COMNSE") || exchange1.Equals("COMBSE")))
                        {
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                        }                       
                        break;
                    case "MO":                        
                        _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                        // Queues the price block so the zero price is reformatted and the market
                        // flag settled in this same call. That block then ends the call.
                        columnsForRebind.Add(COLUMNDEFID_TRADE_PRICE);
                        if (!(exchange1.Equals("NCDEX") ||
                                exchange1.Equals("MCX") ||
                                exchange1.Equals("COMNSE") || exchange1.Equals("COMBSE")))
                        {
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                        }
                        break;
                    // "SL-M" zeroes the price and sets the market flag but keeps the trigger,
                    // while "RL" only clears the trigger. Any other category changes nothing
                    // beyond storing the value.
                    case "SL-M":
                        _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                        _data[COLUMNDEFID_TRADE_MARKET] = 1;
                        break;
                    case "RL":
                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                        break;
                    default:
                        break;
                }
            }

            // When nothing above set proCliValue, GetFieldValue supplies it for
            // COLUMNDEFID_PROCLI. The pro/client block below uses it as it stands.
            if (string.IsNullOrEmpty(proCliValue))
            {
                proCliValue = GetFieldValue(columnDefinitionID, COLUMNDEFID_PROCLI, newValue);
            }

            // Runs when pro/client is edited or queued by the exchange block. When the row already
            // has both a client code and a trading account and newValue is "NSE" or "BSE", the
            // call ends here, so client, account and delivery settings are left untouched.
            if (columnsForRebind.IndexOf(COLUMNDEFID_PROCLI) != -1)
            {
                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_CLIENTCODE].ToString()) && !string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()))
                {
                    if (newValue.Equals("NSE") || newValue.Equals("BSE"))
                        return;
                }
                // Both the pro/client column and the account reference code take the value. The
                // reference code is then rewritten as "PRO", "GRP" or "CLI", so any other value
                // ends up stored as "CLI".
                _data[COLUMNDEFID_PROCLI] = proCliValue;
                this._data[COLUMNDEFID_TRADE_ACCREFCODE] = proCliValue;
                #region NetPosition
                // Rows owned by "NETPOSITION" on "BSE" stop here. The reference code keeps the raw
                // pro/client value, and the client code is not touched.
                if (this._data[COLUMNDEFID_TRADINGOBJECTOWNER].ToString().Equals("NETPOSITION"))
                {
                    if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("BSE"))
                    {
                        return;
                    }
                }
                #endregion
                // For "PRO", the client code is the dealer's own code when it equals the broker
                // client ID or when IsAutoFillLoginIdForPRO is set, and otherwise the trimmed
                // candidate code.
                if (proCliValue == "PRO")
                {
                    _data[COLUMNDEFID_TRADE_ACCREFCODE] = "PRO";
                    if (EltaDorApplication.DealerInfo.ClientCode == EltaDorApplication.DealerInfo.BrokerClientID)
                    {
                        _data[COLUMNDEFID_TRADE_CLIENTCODE] = EltaDorApplication.DealerInfo.ClientCode;
                    }
                    else if(PreferencesController.IsAutoFillLoginIdForPRO)
                    {
                        _data[COLUMNDEFID_TRADE_CLIENTCODE] = EltaDorApplication.DealerInfo.ClientCode; 
                    }
                    else
                    {
                        _data[COLUMNDEFID_TRADE_CLIENTCODE] = clientCode.Trim();
                    }
                }
                else if (proCliValue == "GRP")
                {
                    // For "GRP", the candidate is written unless the order type is "SIPORDERS". A
                    // null candidate becomes empty and is not written. Client types "C" and "M"
                    // then always replace it with the dealer's own code.
                    _data[COLUMNDEFID_TRADE_ACCREFCODE] = "GRP";
                    if (clientCode == null)
                    {                        
                        clientCode = "";
                    }
                    else if(!_data[COLUMNDEFID_TRADE_ORDERTYPE].ToString().Equals("SIPORDERS"))
                    {
                        _data[COLUMNDEFID_TRADE_CLIENTCODE] = clientCode.Trim();
                        
                    }
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                    {
                        _data[COLUMNDEFID_TRADE_CLIENTCODE] = EltaDorApplication.DealerInfo.ClientCode;
                    
                    }
                }
                else
                {
                    // Any value other than "PRO" or "GRP" is treated as "CLI" and handled like
                    // "GRP", with the same SIP and null handling.
                    _data[COLUMNDEFID_TRADE_ACCREFCODE] = "CLI";

                    if (clientCode == null)
                    {
                        clientCode = "";
                    }
                    else if (!_data[COLUMNDEFID_TRADE_ORDERTYPE].ToString().Equals("SIPORDERS"))
                    {
                        _data[COLUMNDEFID_TRADE_CLIENTCODE] = clientCode.Trim();

                    }
                    // For client types "C" and "M", the dealer's code replaces the candidate only
                    // when MultiLevelClient is off.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                    {
                        if (!ConfigurationService.MultiLevelClient)
                        {
                            _data[COLUMNDEFID_TRADE_CLIENTCODE] = EltaDorApplication.DealerInfo.ClientCode;
                        }                        
                    }
                }
                // Queues the client-code block so the account list and trading account follow the
                // new client in this call.
                columnsForRebind.Add(COLUMNDEFID_TRADE_CLIENTCODE);
            }

            // SIP order rows skip the whole client-code step. Otherwise it runs when the client
            // code is edited or queued by the pro/client block.
            if (!_data[COLUMNDEFID_TRADE_ORDERTYPE].ToString().Equals("SIPORDERS")) 
            {
                if (columnsForRebind.IndexOf(COLUMNDEFID_TRADE_CLIENTCODE) != -1)
                {
                    // For client types "C" and "M" with an empty candidate, the dealer's code is
                    // written first. GetFieldValue's result then overwrites the column,
                    // upper-cased and trimmed.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                    {
                        if (string.IsNullOrEmpty(clientCode))
                            _data[COLUMNDEFID_TRADE_CLIENTCODE] = EltaDorApplication.DealerInfo.ClientCode;
                    }

                    string sClientCode = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_CLIENTCODE, newValue);
                    _data[COLUMNDEFID_TRADE_CLIENTCODE] = sClientCode.ToUpper().Trim();
                    // When that exchange's retain option is on, the client code is stored back
                    // into its preference, so the exchange block can reuse it next time. The
                    // stored value is taken before upper-casing and trimming; for example, "ab12 "
                    // is stored as typed while the row gets "AB12".
                    switch (exchange1)
                    {
                        case "NSE":
                            if (PreferencesController.IsRetainLastClientID_ForNSEEQ)
                                PreferencesController.RetainLastClientID_ForNSEEQ = sClientCode;
                            break;
                        case "BSE":
                            if (PreferencesController.IsRetainLastClientID_ForBSEEQ)
                                PreferencesController.RetainLastClientID_ForBSEEQ = sClientCode;
                            break;
                        case "FOBSE":
                            if (PreferencesController.IsRetainLastClientID_ForBSEFO)
                                PreferencesController.RetainLastClientID_ForBSEFO = sClientCode;
                            break;
                        case "FONSE":
                            if (PreferencesController.IsRetainLastClientID_ForNSEFO)
                                PreferencesController.RetainLastClientID_ForNSEFO = sClientCode;
                            break;
                        case "NCDEX":
                            if (PreferencesController.IsRetainLastClientID_ForNCDEX)
                                PreferencesController.RetainLastClientID_ForNCDEX = sClientCode;
                            break;
                        case "MCX":
                            if (PreferencesController.IsRetainLastClientID_ForMCX)
                                PreferencesController.RetainLastClientID_ForMCX = sClientCode;
                            break;
                        case "CDNSE":
                            if (PreferencesController.IsRetainLastClientID_ForCDNSE)
                                PreferencesController.RetainLastClientID_ForCDNSE = sClientCode;
                            break;
                        case "CDBSE":
                            if (PreferencesController.IsRetainLastClientID_ForCDBSE)
                                PreferencesController.RetainLastClientID_ForCDBSE = sClientCode;
                            break;
                        case "MCXSX":
                            if (PreferencesController.IsRetainLastClientID_ForMCXSX)
                                PreferencesController.RetainLastClientID_ForMCXSX = sClientCode;
                            break;
                        case "OFSNSE":
                            if (PreferencesController.IsRetainLastClientID_ForOFSNSE)
                                PreferencesController.RetainLastClientID_ForOFSNSE = sClientCode;
                            break;
                        case "COMNSE":
                            if (PreferencesController.IsRetainLastClientID_ForCOMNSE)
                                PreferencesController.RetainLastClientID_ForCOMNSE = sClientCode;
                            break;
                        case "COMBSE":
                            if (PreferencesController.IsRetainLastClientID_ForCOMBSE)
                                PreferencesController.RetainLastClientID_ForCOMBSE = sClientCode;
                            break;
                    }
                    // Rebuilds the trading-account list and pro/client flag for this exchange and
                    // client. Custodian names are loaded only when the client code is non-empty.
                    FillTradingAccountListAndUpdateProCli(exchange1, sClientCode);
                    if (!string.IsNullOrEmpty(sClientCode))
                    {
                        FillCustodianNameList(sClientCode, exchange1);
                    }

                    // Except for exercise orders, the preferred margin/delivery account for the
                    // exchange is chosen. "COMNSE" and "COMBSE" have no case, so their preference
                    // stays empty.
                    if (_tradingAccountList != null && _data[COLUMNDEFID_TRADE_ACTION].ToString() != Action.ExerciseOrder.ToString())
                    {
                        switch (exchange1)
                        {
                            case "NSE":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForNSEEQ;
                                break;
                            case "BSE":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForBSEEQ;
                                break;
                            case "FONSE":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForNSEFO;
                                break;
                            case "CDNSE":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForCDNSE;
                                break;
                            case "CDBSE":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForCDBSE;
                                break;
                            case "MCXSX":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForMCXSX;
                                break;
                            case "FOBSE":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForBSEFO;
                                break;
                            case "MCX":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForMCX;
                                break;
                            case "NCDEX":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForNCDEX;
                                break;
                            case "OFSNSE":
                                tradingAccount = PreferencesController.MarginOrDelivery_ForOFSNSE;
                                break;
                        }

                        // A preference missing from the list, compared upper-cased, falls back to
                        // the first account. For example, "" or "xyz" with list "MRG","DEL" gives
                        // "MRG". An empty list stores an empty account.
                        if (_tradingAccountList.Count != 0)
                        {
                            if (tradingAccount != null)
                            {
                                if (!_tradingAccountList.Contains(tradingAccount.ToUpper()))
                                {
                                    tradingAccount = _tradingAccountList[0].ToString();
                                }
                            }
                            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = tradingAccount;
                        }
                        else
                        {
                            tradingAccount = string.Empty;
                            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = tradingAccount;
                        }
                    }
                    // Queues the trading-account block. It runs next unless the price column is
                    // also queued.
                    columnsForRebind.Add(COLUMNDEFID_TRADE_TRADINGACCOUNT);
                }
            }

            // Runs when buy/sell is edited or queued by the COLUMNDEFID_ORDERTYPE block. It
            // rebuilds the delivery-type list for the side and the row's account, and any value
            // other than "SELL" counts as a buy for _buyOrSell. The side and its first letter are
            // both stored.
            if (columnsForRebind.IndexOf(COLUMNDEFID_TRADE_BUYORSELL) != -1)
            {
                GetDeliVeryTypeList(buyOrSell, _data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString());
                if (buyOrSell.Equals("SELL"))
                {
                    _buyOrSell = BuyOrSellType.Sell;
                    
                }
                else
                {
                    _buyOrSell = BuyOrSellType.Buy;
                    
                }
                _data[COLUMNDEFID_TRADE_BUYORSELL] = buyOrSell;
                this._data[COLUMNDEFID_TRADE_BUYSELLINDICATOR] = buyOrSell.Substring(0, 1);
                // The first delivery type becomes the default when the rebuilt list is non-empty.
                if (_deliveryType.Count > 0)
                {
                    _data[COLUMNDEFID_DELIVERYTYPE] = _deliveryType[0].ToString();
                }

                // With a data-feed scrip code present, the latest market price is fetched for any
                // action other than a modify. A modify fetches it only when its price is not
                // positive and its exchange is neither "NSE" nor "BSE".
                if (!string.IsNullOrEmpty(_data[DFCSCRIPCODE].ToString()))
                {
                    if (!_action.Equals(Action.ModifyOrder) ||
                        (_action.Equals(Action.ModifyOrder) && !(Convert.ToDouble(_data[COLUMNDEFID_TRADE_PRICE].ToString()) > 0)
                        && (!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim().Equals("NSE")) && (!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim().Equals("BSE"))))
                    {
                        GetLatestMarketPrice(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Trim(), _data[DFCSCRIPCODE].ToString().Trim(), _data[COLUMNDEFID_CODE].ToString().Trim(), _data[COLUMNDEFID_SYMBOL].ToString().Trim(), _data[COLUMNDEFID_SCRIPNAME].ToString().Trim());
                    }
                }

                // Queues the trading-account block. The price and trading-account blocks form one
                // if/else chain, so only the first one queued runs.
                columnsForRebind.Add(COLUMNDEFID_TRADE_TRADINGACCOUNT);
            }

            // Runs when the price is edited or queued by the "MO" category. It reformats the price
            // and settles the market flag and category, and it always ends the call, so delivery
            // type and every later block do not run.
            if (columnsForRebind.IndexOf(COLUMNDEFID_TRADE_PRICE) != -1)
            {
                string price = string.Empty;
                price = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_PRICE, newValue);
                bool isNumeric = IsNumericOrDouble(price);
                // Spread instruments bypass the numeric check, so their text goes straight to the
                // conversion below.
                if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().Equals("SPREAD"))
                {
                    isNumeric = true;
                }
                double parsedPrice;
                // A positive price clears the protection percentage on "MCXSXEQ" and "MCXSXFO"
                // only.
                if (!string.IsNullOrEmpty(price) && double.TryParse(price, out parsedPrice) && parsedPrice > 0)
                {
                    if ((exchange1.Equals("MCXSXEQ")) || (exchange1.Equals("MCXSXFO")))
                    {
                        _data[COLUMNDEFID_TRADE_PROTPER] = "";
                    }
                }
                if (isNumeric)
                {
                    // Outside "CDNSE", "MCXSX" and "CDBSE", digits after the second decimal are
                    // cut, not rounded; "12.3456" becomes "12.34". Those three exchanges keep
                    // their digits here and are formatted with four decimals below.
                    if (price.Contains(".") && !(exchange1 == "CDNSE")
                                            && !(exchange1 == "MCXSX")
                                            && !(exchange1 == "CDBSE"))
                    {
                        string[] ss = price.Split('.');
                        if (ss[1].Length > 2)
                            price = price.Remove(price.IndexOf(".") + 3);
                    }
                    // Empty text or a lone "." is treated as "0.00" before conversion.
                    if (string.IsNullOrEmpty(price) || price == ".")
                    {
                        price = "0.00";
                    }
                    double result;
                    try
                    {
                        // MO orders price at zero outside MCX, NCDEX and ACE. On those exchanges
                        // the value in _data[COLUMNDEFID_TRADE_DELIVERYFLAG] equal to "MPT" zeroes the price instead, and
                        // spreads are forced to LO.
                        if (!(exchange1 == "MCX") && !(exchange1 == "NCDEX") && !(exchange1 == "ACE"))
                        {
                            if (_data[COLUMNDEFID_ORDERCATEGORY].ToString() == "MO")
                            {
                                result = Convert.ToDouble(0);
                            }
                            else
                            {
                                result = Convert.ToDouble(price);
                            }
                        }
                        else
                        {
                            if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().Equals("SPREAD"))
                            {
                                _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                            }
                            if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                            {
                                result = Convert.ToDouble(0);
                            }
                            else
                            {
                                result = Convert.ToDouble(price);
                            }

                        }

                    }
                    catch (Exception)
                    {
                        // When conversion fails on text containing "-", the price column gets the
                        // literal "-", because a format specifier has no effect on a string. The
                        // exception is then rethrown to the caller.
                        if (price.Contains("-"))
                        {
                            _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F2}", "-");
                        }
                        throw;
                    }
                    // Unless DefaultMarketOrder is on and the sender is NetPositionWindow, the
                    // result is stored with two decimals, or four on "CDNSE", "MCXSX" and "CDBSE".
                    // For example, 12.5 becomes "12.50" or "12.5000".
                    if (!((PreferencesController.DefaultMarketOrder) && _sender.Equals(CommandContextSender.NetPositionWindow)))
                    {
                        if (!(exchange1 == "CDNSE") && !(exchange1 == "MCXSX") && !(exchange1 == "CDBSE"))
                        {
                            _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F2}", result);
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F4}", result);
                        }
                    }
                    else
                    {
                        // In the net position window with DefaultMarketOrder, "MO" stores the
                        // computed result with two decimals, which is 0 outside "MCX", "NCDEX" and
                        // "ACE". Other categories use the usual two or four decimals.
                        if (_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("MO"))
                        {
                            if (_sender.Equals(CommandContextSender.NetPositionWindow))
                            {
                                _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F2}", result);
                            }
                            else
                            {
                                _data[COLUMNDEFID_TRADE_PRICE] = "0.00";
                            }
                        }
                        else
                        {
                            if (!(exchange1 == "CDNSE") && !(exchange1 == "MCXSX") && !(exchange1 == "CDBSE"))
                            {
                                _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F2}", result);
                            }
                            else
                            {
                                _data[COLUMNDEFID_TRADE_PRICE] = string.Format("{0:F4}", result);
                            }
                        }

                    }

                    // When DealerInfo.ClientCall is "RL", a zero price pushes the order toward
                    // market and a non-zero price toward limit, as traced below. Other ClientCall
                    // values use the simpler rules in the else branch.
                    if (EltaDorApplication.DealerInfo.ClientCall == "RL")
                    {
                        // With a zero price, a non-"MO" order in segment "RL" or "NL" loses its
                        // trigger unless the action is "CONFIRM". Spreads that are not "MO" get
                        // market flag 0.
                        if (result.Equals(0))
                        {
                            if (_data[COLUMNDEFID_ORDERCATEGORY].ToString() != "MO")
                            {
                                if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString() == "RL" || _data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString() == "NL")
                                {
                                    if (!(this._data[COLUMNDEFID_TRADE_ACTION].ToString().Equals("CONFIRM")))
                                    {
                                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                                    }
                                }
                            }

                            if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().ToUpper().Equals("SPREAD"))
                            {
                                if (!(_data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("MO")))
                                {
                                    _data[COLUMNDEFID_TRADE_MARKET] = 0;
                                }
                            }

                            // Commodity exchanges take the market flag from the category alone.
                            // Elsewhere a zero price means flag 1, and "SL" with a positive
                            // trigger becomes "SL-M"; for example, price 0, trigger 101.5 and "SL"
                            // on "NSE" give "SL-M" with flag 1.
                            if (exchange1.Equals("MCX") || exchange1.Equals("NCDEX") || exchange1.Equals("COMNSE") || exchange1.Equals("COMBSE"))
                            {

                                if (_data[COLUMNDEFID_ORDERCATEGORY].Equals("MO"))
                                {
                                    _data[COLUMNDEFID_TRADE_MARKET] = 1;
                                }
                                else
                                {
                                    _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 0;
                                }
                            }
                            else
                            {
                                _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 1;
                                if (_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("SL"))
                                {
                                    if (Convert.ToDouble(string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) ? "0" : _data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) > 0)
                                    {
                                        _data[COLUMNDEFID_ORDERCATEGORY] = "SL-M";
                                    }
                                }
                            }

                            // A bulk order on the BULKORDERSLICING form with a zero price is
                            // forced to "MO" as a last step.
                            if ((!string.IsNullOrEmpty(OrderFormName) && OrderFormName.Equals("BULKORDERSLICING") && _data[COLUMNDEFID_ORDERTYPE].ToString().Equals("BULKORDER")))
                            {
                                _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                                return;
                            }
                        }
                        else
                        {
                            // With a non-zero price, commodity exchanges are forced to "LO" with
                            // flag 0. Elsewhere the flag drops to 0, and "SL-M" with a positive
                            // trigger turns back into "SL"; for example, price 100, trigger 99 and
                            // "SL-M" give "SL".
                            if (exchange1.Equals("MCX") || exchange1.Equals("NCDEX") || exchange1.Equals("COMNSE") || exchange1.Equals("COMBSE"))
                            {
                                _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 0;
                                _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                                return;
                            }
                            _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 0;
                            if (_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("SL-M"))
                            {
                                if (Convert.ToDouble(string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) ? "0" : _data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) > 0)
                                {
                                    _data[COLUMNDEFID_ORDERCATEGORY] = "SL";
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside ClientCall "RL", a zero price with "MO" sets market flag 1. A
                        // zero price with "SL" and a positive trigger sets flag 1 and keeps "SL".
                        // Every other case sets flag 0.
                        if ((result.Equals(0)) && (_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("MO")))
                        {
                            if (_data[COLUMNDEFID_ORDERCATEGORY].ToString() != "MO")
                            {
                                if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString() == "RL" || _data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString() == "NL")
                                {
                                    _data[COLUMNDEFID_ORDERCATEGORY] = "MO";
                                    _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                                }
                            }
                            _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 1;
                            return;
                        }
                        else if ((result.Equals(0)) && (_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("SL")))
                        {
                            if (Convert.ToDouble(string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) ? "0" : _data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) > 0)
                            {
                                _data[COLUMNDEFID_TRADE_MARKET] = 1;
                                _data[COLUMNDEFID_ORDERCATEGORY] = "SL";
                                return;
                            }
                        }
                        _data[TradingObject.COLUMNDEFID_TRADE_MARKET] = 0;
                    }
                }
                return;
            }
            else if (columnsForRebind.IndexOf(COLUMNDEFID_TRADE_TRADINGACCOUNT) != -1)
            {
                // Reached when the trading account is edited or queued, unless the price block
                // ran. tradingAccount is already set when the client-code block chose a preferred
                // account, and then GetFieldValue is not consulted.
                if (string.IsNullOrEmpty(tradingAccount))
                {
                    tradingAccount = GetFieldValue(columnDefinitionID, COLUMNDEFID_TRADE_TRADINGACCOUNT, newValue);
                }

                // For exercise orders, a non-empty account already in the row but absent from the
                // list replaces the whole list with that single account in upper case and becomes
                // tradingAccount.
                if (_data[COLUMNDEFID_TRADE_ACTION].ToString() == Action.ExerciseOrder.ToString() && _tradingAccountList != null)
                {
                    if (!_tradingAccountList.Contains(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString().ToUpper()) && !string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()))
                    {
                        tradingAccount = _data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString();
                        _tradingAccountList.Clear();
                        _tradingAccountList.Add(tradingAccount.ToUpper());
                    }
                }

                // The account is written only when the list is non-empty. Exercise orders write it
                // only if the list contains it. A DPHOLDING sender with a selected row and an
                // account not in the list takes the first account flagged "DEL" in
                // _tradingAccountAndDeliveryFlagDictionary, and if none is found the row keeps its
                // account.
                if (_tradingAccountList != null && _tradingAccountList.Count != 0)
                {
                    if (_data[COLUMNDEFID_TRADE_ACTION].ToString() == Action.ExerciseOrder.ToString())
                    {
                        if (_tradingAccountList != null && _tradingAccountList.Contains(tradingAccount.ToUpper()) && !string.IsNullOrEmpty(tradingAccount))
                            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = tradingAccount;
                    }
                    else if ((_sender.Equals(CommandContextSender.DPHOLDING))&& EltaDorApplication.DPHSelectedRow!=null &&!_tradingAccountList.Contains(tradingAccount))
                    {
                        foreach (KeyValuePair<string, string> kvp in _tradingAccountAndDeliveryFlagDictionary)
                        {
                            if (kvp.Value == "DEL")
                            {
                                tradingAccount = kvp.Key;
                                _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = tradingAccount;
                                break;
                            }

                        }                       
                        
                        
                    }
                    else
                        _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = tradingAccount;
                }
                // Reads the delivery flag before it is recomputed below. For a new order flagged
                // "MPT", the category becomes "LO" except on the four commodity exchanges, and the
                // price and MPLO price are cleared.
                if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString().Equals("MPT") && this._action.ToString().Equals("ADDORDER"))
                {
                    if(!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMNSE")&&!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMBSE"))
                        _data[COLUMNDEFID_ORDERCATEGORY] = "LO";
                    _data[COLUMNDEFID_TRADE_PRICE] = "";
                    _data[COLUMNDEFID_TRADE_PRICE_MPLO] = "";
                }

                if (ConfigurationService.AutoAsset)
                {
                    // With auto asset on, a bulk sell from a DEL account sets _data[COLUMNDEFID_TRADE_DELIVERYFLAG] to AUTO.
                    // All other cases take the delivery flag of the chosen account.
                    if (buyOrSell.Equals("SELL") || buyOrSell.Equals("S"))
                    {
                        // The DEL test here reads the account stored in the row, while the other
                        // branches use tradingAccount. A sell is recognised as either "SELL" or
                        // "S".
                        if (_data[COLUMNDEFID_ORDERTYPE].ToString().Equals("BULKORDER") && GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()).Equals("DEL"))
                        {
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "AUTO";
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = GetDeliveryFlag(tradingAccount);
                        }
                    }
                    else
                    {
                        _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = GetDeliveryFlag(tradingAccount);
                    }
                }
                else
                {
                    // Without AutoAsset, the delivery flag always follows the chosen account
                    // through GetDeliveryFlag.
                    _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = GetDeliveryFlag(tradingAccount);
                }


                // Rebuilds the delivery types for the side and the chosen account, and the first
                // entry becomes the default delivery type.
                GetDeliVeryTypeList(buyOrSell, tradingAccount);
                if (_deliveryType.Count > 0)
                {
                    _data[COLUMNDEFID_DELIVERYTYPE] = _deliveryType[0].ToString();
                }

                if (_data[COLUMNDEFID_ORDERTYPE].ToString().Equals("BASKETORDER") || _data[COLUMNDEFID_ORDERTYPE].ToString().Equals("BULKORDER"))
                {
                    if (_deliveryType.Count > 0)
                    {
                        _data[COLUMNDEFID_DELIVERYTYPE] = _deliveryType[0].ToString();
                    }
                }
                // Queues the delivery-type block, which always runs after this one and then ends
                // the call.
                columnsForRebind.Add(COLUMNDEFID_DELIVERYTYPE);


                #region different product types for VTD accounts

                // Unless VTDTradingAccountList is "NOTIMPLEMENTATED" in any case, accounts not in
                // it lose the "VTD" product type. Order terms that are empty or not in the new
                // list fall back to its first entry. Contains is a substring test on the list's
                // text, so account "AB" matches "ABC,XYZ".
                if (!EltaDorApplication.DealerInfo.VTDTradingAccountList.ToUpper().Equals("NOTIMPLEMENTATED"))
                {
                    if (!EltaDorApplication.DealerInfo.VTDTradingAccountList.Contains(tradingAccount))
                    {
                        if (!string.IsNullOrEmpty(exchange1))
                        {
                            // The exchange's product types are copied into a new list so that
                            // removing "VTD" does not change DealerInfo's list.
                            List<string> listProductType = new List<string>((IEnumerable<string>)EltaDorApplication.DealerInfo.ExchangeTermsList[exchange1.ToUpper()]);
                            if (listProductType.Contains("VTD"))
                            {
                                listProductType.Remove("VTD");
                                _productTypeList = listProductType;

                                if (_data[COLUMNDEFID_TRADE_ORDERTERMS] == null ||
                                    string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_ORDERTERMS].ToString()) ||
                                    !_productTypeList.Contains(_data[COLUMNDEFID_TRADE_ORDERTERMS]))
                                {
                                    _data[COLUMNDEFID_TRADE_ORDERTERMS] = _productTypeList[0];
                                }
                            }
                            else
                            {
                                _productTypeList = EltaDorApplication.DealerInfo.ExchangeTermsList[exchange1.ToUpper()];

                                if (_data[COLUMNDEFID_TRADE_ORDERTERMS] == null ||
                                    string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_ORDERTERMS].ToString()) ||
                                    !_productTypeList.Contains(_data[COLUMNDEFID_TRADE_ORDERTERMS]))
                                {
                                    _data[COLUMNDEFID_TRADE_ORDERTERMS] = _productTypeList[0];
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(exchange1))
                        {
                            _productTypeList = EltaDorApplication.DealerInfo.ExchangeTermsList[exchange1.ToUpper()];

                            if (_data[COLUMNDEFID_TRADE_ORDERTERMS] == null ||
                                string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_ORDERTERMS].ToString()) ||
                                !_productTypeList.Contains(_data[COLUMNDEFID_TRADE_ORDERTERMS]))
                            {
                                _data[COLUMNDEFID_TRADE_ORDERTERMS] = _productTypeList[0];
                            }
                        }
                    }
                    // An "MPT" delivery flag restricts product types to "DAY", sets the terms to
                    // it and clears the MPLO price.
                    if(_data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString().Equals("MPT"))
                    {
                        _productTypeList = new string[] { "DAY" };
                        _data[COLUMNDEFID_TRADE_ORDERTERMS] = _productTypeList[0];
                        _data[COLUMNDEFID_TRADE_PRICE_MPLO] = "";
                    }
                    // Spread instruments on "NCDEX" or "FONSE" are limited to "DAY" and "IOC",
                    // with "DAY" selected.
                    if(exchange1.Equals("NCDEX")||exchange1.Equals("FONSE"))
                    {
                        if(_data[COLUMNDEFID_INSTRUMENTNAME].ToString().ToUpper().Equals("SPREAD")){
                            _productTypeList = new string[] { "DAY", "IOC" };
                            _data[COLUMNDEFID_TRADE_ORDERTERMS] = _productTypeList[0];
                        
                        }
                    }
                }

                #endregion
                // For new orders, an account whose delivery flag is "MFS" in any case is dropped
                // from the list. If several match, only the last one found is removed.
                if (_data[COLUMNDEFID_TRADE_ACTION].ToString() == Action.AddOrder.ToString()&&_tradingAccountList!=null && _tradingAccountList.Count!=0)
                {
                    string external = "";
                    
                    foreach (string acc in _tradingAccountList)
                    {
                        if (this.GetDeliveryFlag(acc).ToUpper().Equals("MFS"))
                            external = acc;
                    }

                    if(!string.IsNullOrEmpty(external))
                        _tradingAccountList.Remove(external);

                    
                }

                // For an exercise order from "NETPOSITION" or "MYNETPOSITION", the account list is
                // narrowed by delivery flag. A plain account keeps only accounts that are neither
                // "MFS" nor "MTF". An "MTF" account switches the row to the first "MFS" account,
                // and an "MFS" account to the first "MTF" one, with delivery type and flag set to
                // match.
                string deliveryFlag = GetDeliveryFlag(tradingAccount);
                if(_data[COLUMNDEFID_TRADE_ACTION].ToString()==Action.ExerciseOrder.ToString())
                    if (_sender.ToString().Equals("NETPOSITION") || _sender.ToString().Equals("MYNETPOSITION"))
                {
                    IList takenaccount = new List<string>();
                    if (!string.IsNullOrEmpty(deliveryFlag))
                    {
                        
                        if (!deliveryFlag.Equals("MTF") && !deliveryFlag.Equals("MFS"))
                        {
                            
                            foreach (string account in _tradingAccountList)
                            {

                                if (!GetDeliveryFlag(account).ToUpper().Equals("MFS") && !GetDeliveryFlag(account).ToUpper().Equals("MTF"))
                                    takenaccount.Add(account);
                            }
                        }
                        else if (deliveryFlag.Equals("MTF"))
                        {
                            foreach (string account in _tradingAccountList)
                            {
                                if (GetDeliveryFlag(account).ToUpper().Equals("MFS"))
                                    takenaccount.Add(account);
                            }
                            // takenaccount[0] needs at least one account with the opposite flag in
                            // the list.
                            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = ((string)takenaccount[0]);
                            _data[COLUMNDEFID_DELIVERYTYPE] = "MFS";
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "MFS";
                            GetDeliVeryTypeList(buyOrSell, takenaccount[0].ToString());
                        }
                        else if (deliveryFlag.Equals("MFS"))
                        {
                            foreach (string account in _tradingAccountList)
                            {
                                if (GetDeliveryFlag(account).Equals("MTF"))
                                    takenaccount.Add(account);
                            }
                            _data[COLUMNDEFID_TRADE_TRADINGACCOUNT] = ((string)takenaccount[0]);
                            _data[COLUMNDEFID_DELIVERYTYPE] = "MTF";
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = "MTF";
                            GetDeliVeryTypeList(buyOrSell, takenaccount[0].ToString());
                        }
                        // The narrowed list replaces _tradingAccountList only when something
                        // matched. An empty delivery flag leaves the list unchanged.
                        if (takenaccount.Count > 0)
                        {
                            _tradingAccountList = takenaccount;
                        }
                    }
                }



            }

            // Runs when the delivery type is edited or queued by the trading-account block, and
            // always ends the call.
            if (columnsForRebind.IndexOf(COLUMNDEFID_DELIVERYTYPE) != -1)
            {
                string deliveryType = GetFieldValue(columnDefinitionID, COLUMNDEFID_DELIVERYTYPE, newValue);
                // For a sell on a "DEL" account, the delivery flag comes from the Value of the
                // matching ListItem in the delivery-type list. A failed cast or lookup stores an
                // empty flag.
                if(buyOrSell=="SELL" && _deliveryType.Contains(deliveryType))
                {
                    if(GetDeliveryFlag(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString())=="DEL")
                    {
                        try
                        {
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = ((ListItem)_deliveryType[_deliveryType.IndexOf(deliveryType)]).Value;
                        }
                        catch (Exception)
                        {
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = string.Empty;
                        }
                        
                    }
                   
                }
                // With AutoAsset on and order status "PRODUCT CONVERSION", a sell with delivery
                // type "AUTO" in any case takes its flag from that list entry in the same way.
                if (ConfigurationService.AutoAsset && _data[COLUMNDEFID_ORDERSTATUS].ToString().Trim().ToUpper().Equals("PRODUCT CONVERSION"))
                {
                    if (buyOrSell.Equals("SELL") && !string.IsNullOrEmpty(deliveryType) && deliveryType.ToUpper().Equals("AUTO") && _deliveryType.Contains(deliveryType))
                    {
                        try
                        {
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = ((ListItem)_deliveryType[_deliveryType.IndexOf(deliveryType)]).Value;
                        }
                        catch (Exception)
                        {
                            _data[COLUMNDEFID_TRADE_DELIVERYFLAG] = string.Empty;
                        }
                    }
                }

                // For exercise orders and DP holding or obligation report senders, a sell not from
                // "TRADESFORM" maps the type name to a flag: "DP FREE STOCK" to "DPF", "DP
                // HOLDING" to "DPH", "BENEFICIARY" to "BEN" and "MTF" to "MTF". Other names keep
                // the flag.
                if (_data[COLUMNDEFID_TRADE_ACTION].ToString() == Action.ExerciseOrder.ToString() || _sender.ToString().Equals("DPHOLDINGREPORTNSE") || _sender.ToString().Equals("DPHOLDINGREPORTBSE") || _sender.ToString().Equals("DPHOLDINGREPORTMCXSXEQ")||_sender.ToString().Equals("OBLIGATIONREPORTNSE")||_sender.ToString().Equals("OBLIGATIONREPORTBSE")||_sender.ToString().Equals("OBLIGATIONREPORTMCXSXEQ"))
                {
                    if (!_sender.ToString().Equals("TRADESFORM") && buyOrSell.ToString().ToUpper().Equals("SELL"))
                    {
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
                // A new order flagged "MPT" becomes "MARGINPLUS"; the price resets to "0.0" on
                // "MCX" and "NCDEX", and the AMO indicator is kept only for type "AMO". A
                // "MARGINPLUS" order whose flag is no longer "MPT" reverts to "NORMAL" and loses
                // its trigger.
                if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT") && this._action.ToString().Equals("ADDORDER"))
                {
                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "MARGINPLUS";
                    if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX") || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX"))
                    {
                        _data[COLUMNDEFID_TRADE_PRICE]="0.0";
                    }
                    if(ordertype.Equals("AMO"))
                    {
                        _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = "AMO";
                    }
                    else
                    {
                        _data[COLUMNDEFID_TRADE_AMOBULKINDICATOR] = string.Empty;
                    }
                }
                else if (_data[COLUMNDEFID_TRADE_ORDERTYPE].Equals("MARGINPLUS") && !_data[COLUMNDEFID_TRADE_DELIVERYFLAG].Equals("MPT"))
                {
                    _data[COLUMNDEFID_TRADE_ORDERTYPE] = "NORMAL";
                    _data[COLUMNDEFID_TRADE_TRIGPRICE]="";
                   
                }
                _data[COLUMNDEFID_DELIVERYTYPE] = deliveryType;
                // Term validity is cleared unless the order terms are "GTD", "GTT" or "VTD", the
                // terms whose validity the blocks below fill with a date or time.
                if ( !(_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTD") ) 
                     && !(_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTT"))
                        && !(_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("VTD")))
                {
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = "";
                }
                return;
            }
            else if (columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_TRADE_TOTALQTY) != -1 || columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY) != -1)
            {
                // Handles edits to quantity or disclosed quantity. Text that passes IsNumeric but
                // is empty clears the edited column; a cleared disclosed quantity also clears
                // COLUMNDEFID_DISLOT.
                if (IsNumeric(newValue))
                {
                    if (string.IsNullOrEmpty(newValue))
                    {
                        _data[columnDefinitionID] = "";

                        if (columnDefinitionID == COLUMNDEFID_TRADE_TOTALQTY)
                        {
                            _data[COLUMNDEFID_TRADE_TOTALQTY] = "";
                        }
                        else if (columnDefinitionID == COLUMNDEFID_TRADE_DISCLOSEQTY)
                        {
                            _data[COLUMNDEFID_DISLOT] = "";
                        }
                        return;
                    }

                    // Convert.ToInt32 throws on text with decimals or outside the Int32 range. The
                    // lot size defaults to 1 when the row has none.
                    int sharesValue = Convert.ToInt32(newValue);
                    int marketLot = 1;
                    if (!string.IsNullOrEmpty(_data[COLUMNDEFID_LOTSIZE].ToString()))
                    {
                        marketLot = Convert.ToInt32(_data[COLUMNDEFID_LOTSIZE]);
                    }

                    _data[columnDefinitionID] = sharesValue;

                    if (columnDefinitionID == TradingObject.COLUMNDEFID_TRADE_TOTALQTY)
                    {
                        if (sharesValue > 0)
                        {
                            // sharesValue / marketLot is integer division, so 250 shares with lot
                            // size 100 give 2 lots, and a lot size of 0 throws
                            // DivideByZeroException.
                            double lots = (sharesValue / marketLot);
                            // Non-commodity exchanges store the lot count. "MCX", "COMNSE",
                            // "NCDEX" and "MCXSX" store shares times lot size, with the unit word
                            // from COLUMNDEFID_QTYPERUNIT appended when its second space-separated
                            // part is letters only; "NCDEX" with IsQty_ForNCDEX omits it. For
                            // example, 3 with lot 10 and unit "1 KG" gives "30 KG".
                            if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString() != "MCX"
                                && _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() != "COMNSE"
                                && _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() != "NCDEX"
                                && _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() != "MCXSX")
                            {
                                _data[COLUMNDEFID_TOTALLOT] = (Math.Round(lots));
                            }
                            if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX") ||
                                _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMNSE") ||
                                _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX")||
                                _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSX"))
                            {
                                string[] qtyperunit = _data[COLUMNDEFID_QTYPERUNIT].ToString().Split(' ');
                                if (qtyperunit != null && qtyperunit.Length > 1 && !string.IsNullOrEmpty(qtyperunit[1].ToString())
                                && Regex.IsMatch(qtyperunit[1].ToString(), @"^[a-zA-Z]+$"))
                                {
                                    if (exchange1.Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                                    {
                                        _data[COLUMNDEFID_TOTALLOT] = (sharesValue * marketLot);
                                    }
                                    else
                                    {
                                        _data[COLUMNDEFID_TOTALLOT] = (sharesValue * marketLot) + " " + qtyperunit[1].ToString();
                                    }
                                }
                                else
                                    _data[COLUMNDEFID_TOTALLOT] = (sharesValue * marketLot);
                            }

                            ////--------------------------Disclosed Qty------------------------------//
                            int defaultDisclosedQty = GetDefaultDisclosedQty(exchange1);

                            // A positive default disclosed percentage becomes a quantity: percent
                            // times shares over 100, rounded up when the first decimal digit is 5
                            // or more and down otherwise. For example, 10% of 255 is 25.5, giving
                            // 26, and 10% of 254 is 25.4, giving 25. Both the disclosed lot and
                            // the disclosed quantity get it.
                            if (defaultDisclosedQty > 0)
                            {
                                double disclosedQtyValue = (Convert.ToDouble(defaultDisclosedQty * sharesValue) / 100);
                                if (disclosedQtyValue > 0)
                                {
                                    if (disclosedQtyValue.ToString().Contains("."))
                                    {
                                        if (Convert.ToInt32(disclosedQtyValue.ToString().Split('.')[1].Substring(0, 1)) >= 5) //decimal point >= 5 round off to next number
                                        {
                                            _data[COLUMNDEFID_DISLOT] = (Math.Ceiling(disclosedQtyValue));
                                            _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = (Math.Ceiling(disclosedQtyValue));
                                            return;
                                        }
                                    }

                                    //take floor
                                    _data[COLUMNDEFID_DISLOT] = (Math.Floor(disclosedQtyValue));
                                    _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = (Math.Floor(disclosedQtyValue));
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A zero or negative quantity sets the lot count to 0 and ends the
                            // call.
                            _data[COLUMNDEFID_TOTALLOT] = 0;
                            return;
                        }
                    }
                    else if (columnDefinitionID == COLUMNDEFID_TRADE_DISCLOSEQTY)
                    {
                        // A disclosed quantity edit sets the disclosed lots by the same integer
                        // division; a zero or negative value gives 0 lots.
                        if (sharesValue > 0)
                        {
                            double lots = (sharesValue / marketLot);
                            _data[COLUMNDEFID_DISLOT] = (Math.Round(lots));
                            return;
                        }
                        else
                            _data[COLUMNDEFID_DISLOT] = 0;
                    }
                }
                return;
            }
            else if (columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_TOTALLOT) != -1 || columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_DISLOT) != -1)
            {
                // Lot edits multiply back into quantities, so 3 lots with lot size 50 store 150 in
                // the matching quantity column. Empty text clears both the lot and the quantity,
                // and every path ends the call.
                if (IsNumeric(newValue))
                {
                    if (string.IsNullOrEmpty(newValue))
                    {
                        _data[columnDefinitionID] = "";

                        if (columnDefinitionID == COLUMNDEFID_TOTALLOT)
                        {
                            _data[COLUMNDEFID_TRADE_TOTALQTY] = "";
                        }
                        else if (columnDefinitionID == COLUMNDEFID_DISLOT)
                        {
                            _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = "";
                        }
                        return;
                    }

                    int lotValue = Convert.ToInt32(newValue);
                    int marketLot = 1;
                    if (!string.IsNullOrEmpty(_data[COLUMNDEFID_LOTSIZE].ToString()))
                    {
                        marketLot = Convert.ToInt32(_data[COLUMNDEFID_LOTSIZE]);
                    }

                    _data[columnDefinitionID] = lotValue;

                    if (columnDefinitionID == COLUMNDEFID_TOTALLOT)
                    {
                        _data[COLUMNDEFID_TRADE_TOTALQTY] = lotValue * marketLot;
                        return;
                    }
                    else if (columnDefinitionID == COLUMNDEFID_DISLOT)
                    {
                        _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = lotValue * marketLot;
                    }
                    return;
                }
                return;
            }
           
            else if (columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_TRADE_TRIGPRICE) != -1)
            {

                // A trigger edit that passes IsNumericOrDouble is cut after two decimals outside
                // the three four-decimal exchanges and stored with two or four decimals; "101.257"
                // gives "101.25". A lone "." stores zero in that format, and empty text clears the
                // trigger.
                if (IsNumericOrDouble(newValue))
                {
                    if (!string.IsNullOrEmpty(newValue) && newValue != ".")
                    {
                        if (newValue.Contains(".") && !(exchange1 == "CDNSE")
                                               && !(exchange1 == "MCXSX")
                                               && !exchange1.Equals("CDBSE")
                            )
                        {
                            string[] ss = newValue.Split('.');
                            if (ss[1].Length > 2)
                                newValue = newValue.Remove(newValue.IndexOf(".") + 3);
                        }
                        if (!(exchange1 == "CDNSE") && !(exchange1 == "MCXSX") &&
                            !exchange1.Equals("CDBSE")
                            )
                        {
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = string.Format("{0:F2}", Convert.ToDouble(newValue));
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = string.Format("{0:F4}", Convert.ToDouble(newValue));
                        }
                    }
                    else if (newValue.Trim() == ".")
                    {
                        if (!(exchange1 == "CDNSE") && !(exchange1 == "MCXSX") &&
                            !exchange1.Equals("CDBSE")
                            )
                        {
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = "0.00";
                        }
                        else
                        {
                            _data[COLUMNDEFID_TRADE_TRIGPRICE] = "0.0000";
                        }
                    }
                    else
                    {
                        _data[COLUMNDEFID_TRADE_TRIGPRICE] = "";
                    }

                    // With AdvancingStopLoss on, the last traded price is looked up so the gap to
                    // the trigger can be stored. The watch quote is tried first, with "FONSE" and
                    // "FOBSE" looked up as "NSE" and "BSE"; otherwise the third "|"-separated
                    // field from GetQuoteDetails is used. Lookup errors are ignored and the price
                    // stays 0.
                    if (ConfigurationService.AdvancingStopLoss)
                    {
                        double firstOrderPrice = 0;
                        string exch = _data[COLUMNDEFID_TRADE_EXCHANGE].ToString();
                        if (exch.Equals("FONSE"))
                        {
                            exch = "NSE";
                        }
                        else if (exch.Equals("FOBSE"))
                        {
                            exch = "BSE";
                        }
                        QuotePacket packet = EltaDorApplication.WatchController.GetQuotePacket(this, exch, _data[DFCSCRIPCODE].ToString(), _data[COLUMNDEFID_CODE].ToString(), _data[COLUMNDEFID_SYMBOL].ToString(), _data[COLUMNDEFID_SCRIPNAME].ToString());
                        if (packet != null)
                        {
                            if (!string.IsNullOrEmpty(packet.getFieldValue("LTP")))
                            {
                                firstOrderPrice = Convert.ToDouble(packet.getFieldValue("LTP"));
                            }
                        }
                        else
                        {
                            try
                            {
                                string templatefield = "ltp";
                                string LTP = GetQuoteDetails(exchange1, _data[DFCSCRIPCODE].ToString(), templatefield);
                                if (!string.IsNullOrEmpty(LTP))
                                {
                                    string[] arrvalues = LTP.Split('|');
                                    if (arrvalues.Length >= 3 && !string.IsNullOrEmpty(Convert.ToString(arrvalues[2])))
                                        firstOrderPrice = Convert.ToDouble(arrvalues[2].ToString());
                                }
                            }
                            catch { }

                        }
                        // For a buy the stored gap is the last price minus the trigger, and for a
                        // sell the trigger minus the last price, both with two decimals. For
                        // example, last price 100 and buy trigger 97.5 give "2.50".
                        if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()))
                        {
                            if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].Equals("B"))
                            {

                                _data[COLUMNDEFID_TriggerModify] = string.Format("{0:F2}", Convert.ToDouble(firstOrderPrice - Convert.ToDouble(_data[COLUMNDEFID_TRADE_TRIGPRICE])));
                            }
                            else
                            {
                                _data[COLUMNDEFID_TriggerModify] = string.Format("{0:F2}", (Convert.ToDouble(Convert.ToDouble(_data[COLUMNDEFID_TRADE_TRIGPRICE]) - firstOrderPrice)));
                            }
                            _data[COLUMNDEFID_FirstOrderPrice] = firstOrderPrice;
                        }
                    }
                }
                return;
            }
            else if (columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_TRADE_ORDERTERMS) != -1 && !string.IsNullOrEmpty(newValue))
            {
                // Stores non-empty order terms. An "IOC" change while confirming a "MODIFY ORDER"
                // zeroes the disclosed lots and quantity. This branch does not return, so the
                // generic steps at the end of the method still run.
                _data[COLUMNDEFID_TRADE_ORDERTERMS] = newValue;
                if (this._data[COLUMNDEFID_TRADE_ACTION].ToString().ToUpper().Trim().Equals("CONFIRM") && this._data[COLUMNDEFID_ORDERSTATUS].ToString().ToUpper().Equals("MODIFY ORDER") &&  this._data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("IOC"))
                {
                    _data[COLUMNDEFID_DISLOT] = 0;
                    _data[COLUMNDEFID_TRADE_DISCLOSEQTY] = 0;
                }

                // Terms other than "GTD", "GTT" and "VTD" get today's date as validity, and "GTT"
                // gets the current time as "HH:mm". "GTD" and "VTD" keep the previous validity
                // until it is edited.
                if (!newValue.Equals("GTD") && !newValue.Equals("GTT") && !newValue.Equals("VTD"))
                {
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToDateTime(System.DateTime.Now).ToString("dd-MMM-yy");
                }
                else if (_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTT"))
                {
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = DateTime.Now.ToString("HH:mm");
                }
            }
            else if (columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY) != -1)
            {
                // A numeric validity is stored as an integer, or cleared when empty, and the call
                // ends. Other text is interpreted according to the order terms.
                if (IsNumeric(newValue))
                {
                    if (!string.IsNullOrEmpty(newValue))
                    {
                        _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToInt32(newValue);
                    }
                    else
                    {
                        _data[COLUMNDEFID_TRADE_TERMVALIDITY] = "";
                    }

                    return;
                }

                if (_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("VTD"))
                {
                    // The entered text goes through
                    // ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY before any comparison or
                    // formatting.
                    newValue = ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(newValue);
                    // When VTD accounts are in use and the contract expires within VTDays from
                    // now, the entered date is accepted as is.
                    if (!EltaDorApplication.DealerInfo.VTDTradingAccountList.ToUpper().Equals("NOTIMPLEMENTATED"))
                    {
                        if (!string.IsNullOrEmpty(_data[COLUMNDEFID_EXPIRYDATE].ToString()))
                        {
                            if (Convert.ToDateTime(_data[COLUMNDEFID_EXPIRYDATE]) < DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays))
                            {
                                _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToDateTime(newValue).ToString("dd-MMM-yy");
                                return;
                            }
                        }

                    }
                    // Otherwise, a date in the past or beyond today plus VTDays is replaced by
                    // that latest allowed date.
                    if (!EltaDorApplication.DealerInfo.VTDTradingAccountList.ToUpper().Equals("NOTIMPLEMENTATED"))
                    {
                        if (!string.IsNullOrEmpty(newValue))
                        {
                            if (Convert.ToDateTime(newValue) < DateTime.Now || Convert.ToDateTime(newValue) > DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays))
                            {
                                _data[COLUMNDEFID_TRADE_TERMVALIDITY] = DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays).ToString("dd-MMM-yy");
                                return;
                            }
                        }

                    }


                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToDateTime(newValue).ToString("dd-MMM-yy");
                    return;
                }
                else if (_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTD"))
                {
                    // "GTD" stores the converted date as "dd-MMM-yy" without range checks.
                    newValue = ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(newValue);
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToDateTime(newValue).ToString("dd-MMM-yy");
                    return;
                }
                else if (_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTT"))
                {
                    // "GTT" requires text that matches "HH:mm" exactly; ParseExact throws
                    // FormatException on anything else.
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = DateTime.ParseExact(newValue.ToString(), "HH:mm", null).ToString("HH:mm");
                    return;
                }
                // Validity text for any other terms is ignored.
                return;
            }
            else if (columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_INSTRUMENTNAME) != -1 || 
                columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_CODE) != -1 || 
                columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_SYMBOL) != -1 ||
                columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_SERIES) != -1 || 
                columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_EXPIRYDATE) != -1 || 
                columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_STRIKEPRICE) != -1 || 
                columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_OPTIONTYPE) != -1)            
            {
                

                // Any edit to instrument, code, symbol, series, expiry, strike or option type is
                // stored. The full identifying set from the row, with the edited column, is then
                // passed to GetLookUpValueandAddtoContainer, and the call ends.
                _data[columnDefinitionID] = newValue;

                
                GetLookUpValueandAddtoContainer(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString(), _data[COLUMNDEFID_INSTRUMENTNAME].ToString(), _data[COLUMNDEFID_CODE].ToString(), _data[COLUMNDEFID_SYMBOL].ToString(), _data[COLUMNDEFID_SERIES].ToString(), _data[COLUMNDEFID_EXPIRYDATE].ToString(), _data[COLUMNDEFID_STRIKEPRICE].ToString(), _data[COLUMNDEFID_OPTIONTYPE].ToString(), "", columnDefinitionID);
                return;
            }

            // The exercise type text "EX", "DEX" or "DEL", in any case, maps to 1, 0 or 2; any
            // other value leaves the exercise type unchanged.
            if (columnsForRebind.IndexOf(TradingObject.COLUMNDEFID_EXTYPE) != -1)
            {
                if (newValue.ToUpper() == "EX")
                {
                    _data[COLUMNDEFID_TRADE_EXERCISETYPE] = 1;
                }
                else if (newValue.ToUpper() == "DEX")
                {
                    _data[COLUMNDEFID_TRADE_EXERCISETYPE] = 0;
                }
                else if (newValue.ToUpper() == "DEL")
                {
                    _data[COLUMNDEFID_TRADE_EXERCISETYPE] = 2;
                }
            }
            if (columnsForRebind.IndexOf(COLUMNDEFID_TRADE_USERREMARK) != -1)
            {
                _data[columnDefinitionID] = newValue;
            }
            // A bulk status flag edit is mirrored into the bulk status column.
            if (columnsForRebind.IndexOf(COLUMNDEFID_BULK_STATUSFLAG) != -1)
            {
                _data[COLUMNDEFID_BULK_STATUSFLAG] = newValue;
                _data[COLUMNDEFID_BULK_STATUS] = newValue;
            }
            // Reached by edits whose blocks do not return, such as type, segment, a category other
            // than "MO", cut-off, order terms, and columns with no block of their own. All of
            // these except the execution-type column store newValue as entered.
            if (!(columnsForRebind.IndexOf(COLUMNDEFID_TRADE_EXECUTIONTYPE) != -1))
            {
                _data[columnDefinitionID] = newValue;
            }
            // On "NCDEX" and "MCX", "DAY", "IOC" and "GTC" set today's date as validity, and "GTD"
            // with a non-empty expiry sets tomorrow's date.
            if (exchange1.Equals("NCDEX") ||
                        exchange1.Equals("MCX"))
            {
                if (_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("DAY") ||_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("IOC")|| _data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTC"))
                {
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToDateTime(System.DateTime.Now).ToString("dd-MMM-yy");
                }
                else if (_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTD") && _data[COLUMNDEFID_EXPIRYDATE]!=null && !_data[COLUMNDEFID_EXPIRYDATE].Equals(string.Empty))
                {
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = DateTime.Now.AddDays(1).ToString("dd-MMM-yy");
                }
            }

            // For a new order, "VTD" validity is today plus VTDays, cut back to the contract
            // expiry when that comes sooner and VTD accounts are in use. When confirming, an empty
            // validity is filled with the expiry only under that same condition.
            if ((_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("VTD")))
            {

                if (this._data[COLUMNDEFID_TRADE_ACTION].ToString().ToUpper().Trim().Equals("ADDORDER"))
                {
                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays).ToString("dd-MMM-yy");
                    if (!EltaDorApplication.DealerInfo.VTDTradingAccountList.ToUpper().Equals("NOTIMPLEMENTATED"))
                    {
                        if (!string.IsNullOrEmpty(_data[COLUMNDEFID_EXPIRYDATE].ToString()))
                        {
                            if (Convert.ToDateTime(_data[COLUMNDEFID_EXPIRYDATE]) < DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays))
                            {

                                _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToDateTime(_data[COLUMNDEFID_EXPIRYDATE]).ToString("dd-MMM-yy");
                            }
                        }
                    }
                }
                else if (this._data[COLUMNDEFID_TRADE_ACTION].ToString().ToUpper().Trim().Equals("CONFIRM"))
                {
                    if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString()))
                    {

                        if (!EltaDorApplication.DealerInfo.VTDTradingAccountList.ToUpper().Equals("NOTIMPLEMENTATED"))
                        {
                            if (!string.IsNullOrEmpty(_data[COLUMNDEFID_EXPIRYDATE].ToString()))
                            {
                                if (Convert.ToDateTime(_data[COLUMNDEFID_EXPIRYDATE]) < DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays))
                                {

                                    _data[COLUMNDEFID_TRADE_TERMVALIDITY] = Convert.ToDateTime(_data[COLUMNDEFID_EXPIRYDATE]).ToString("dd-MMM-yy");
                                }
                            }
                        }
                    }

                }

            }

            // A new SIP order has its symbol cleared through SetValue as the final step of the
            // call.
            if (this._data[COLUMNDEFID_TRADE_ORDERTYPE].ToString().Equals("SIPORDERS"))
            {
                if (this._action.Equals(Action.NewOrder))
                {
                    SetValue(COLUMNDEFID_SYMBOL, "");
                }
            }
        }
        #endregion
    
    }
    #endregion //end of Trading Object

}
