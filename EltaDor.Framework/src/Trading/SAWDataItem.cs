using System;
using System.Collections.Generic;
using EltaDor.Framework.Services;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Represents SingleClickSAW(Sell Add Buy) data item
    /// </summary>
    public class SAWDataItem
    {
        /// <summary>
        /// Delegate For getting quote field values
        /// </summary>
        /// <param name="dfcKey">Map key</param>
        /// <param name="quoteFieldKey">DFC fields</param>
        public delegate object GetValueHandler(string dfcKey, string quoteFieldKey, bool isColorChange);

        /// <summary>
        /// Handler used to fetch quote field values
        /// </summary>
        public GetValueHandler GetFieldValueHandler;

        #region "Display Fields list public const"
        //NSEEQ - N_EQ_
        /// <summary>
        /// NSE EQ Section Separator key
        /// </summary>
        public const string N_EQ_SEPARATOR = "NEQ.SEPARATOR";

        /// <summary>
        /// NSE EQ Section BUY or SELL key
        /// </summary>
        public const string N_EQ_BUYSELL = "NEQ.BUYSELL";

        /// <summary>
        /// NSE EQ Section SAW Quantity key
        /// </summary>
        public const string N_EQ_QTY = "NEQ.QTY";

        /// <summary>
        /// NSE EQ Section SAW Quantity Price key
        /// </summary>
        public const string N_EQ_PRICE = "NEQ.PRICE";

        //BSEEQ - B_EQ_
        /// <summary>
        /// BSE EQ Section Separator key
        /// </summary>
        public const string B_EQ_SEPARATOR = "BEQ.SEPARATOR";
        
        /// <summary>
        /// BSE EQ Section BUY or SELL key
        /// </summary>
        public const string B_EQ_BUYSELL = "BEQ.BUYSELL";
        
        /// <summary>
        /// BSE EQ Section SAW Quantity key
        /// </summary>
        public const string B_EQ_QTY = "BEQ.QTY";
        
        /// <summary>
        /// BSE EQ Section SAW Quantity Price key
        /// </summary>
        public const string B_EQ_PRICE = "BEQ.PRICE";

        //NSEFUT1 - N_FUT1_
        /// <summary>
        /// NSE Future SERIES1 Section Separator key
        /// </summary>
        public const string N_FUT1_SEPARATOR = "NFUT1.SEPARATOR";
        
        /// <summary>
        /// NSE Future SERIES1  Section BUY or SELL key
        /// </summary>
        public const string N_FUT1_BUYSELL = "NFUT1.BUYSELL";
        
        /// <summary>
        /// NSE Future SERIES1  Section SAW Quantity key
        /// </summary>
        public const string N_FUT1_QTY = "NFUT1.QTY";
        
        /// <summary>
        /// NSE Future SERIES1  Section SAW Quantity Price key
        /// </summary>
        public const string N_FUT1_PRICE = "NFUT1.PRICE";
        
        /// <summary>
        /// NSE Future SERIES1 Section SAW Expiry key
        /// </summary>
        public const string N_FUT1_EXPIRY = "NFUT1.EXPIRY";
        
        /// <summary>
        /// NSE Future SERIES1 Section SAW DaysFromExpiry key
        /// </summary>
        public const string N_FUT1_DAYSFROMEXPIRY = "NFUT1.DAYSFROMEXPIRY";

        //NSEFUT2 - N_FUT2_
        /// <summary>
        /// NSE FUT1FUT2 Section Separator key
        /// </summary>
        public const string N_FUT2_SEPARATOR = "NFUT2.SEPARATOR";
        
        /// <summary>
        /// NSE FUT1FUT2 Section BUY or SELL key
        /// </summary>
        public const string N_FUT2_BUYSELL = "NFUT2.BUYSELL";
        
        /// <summary>
        /// NSE FUT1FUT2 Section SAW Quantity key
        /// </summary>
        public const string N_FUT2_QTY = "NFUT2.QTY";
        
        /// <summary>
        /// NSE FUT1FUT2 Section SAW Quantity Price key
        /// </summary>
        public const string N_FUT2_PRICE = "NFUT2.PRICE";
        
        /// <summary>
        /// NSE FUT1FUT2 Section SAW Expiry key
        /// </summary>
        public const string N_FUT2_EXPIRY = "NFUT2.EXPIRY";
        
        /// <summary>
        /// NSE FUT1FUT2 Section SAW DaysFromExpiry key
        /// </summary>
        public const string N_FUT2_DAYSFROMEXPIRY = "NFUT2.DAYSFROMEXPIRY";

        //NSECALL1 - N_CALL1_
        /// <summary>
        /// NSE Call1 Section Separator key
        /// </summary>
        public const string N_CALL1_SEPARATOR = "NCALL1.SEPARATOR";
        
        /// <summary>
        /// NSE Call1 Section BUY or SELL key
        /// </summary>
        public const string N_CALL1_BUYSELL = "NCALL1.BUYSELL";
        
        /// <summary>
        /// NSE Call1 Section SAW Quantity key
        /// </summary>
        public const string N_CALL1_QTY = "NCALL1.QTY";

        /// <summary>
        /// NSE Call1 Section SAW Quantity Price key
        /// </summary>
        public const string N_CALL1_PRICE = "NCALL1.PRICE";

        /// <summary>
        /// NSE Call1 Section SAW Expiry key
        /// </summary>
        public const string N_CALL1_EXPIRY = "NCALL1.EXPIRY";
        
        /// <summary>
        /// NSE Call1 Section SAW StrikePrice key
        /// </summary>
        public const string N_CALL1_STRIKEPRICE = "NCALL1.STRIKEPRICE";
        
        /// <summary>
        /// NSE Call1 Section SAW OPTIONTYPE key
        /// </summary>
        public const string N_CALL1_OPTIONTYPE = "NCALL1.OPTIONTYPE";
        
        /// <summary>
        /// NSE Call1 Section SAW DAYSFROMEXPIRY key
        /// </summary>
        public const string N_CALL1_DAYSFROMEXPIRY = "NCALL1.DAYSFROMEXPIRY";

        //NSECALL2 - N_CALL2_
        /// <summary>
        /// NSE CALL2 Section Separator key
        /// </summary>
        public const string N_CALL2_SEPARATOR = "NCALL2.SEPARATOR";
        
        /// <summary>
        /// NSE CALL2 Section BUY or SELL key
        /// </summary>
        public const string N_CALL2_BUYSELL = "NCALL2.BUYSELL";
        
        /// <summary>
        /// NSE CALL2 Section SAW Quantity key
        /// </summary>
        public const string N_CALL2_QTY = "NCALL2.QTY";
        
        /// <summary>
        /// NSE CALL2 Section SAW Quantity Price key
        /// </summary>
        public const string N_CALL2_PRICE = "NCALL2.PRICE";

        /// <summary>
        /// NSE CALL2 Section SAW Expiry key
        /// </summary>
        public const string N_CALL2_EXPIRY = "NCALL2.EXPIRY";
        
        /// <summary>
        /// NSE CALL2 Section SAW StrikePrice key
        /// </summary>
        public const string N_CALL2_STRIKEPRICE = "NCALL2.STRIKEPRICE";
        
        /// <summary>
        /// NSE CALL2 Section SAW OPTIONTYPE key
        /// </summary>
        public const string N_CALL2_OPTIONTYPE = "NCALL2.OPTIONTYPE";

        /// <summary>
        /// NSE CALL2 Section SAW DAYSFROMEXPIRY key
        /// </summary>
        public const string N_CALL2_DAYSFROMEXPIRY = "NCALL2.DAYSFROMEXPIRY";

        //NSEPUT1 - N_PUT1_
        /// <summary>
        /// NSE PUT1 Section Separator key
        /// </summary>
        public const string N_PUT1_SEPARATOR = "NPUT1.SEPARATOR";

        /// <summary>
        /// NSE PUT1 Section BUY or SELL key
        /// </summary>
        public const string N_PUT1_BUYSELL = "NPUT1.BUYSELL";

        /// <summary>
        /// NSE PUT1 Section SAW Quantity key
        /// </summary>
        public const string N_PUT1_QTY = "NPUT1.QTY";

        /// <summary>
        /// NSE PUT1 Section SAW Quantity Price key
        /// </summary>
        public const string N_PUT1_PRICE = "NPUT1.PRICE";

        /// <summary>
        /// NSE PUT1 Section SAW Expiry key
        /// </summary>
        public const string N_PUT1_EXPIRY = "NPUT1.EXPIRY";

        /// <summary>
        /// NSE PUT1 Section SAW StrikePrice key
        /// </summary>
        public const string N_PUT1_STRIKEPRICE = "NPUT1.STRIKEPRICE";
        
        /// <summary>
        /// NSE PUT1 Section SAW OPTIONTYPE key
        /// </summary>
        public const string N_PUT1_OPTIONTYPE = "NPUT1.OPTIONTYPE";
        
        /// <summary>
        /// NSE PUT1 Section SAW DAYSFROMEXPIRY key
        /// </summary>
        public const string N_PUT1_DAYSFROMEXPIRY = "NPUT1.DAYSFROMEXPIRY";


        //NSEPUT2 - N_PUT2_
        /// <summary>
        /// NSE PUT2 Section Separator key
        /// </summary>
        public const string N_PUT2_SEPARATOR = "NPUT2.SEPARATOR";
        
        /// <summary>
        /// NSE PUT2 Section BUY or SELL key
        /// </summary>
        public const string N_PUT2_BUYSELL = "NPUT2.BUYSELL";
        
        /// <summary>
        /// NSE PUT2 Section SAW Quantity key
        /// </summary>
        public const string N_PUT2_QTY = "NPUT2.QTY";

        /// <summary>
        /// NSE PUT2 Section SAW Quantity Price key
        /// </summary>
        public const string N_PUT2_PRICE = "NPUT2.PRICE";

        /// <summary>
        /// NSE PUT2 Section SAW Expiry key
        /// </summary>
        public const string N_PUT2_EXPIRY = "NPUT2.EXPIRY";

        /// <summary>
        /// NSE PUT2 Section SAW StrikePrice key
        /// </summary>
        public const string N_PUT2_STRIKEPRICE = "NPUT2.STRIKEPRICE";

        /// <summary>
        /// NSE PUT2 Section SAW OPTIONTYPE key
        /// </summary>
        public const string N_PUT2_OPTIONTYPE = "NPUT2.OPTIONTYPE";
        
        /// <summary>
        /// NSE PUT2 Section SAW DAYSFROMEXPIRY key
        /// </summary>
        public const string N_PUT2_DAYSFROMEXPIRY = "NPUT2.DAYSFROMEXPIRY";

        #endregion "Display Fields list public const"

        #region "DFC Items public const"
        //Common
        private const string BUY_QTY_DFCKEY = "BidQty";
        /// <summary>
        /// These names are the field keys passed to the quote callback as its second argument.
        /// Renaming one changes which quote field is read, and the string must match what the
        /// handler expects.
        /// </summary>
        private const string SELL_QTY_DFCKEY = "OfferQty";
        private const string BUY_PRICE_DFCKEY = "BidPrice";
        private const string SELL_PRICE_DFCKEY = "OfferPrice";
        private const string EXPIRY_DATE_DFCKEY = "ExpiryDate";
        private const string STRIKE_PRICE_DFCKEY = "StrikePrice";
        private const string OPTION_TYPE_DFCKEY = "OptionType";
        #endregion "DFC Items public const"

        /// <summary>
        /// Each section keeps a map key for quote lookup and a side string. The side string chooses
        /// bid versus offer for that section's quantity and price fields.
        /// </summary>
        private string _symbol;
        private string _portfolioMapKey;
        private string _nseSectionMapKey;
        private string _nseSectionBuySell;
        private string _bseSectionMapKey;
        /// <summary>
        /// This backing field is the BSE side used by both BseSectionBuySell and the B_EQ buy/sell,
        /// quantity and price cases.
        /// </summary>
        private string _bseSectionSectionBuySell;
        private string _nseFut1SectionMapKey;
        private string _nseFut1SectionBuySell;
        private string _nseFut2SectionMapKey;
        private string _nseFut2SectionBuySell;
        private string _nseCall1SectionMapKey;
        private string _nseCall1SectionBuySell;
        private string _nsePut1SectionMapKey;
        private string _nsePut1SectionBuySell;
        private string _nseCall2SectionMapKey;
        private string _nseCall2SectionBuySell;
        private string _nsePut2SectionMapKey;
        private string _nsePut2SectionBuySell;
       
        /// <summary>
        ///  Get/Set symbol
        /// </summary>
        public string Symbol
        {
            get
            {
                return _symbol;
            }
            set
            {
                _symbol = value;
            }
        }

        /// <summary>
        /// portfolio map key
        /// </summary>
        public string PortfolioMapKey
        {
            get
            {
                return _portfolioMapKey;
            }
            set
            {
                _portfolioMapKey = value;
            }
        }

        /// <summary>
        /// Map key of NSE Equity Qtp section
        /// </summary>
        public string NseSectionMapKey
        {
            get
            {
                return _nseSectionMapKey;
            }
            set
            {
                _nseSectionMapKey = value;
            }
        }

        /// <summary>
        /// NSE Equity Buy or Sell section
        /// </summary>
        public string NseSectionBuySell
        {
            get
            {
                return _nseSectionBuySell;
            }
            set
            {
                _nseSectionBuySell = value;
            }
        }     

        /// <summary>
        /// Map key of BSE Equity Qtp section
        /// </summary>
        public string BseSectionMapKey
        {
            get
            {
                return _bseSectionMapKey;
            }
            set
            {
                _bseSectionMapKey = value;
            }
        }

        /// <summary>
        /// BSE Equity Buy or Sell section
        /// </summary>
        public string BseSectionBuySell
        {
            get
            {
                return _bseSectionSectionBuySell;
            }
            set
            {
                _bseSectionSectionBuySell = value;
            }
        }

        /// <summary>
        /// Map key of NSE FUTURE1 Qtp section
        /// </summary>
        public string NseFut1SectionMapKey
        {
            get
            {
                return _nseFut1SectionMapKey;
            }
            set
            {
                _nseFut1SectionMapKey = value;
            }
        }

        /// <summary>
        /// NSE FUTURE1 Buy or Sell section
        /// </summary>
        public string NseFut1SectionBuySell
        {
            get
            {
                return _nseFut1SectionBuySell;
            }
            set
            {
                _nseFut1SectionBuySell = value;
            }
        }

        /// <summary>
        /// Map key of NSE FUTURE2 Qtp section
        /// </summary>
        public string NseFut2SectionMapKey
        {
            get
            {
                return _nseFut2SectionMapKey;
            }
            set
            {
                _nseFut2SectionMapKey = value;
            }
        }

        /// <summary>
        /// NSE FUTURE2 Buy or Sell section
        /// </summary>
        public string NseFut2SectionBuySell
        {
            get
            {
                return _nseFut2SectionBuySell;
            }
            set
            {
                _nseFut2SectionBuySell = value;
            }
        }

        /// <summary>
        /// Map key of NSE Call1 Qtp section
        /// </summary>
        public string NseCall1SectionMapKey
        {
            get
            {
                return _nseCall1SectionMapKey;
            }
            set
            {
                _nseCall1SectionMapKey = value;
            }
        }

        /// <summary>
        /// NSE Call1 Buy or Sell section
        /// </summary>
        public string NseCall1SectionBuySell
        {
            get
            {
                return _nseCall1SectionBuySell;
            }
            set
            {
                _nseCall1SectionBuySell = value;
            }
        }

        /// <summary>
        /// Map key of NSE Put1 Qtp section
        /// </summary>
        public string NsePut1SectionMapKey
        {
            get
            {
                return _nsePut1SectionMapKey;
            }
            set
            {
                _nsePut1SectionMapKey = value;
            }
        }

        /// <summary>
        /// NSE Put1 Buy or Sell section
        /// </summary>
        public string NsePut1SectionBuySell
        {
            get
            {
                return _nsePut1SectionBuySell;
            }
            set
            {
                _nsePut1SectionBuySell = value;
            }
        }


        /// <summary>
        /// Map key of NSE Call2 Qtp section
        /// </summary>
        public string NseCall2SectionMapKey
        {
            get
            {
                return _nseCall2SectionMapKey;
            }
            set
            {
                _nseCall2SectionMapKey = value;
            }
        }

        /// <summary>
        /// NSE Call2 Buy or Sell section
        /// </summary>
        public string NseCall2SectionBuySell
        {
            get
            {
                return _nseCall2SectionBuySell;
            }
            set
            {
                _nseCall2SectionBuySell = value;
            }
        }

        /// <summary>
        /// Map key of NSE Put2 Qtp section
        /// </summary>
        public string NsePut2SectionMapKey
        {
            get
            {
                return _nsePut2SectionMapKey;
            }
            set
            {
                _nsePut2SectionMapKey = value;
            }
        }

        /// <summary>
        /// NSE Put2 Buy or Sell section
        /// </summary>
        public string NsePut2SectionBuySell
        {
            get
            {
                return _nsePut2SectionBuySell;
            }
            set
            {
                _nsePut2SectionBuySell = value;
            }
        }
      
        /// <summary>
        /// Get field value of SingleClickSAW
        /// </summary>
        /// <param name="fieldKey">field identification key</param>
        /// <param name="expression">string expression</param>
        /// <returns>field value</returns>
        public Object GetFieldValue(string fieldKey, string expression, bool isColorChange)
        {
            // Stays null unless a case sets it or the callback fills it. Callers must therefore
            // handle null for unknown keys and for sections whose map key is not set.
            Object fieldValue = null;
            string dfcKey = null;
            string mapKey = null;

            // "LTP" is matched in any case ("ltp", "Ltp") and rewritten to the NSE equity price
            // key. It therefore returns the NSE equity bid or offer price chosen by the buy/sell
            // rule, not a separate last-traded field. The null/empty check comes first so that
            // ToUpper is never called on null.
            if (!string.IsNullOrEmpty(fieldKey) && fieldKey.ToUpper().Equals("LTP"))
            {
                // This reassignment happens before the switch, so "LTP" follows the N_EQ_PRICE
                // case, including its null result when the NSE map key is not set.
                fieldKey = SAWDataItem.N_EQ_PRICE;
            }

            switch (fieldKey)
            {                
                // "SYMBOL" matches only in upper case and returns the stored symbol directly,
                // without calling the quote callback.
                case "SYMBOL":
                    fieldValue = _symbol;
                    break;
                //Seperators      
                case SAWDataItem.N_EQ_SEPARATOR:
                case SAWDataItem.B_EQ_SEPARATOR:
                case SAWDataItem.N_FUT1_SEPARATOR:
                case SAWDataItem.N_FUT2_SEPARATOR:
                case SAWDataItem.N_CALL1_SEPARATOR:
                case SAWDataItem.N_CALL2_SEPARATOR:
                case SAWDataItem.N_PUT1_SEPARATOR:
                case SAWDataItem.N_PUT2_SEPARATOR:
                    // Every section separator returns the same literal text. No quote lookup is
                    // made for it, and it does not depend on the section's map key.
                    fieldValue = "||";
                    break;

                //Buy OR SELL
                case SAWDataItem.N_EQ_BUYSELL:
                    // Buy/sell fields return the stored side string as is. They return null if it
                    // was never set, and they never go through the callback.
                    fieldValue = _nseSectionBuySell;
                    break;
                case SAWDataItem.B_EQ_BUYSELL:
                    fieldValue = _bseSectionSectionBuySell;
                    break;
                case SAWDataItem.N_FUT1_BUYSELL:
                    fieldValue = _nseFut1SectionBuySell;
                    break;
                case SAWDataItem.N_FUT2_BUYSELL:
                    fieldValue = _nseFut2SectionBuySell;
                    break;
                case SAWDataItem.N_CALL1_BUYSELL:
                    fieldValue = _nseCall1SectionBuySell;
                    break;
                case SAWDataItem.N_PUT1_BUYSELL:
                    fieldValue = _nsePut1SectionBuySell;                    
                    break;
                case SAWDataItem.N_CALL2_BUYSELL:
                    fieldValue = _nseCall2SectionBuySell;
                    break;
                case SAWDataItem.N_PUT2_BUYSELL:
                    fieldValue = _nsePut2SectionBuySell;
                    break;

                //Qty
                case SAWDataItem.N_EQ_QTY:
                    // The map key names which instrument's quote the callback reads, and the DFC
                    // key names the field within that quote. Both must be non-null for a value to
                    // be returned.
                    mapKey = _nseSectionMapKey;
                    // A BUY row shows the offer side (OfferQty) because a buy fills against
                    // sellers' offers; every other value, including "SELL", null, or a differently
                    // cased "buy", reads the bid side (BidQty). The comparison is exact and
                    // case-sensitive, so the side strings must be stored as exactly "BUY".
                    dfcKey = _nseSectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;
                case SAWDataItem.B_EQ_QTY:
                    mapKey = _bseSectionMapKey;
                    dfcKey = _bseSectionSectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;
                case SAWDataItem.N_FUT1_QTY:
                    mapKey = _nseFut1SectionMapKey;
                    dfcKey = _nseFut1SectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;
                case SAWDataItem.N_FUT2_QTY:
                    mapKey = _nseFut2SectionMapKey;
                    dfcKey = _nseFut2SectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;
                case SAWDataItem.N_CALL1_QTY:
                    mapKey = _nseCall1SectionMapKey;
                    dfcKey = _nseCall1SectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;
                case SAWDataItem.N_PUT1_QTY:
                    mapKey = _nsePut1SectionMapKey;
                    dfcKey = _nsePut1SectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;
                case SAWDataItem.N_CALL2_QTY:
                    mapKey = _nseCall2SectionMapKey;
                    dfcKey = _nseCall2SectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;
                case SAWDataItem.N_PUT2_QTY:
                    mapKey = _nsePut2SectionMapKey;
                    dfcKey = _nsePut2SectionBuySell == "BUY" ? SELL_QTY_DFCKEY : BUY_QTY_DFCKEY;
                    break;

                //Price
                case SAWDataItem.N_EQ_PRICE:
                    mapKey = _nseSectionMapKey;
                    // Prices follow the same rule as quantities: "BUY" reads OfferPrice, anything
                    // else reads BidPrice. For example, with a bid of 100.05 and an offer of
                    // 100.10, a BUY row shows 100.10 and a SELL row shows 100.05.
                    dfcKey = _nseSectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                case SAWDataItem.B_EQ_PRICE:
                    mapKey = _bseSectionMapKey;
                    dfcKey = _bseSectionSectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_FUT1_PRICE:
                    mapKey = _nseFut1SectionMapKey;
                    dfcKey = _nseFut1SectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_FUT2_PRICE:
                    mapKey = _nseFut2SectionMapKey;
                    dfcKey = _nseFut2SectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_CALL1_PRICE:
                    mapKey = _nseCall1SectionMapKey;
                    dfcKey = _nseCall1SectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT1_PRICE:
                    mapKey = _nsePut1SectionMapKey;
                    dfcKey = _nsePut1SectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_CALL2_PRICE:
                    mapKey = _nseCall2SectionMapKey;
                    dfcKey = _nseCall2SectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT2_PRICE:
                    mapKey = _nsePut2SectionMapKey;
                    dfcKey = _nsePut2SectionBuySell == "BUY" ? SELL_PRICE_DFCKEY : BUY_PRICE_DFCKEY;
                    break;
                //Expiry
                case SAWDataItem.N_FUT1_EXPIRY:
                    // Expiry, strike and option type use the same DFC key in every section. Only
                    // the map key picks which contract is read, and the buy/sell side has no
                    // effect on them.
                    mapKey = _nseFut1SectionMapKey;
                    dfcKey = EXPIRY_DATE_DFCKEY;
                    break;
                case SAWDataItem.N_FUT2_EXPIRY:
                    mapKey = _nseFut2SectionMapKey;
                    dfcKey = EXPIRY_DATE_DFCKEY;
                    break;
                case SAWDataItem.N_CALL1_EXPIRY:
                    mapKey = _nseCall1SectionMapKey;
                    dfcKey = EXPIRY_DATE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT1_EXPIRY:
                    mapKey = _nsePut1SectionMapKey;
                    dfcKey = EXPIRY_DATE_DFCKEY;
                    break;
                case SAWDataItem.N_CALL2_EXPIRY:
                    mapKey = _nseCall2SectionMapKey;
                    dfcKey = EXPIRY_DATE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT2_EXPIRY:
                    mapKey = _nsePut2SectionMapKey;
                    dfcKey = EXPIRY_DATE_DFCKEY;
                    break;
                //Strike price
                case SAWDataItem.N_CALL1_STRIKEPRICE:
                    // Strike and option type exist only for the call and put sections. Asking for
                    // them on equity or futures keys falls to the default case and returns null.
                    mapKey = _nseCall1SectionMapKey;
                    dfcKey = STRIKE_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT1_STRIKEPRICE:
                    mapKey = _nsePut1SectionMapKey;
                    dfcKey = STRIKE_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_CALL2_STRIKEPRICE:
                    mapKey = _nseCall2SectionMapKey;
                    dfcKey = STRIKE_PRICE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT2_STRIKEPRICE:
                    mapKey = _nsePut2SectionMapKey;
                    dfcKey = STRIKE_PRICE_DFCKEY;
                    break;
                //Option type
                case SAWDataItem.N_CALL1_OPTIONTYPE:
                    mapKey = _nseCall1SectionMapKey;
                    dfcKey = OPTION_TYPE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT1_OPTIONTYPE:
                    mapKey = _nsePut1SectionMapKey;
                    dfcKey = OPTION_TYPE_DFCKEY;
                    break;
                case SAWDataItem.N_CALL2_OPTIONTYPE:
                    mapKey = _nseCall2SectionMapKey;
                    dfcKey = OPTION_TYPE_DFCKEY;
                    break;
                case SAWDataItem.N_PUT2_OPTIONTYPE:
                    mapKey = _nsePut2SectionMapKey;
                    dfcKey = OPTION_TYPE_DFCKEY;
                    break;

                //Series
                case "SerExp":
                // Both spellings are listed because switch matching on strings is case-sensitive.
                // Neither sets a value or a DFC key, so this field always returns null.
                case "SEREXP":
                    
                    break;
                                     
                default:
                    // An expression is evaluated only when fieldKey is null. An unknown non-null
                    // key returns null, even when an expression is supplied.
                    if (fieldKey == null && expression != null)
                    {
                        // The item passes itself to the evaluator, so names used inside the
                        // expression are looked up in that evaluator, not by this switch.
                        fieldValue = ExpressionEvaluator.ParseEquation(expression, this);
                    }
                    break;
            }

            // The quote callback runs only when a case set both the map key and the DFC key, and a
            // handler is attached. If the section's map key was never set, or no handler is
            // attached, quantity, price, expiry, strike and option-type fields all return null.
            // The callback's result is returned unchanged, including null.
            if (dfcKey != null && mapKey != null && GetFieldValueHandler != null)
            {
                // isColorChange is passed through untouched; this class never reads it.
                fieldValue = GetFieldValueHandler(mapKey, dfcKey,isColorChange);
            }

            return fieldValue;
        }

        /// <summary>
        /// Checks duplicate symbol for a window
        /// </summary>
        /// <param name="keys">Dictionary of string keys to be checked</param>
        /// <returns>flag </returns>
        public bool CheckDuplicateSymbols(ref Dictionary<string, bool> keys)
        {
            // The keys are copied to an array first. Assigning through the indexer while
            // enumerating keys.Keys directly would change the dictionary during enumeration and
            // throw InvalidOperationException.
            string[] arrKey = new string[keys.Keys.Count];
            keys.Keys.CopyTo(arrKey, 0);
            // Each key is compared against every section map key, and a match sets its flag to
            // true. Unset section keys are null and never equal a dictionary key, which cannot be
            // null.
            foreach (string item in arrKey)
            {
                // Keys that do not match are left as they were, not reset to false. A flag set by
                // an earlier item therefore survives this call.
                if (item.Equals(_bseSectionMapKey))
                {
                    keys[item] = true;
                }
                else if (item.Equals(_nseSectionMapKey))
                {
                    keys[item] = true;
                }
                else if (item.Equals(_nseFut1SectionMapKey))
                {
                    keys[item] = true;
                }
                else if (item.Equals(_nseFut2SectionMapKey))
                {
                    keys[item] = true;
                }
                else if (item.Equals(_nseCall1SectionMapKey))
                {
                    keys[item] = true;
                }
                else if (item.Equals(_nseCall2SectionMapKey))
                {
                    keys[item] = true;
                }
                else if (item.Equals(_nsePut1SectionMapKey))
                {
                    keys[item] = true;
                }
                else if (item.Equals(_nsePut2SectionMapKey))
                {
                    keys[item] = true;
                }
                else
                {
                    // This stops at the first key that matches no section. Keys checked before it
                    // are already set to true and stay changed, so after a false result the
                    // dictionary is only partly updated.
                    return false;
                }

            }
            // True means every key matched some section of this item. An empty dictionary also
            // returns true, since no key fails.
            return true;
        }
    }
}
