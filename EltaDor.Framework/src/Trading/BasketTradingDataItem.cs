/*
 * Computes the display and order values of one basket scrip from its quote, the scrip master
 * lookup object and a dictionary of basket-wide settings. GetFieldValue answers each field key
 * either directly or by building a braced arithmetic expression from other fields, fetched
 * recursively through GetValue, and passing it to ExpressionEvaluator. Values chain from the
 * counter touch line, limit price or percentage offset to the actual price, and from weightage and
 * basket value to value, quantity, actual quantity and actual value. Prices come from the live
 * quote or, when online calculation is off, from a clone taken at construction. PriceTick snaps an
 * offset price down to the exchange's tick size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaDor.DataFeed;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;

namespace EltaDor.Framework.Trading
{
    [Serializable] 
    public class BasketTradingDataItem 
    {
        #region private fields
        /// <summary>
        /// Field keys understood by GetFieldValue; those after the calculation note are derived
        /// from other fields rather than read from the quote.
        /// </summary>
        private const string BASKET_FIELD_EXCHANGE = "EXCHANGE";
        private const string BASKET_FIELD_CODE = "CODE";
        private const string BASKET_FIELD_SYMBOL = "SYMBOL";
        private const string BASKET_FIELD_SERIES = "SERIES";
        private const string BASKET_FIELD_WEIGHTAGE = "WEIGHTAGE";
        private const string BASKET_FIELD_MARKETPRICE = "LTP";
        private const string BASKET_FIELD_COUNTERTOUCHLINE = "COUNTERTOUCHLINE";
        

        //to be calculated        
        private const string BASKET_FIELD_VALUE = "VALUE";
        private const string BASKET_FIELD_QTY = "QTY";

        private const string BASKET_FIELD_ACTUALQTY = "ACTUALQTY";
        private const string BASKET_FIELD_LIMITEDPRICE = "LIMITEDPRICE";       
        private const string BASKET_FIELD_PERCENTAGECOUNTERTOUCHLINE = "PERCENTAGECOUNTERTOUCHLINE";
        private const string BASKET_FIELD_ACTUALPRICE = "ACTUALPRICE";
        private const string BASKET_FIELD_ACTUALVALUE = "ACTUALVALUE";

        public const string BASKET_FIELD_MARKETCAPITAL = "MARKETCAPITAL";

        private const string BASKET_FIELD_ISSUEDCAPITAL = "ISSUEDCAPITAL";
        private const string BASKET_FIELD_MODE = "MODE";

        private QuotePacket _qp;

        /// <summary>
        /// Only returned for the MODE key; no calculation reads it.
        /// </summary>
        private string _mode ="COUNTERTOUCHLINE";
        private ExternalFields _lookupFields;
        /// <summary>
        /// Basket-wide settings from the caller; GetFieldValue reads BUYORSELL, ISONLINECALCULATION
        /// and BASKETVALUE through the indexer, so those keys must be present or a
        /// KeyNotFoundException is thrown.
        /// </summary>
        private Dictionary<string, object> _listFields;

        /// <summary>
        /// Percentage offset from the counter touch line, used only when no limit price is set.
        /// </summary>
        private double _percentCounterTouchLineValue;
        /// <summary>
        /// Any value above 0 overrides both the counter touch line and the percentage in the actual
        /// price.
        /// </summary>
        private double _limitPriceValue;

        /// <summary>
        /// Snapshot of the quote at construction, used for LTP and the counter touch line when
        /// online calculation is off, so order values stay fixed while the live quote moves.
        /// </summary>
        private QuotePacket _clonedQP;

        /// <summary>
        /// The weightage is the item's own; the buy/sell side is static, so it is shared by every
        /// basket item in the process and setting it on one item changes it for all.
        /// </summary>
        private double _weightage;
        private static string _buyorsell;

        /// <summary>
        /// Guards GetFieldValue; nested GetValue calls on the same thread re-enter it because
        /// Monitor locks are reentrant.
        /// </summary>
        object _lock = new object();

        #endregion

        #region ctor
        public BasketTradingDataItem(QuotePacket quotePacket, Dictionary<string, object> listFields)
        {           
            _qp = quotePacket;

            _clonedQP = _qp.Clone() as QuotePacket;

            if (_qp != null && _qp.LookUpObject != null)
            {
                // The lookup object must be ExternalFields or the cast throws; without one, issued
                // capital resolves to 0 in the market capital expression.
                _lookupFields = (ExternalFields)_qp.LookUpObject;
            }
            else { _lookupFields = null; }

            _listFields = listFields;
        }

        #endregion

        #region properties

        /// <summary>
        /// Percent value of counter touch line
        /// </summary>
        public double PercentCounterTouchLineValue
        {
            get
            {
                return _percentCounterTouchLineValue;
            }
            set
            {
                _percentCounterTouchLineValue = value;
            }

        }

        /// <summary>
        /// Limit price value of the security
        /// </summary>
        public double LimitPriceValue
        {
            get
            {
                return _limitPriceValue;
            }
            set
            {
                _limitPriceValue = value;
            }

        }

        /// <summary>
        /// Quote packet of the scrip
        /// </summary>
        public QuotePacket Quote
        {
            get
            {
                return _qp;
            }
        }        

        /// <summary>
        /// Overall weightage
        /// </summary>
        public double Weightage
        {
            get { return _weightage; }
            set { _weightage = value; }
        }

        /// <summary>
        /// Buy or Sell
        /// </summary>        
        public string BuyOrSell
        {
            get { return _buyorsell; }
            set { _buyorsell = value; }
        }

        /// <summary>
        /// Mode of execution
        /// </summary>
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        #endregion

        /// <summary>
        /// Unknown keys, and cases that break without building an expression, return null, which
        /// GetValue turns into 0.
        /// </summary>
        public object GetFieldValue(string fieldKey, string expression, bool isColorChange)
        {
            lock (_lock)
            {
                object F = null;
                string columnExpression = null;

                switch (fieldKey)
                {
                   case BASKET_FIELD_EXCHANGE:
                   case BASKET_FIELD_CODE: 
                   case BASKET_FIELD_SYMBOL: 
                   case BASKET_FIELD_SERIES: 
                   case BASKET_FIELD_MARKETPRICE:
                       string val = string.Empty;
                        if (_qp != null)
                        {
                            val = _qp.getFieldValue(fieldKey);
                        }
                        // when order value computation is off from settings.
                        if (fieldKey == BASKET_FIELD_MARKETPRICE && _listFields["ISONLINECALCULATION"].Equals(false))
                        {
                            val = _clonedQP.getFieldValue(fieldKey);                           
                        }
                        // Only LTP falls back to "0.0"; exchange, code, symbol and series return
                        // whatever the quote gives.
                        if (String.IsNullOrEmpty(val) && fieldKey == BASKET_FIELD_MARKETPRICE)
                        {
                            val = "0.0";
                        }
                        return val;

                    case BASKET_FIELD_COUNTERTOUCHLINE:                    

                         string value = string.Empty;
                         if (_qp != null)
                         {
                             // A sell is priced against the bid and anything else against the
                             // offer, each from the snapshot or the live quote by the online flag;
                             // the BUYORSELL setting is read here, not the static BuyOrSell
                             // property.
                             if (_listFields["BUYORSELL"].Equals("SELL" ))
                             {
                                 if (_listFields["ISONLINECALCULATION"].Equals(false))
                                 {
                                     value = _clonedQP.getFieldValue("BIDPRICE");
                                 }
                                 else
                                 {
                                     value = _qp.getFieldValue("BIDPRICE");
                                 }
                             }
                             else
                             {
                                 if (_listFields["ISONLINECALCULATION"].Equals(false))
                                 {
                                     value = _clonedQP.getFieldValue("OFFERPRICE");
                                 }
                                 else
                                 {
                                     value = _qp.getFieldValue("OFFERPRICE");
                                 }
                             }
                         }
                         // With no quote or no price the counter touch line is "0.0", so the
                         // actual price becomes 0 unless a limit price is set.
                         if (string.IsNullOrEmpty(value))
                         {
                             value = "0.0";
                         }
                         return value;
                    case "TOTALBASKETCAPITAL":
                    case "BASKETVALUE":
                         // Basket-wide totals are passed through from the settings; a missing key
                         // falls to the end and returns null.
                         if (_listFields != null && _listFields.ContainsKey(fieldKey))
                         {
                             return _listFields[fieldKey];
                         }
                         break;

                    case BASKET_FIELD_MARKETCAPITAL:
                         // Market capital is LTP times issued capital.
                         columnExpression = "{" + GetValue(BASKET_FIELD_MARKETPRICE) + " * " + GetValue(BASKET_FIELD_ISSUEDCAPITAL) + "}";
                        break;//mulitMarketPrice * issuedCapital

                    case BASKET_FIELD_ISSUEDCAPITAL:
                         // Issued capital is the scrip master's IssueCapital; a scrip without one
                         // gets 0 from GetValue.
                         if (_lookupFields != null && _lookupFields.GetFieldValue("IssueCapital").ToString().Length > 0)
                         {
                             return _lookupFields.GetFieldValue("IssueCapital");
                         }
                         break;

                    case BASKET_FIELD_WEIGHTAGE:
                         return Weightage = Weightage;

                    case BASKET_FIELD_VALUE:
                        // For weightage 10 and basket value 100000 this builds {(10 / 100) *
                        // 100000}, the item's share of the basket amount.
                        columnExpression = "{(" + GetValue(BASKET_FIELD_WEIGHTAGE) + " / 100) * " + GetValue("BASKETVALUE") + "}";
                        break;//(weightage/100)*totalBasketAmount

                    case BASKET_FIELD_QTY:
                        // The share divided by the actual price; a share of 10000 at 202.3 gives
                        // about 49.43, floored to 49 below.
                        columnExpression = "{" + GetValue(BASKET_FIELD_VALUE) + " / " + GetValue(BASKET_FIELD_ACTUALPRICE) + "}";
                        break;//BasketValue/ActualPrice

                    case BASKET_FIELD_ACTUALQTY:
                        // Converts the already floored QTY to a long, giving the whole number of
                        // shares.
                        double _qty = Convert.ToDouble(GetValue(BASKET_FIELD_QTY));                        
                        return Convert.ToInt64(Math.Floor(_qty));

                    case BASKET_FIELD_PERCENTAGECOUNTERTOUCHLINE:
                        return _percentCounterTouchLineValue;

                    //LimitedPrice > 0 means LimitedPrice
                    //LimitedPrice = 0 and PRICE% = 0 means CounterTouchLine
                    //LimitedPrice = 0 and PRICE% > 0 means PriceTick(Counter + PRICE% value)
                    case BASKET_FIELD_ACTUALPRICE:
                        double actualPrice = 0;

                        // Compared as text, so an int 0 or a double 0 both match; the result is
                        // the string "0", and no price is read.
                        if(_listFields["BASKETVALUE"].ToString() ==  "0" )
                        {
                           return "0";
                        }

                        double passedLimitPrice = Convert.ToDouble(GetValue(BASKET_FIELD_LIMITEDPRICE));
                        double passedPercentage = Convert.ToDouble(GetValue(BASKET_FIELD_PERCENTAGECOUNTERTOUCHLINE));                        

                        if (passedLimitPrice > 0)
                        {
                            actualPrice = passedLimitPrice;
                        }
                        else
                        {
                            // For example, a counter touch line of 200 with a 1.17 percent offset
                            // gives 202.34 for a buy and 197.66 for a sell before tick snapping.
                            if (passedPercentage > 0)
                            {                                
                                double counterTouchLine = Convert.ToDouble(GetValue(BASKET_FIELD_COUNTERTOUCHLINE));

                                if (_listFields["BUYORSELL"].Equals("BUY"))
                                {
                                    actualPrice = counterTouchLine + ((counterTouchLine * _percentCounterTouchLineValue) / 100);
                                }
                                else
                                {
                                    actualPrice = counterTouchLine - ((counterTouchLine * _percentCounterTouchLineValue) / 100);
                                }

                                // The offset price is snapped down to a valid tick and then
                                // formatted to two decimals. The tick is looked up by the scrip's
                                // token (its Umc), as the scrip master keys it.
                                actualPrice = PriceTick(_qp.SourceName, _qp.Umc, actualPrice);                                

                                // With a tick of 0.05, 202.34 snaps to 202.30 and is returned as
                                // 202.3.
                                actualPrice = Convert.ToDouble(String.Format("{0:F2}", actualPrice));
                            }
                            else
                            {                                
                                // With no limit price and no percentage, the counter touch line is
                                // used as is, without tick snapping.
                                actualPrice = Convert.ToDouble(GetValue(BASKET_FIELD_COUNTERTOUCHLINE));
                            }
                        }
                        return actualPrice;

                    case BASKET_FIELD_ACTUALVALUE:
                        // Uses the floored quantity, so actual value is whole shares times the
                        // actual price.
                        columnExpression = "{" + GetValue(BASKET_FIELD_ACTUALQTY) + " * " + GetValue(BASKET_FIELD_ACTUALPRICE) + " }";
                        break;

                    case BASKET_FIELD_LIMITEDPRICE:
                        return _limitPriceValue;                       

                    case BASKET_FIELD_MODE:
                        return _mode;                      

                }
                // The expression is built from the string forms of values already resolved;
                // ParseEquation gets it together with this item, and its string result is adjusted
                // below.
                if (columnExpression != null)
                {
                    string result = ExpressionEvaluator.ParseEquation(columnExpression, this);
                    if (fieldKey.Equals(BASKET_FIELD_WEIGHTAGE))
                    {
                        result = Convert.ToString(Math.Round(Convert.ToDecimal(result), 1));
                    }
                    // A result of "-1" is reported as "0".
                    if (result.Equals("-1"))
                    {
                        result = "0";
                    }

                    // QTY is floored to a long here, so ACTUALQTY and ACTUALVALUE work with whole
                    // shares.
                    if (fieldKey.ToUpper().Equals(BASKET_FIELD_QTY))
                    {
                          return Convert.ToInt64(Math.Floor(Convert.ToDouble(result)));                                          
                    }
                    return result;
                }
                return null;
            }           
        }

        private object GetValue(string fieldKey)
        {
            object val = GetFieldValue(fieldKey, null,false);
            if (val == null)
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Snaps a price down to a multiple of the tick by working on the text of its whole and
        /// fractional parts; any exception leaves result at 0, so a failed snap returns 0.
        /// </summary>
        private double PriceTick(string exchange, string symbol,double price)
        {
            double result = 0;
            int pricePaise = 0;
            double tickSize = 0.05;
            int value = 0;

            try
            {
                // Defaults are 0.01 for BSE and 0.05 otherwise; the exchanges named below use the
                // scrip's own tick from LookUpService, but only when a symbol is given.
                tickSize = exchange.ToString().Equals("BSE") ? 0.01 : 0.05;

                price = Convert.ToDouble(string.Format("{0:F2}", price));

                if (!string.IsNullOrEmpty(symbol))
                {
                    if (exchange.ToString().Equals("NCDEX") || exchange.ToString().Equals("MCX"))
                    {
                        tickSize = Convert.ToDouble(LookUpService.TickSize(exchange.ToString(), symbol));
                    }
                    else if (exchange.ToString().Equals("CDNSE"))
                    {
                        // These exchanges use four decimals, so both the tick and the price are
                        // rounded to four places before splitting.
                        tickSize = Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(exchange.ToString(), symbol)));
                        price = Convert.ToDouble(string.Format("{0:F4}", price));
                    }
                    else if (exchange.ToString().Equals("MCXSX"))
                    {
                        tickSize = Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(exchange.ToString(), symbol)));
                        price = Convert.ToDouble(string.Format("{0:F4}", price));
                    }
                }

                // The split at '.' assumes a culture that writes that decimal separator; a whole
                // price such as 196 has no fraction and comes back as 196.
                string[] springValue = Convert.ToString(price).Split('.');
                string fraction = string.Empty;

                // A whole tick snaps the units down to the tick, with or without a fraction: with a
                // tick of 5, 1007 and 102.37 give 1005 and 100.00.
                if (!Convert.ToString(tickSize).Contains("."))
                {
                    springValue[0] = Convert.ToString(Convert.ToInt64(springValue[0]) - Convert.ToInt64(springValue[0]) % Convert.ToInt64(tickSize));
                }

                if (springValue.Length > 1)
                {
                    fraction = springValue[1];
                    if (Convert.ToString(tickSize).Contains("."))
                    {
                        string[] prevSlride = Convert.ToString(tickSize).Split('.');
                        // Pads both fractions to the same width so they compare in the same units.
                        // For example, a tick of 0.05 and a price of 102.37 give 37 % 5 = 2, so
                        // the result is 102.35. A price of 102.3 is padded to 30 and stays 102.30,
                        // and a tick of 0.5 is padded to 50, so 102.37 gives 102.00.
                        fraction = fraction.PadRight(prevSlride[1].Length, '0');
                        prevSlride[1] = prevSlride[1].PadRight(fraction.Length, '0');
                        value = Convert.ToInt32(fraction) % Convert.ToInt32(prevSlride[1]);
                    }
                    else
                    {
                        // A whole tick takes off the whole fraction; the units are snapped above.
                        value = Convert.ToInt32(fraction);
                    }
                    
                    // Subtracts the remainder from the fraction digits; for example, 07 with a
                    // tick of 05 leaves 5.
                    pricePaise = Convert.ToInt32(fraction) - value;
                }

                // Pads the snapped fraction back to its original width, so 5 in a two-digit
                // fraction becomes 05 and 102.07 turns into 102.05.
                string retValue = springValue[0] + "." + Convert.ToString(pricePaise).PadLeft(fraction.Length, '0');

                result = Convert.ToDouble(retValue);
            }
            catch { }

            return result;
        }        
    }
}
