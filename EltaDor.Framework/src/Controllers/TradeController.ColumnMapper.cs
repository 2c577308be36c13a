/*
 * Fills eleven lookup collections on the controller with column descriptions, one collection per
 * data set. Each entry ties a key to a two-element string array: index 0 is a field name and index
 * 1 is a type tag. Keys are mostly upper-case words, some with spaces or symbols. The type tag is
 * always one of "numeric", "string", "currency" or "datetime". The same key can carry a different
 * field name or tag in different collections, so each collection has to be read on its own.
 * Nothing here reads the collections back; this method only populates them.
 */
using EltaDor.Collections;
using EltaDor.Utility;
using EltaDor.DataFeed;
using EltaDor.TradeAPI;
using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Controllers
{
    public partial class TradeController : ITradeController, ITradeMessageView
    {
       
        /// <summary>
        /// Populates every mapper with fixed entries in a fixed order. There is no check for keys
        /// already present, so each call repeats every Add against the same collections. For all
        /// sets, a lookup of a key yields an array such as {"OrderID", "numeric"}: [0] is the field
        /// name with its own casing, and [1] is the tag.
        /// </summary>
        private void CreateColumnMapper()
        {
            // Order book entries. The key is the field name upper-cased with nothing removed. For
            // example, "OrderID" becomes "ORDERID". This does not hold in the later sets, where
            // several keys are renamed.
            this._ordersBookColumnMapper.Add("ORDERID", new string[] { "OrderID", "numeric" });
            this._ordersBookColumnMapper.Add("TRANID", new string[] { "TranID", "numeric" });
            this._ordersBookColumnMapper.Add("EXCHANGEORDERNUMBER", new string[] { "ExchangeOrderNumber", "string" });
            this._ordersBookColumnMapper.Add("CLIENTCODE", new string[] { "ClientCode", "string" });
            this._ordersBookColumnMapper.Add("INSTRUMENTNAME", new string[] { "InstrumentName", "string" });
            this._ordersBookColumnMapper.Add("SYMBOL", new string[] { "Symbol", "string" });
            this._ordersBookColumnMapper.Add("BUYSELLINDICATOR", new string[] { "BuySellIndicator", "string" });
            // Price is tagged "currency" rather than "numeric". The set keeps these two tags apart
            // even though both hold numbers.
            this._ordersBookColumnMapper.Add("PRICE", new string[] { "Price", "currency" });
            this._ordersBookColumnMapper.Add("TOKEN", new string[] { "Token", "numeric" });
            // In this set StrikePrice is tagged "numeric". The trade, net position and exercise
            // report sets tag the same key "currency", so a change to one tag does not carry over
            // to the others.
            this._ordersBookColumnMapper.Add("STRIKEPRICE", new string[] { "StrikePrice", "numeric" });
            this._ordersBookColumnMapper.Add("OPTIONTYPE", new string[] { "OptionType", "string" });
            this._ordersBookColumnMapper.Add("PENDINGQUANTITY", new string[] { "PendingQuantity", "numeric" });
            this._ordersBookColumnMapper.Add("PROCLIENTID", new string[] { "ProClientId", "string" });
            this._ordersBookColumnMapper.Add("USERREMARKS", new string[] { "UserRemarks", "string" });
            this._ordersBookColumnMapper.Add("STATUS", new string[] { "Status", "string" });
            this._ordersBookColumnMapper.Add("CLIENTNAME", new string[] { "ClientName", "string" });
            this._ordersBookColumnMapper.Add("TOTALQUANTITY", new string[] { "TotalQuantity", "numeric" });
            this._ordersBookColumnMapper.Add("DISCLOSEDQUANTITY", new string[] { "DisclosedQuantity", "numeric" });
            this._ordersBookColumnMapper.Add("TRIGGERPRICE", new string[] { "TriggerPrice", "currency" });
            this._ordersBookColumnMapper.Add("CPBROKERID", new string[] { "CPBrokerId", "string" });
            this._ordersBookColumnMapper.Add("AUCTIONNO", new string[] { "AuctionNo", "string" });
            // LastModifiedTime is the first "datetime" tag in the set. OrderDateTime is the only
            // other one.
            this._ordersBookColumnMapper.Add("LASTMODIFIEDTIME", new string[] { "LastModifiedTime", "datetime" });
            this._ordersBookColumnMapper.Add("TOTALEXECUTEDQUANTITY", new string[] { "TotalExecutedQuantity", "numeric" });
            this._ordersBookColumnMapper.Add("MESSAGE", new string[] { "Message", "string" });
            this._ordersBookColumnMapper.Add("GROUP", new string[] { "Group", "string" });
            this._ordersBookColumnMapper.Add("ORDERTERMS", new string[] { "OrderTerms", "string" });
            this._ordersBookColumnMapper.Add("ORDERDATETIME", new string[] { "OrderDateTime", "datetime" });
            this._ordersBookColumnMapper.Add("TRADINGACCOUNT", new string[] { "TradingAccount", "string" });
            this._ordersBookColumnMapper.Add("QUANTITY", new string[] { "Quantity", "numeric" });
            this._ordersBookColumnMapper.Add("MARKETORDER", new string[] { "MarketOrder", "string" });
            this._ordersBookColumnMapper.Add("ORDERTYPE", new string[] { "OrderType", "string" });
            // ContractSize is "currency" here but "string" in the trade and net position sets, so
            // code that reads it by tag will treat it differently per set.
            this._ordersBookColumnMapper.Add("CONTRACTSIZE", new string[] { "ContractSize", "currency" });
            this._ordersBookColumnMapper.Add("ORDERCATEGORY", new string[] { "OrderCategory", "string" });
            // ExpiryDate is tagged "string" here but "datetime" in the trade set. There it is also
            // spelled "Expirydate".
            this._ordersBookColumnMapper.Add("EXPIRYDATE", new string[] { "ExpiryDate", "string" });
            this._ordersBookColumnMapper.Add("TRADETYPE", new string[] { "TradeType", "string" });
            this._ordersBookColumnMapper.Add("SEGMENTACCOUNT", new string[] { "SegmentAccount", "string" });
            this._ordersBookColumnMapper.Add("ERRORCODE", new string[] { "ErrorCode", "numeric" });
            this._ordersBookColumnMapper.Add("EXCHANGE", new string[] { "Exchange", "string" });
            this._ordersBookColumnMapper.Add("ORDERPLACEDBY", new string[] { "OrderPlacedBy", "string" });
            this._ordersBookColumnMapper.Add("SERIES", new string[] { "Series", "string" });
            this._ordersBookColumnMapper.Add("GOODTILLDAYSORDATES", new string[] { "GoodTillDaysOrDates", "string" });
            this._ordersBookColumnMapper.Add("AVGPRICE", new string[] { "AvgPrice", "currency" });
            this._ordersBookColumnMapper.Add("SCRIPNAME", new string[] { "ScripName", "string" });
            // ProtectionPer closes the order book set with a "currency" tag.
            this._ordersBookColumnMapper.Add("PROTECTIONPER", new string[] { "ProtectionPer", "currency" });

            // Trade entries begin. Keys here no longer always match their field names. For
            // example, "EXCHANGEORDERNO" below maps to the longer "ExchangeOrderNumber", and "B/S"
            // maps to "BuySellIndicator".
            this._tradeColumnMapper.Add("EXCHANGETRADEID", new string[] { "ExchangeTradeID", "string" });
            // The key differs from the order book's "EXCHANGEORDERNUMBER", yet both resolve to the
            // same field name "ExchangeOrderNumber".
            this._tradeColumnMapper.Add("EXCHANGEORDERNO", new string[] { "ExchangeOrderNumber", "string" });
            this._tradeColumnMapper.Add("EXCHANGE", new string[] { "Exchange", "string" });
            this._tradeColumnMapper.Add("GROUP", new string[] { "Group", "string" });
            // The key contains a slash, so it only matches a lookup that uses exactly "B/S". It
            // does not match "BUYSELLINDICATOR", which is the key the order book set uses for the
            // same field.
            this._tradeColumnMapper.Add("B/S", new string[] { "BuySellIndicator", "string" });
            this._tradeColumnMapper.Add("SCRIP", new string[] { "Scrip", "string" });
            this._tradeColumnMapper.Add("QUANTITY", new string[] { "Quantity", "numeric" });
            this._tradeColumnMapper.Add("PRICE", new string[] { "Price", "currency" });
            this._tradeColumnMapper.Add("AMOUNT", new string[] { "Amount", "currency" });
            // The trade date is tagged "datetime", but the trade time on the next line is a
            // "string". The date and time therefore come through as two separately typed fields.
            this._tradeColumnMapper.Add("EXCHANGETRADEDATE", new string[] { "ExchangeTradeDate", "datetime" });
            this._tradeColumnMapper.Add("EXCHANGETRADETIME", new string[] { "ExchangeTradeTime", "string" });
            this._tradeColumnMapper.Add("BROKERTRANID", new string[] { "BrokerTranID", "string" });
            this._tradeColumnMapper.Add("CLIENTCODE", new string[] { "ClientCode", "string" });
            this._tradeColumnMapper.Add("TRADINGACCOUNT", new string[] { "TradingAccount", "string" });
            this._tradeColumnMapper.Add("ORDERPLACEDBY", new string[] { "OrderPlacedBy", "string" });
            this._tradeColumnMapper.Add("CURRENCY", new string[] { "Currency", "string" });
            this._tradeColumnMapper.Add("ORDERTYPE", new string[] { "OrderType", "string" });

            // The second group of trade keys starts here. It covers account reference, M2M
            // quantities and prices, instrument details and remarks, all under the same
            // key-to-{name, tag} layout.
            this._tradeColumnMapper.Add("ACCREFCODE", new string[] { "AccRefCode", "string" });
            this._tradeColumnMapper.Add("M2MBUYQTY", new string[] { "M2MBuyQty", "numeric" });
            this._tradeColumnMapper.Add("M2MSELLQTY", new string[] { "M2MSellQty", "numeric" });
            this._tradeColumnMapper.Add("M2MBUYPRICE", new string[] { "M2MBuyPrice", "currency" });
            this._tradeColumnMapper.Add("M2MSELLPRICE", new string[] { "M2MSellPrice", "currency" });
            this._tradeColumnMapper.Add("M2MBUYSELLIND", new string[] { "M2MBuySellInd", "string" });
            this._tradeColumnMapper.Add("M2MOPENQTY", new string[] { "M2MOpenQty", "numeric" });
            this._tradeColumnMapper.Add("M2MOPENPRICE", new string[] { "M2MOpenPrice", "currency" });
            // "M2M" and "BPL" keep identical key and field name and are both "currency". The net
            // position set repeats both entries with the same tags.
            this._tradeColumnMapper.Add("M2M", new string[] { "M2M", "currency" });
            this._tradeColumnMapper.Add("BPL", new string[] { "BPL", "currency" });
            // The key and field name keep the spelling "SQAUREDOFFQTY"/"SqauredOffQty" as written.
            // A lookup must use that exact spelling.
            this._tradeColumnMapper.Add("SQAUREDOFFQTY", new string[] { "SqauredOffQty", "numeric" });
            this._tradeColumnMapper.Add("CONTRACTSIZE", new string[] { "ContractSize", "string" });
            this._tradeColumnMapper.Add("PRODUCTTYPE", new string[] { "ProductType", "string" });
            // The field name here is "Expirydate" with a lower-case d, unlike "ExpiryDate" in the
            // order book set. The tag is also "datetime" rather than "string".
            this._tradeColumnMapper.Add("EXPIRYDATE", new string[] { "Expirydate", "datetime" });
            this._tradeColumnMapper.Add("TRADETYPE", new string[] { "TradeType", "string" });
            // The field name "segment" is all lower case, unlike every other field name in the
            // set.
            this._tradeColumnMapper.Add("SEGMENT", new string[] { "segment", "string" });
            this._tradeColumnMapper.Add("SYMBOLSCRIPID", new string[] { "SymbolScripID", "string" });
            this._tradeColumnMapper.Add("INSTRUMENTTYPE", new string[] { "InstrumentType", "string" });
            this._tradeColumnMapper.Add("INSTRUMENTNAME", new string[] { "InstrumentName", "string" });
            this._tradeColumnMapper.Add("SCRIPCODE", new string[] { "ScripCode", "string" });
            this._tradeColumnMapper.Add("OPTIONTYPE", new string[] { "OptionType", "string" });
            this._tradeColumnMapper.Add("SCRIPNAME", new string[] { "ScripName", "string" });
            this._tradeColumnMapper.Add("SERIES", new string[] { "Series", "string" });
            // StrikePrice is "currency" in this set, compared with "numeric" in the order book.
            this._tradeColumnMapper.Add("STRIKEPRICE", new string[] { "StrikePrice", "currency" });
            this._tradeColumnMapper.Add("REMARKS", new string[] { "Remarks", "string" });


            // Net position entries. Several keys here are spelled out in full while their field
            // names are short. Examples are "SELLQUANTITY" to "SellQty" and "SELLPRICE" to
            // "SellAvg", so a key cannot be rebuilt by upper-casing a field name.
            this._netPositionColumnMapper.Add("CLIENTCODE", new string[] { "ClientCode", "string" });
            this._netPositionColumnMapper.Add("TRADINGACCOUNT", new string[] { "TradingAccount", "string" });
            this._netPositionColumnMapper.Add("EXCHANGE", new string[] { "Exchange", "string" });
            this._netPositionColumnMapper.Add("GROUP", new string[] { "Group", "string" });
            this._netPositionColumnMapper.Add("SCRIP", new string[] { "Scrip", "string" });
            // The sell and buy blocks follow one pattern: quantity is "numeric", and both the
            // average price and the value are "currency".
            this._netPositionColumnMapper.Add("SELLQUANTITY", new string[] { "SellQty", "numeric" });
            this._netPositionColumnMapper.Add("SELLPRICE", new string[] { "SellAvg", "currency" });
            this._netPositionColumnMapper.Add("SELLAMOUNT", new string[] { "SellVal", "currency" });
            this._netPositionColumnMapper.Add("BUYQUANTITY", new string[] { "BuyQty", "numeric" });
            this._netPositionColumnMapper.Add("BUYPRICE", new string[] { "BuyAvg", "currency" });
            this._netPositionColumnMapper.Add("BUYAMOUNT", new string[] { "BuyVal", "currency" });
            // OpenPosition is a "string", while OpenQuantity and OpenPrice on the next lines are
            // "numeric" and "currency".
            this._netPositionColumnMapper.Add("OPENPOSITION", new string[] { "OpenPosition", "string" });
            this._netPositionColumnMapper.Add("OPENQUANTITY", new string[] { "OpenQuantity", "numeric" });
            this._netPositionColumnMapper.Add("OPENPRICE", new string[] { "OpenPrice", "currency" });
            this._netPositionColumnMapper.Add("LASTTRADEDPRICE", new string[] { "LastTradedPrice", "currency" });
            this._netPositionColumnMapper.Add("M2M", new string[] { "M2M", "currency" });
            this._netPositionColumnMapper.Add("BPL", new string[] { "BPL", "currency" });
            // As in the trade set, the date is "datetime" and the time is a separate "string".
            this._netPositionColumnMapper.Add("LASTUPDATEDDATE", new string[] { "LastUpdatedDate", "datetime" });
            this._netPositionColumnMapper.Add("LASTUPDATEDTIME", new string[] { "LastUpdatedTime", "string" });
            this._netPositionColumnMapper.Add("CONTRACTSIZE", new string[] { "ContractSize", "string" });
            this._netPositionColumnMapper.Add("PRODUCTTYPE", new string[] { "ProductType", "string" });
            this._netPositionColumnMapper.Add("TRADETYPE", new string[] { "TradeType", "string" });
            this._netPositionColumnMapper.Add("SYMBOLSCRIPID", new string[] { "SymbolScripID", "string" });
            this._netPositionColumnMapper.Add("INSTRUMENTTYPE", new string[] { "InstrumentType", "string" });
            this._netPositionColumnMapper.Add("INSTRUMENTNAME", new string[] { "InstrumentName", "string" });
            this._netPositionColumnMapper.Add("SCRIPCODE", new string[] { "ScripCode", "string" });
            this._netPositionColumnMapper.Add("OPTIONTYPE", new string[] { "OptionType", "string" });
            this._netPositionColumnMapper.Add("SCRIPNAME", new string[] { "ScripName", "string" });
            this._netPositionColumnMapper.Add("SERIES", new string[] { "Series", "string" });
            // BuyLot and SellLot are the only lot counts in any set, and both are "numeric".
            this._netPositionColumnMapper.Add("BUYLOT", new string[] { "BuyLot", "numeric" });
            this._netPositionColumnMapper.Add("SELLLOT", new string[] { "SellLot", "numeric" });
            this._netPositionColumnMapper.Add("UMC", new string[] { "UMC", "string" });
            this._netPositionColumnMapper.Add("STRIKEPRICE", new string[] { "StrikePrice", "currency" });
            this._netPositionColumnMapper.Add("NETPOSITIONTYPE", new string[] { "NetPositionType", "string" });
            // MarketPrice is tagged "string" here, even though price columns elsewhere in this set
            // are "currency".
            this._netPositionColumnMapper.Add("MARKETPRICE", new string[] { "MarketPrice", "string" });
            this._netPositionColumnMapper.Add("DFCSCRIPCODE", new string[] { "DFCScripCode", "string" });


            // Client margin entries. Every one of the eleven entries is tagged "string", including
            // the cash and exposure amounts, so no value in this set carries a numeric or currency
            // tag.
            this._clientMarginColumnMapper.Add("CLIENTCODE", new string[] { "ClientCode", "string" });
            this._clientMarginColumnMapper.Add("TRADINGACCOUNT", new string[] { "TradingAccount", "string" });
            this._clientMarginColumnMapper.Add("EXCHANGE", new string[] { "Exchange", "string" });
            this._clientMarginColumnMapper.Add("GROUP", new string[] { "Group", "string" });
            this._clientMarginColumnMapper.Add("SCRIP", new string[] { "Scrip", "string" });
            // Cash and exposure figures follow one pattern: the key is the upper-cased field name
            // and the tag is "string".
            this._clientMarginColumnMapper.Add("CASHDEPOSITED", new string[] { "CashDeposited", "string" });
            this._clientMarginColumnMapper.Add("CASHUSED", new string[] { "CashUsed", "string" });
            this._clientMarginColumnMapper.Add("GROSSALLOCATEDEXPOSURE", new string[] { "GrossAllocatedExposure", "string" });
            this._clientMarginColumnMapper.Add("GROSSUSEDEXPOSURE", new string[] { "GrossUsedExposure", "string" });
            this._clientMarginColumnMapper.Add("NETALLOCATEDEXPOSURE", new string[] { "NetAllocatedExposure", "string" });
            this._clientMarginColumnMapper.Add("NETUSEDEXPOSURE", new string[] { "NetUsedExposure", "string" });


            // Holding entries. Several keys contain a space, such as "NSE CODE", while their field
            // names do not, such as "NSECode". A lookup must pass the key with its space.
            this._DPHoldingColumnMapper.Add("CLIENTCODE", new string[] { "ClientCode", "string" });
            this._DPHoldingColumnMapper.Add("ISINCODE", new string[] { "ISINCode", "string" });
            this._DPHoldingColumnMapper.Add("NSE CODE", new string[] { "NSECode", "string" });
            this._DPHoldingColumnMapper.Add("BSE CODE", new string[] { "BSECode", "string" });
            // "OPEN QUANTITY" maps to "TotalQty" here but to "OpenQty" in the position set below.
            // The same key therefore yields different field names depending on the collection.
            this._DPHoldingColumnMapper.Add("OPEN QUANTITY", new string[] { "TotalQty", "numeric" });
            this._DPHoldingColumnMapper.Add("TRADED QUANTITY", new string[] { "TradedQty", "numeric" });
            this._DPHoldingColumnMapper.Add("PENDING QUANTITY", new string[] { "PendingQty", "numeric" });
            this._DPHoldingColumnMapper.Add("AVAILABLE QUANTITY", new string[] { "AvailableQty", "numeric" });
            this._DPHoldingColumnMapper.Add("DPID", new string[] { "DPID", "string" });
            // MarketValue and CMP are the only "currency" entries in this set. The quantities are
            // "numeric".
            this._DPHoldingColumnMapper.Add("MARKETVALUE", new string[] { "MarketValue", "currency" });
            this._DPHoldingColumnMapper.Add("TRADINGACCOUNT", new string[] { "TradingAccount", "string" });
            this._DPHoldingColumnMapper.Add("SOURCE", new string[] { "Source", "string" });
            this._DPHoldingColumnMapper.Add("CMP", new string[] { "CMP", "currency" });
            this._DPHoldingColumnMapper.Add("SEGMENTACCOUNT", new string[] { "SegmentAccount", "string" });



            // Position entries reuse the holding keys with spaces and add pricing, cost and M2M
            // columns. The three quantity keys are listed in a different order from the holding
            // set, but the entries are keyed, so the results are the same.
            this._MTFPositionColumnMapper.Add("EXCHANGE", new string[] { "Exchange", "string" });
            this._MTFPositionColumnMapper.Add("CLIENTCODE", new string[] { "ClientCode", "string" });
            this._MTFPositionColumnMapper.Add("ISINCODE", new string[] { "ISINCode", "string" });
            this._MTFPositionColumnMapper.Add("NSE CODE", new string[] { "NSECode", "string" });
            this._MTFPositionColumnMapper.Add("BSE CODE", new string[] { "BSECode", "string" });
            this._MTFPositionColumnMapper.Add("OPEN QUANTITY", new string[] { "OpenQty", "numeric" });
            this._MTFPositionColumnMapper.Add("PENDING QUANTITY", new string[] { "PendingQty", "numeric" });
            this._MTFPositionColumnMapper.Add("TRADED QUANTITY", new string[] { "TradedQty", "numeric" });
            this._MTFPositionColumnMapper.Add("AVAILABLE QUANTITY", new string[] { "AvailableQty", "numeric" });
            this._MTFPositionColumnMapper.Add("DPID", new string[] { "DPID", "string" });
            // This key is written "Source" in mixed case. Every other key in the file is upper
            // case, so an exact-match lookup needs this spelling.
            this._MTFPositionColumnMapper.Add("Source", new string[] { "Source", "string" });
            this._MTFPositionColumnMapper.Add("BUYPRICE", new string[] { "BuyPrice", "currency" });
            // ValueOfStock and CostOfStock are "numeric" here, not "currency", even though
            // BuyPrice and LTP in the same set are "currency".
            this._MTFPositionColumnMapper.Add("VALUEOFSTOCK", new string[] { "ValueOfStock", "numeric" });
            this._MTFPositionColumnMapper.Add("COSTOFSTOCK", new string[] { "CostOfStock", "numeric" });
            // The key ends in a percent sign, "COSTOFSTOCK%", and maps to "CostOfStockPercentage".
            // "M2M LOSS %" below has both a space and a percent sign and maps to
            // "M2MLossPercentage".
            this._MTFPositionColumnMapper.Add("COSTOFSTOCK%", new string[] { "CostOfStockPercentage", "numeric" });
            this._MTFPositionColumnMapper.Add("LTP", new string[] { "LTP", "currency" });
            this._MTFPositionColumnMapper.Add("M2M", new string[] { "M2M", "currency" });
            // This percentage is tagged "currency", while the cost percentage above is "numeric".
            this._MTFPositionColumnMapper.Add("M2M LOSS %", new string[] { "M2MLossPercentage", "currency" });
            this._MTFPositionColumnMapper.Add("SEGMENTACCOUNT", new string[] { "SegmentAccount", "string" });
            this._MTFPositionColumnMapper.Add("POSITIONDAY", new string[] { "PositionDay", "string" });

            // Client info has two entries. "CLIENTCODE" maps to "ClientId" here, whereas every
            // other set maps that key to "ClientCode".
            this._ClientInfoMapper.Add("CLIENTCODE", new string[] { "ClientId", "string" });
            this._ClientInfoMapper.Add("CLIENTTYPE", new string[] { "ClientType", "string" });

            // Delivery margin has three entries: two quantities tagged "numeric" and one order
            // date tagged "datetime".
            this._DeliveryMargin.Add("REMAININGQTY", new string[] { "RemainingQty", "numeric" });
            this._DeliveryMargin.Add("QUANTITY", new string[] { "Quantity", "numeric" });
            this._DeliveryMargin.Add("BROKERORDERDATE", new string[] { "BrokerOrderDate", "datetime" });

            // Exercise report repeats the delivery margin quantity and date keys and adds client
            // name, indicator and strike price.
            this._ExerciseReportMapper.Add("REMAININGQTY", new string[] { "RemainingQty", "numeric" });
            this._ExerciseReportMapper.Add("QUANTITY", new string[] { "Quantity", "numeric" });
            this._ExerciseReportMapper.Add("CLIENTNAME", new string[] { "ClientName", "string" });
            this._ExerciseReportMapper.Add("PROCLIENTINDICATOR", new string[] { "ProClientIndicator", "string" });
            // StrikePrice is "currency" here, matching the trade and net position sets rather than
            // the order book.
            this._ExerciseReportMapper.Add("STRIKEPRICE", new string[] { "StrikePrice", "currency" });
            this._ExerciseReportMapper.Add("BROKERORDERDATE", new string[] { "BrokerOrderDate", "datetime" });

            // Obligation has a single entry, tagging OpenQuantity as "numeric".
            this._ObligationColumnMapper.Add("OPENQUANTITY", new string[] { "OpenQuantity", "numeric" });

            // Dealer pool has two entries, and both are tagged "datetime": the order date-time and
            // the last modified date.
            this._DealerPoolColumnMapper.Add("ORDERDATETIME", new string[] { "OrderDateTime", "datetime" });
            this._DealerPoolColumnMapper.Add("LASTMODIFIEDDATE", new string[] { "LastModifiedDate", "datetime" });
        }
    }
}
