/*
 * Validates an order held in the shared `_data` column map before it is sent. `RunRules` runs a
 * fixed sequence of checks and returns the first violation as a column id and a message joined by
 * '~', or an empty string when every check passes. The checks read `_data`, the dealer session in
 * `EltaDorApplication.DealerInfo`, switches in `ConfigurationService`, and fields kept elsewhere
 * on this partial class, such as `MTrade`, `_mpLoPrice` and the stored earlier order values.
 * Before checking anything else it writes the dealer's session number into `_data`, so that change
 * stays whatever the result, and any exception during the checks becomes one generic error.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;

namespace EltaDor.Framework.Trading
{
    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {
        /// <summary>
        /// Returns the first failing rule as "columnId~message", so the order of the checks decides
        /// which error the user sees when several apply. The column id before '~' is the field the
        /// message is attached to, which is not always the field that failed: the IOC check, for
        /// example, attaches its message to the exchange column. An empty string means the order
        /// passed every rule.
        /// </summary>
        public string RunRules()
        {
            // Every parse and conversion below can throw on bad or null input, such as a
            // non-numeric quantity or a date string that cannot be read; all of these end in the
            // generic catch at the bottom.
            try
            {
                // Applies only to client type "A" when the order's client code differs from the
                // dealer's active client, compared case-insensitively, so "abc01" and "ABC01"
                // count as the same client.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                    !_data[COLUMNDEFID_TRADE_CLIENTCODE].ToString().ToUpper()
                        .Equals(EltaDorApplication.DealerInfo.ActiveClient.ToUpper()))
                {
                    // The mismatch is let through only when `DynamicDealerAllClientsData` is on
                    // and no active client is set. For example, with the switch on and
                    // `ActiveClient` empty the order continues, while with `ActiveClient` "X1" it
                    // is rejected.
                    if (!ConfigurationService.DynamicDealerAllClientsData ||
                        !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        return COLUMNDEFID_TRADE_CLIENTCODE + "~Client " +
                               _data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " is not active.!";
                }

                // Overwrites the session number from the dealer info before validation, so the
                // session check further down effectively tests `DealerInfo.SessionNo`, and the
                // value remains in `_data` even when a later rule fails.
                _data[COLUMNDEFID_TRADE_SESSIONNO] = EltaDorApplication.DealerInfo.SessionNo;

                // Instrument name "CUR" is rejected outright, compared case-insensitively.
                if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().ToUpper().Equals("CUR"))
                {
                    return COLUMNDEFID_INSTRUMENTNAME + "~Trading in SPOT not allowed!";
                }
                // An empty profit price is rejected only when the delivery flag is exactly "MPT"
                // and the `_mpLoPrice` flag on this object is set.
                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PRICE_MPLO].ToString()) && _data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString() == "MPT" && _mpLoPrice)
                {
                    return COLUMNDEFID_TRADE_PRICE_MPLO + "~ Please enter the Profit Price";
                }
                // Runs before the general SPREAD checks, so a SPREAD order with delivery flag
                // "MPT" always gets this message rather than the stop-loss or disclosed-quantity
                // ones.
                if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().ToUpper().Equals("SPREAD") && _data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString() == "MPT")
                {
                    return COLUMNDEFID_ORDERCATEGORY + "~No Spread orders would be allowed in SL Benefit product.";
                }
                if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().ToUpper().Equals("SPREAD"))
                {
                    // SPREAD instruments may not use the SL or SL-M categories, compared
                    // case-insensitively.
                    if (_data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("SL") ||
                        _data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("SL-M"))
                    {
                        return COLUMNDEFID_ORDERCATEGORY + "~Stop Loss Order not allowed with Spread.";
                    }
                }
                // A SPREAD order is also rejected when it carries any trigger price above zero,
                // whatever its category; a trigger of "0" or an empty trigger passes.
                if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().ToUpper().Equals("SPREAD") &&
                    !string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) &&
                    Convert.ToDouble(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) > 0)
                {
                    return COLUMNDEFID_ORDERCATEGORY + "~Stop Loss Order not allowed with Spread.";
                }
                // Disclosed quantity on a SPREAD order must be exactly "0" or empty; any other
                // text, "00" included, is rejected.
                if (_data[COLUMNDEFID_INSTRUMENTNAME].ToString().ToUpper().Equals("SPREAD") &&
                    !_data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString().Equals("0") &&
                    !_data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString().Equals(string.Empty))
                {
                    return COLUMNDEFID_INSTRUMENTNAME + "~Dis.Qty not allowed with Spread.";
                }
                // IOC terms cannot be combined with SL or SL-M, and the message names the order's
                // exchange.
                if (_data[COLUMNDEFID_TRADE_ORDERTERMS].ToString().ToUpper().Equals("IOC"))
                {
                    if (_data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("SL") ||
                        _data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("SL-M"))
                    {
                        return COLUMNDEFID_TRADE_EXCHANGE + "~SL and IOC combinations are not allowed to place Order for " +
                               _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + "!";
                    }
                }
                // LIT and MIT terms are the reverse case: they are accepted only when the category
                // is SL or SL-M.
                if (_data[COLUMNDEFID_TRADE_ORDERTERMS].ToString().ToUpper().Equals("LIT") ||
                    _data[COLUMNDEFID_TRADE_ORDERTERMS].ToString().ToUpper().Equals("MIT"))
                {
                    if (!_data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("SL") &&
                        !_data[COLUMNDEFID_ORDERCATEGORY].ToString().ToUpper().Equals("SL-M"))
                    {
                        return COLUMNDEFID_ORDERCATEGORY + "~" +
                               _data[COLUMNDEFID_TRADE_ORDERTERMS].ToString().ToUpper() +
                               " Orders are allowed only with SL combination for " +
                               _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() +
                               "!";
                    }
                }
                // Because of the assignment above, this fails only when the dealer's session
                // number itself is empty.
                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_SESSIONNO].ToString()))
                {
                    return COLUMNDEFID_TRADE_SESSIONNO + "~Invalid Session ID!";
                }
                // A missing scrip is reported against the symbol column rather than the scrip
                // column.
                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_SCRIP].ToString()))
                {
                    return COLUMNDEFID_SYMBOL + "~Invalid Security Code/Symbol!";
                }
                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_CLIENTCODE].ToString()))
                {
                    return COLUMNDEFID_TRADE_CLIENTCODE + "~Client Required !";
                }
                // Only emptiness is tested here; whether the price is zero is decided by the
                // limit-order rules further down, which depend on the exchange.
                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_PRICE].ToString()))
                {
                    return COLUMNDEFID_TRADE_PRICE + "~Price shouldn't be Empty !";
                }
                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TOTALQTY].ToString()))
                {
                    return COLUMNDEFID_TRADE_TOTALQTY + "~Total Qty Required !";
                }

                // `int.Parse` accepts whole numbers only, so "10.5" or a value beyond the `int`
                // range throws and ends in the generic error.
                object val = _data[COLUMNDEFID_TRADE_TOTALQTY];
                var lot = int.Parse(val.ToString());

                // Zero is rejected, while a negative quantity passes these checks.
                if (lot.Equals(0))
                {
                    return COLUMNDEFID_TRADE_TOTALQTY + "~Total Qty Required !";
                }

                object totalQtyValue = int.Parse(_data[COLUMNDEFID_TRADE_TOTALQTY].ToString());
                int volume = int.Parse(totalQtyValue.ToString());
                if (volume.Equals(0))
                {
                    return COLUMNDEFID_TRADE_TOTALQTY + "~Total Qty Required !";
                }

                // The disclosed quantity is compared with the total only when it is present; empty
                // skips the comparison.
                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString()))
                {
                    int tQty = Convert.ToInt32(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                    int dQty = Convert.ToInt32(_data[COLUMNDEFID_TRADE_DISCLOSEQTY]);
                    // For NCDEX with `IsQty_ForNCDEX` on, the disclosed quantity is turned into
                    // lots with integer division before the comparison. For example, 250 with lot
                    // size 100 becomes 2 and is then checked against the total. A lot size of 0
                    // throws and gives the generic error.
                    if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX") &&
                        ConfigurationService.IsQty_ForNCDEX && dQty > 0)
                    {
                        dQty = dQty / Convert.ToInt32(_data[COLUMNDEFID_LOTSIZE]);
                    }
                    // Equal values pass; only a disclosed quantity strictly greater than the total
                    // is rejected.
                    if (dQty > tQty)
                        return COLUMNDEFID_TRADE_EXCHANGE + "~DisclosedVolume cannot be greater then volume";
                }

                // When the value under key 7008 is present, the client code and the delivery flag
                // must both be filled in.
                if (!string.IsNullOrEmpty(_data[7008].ToString()))
                {
                    if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_CLIENTCODE].ToString()))
                    {
                        return COLUMNDEFID_TRADE_CLIENTCODE + "~Client Does not Exist!";
                    }
                    if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString()))
                    {
                        return 619 + "~Invalid Trading Account/Product Type";
                    }
                }

                // Price and trigger are parsed with `NumberStyles.Any` in the current culture, so
                // the price must be parseable here even though only its emptiness was checked
                // earlier.
                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()))
                {
                    double triggerPrice = double.Parse(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString(),
                        NumberStyles.Any);
                    double price = double.Parse(_data[COLUMNDEFID_TRADE_PRICE].ToString(),
                        NumberStyles.Any);
                    // This compares the stored object itself rather than its `ToString`, so only a
                    // string value "SL" or "SL-M" takes this branch.
                    if (_data[COLUMNDEFID_ORDERCATEGORY].Equals("SL") || _data[COLUMNDEFID_ORDERCATEGORY].Equals("SL-M"))
                    {
                        // A zero price skips the direction check. For a buy ("B") the trigger may
                        // not exceed the price, and for any other indicator it may not be below
                        // it. For example, buy at 100 with trigger 101 is rejected, and sell at
                        // 100 with trigger 99 is rejected.
                        if (!(price.Equals(0)))
                        {
                            if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().Equals("B"))
                            {
                                if (triggerPrice > price)
                                    return COLUMNDEFID_TRADE_TRIGPRICE +
                                           "~Invalid Trigger Price ! Trigger Price  can't Be greater than the Buy Price";
                            }
                            else if (triggerPrice < price)
                                return COLUMNDEFID_TRADE_TRIGPRICE +
                                       "~Invalid Trigger Price ! Trigger Price  can't Be Less than the Sell Price";
                        }
                    }
                    else
                    {
                        // Other categories get the same direction rule, except "MO", which is
                        // exempt whatever trigger it carries.
                        if (!(price.Equals(0)))
                        {
                            if (!_data[COLUMNDEFID_ORDERCATEGORY].Equals("MO"))
                            {
                                if (_data[COLUMNDEFID_TRADE_BUYSELLINDICATOR].ToString().Equals("B"))
                                {
                                    if (triggerPrice > price)
                                        return COLUMNDEFID_TRADE_TRIGPRICE +
                                               "~Invalid Trigger Price ! Trigger Price  can't Be greater than the Buy Price";
                                }
                                else if (triggerPrice < price)
                                    return COLUMNDEFID_TRADE_TRIGPRICE +
                                           "~Invalid Trigger Price ! Trigger Price  can't Be Less than the Sell Price";
                            }
                        }
                    }
                }

                // Both segment and market must be present before `int.Parse` is applied to the
                // market value.
                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString())
                    && !string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_MARKET].ToString()))
                {
                    // Segment "AU" with market value 1 is rejected as an auction market order.
                    if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString() == "AU"
                        && int.Parse(_data[COLUMNDEFID_TRADE_MARKET].ToString()) == 1)
                    {
                        return COLUMNDEFID_TRADE_PRICE + "~Invalid Price ! Auction Can't be a Market Order";
                    }
                }

                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_ORDERCATEGORY].ToString()))
                {
                    // For SL and SL-M categories, unless `MTrade` is set, the trigger must be
                    // present and non-zero.
                    if ((_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("SL") ||
                         _data[COLUMNDEFID_ORDERCATEGORY].ToString()
                             .Equals("SL-M")))
                    {
                        if(!MTrade)
                        { 
                        // `AllowDecimalPoint` alone permits no sign or thousands separator, so
                        // "-5" or "1,000" throws and gives the generic error instead of this
                        // message.
                        if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) ||
                            double.Parse(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString(),
                                    NumberStyles.AllowDecimalPoint) == 0)
                        {
                            return COLUMNDEFID_TRADE_TRIGPRICE +
                                   "~Invalid Trigger Price !  Trigger Price Can't be 0 or empty in StopLoss Order";
                        }
                        }
                    }
                }

                // On MCX, NCDEX and COMNSE the same trigger requirement also applies when the
                // market segment, not the category, is "SL".
                if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX")
                    || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX")
                    || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMNSE"))
                {
                    if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString().Equals("SL"))
                    {
                        if(!MTrade)
                        {
                            if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString()) ||
                            double.Parse(_data[COLUMNDEFID_TRADE_TRIGPRICE].ToString(),
                                    NumberStyles.AllowDecimalPoint) == 0)
                            {
                                return COLUMNDEFID_TRADE_TRIGPRICE +
                                       "~Invalid Trigger Price !  Trigger Price Can't be 0 or empty in StopLoss Order";
                            }
                        }
                       
                    }
                }

                // An empty trading account is reported against the client code column, as the
                // client having no product type.
                if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString()))
                {
                    return COLUMNDEFID_TRADE_CLIENTCODE +
                           "~Client doesn't have any Product type defined ";
                }

                // Zero-price limit and SL checks apply only outside the listed commodity and MCXSX
                // exchanges, and only when the AMO/bulk indicator is neither "AMO" nor "VTD" and
                // the instrument is not SPREAD.
                if (!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NSEL")
                    && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX")
                    && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMNSE")
                    && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMBSE")
                    && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSXEQ")
                    && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSXFO")
                    && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSX")
                    && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX")
                    && !_data[COLUMNDEFID_TRADE_AMOBULKINDICATOR].ToString().Equals("AMO")
                    && !_data[COLUMNDEFID_TRADE_AMOBULKINDICATOR].ToString().Equals("VTD")
                    && !_data[COLUMNDEFID_INSTRUMENTNAME].ToString().Equals("SPREAD"))
                {
                    if (_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("LO"))
                    {
                        if (Convert.ToDouble(_data[COLUMNDEFID_TRADE_PRICE]) == 0)
                        {
                            if (!_data[COLUMNDEFID_INSTRUMENTNAME].ToString().Equals("SPREAD"))
                            {
                                return COLUMNDEFID_TRADE_PRICE +
                                       "~Price Should be greater than Zero, in case of Limit order.";
                            }
                        }
                    }
                    if (_data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("SL"))
                    {
                        if (Convert.ToDouble(_data[COLUMNDEFID_TRADE_PRICE]) == 0)
                        {
                            return COLUMNDEFID_TRADE_PRICE +
                                   "~Price Should be greater than Zero, in case of Stop Loss Limit order.";
                        }
                    }
                }

                // Repeats the zero-price limit-order rule for the same exchanges without exempting
                // the AMO or VTD indicators, so such limit orders with price 0 are rejected here
                // unless the order type is "DERIVATIVEFASTORDER".
                if (!_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NSEL") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCX") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMNSE") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("COMBSE") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSXEQ") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSXFO") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("NCDEX") && !_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().Equals("MCXSX") && _data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals("LO") && !_data[COLUMNDEFID_INSTRUMENTNAME].ToString().Equals("SPREAD") && !_orderType.ToString().Equals("DERIVATIVEFASTORDER") && Convert.ToDouble(_data[COLUMNDEFID_TRADE_PRICE]) == 0)
                {
                    return COLUMNDEFID_TRADE_PRICE +
                           "~Price Should be greater than Zero, in case of Limit order.";
                }

                // Remarks containing #, a single quote, a double quote or ^ are rejected; an empty
                // remark is allowed.
                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_USERREMARK].ToString()))
                {
                    if (_data[COLUMNDEFID_TRADE_USERREMARK].ToString().Contains("#")
                        || _data[COLUMNDEFID_TRADE_USERREMARK].ToString().Contains("'")
                        || _data[COLUMNDEFID_TRADE_USERREMARK].ToString().Contains("\"")
                        || _data[COLUMNDEFID_TRADE_USERREMARK].ToString().Contains("^"))
                    {
                        return COLUMNDEFID_TRADE_USERREMARK +
                               "~User Remarks contains some Invalid Characters";
                    }
                }
                if (!string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TOTALQTY].ToString()))
                {
                    // The square-off limit applies only while the open quantity is positive. For
                    // example, with 50 open, a total of 60 is rejected and a total of 50 passes.
                    if (_totalOpenQtyForSQOFF > 0)
                    {
                        int totalQty = Convert.ToInt32(_data[COLUMNDEFID_TRADE_TOTALQTY]);
                        if (totalQty > TotalOpenQtyForSQOFF)
                        {
                            return COLUMNDEFID_TRADE_TOTALQTY + "~Total Qty " + totalQty + " is more than the available open Qty " + TotalOpenQtyForSQOFF + " .Please enter the Total Qty!";
                        }
                    }
                }

                // For MCX, COMNSE, NCDEX and COMBSE, a GTD validity of today or earlier is
                // rejected only on "ADDORDER", so modifications keep their earlier date.
                if (_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().ToUpper().Equals("MCX")
                    || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().ToUpper().Equals("COMNSE")
                    || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().ToUpper().Equals("NCDEX")
                    || _data[COLUMNDEFID_TRADE_EXCHANGE].ToString().ToUpper().Equals("COMBSE"))
                {
                    if (_data[COLUMNDEFID_TRADE_ORDERTERMS].ToString().Equals("GTD"))
                    {
                        // `Convert.ToDateTime` throws on an empty or unreadable validity, which
                        // ends in the generic error.
                        if (Convert.ToDateTime(_data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString()) <=
                            DateTime.Today)
                        {
                            if (_data[COLUMNDEFID_TRADE_ACTION].ToString().Equals("ADDORDER"))
                            {
                                return COLUMNDEFID_TRADE_TERMVALIDITY +
                                       "~GTD Order should be greater than Current Date";
                            }
                        }
                    }
                }
                // VTD dates are checked only for "ADDORDER" and "CONFIRM", trimmed and compared
                // case-insensitively, and are read through the DDMMMYY conversion rather than
                // parsed directly.
                if (_data[COLUMNDEFID_TRADE_ORDERTERMS].ToString().Equals("VTD"))
                {
                    if (_data[COLUMNDEFID_TRADE_ACTION].ToString().ToUpper().Trim().Equals("ADDORDER") ||
                        _data[COLUMNDEFID_TRADE_ACTION].ToString().ToUpper().Trim().Equals("CONFIRM"))
                    {
                        // The validity date must be after today; a date equal to today is
                        // rejected.
                        if (Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMMYY(
                                _data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString())) <=
                            DateTime.Today)
                        {
                            return COLUMNDEFID_TRADE_TERMVALIDITY +
                                   "~Valid Till Date should be greater than Current Date";
                        }

                        // The upper limit is skipped when the VTD account list is
                        // "NOTIMPLEMENTATED". Otherwise it is measured from the current moment,
                        // not midnight, so with `VTDays` 30 any date more than 30 days from now is
                        // rejected.
                        if (!EltaDorApplication.DealerInfo.VTDTradingAccountList.ToUpper().Equals("NOTIMPLEMENTATED"))
                        {
                            if (Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMMYY(
                                    _data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString())) >
                                DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays))
                            {
                                return COLUMNDEFID_TRADE_TERMVALIDITY +
                                       "~Valid Till Date should not be greater than " + EltaDorApplication.DealerInfo.VTDays.ToString() +
                                       " days";
                            }
                        }
                        // When the contract has an expiry date, the validity date may not be later
                        // than it; a validity equal to the expiry passes.
                        if (!string.IsNullOrEmpty(_data[COLUMNDEFID_EXPIRYDATE].ToString()))
                        {
                            if (Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMMYY(
                                    _data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString())) >
                                Convert.ToDateTime(_data[COLUMNDEFID_EXPIRYDATE].ToString()))
                            {
                                return COLUMNDEFID_TRADE_TERMVALIDITY +
                                       "~Valid Till Date should not be greater than Expiry Date";
                            }
                        }
                    }
                }
                // A counterparty broker value, ignoring surrounding spaces, needs "CUSTODIANTRADE"
                // in the dealer's `AccRefCodeList`.
                if (!EltaDorApplication.DealerInfo.AccRefCodeList.Contains("CUSTODIANTRADE")
                    && !string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_CPBROKER].ToString().Trim()))
                {
                    return COLUMNDEFID_TRADE_CPBROKER +
                           "~User does not have custodian Permission.";
                }
                if (!EltaDorApplication.DealerInfo.AccRefCodeList.Contains("CUSTODIANTRADE")
                    && !string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_CPBROKER].ToString().Trim()))
                {
                    return COLUMNDEFID_TRADE_CPBROKER +
                           "~User does not have custodian Permission.";
                }
                // "PRO" orders need "PRO" in `AccRefCodeList`, and the message is attached to the
                // counterparty broker column.
                if (_data[COLUMNDEFID_PROCLI].ToString().Equals("PRO")
                    && !EltaDorApplication.DealerInfo.AccRefCodeList.Contains("PRO"))
                {
                    return COLUMNDEFID_TRADE_CPBROKER +
                           "~User does not have Pro Order Permission.";
                }
                // For modify, confirm and delete actions the current values are compared with the
                // stored order values; if every listed field still matches, the request is
                // rejected as having no change.
                if (_data[COLUMNDEFID_TRADE_ACTION].ToString() == "MODIFYTRADE" ||
                    _data[COLUMNDEFID_TRADE_ACTION].ToString() == "CONFIRM" ||
                    _data[COLUMNDEFID_TRADE_ACTION].ToString() == "DELETE")
                {
                    // The comparisons are exact string matches, except order terms, which are
                    // matched against the stored term in upper case, so a difference only in
                    // spacing or formatting counts as a change.
                    if (_data[COLUMNDEFID_TRADE_TRADINGACCOUNT].ToString() == _tradingAcc
                        && _data[COLUMNDEFID_DELIVERYTYPE].ToString() == _DeliveryType
                        && _data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() == _ClientCode
                        && _data[COLUMNDEFID_TRADE_TOTALQTY].ToString() == _TotalQty
                        && _data[COLUMNDEFID_ORDERCATEGORY].ToString().Equals(_Ordcategory.ToString())
                        && _data[COLUMNDEFID_TRADE_PRICE].ToString() == _price
                        && _data[COLUMNDEFID_TRADE_ORDERTERMS].ToString()
                            .Equals(_orderTerm.ToString().ToUpper())
                        && _data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() == _disclosedQty
                        && _data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() == _TrigPrice
                        && _data[COLUMNDEFID_TRADE_PROTPER].ToString() == _ProtPrice
                        && _data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString() == _ValidityDate
                        )
                    {
                        return COLUMNDEFID_TRADE_CLIENTCODE +
                               "~No Exchange related attributes changes";
                    }
                }

                // These rules apply only when the AMO/bulk indicator is exactly "AMO".
                if (_data[COLUMNDEFID_TRADE_AMOBULKINDICATOR].ToString() == "AMO")
                {
                    // AMO is refused outright with delivery flag "MPT", before any category check.
                    if (_data[COLUMNDEFID_TRADE_DELIVERYFLAG].ToString().Equals("MPT"))
                    {
                        return COLUMNDEFID_TRADE_CLIENTCODE + "~No AMO orders would be allowed in SL Benefit product.";
                    }
                    // A new AMO order may not be "MO".
                    if (_data[COLUMNDEFID_ORDERCATEGORY].ToString() == "MO" &&
                        _data[COLUMNDEFID_TRADE_ACTION].ToString() == "ADDORDER")
                    {
                        return COLUMNDEFID_TRADE_CLIENTCODE + "~AMO order cannot be placed as MO order.";
                    }

                    // A modify or confirm on an AMO order is refused when it would be a market
                    // order, indicated either by category "MO" or by a market value of "1".
                    if (_data[COLUMNDEFID_ORDERCATEGORY].ToString() == "MO" || _data[COLUMNDEFID_TRADE_MARKET].ToString().Equals("1"))
                    {
                        if (_data[COLUMNDEFID_TRADE_ACTION].ToString() == "MODIFYTRADE" ||
                            _data[COLUMNDEFID_TRADE_ACTION].ToString() == "CONFIRM")
                        {
                            return COLUMNDEFID_TRADE_CLIENTCODE +
                                   "~AMO order cannot be modified as MO order.";
                        }
                    }
                }

                // For bulk orders only, a GTD or VTD validity must be present and must match
                // "dd-MMM-yy". Because the provider is null, the current culture's month names are
                // used.
                if (_data[COLUMNDEFID_ORDERTYPE].ToString().ToUpper().Equals("BULKORDER"))
                {
                    // These also compare the stored object directly, so only string values "GTD"
                    // or "VTD" take this branch.
                    if (_data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("GTD") ||
                        _data[COLUMNDEFID_TRADE_ORDERTERMS].Equals("VTD"))
                    {
                        if (string.IsNullOrEmpty(_data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString()))
                        {
                            return COLUMNDEFID_TRADE_TERMVALIDITY +
                                   "~ Good Till Days should not be blank.";
                        }
                        else
                        {
                            DateTime dt;
                            string format = "dd-MMM-yy";

                            if (!DateTime.TryParseExact(_data[COLUMNDEFID_TRADE_TERMVALIDITY].ToString(),
                                format, null, DateTimeStyles.None, out dt))
                            {
                                return COLUMNDEFID_TRADE_TERMVALIDITY +
                                       "~ Incorrect date format in Good Till Days. It should be in 'dd-MMM-yy' format, like '31-DEC-16'";
                            }
                        }
                    }
                }
                // OFSNSE prices above 999999.99 are rejected; exactly 999999.99 passes.
                if ((_data[COLUMNDEFID_TRADE_EXCHANGE].ToString().ToUpper() == "OFSNSE") && (Convert.ToDouble(_data[COLUMNDEFID_TRADE_PRICE]) > 999999.99))
                {
                    return COLUMNDEFID_TRADE_PRICE + "~Price should not greater than 999999.99";
                }
                // The trailing stop-loss rules run only when `AdvancingStopLoss` is on, the key
                // exists, and its value is not the empty string.
                if (ConfigurationService.AdvancingStopLoss && _data.ContainsKey(COLUMNDEFID_isTrailingStopLoss) && !(_data[COLUMNDEFID_isTrailingStopLoss]).Equals(""))
                {
                    // `Convert.ToBoolean` on a string accepts only "True" or "False" in any case;
                    // other text throws and gives the generic error.
                    if (Convert.ToBoolean(_data[COLUMNDEFID_isTrailingStopLoss]))
                    {
                        // With trailing stop-loss on, the LTP-change value must be present and
                        // strictly positive.
                        if (string.IsNullOrEmpty(Convert.ToString(_data[COLUMNDEFID_OnLTPChange])) || Convert.ToDouble(_data[COLUMNDEFID_OnLTPChange]) <= 0)
                        {
                            return COLUMNDEFID_OnLTPChange + "~For Smart StopLoss `On LTP Move (LTPChange)` should not be zero or blank";
                        }
                    }
                }
                if (ConfigurationService.AdvancingStopLoss && _data.ContainsKey(COLUMNDEFID_isTrailingStopLoss) && !(_data[COLUMNDEFID_isTrailingStopLoss]).Equals(""))
                {
                    if (Convert.ToBoolean(_data[COLUMNDEFID_isTrailingStopLoss]))
                    {
                        // The first order price must also be positive; a zero or blank value means
                        // no LTP was captured, and the error is attached to the trailing stop-loss
                        // column.
                        if (string.IsNullOrEmpty(Convert.ToString(_data[COLUMNDEFID_FirstOrderPrice])) || Convert.ToDouble(_data[COLUMNDEFID_FirstOrderPrice]) <= 0)
                        {
                            return COLUMNDEFID_isTrailingStopLoss + "~Smart StopLoss is not allowed without LTP. as LTP not available, please don’t use Smart StopLoss...";

                        }
                    }
                }
            }
            catch
            {
                // Every exception from the checks above ends here with one message attached to the
                // client code column, so the caller cannot tell which field caused it.
                return COLUMNDEFID_TRADE_CLIENTCODE + "~Invalid order details. Please check the entered values!";
            }
            // Reached only when no rule returned, meaning the order passed validation.
            return "";
        }
    }
}
