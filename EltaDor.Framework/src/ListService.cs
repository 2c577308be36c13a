/*
 * Builds the item lists that feed combo boxes, each chosen by a string key. The public
 * GetListValue passes the key unchanged to a private builder. The builder creates an empty
 * ArrayList, runs one switch case on an exact key match, appends ListItem objects in display order
 * and returns the list. Many cases are fixed lists. The rest read EltaDorApplication.DealerInfo:
 * they test which codes its ExchangeList holds, or compare Source with "7", so their contents
 * reflect the dealer state at the moment of the call. The class has no fields and keeps nothing
 * between calls, so the same key can give different lists once DealerInfo changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EltaDor.Framework
{
    /// <summary>
    /// ListService is created to getting the list values for the comboboxes. 
    /// Let us suppose when we have to feed a combobox manually then we have to use this class
    /// And use the method GetListValue
    /// </summary>
    public class ListService
    {
        /// <summary>
        /// Every call builds a new list, so callers may add, remove or reorder items without
        /// affecting other combo boxes. An unknown key returns an empty list, never null.
        /// </summary>
        public static IList GetListValue(string key)
        {
            // The key goes through untouched, including null. The public and private methods
            // therefore return identical contents for the same key and dealer state, and there is
            // no extra validation, trimming or case folding between them.
            return GetListValues(key);
        }

        /// <summary>
        /// Keys are matched exactly and are case-sensitive. Lists that depend on the dealer read
        /// EltaDorApplication.DealerInfo on every call, so refetch them after the dealer's
        /// exchanges or Source change.
        /// </summary>
        private static IList GetListValues(string key)
        {
            // Items are added in display order. A key with no case, or a case whose conditions all
            // fail, returns this list empty.
            IList retList = new ArrayList();
            // One local variable is reused for every entry. Each Add stores the current value
            // before the next new ListItem replaces it, so reassigning the variable never alters
            // entries already in the list.
            ListItem item;
            // A C# switch on a string uses ordinal, case-sensitive equality, so "exchange" would
            // not reach the "Exchange" case. A null key matches no case and drops through to the
            // return with the list still empty. Fixed cases never read DealerInfo, so they do not
            // depend on it being set. Cases that test ExchangeList or Source do read it.
            switch (key)
            {
                // "ANY" is always present, so this list is never empty, even for a dealer with no
                // cash exchanges.
                case "FA_FADExchangeList":
                    // With both "NSE" and "BSE" held, the result is "ANY", "NSE", "BSE" in that
                    // order. With neither held, it is just "ANY", so index 0 is always "ANY" for
                    // this key.
                    item = new ListItem("ANY", "ANY");
                    retList.Add(item);
                    // The filtered lists test for an exact entry in the dealer's ExchangeList. A
                    // dealer enabled only for "FONSE" gets no "NSE" item here.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    break;
                // This is the same as FA_FADExchangeList but without "ANY", so it can come back
                // empty.
                case "FA_FADExchangeListNotANY":
                    // For {"BSE"} alone this gives the single item "BSE". For {"FONSE","FOBSE"} it
                    // gives no items at all, since only the two cash codes are tested and the
                    // derivative codes are not used as a fallback here.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    break;
                // The order is fixed by the sequence of checks, not by the dealer's ExchangeList
                // order.
                case "AuctionExchange":
                    // Each check runs on its own, so the result is every tested code the dealer
                    // holds, in the order of these checks, then any fallback items, then "OFSNSE",
                    // then the two auction entries. For {"MCX","NSE"} the result is "NSE", "MCX",
                    // "NSEAU", "BSEAU".
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    // A dealer with F&O on NSE but no NSE cash segment still gets an "NSE" item.
                    // The negated check stops a second "NSE" item when both are enabled. For
                    // example, {"FONSE"} yields "NSE", then "NSEAU", then "BSEAU". {"NSE","FONSE"}
                    // yields one "NSE" at the front.
                    if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE")) && !EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        // This fallback runs after the seven direct checks, so a fallback "NSE"
                        // comes after any direct codes rather than at the front. For
                        // {"FONSE","MCX"} the order is "MCX", "NSE", "NSEAU", "BSEAU".
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    // This mirrors the NSE rule above for BSE and FOBSE, so "BSE" appears at most
                    // once.
                    if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")) && !EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        // For {"FOBSE","BSE"} this test fails. "BSE" then stays only at its
                        // earlier place, after "NSE" if that is held, and is not added a second
                        // time here.
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    // "OFSNSE" is tested after both fallback checks, so when present it follows
                    // any fallback "NSE" or "BSE" and comes just before the fixed auction entries.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                    {
                        item = new ListItem("OFSNSE", "OFSNSE");
                        retList.Add(item);
                    }
                    // The two auction entries are added for every dealer, whatever the
                    // ExchangeList holds.
                    item = new ListItem("NSEAU", "NSEAU");
                    retList.Add(item);
                    item = new ListItem("BSEAU", "BSEAU");
                    retList.Add(item);
                    break;

                // This list and EXCHANGELISTBASKETMANAGEMENT are fixed and ignore the dealer's
                // exchanges. Their second arguments are lower case, unlike the filtered lists.
                case "Exchange":
                    item = new ListItem("NSE", "nse");
                    retList.Add(item);
                    item = new ListItem("BSE", "bse");
                    retList.Add(item);
                    break;
                // The list holds one fixed item whose two arguments differ, "MARGIN FUNDING" and
                // "MTF". Code matching the selection has to compare against the argument it
                // actually reads.
                case "MARGINFUNDSTYPES":
                    item = new ListItem("MARGIN FUNDING", "MTF");
                    retList.Add(item);
                    break;

                // There are five fixed items with "(ALL)" at index 0. DealerInfo is not read, so
                // segments the dealer does not hold are still offered.
                case "NETPOSITIONMARKETSEGMENT":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("EQUITY", "EQUITY");
                    retList.Add(item);
                    item = new ListItem("DERIVATIVE", "DERIVATIVE");
                    retList.Add(item);
                    item = new ListItem("CURRENCY", "CURRENCY");
                    retList.Add(item);
                    item = new ListItem("COMMODITY", "COMMODITY");
                    retList.Add(item);
                    break;

                // This builds the same two items in the same order as the "Exchange" case, but as
                // separate code. Editing one case leaves the other unchanged.
                case "EXCHANGELISTBASKETMANAGEMENT":
                    item = new ListItem("NSE", "nse");
                    retList.Add(item);
                    item = new ListItem("BSE", "bse");
                    retList.Add(item);
                    break;
                // There are four fixed items. The first arguments are short codes and the second
                // arguments longer words: "LO" to "LIMIT", "MO" to "MARKET", "SL" to "STOPLOSS"
                // and "SL-M" to "STOPLOSSMARKET".
                case "ORDERCATEGORY":
                    item = new ListItem("LO", "LIMIT");
                    retList.Add(item);
                    item = new ListItem("MO", "MARKET");
                    retList.Add(item);
                    item = new ListItem("SL", "STOPLOSS");
                    retList.Add(item);
                    item = new ListItem("SL-M", "STOPLOSSMARKET");
                    retList.Add(item);
                    break;

                // This holds the first two items of ORDERCATEGORY without the stop-loss entries.
                // COMMODITYORDERCATEGORY and COMMODITYORDER below build the same two pairs under
                // their own keys.
                case "OFSORDERCATEGORY":
                    item = new ListItem("LO", "LIMIT");
                    retList.Add(item);
                    item = new ListItem("MO", "MARKET");
                    retList.Add(item);
                    break;

                // The items are identical to OFSORDERCATEGORY, but each key has its own case, so a
                // change here does not reach the other keys.
                case "COMMODITYORDERCATEGORY":
                    item = new ListItem("LO", "LIMIT");
                    retList.Add(item);
                    item = new ListItem("MO", "MARKET");
                    retList.Add(item);
                    break;

                // The list starts with "RL"/"REGULARLOT" instead of the limit and market pairs.
                // Its two stop-loss pairs carry the same arguments as in ORDERCATEGORY.
                case "MARKETSEGEMENTLIST":
                    item = new ListItem("RL", "REGULARLOT");
                    retList.Add(item);
                    item = new ListItem("SL", "STOPLOSS");
                    retList.Add(item);
                    item = new ListItem("SL-M", "STOPLOSSMARKET");
                    retList.Add(item);
                    break;
                case "COMMODITYORDER":
                    item = new ListItem("LO", "LIMIT");
                    retList.Add(item);
                    item = new ListItem("MO", "MARKET");
                    retList.Add(item);
                    break;
                // "MIT" and "LIT" use the same string for both arguments, while "RL" and "SL" pair
                // short codes with longer words. There are four items, none conditional.
                case "ACEOrderCategory":
                    item = new ListItem("RL", "REGULARLOT");
                    retList.Add(item);
                    item = new ListItem("SL", "STOPLOSS");
                    retList.Add(item);
                    item = new ListItem("MIT", "MIT");
                    retList.Add(item);
                    item = new ListItem("LIT", "LIT");
                    retList.Add(item);
                    break;
                // The "NORMAL" item pairs with an empty second argument, so code that reads the
                // selection must accept an empty string.
                case "ORDERTYPELIST":
                    item = new ListItem("NORMAL", "");
                    retList.Add(item);
                    item = new ListItem("AMO", "AMO");
                    retList.Add(item);
                    break;
                // Here the second arguments repeat the first, including the parentheses. Code
                // comparing against them must use these exact strings.
                case "ORDERTYPELISTEQUITY":
                    item = new ListItem("RL(Normal)", "RL(Normal)");
                    retList.Add(item);
                    item = new ListItem("AU(Auction)", "AU(Auction)");
                    retList.Add(item);
                    item = new ListItem("AMO", "AMO ");
                    retList.Add(item);
                    break;
                // This list holds only the "RL(Normal)" item. Unlike in ORDERTYPELISTEQUITY, its
                // second argument is an empty string, matching how "NORMAL" is built in
                // ORDERTYPELIST.
                case "ORDERTYPELISTOFSEQUITY":
                    item = new ListItem("RL(Normal)", "");
                    retList.Add(item);
                    break;

                // Only cash segments appear here. Derivative-only dealers get an empty list.
                case "EXCHANGELISTEQUITY":
                    // For {"NSE","FONSE"} the result is just "NSE". The derivative codes are never
                    // consulted, and no "ANY" or "(ALL)" item is added.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    break;

                // This is EXCHANGELISTEQUITY with "OFSNSE" appended when held. A dealer holding
                // only "OFSNSE" gets a one-item list containing just that code.
                case "EXCHANGELISTEQUITYWITHOFS":
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                    {
                        item = new ListItem("OFSNSE", "OFSNSE");
                        retList.Add(item);
                    }
                    break;
                // This returns either the single "OFSNSE" item or an empty list. A screen binding
                // it must cope with zero items.
                case "OFSNSEEXCHANGE":
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                    {
                        item = new ListItem("OFSNSE", "OFSNSE");
                        retList.Add(item);
                    }
                    break;
                // This covers every segment that product conversion can target, checked in a fixed
                // order. Only segments the dealer holds appear.
                case "EXCHANGELISTPRODUCTCONVERSION":
                    // For {"MCX","NSE","FOBSE"} the result is "NSE", "FOBSE", "MCX". The sequence
                    // of checks sets the order, not the order of ExchangeList. Eleven codes are
                    // tested, each at most once.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        item = new ListItem("FONSE", "FONSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        item = new ListItem("FOBSE", "FOBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                    {
                        item = new ListItem("COMBSE", "COMBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    break;
                // This list is fixed: "(ALL)", "NSE" and "BSE" are shown whatever the dealer
                // holds.
                case "NETPOSITIONEXCHANGELISTEQUITY":
                    // The list always has exactly these three items, so a selection stored by
                    // index means the same entry for every dealer.
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("NSE", "NSE");
                    retList.Add(item);
                    item = new ListItem("BSE", "BSE");
                    retList.Add(item);

                    break;
                // "FONSE" and "FOBSE" are always added. Only "CDNSE" depends on the dealer.
                case "EXCHANGELISTFONSE":
                    item = new ListItem("FONSE", "FONSE");
                    retList.Add(item);
                    item = new ListItem("FOBSE", "FOBSE");
                    retList.Add(item);

                    // With "CDNSE" held the list is "FONSE", "FOBSE", "CDNSE". Otherwise it stops
                    // at the two fixed items.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }

                    break;
                // Four commodity codes are tested in the order NCDEX, MCX, COMNSE, COMBSE. "NCDEX"
                // comes before "MCX" here, the reverse of EXCHANGELISTPRODUCTCONVERSION. A dealer
                // with none of them gets an empty list.
                case "EXCHANGELISTCOMMODITIES":
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                    {
                        item = new ListItem("COMBSE", "COMBSE");
                        retList.Add(item);
                    }
                    break;
                // This covers five derivative and currency codes and no commodity codes. A dealer
                // holding only "MCX" gets an empty list for this key.
                case "EXCHANGELISTDERIVATIVE":
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        item = new ListItem("FONSE", "FONSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        item = new ListItem("FOBSE", "FOBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    break;
                // This adds "MCX", "NCDEX" and "COMNSE" to the codes of EXCHANGELISTDERIVATIVE, in
                // a different order: "CDBSE" is tested after "MCXSX" here but before it there. For
                // {"CDBSE","FONSE"} both keys give "FONSE", "CDBSE".
                case "EXCHANGELISTFASTDERIVATIVE":
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        item = new ListItem("FONSE", "FONSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        item = new ListItem("FOBSE", "FOBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    break;
                // "(ALL)", "FONSE" and "FOBSE" are unconditional. The combined "MCX+NCDEX" entry
                // appears only when both are enabled, and it follows the two single entries.
                case "NETPOSITIONEXCHANGELISTDERIVATIVE":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("FONSE", "FONSE");
                    retList.Add(item);
                    item = new ListItem("FOBSE", "FOBSE");
                    retList.Add(item);
                    // For {"NCDEX","MCX","CDNSE"} the result is "(ALL)", "FONSE", "FOBSE", "MCX",
                    // "NCDEX", "MCX+NCDEX", "CDNSE". The currency codes are tested after the
                    // combined entry.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") && EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("MCX+NCDEX", "MCX+NCDEX");
                        retList.Add(item);
                    } if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    break;

                // Eleven codes are tested in a fixed order. The list differs from
                // EXCHANGELISTMULTILEGORDER only by testing "OFSNSE", which is placed just before
                // "COMNSE".
                case "EXCHANGELISTBULKORDER":
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        item = new ListItem("FONSE", "FONSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        item = new ListItem("FOBSE", "FOBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                    {
                        item = new ListItem("OFSNSE", "OFSNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    break;
                // There are three fixed items pairing descriptive first arguments with
                // three-letter second arguments, such as "DP HOLDING" with "DPH".
                case "DELIVERYTYPES":
                    item = new ListItem("DP FREE STOCK", "DPF");
                    retList.Add(item);
                    item = new ListItem("DP HOLDING", "DPH");
                    retList.Add(item);
                    item = new ListItem("BENEFICIARY", "BEN");
                    retList.Add(item);
                    break;

                // The list holds one fixed item, "MARGIN" with "MAR", so any screen using this key
                // has a single choice at index 0.
                case "DELIVERYTYPESNETPOSITIONPRODUCTCONVERT":
                    item = new ListItem("MARGIN", "MAR");
                    retList.Add(item);
                    break;

                // Single letters are paired with words. DerivativeOrderOpenClose below builds
                // identical items under its own key.
                case "ORDEROPENCLOSE":
                    item = new ListItem("O", "Open");
                    retList.Add(item);
                    item = new ListItem("C", "Close");
                    retList.Add(item);
                    break;
                // Here "C" pairs with "Covered", while in ORDEROPENCLOSE "C" pairs with "Close". A
                // screen showing both lists must tell them apart by list, not by first argument.
                case "COVEREDUNCOVERED":
                    item = new ListItem("C", "Covered");
                    retList.Add(item);
                    item = new ListItem("U", "Uncovered");
                    retList.Add(item);
                    break;
                // Source is compared as the string "7". For that source only "SELF" is offered.
                // Any other value, including null, gets CLI, PRO and GRP.
                case "PROCLI":
                    // The == comparison is ordinal string equality, so values such as " 7" or "07"
                    // take the else branch. The result has one item for Source "7" and three
                    // otherwise, so callers cannot assume a fixed count or a fixed item at index
                    // 0.
                    if (EltaDorApplication.DealerInfo.Source == "7")
                    {
                        item = new ListItem("SELF", "SELF");
                        retList.Add(item);
                    }
                    else
                    {
                        item = new ListItem("CLI", "CLI");
                        retList.Add(item);
                        item = new ListItem("PRO", "PRO");
                        retList.Add(item);
                        item = new ListItem("GRP", "GRP");
                        retList.Add(item);
                    }
                    break;

                // This list is built the same way as PROCLI. Keep the two in step if the Source
                // rule changes.
                case "BULKPROCLI":
                    if (EltaDorApplication.DealerInfo.Source == "7")
                    {
                        item = new ListItem("SELF", "SELF");
                        retList.Add(item);
                    }
                    else
                    {
                        item = new ListItem("CLI", "CLI");
                        retList.Add(item);
                        item = new ListItem("PRO", "PRO");
                        retList.Add(item);
                        item = new ListItem("GRP", "GRP");
                        retList.Add(item);
                    }
                    break;

                // This list is built the same way as PROCLI, keyed separately so BSE screens can
                // differ.
                case "BSEPROCLI":
                    if (EltaDorApplication.DealerInfo.Source == "7")
                    {
                        item = new ListItem("SELF", "SELF");
                        retList.Add(item);
                    }
                    else
                    {
                        item = new ListItem("CLI", "CLI");
                        retList.Add(item);
                        item = new ListItem("PRO", "PRO");
                        retList.Add(item);
                        item = new ListItem("GRP", "GRP");
                        retList.Add(item);
                    }
                    break;
                // There are two fixed items. DerivativeOrderMinimumFillAON builds the same pairs
                // under its own key.
                case "MFAON":

                    item = new ListItem("MF", "MinimumFill");
                    retList.Add(item);

                    item = new ListItem("AON", "AllOrNone");
                    retList.Add(item);
                    break;
                // The second arguments are lower-case words, "major" and "delivery". This is a
                // separate case from ORDERTYPELIST, which is keyed and built differently.
                case "OrderType":
                    item = new ListItem("Major", "major");
                    retList.Add(item);
                    item = new ListItem("Delivery", "delivery");
                    retList.Add(item);
                    break;

                // The three items are the same as in ProOrCLI below. The two cases share no code,
                // so both must be edited to keep them alike.
                case "OrderSeries":
                    item = new ListItem("PRO", "proprietaryOrder");
                    retList.Add(item);
                    item = new ListItem("CLI", "cliOrder");
                    retList.Add(item);
                    item = new ListItem("BBK", "buyBackOrder");
                    retList.Add(item);
                    break;
                // There are six fixed items. The sell list below has the same items with
                // "AU"/"AuctionType" inserted before "ALBM", so any index after "OL" differs by
                // one between the buy and sell lists.
                case "OrderTypeBuyNSEEquity":
                    item = new ListItem("RL", "RegularLot");
                    retList.Add(item);
                    item = new ListItem("ST", "SpecialTerm");
                    retList.Add(item);
                    item = new ListItem("SL", "StopLoss");
                    retList.Add(item);
                    item = new ListItem("OL", "OddLot");
                    retList.Add(item);
                    item = new ListItem("ALBM", "ALBM");
                    retList.Add(item);
                    item = new ListItem("NT", "NegotiatedTrade");
                    retList.Add(item);
                    break;
                // There are two items. "Delivery"/"delivery" matches the OrderType list, but the
                // first item is "Margin"/"margin" rather than "Major"/"major".
                case "ProductType":
                    item = new ListItem("Margin", "margin");
                    retList.Add(item);
                    item = new ListItem("Delivery", "delivery");
                    retList.Add(item);
                    break;
                case "OrderTypeSellNSEEquity":
                    item = new ListItem("RL", "RegularLot");
                    retList.Add(item);
                    item = new ListItem("ST", "SpecialTerm");
                    retList.Add(item);
                    item = new ListItem("SL", "StopLoss");
                    retList.Add(item);
                    item = new ListItem("OL", "OddLot");
                    retList.Add(item);
                    item = new ListItem("AU", "AuctionType");
                    retList.Add(item);
                    item = new ListItem("ALBM", "ALBM");
                    retList.Add(item);
                    item = new ListItem("NT", "NegotiatedTrade");
                    retList.Add(item);
                    break;
                case "ProOrCLI":
                    item = new ListItem("PRO", "proprietaryOrder");
                    retList.Add(item);
                    item = new ListItem("CLI", "cliOrder");
                    retList.Add(item);
                    item = new ListItem("BBK", "buyBackOrder");
                    retList.Add(item);
                    break;
                // There are five fixed items in the order Day, GTD(Days), GTD(DD/MM/YY), IOC, GTC.
                // The "IOC" second argument contains spaces, unlike "ImmediateOrCancel" in
                // OrderTermsMCXSOFF.
                case "ValidityNSE":
                    item = new ListItem("Day", "proprietaryOrder");
                    retList.Add(item);
                    item = new ListItem("GTD(Days)", "GoodTillDays");
                    retList.Add(item);
                    item = new ListItem("GTD(DD/MM/YY)", "GoodTillDate");
                    retList.Add(item);
                    item = new ListItem("IOC", "Immediate Or Cancel");
                    retList.Add(item);
                    item = new ListItem("GTC", "GoodTillCanceled");
                    retList.Add(item);
                    break;
                // There are two fixed items. OrderTermsMCXSXSOFF below inserts "EOS" between the
                // same "DAY" and "IOC" pairs.
                case "OrderTermsMCXSOFF":
                    item = new ListItem("DAY", "DAY");
                    retList.Add(item);
                    item = new ListItem("IOC", "ImmediateOrCancel");
                    retList.Add(item);
                    break;
                case "OrderTermsMCXSXSOFF":
                    item = new ListItem("DAY", "DAY");
                    retList.Add(item);
                    item = new ListItem("EOS", "EOS");
                    retList.Add(item);
                    item = new ListItem("IOC", "ImmediateOrCancel");
                    retList.Add(item);
                    break;
                // There are three fixed items whose first and second arguments are equal.
                case "ValidityBSEANY":
                    item = new ListItem("DAY", "DAY");
                    retList.Add(item);
                    item = new ListItem("GTD", "GTD");
                    retList.Add(item);
                    item = new ListItem("GTC", "GTC");
                    retList.Add(item);
                    break;
                // There are three fixed pairs of six-letter codes with spelled-out second
                // arguments such as "EndOfSession". None of them matches the "DAY"/"GTD"/"GTC"
                // codes of ValidityBSEANY.
                case "ValidityBSE":
                    item = new ListItem("EOSESS", "EndOfSession");
                    retList.Add(item);
                    item = new ListItem("EOTODY", "EndOfToday");
                    retList.Add(item);
                    item = new ListItem("EOSTLM", "EndOfSettlement");
                    retList.Add(item);
                    break;
                // There are three fixed items with equal arguments, "Physical" at index 0.
                case "DelvType":
                    item = new ListItem("Physical", "Physical");
                    retList.Add(item);
                    item = new ListItem("CDSL", "CDSL");
                    retList.Add(item);
                    item = new ListItem("NSDL", "NSDL");
                    retList.Add(item);
                    break;
                // The sell list has "AU" as a fourth item. The buy list below stops after "OL"
                // with three items, so both share the same first three entries.
                case "OrderTypeSellBSEEquity":
                    item = new ListItem("RL", "RegularLot");
                    retList.Add(item);
                    item = new ListItem("SL", "StopLoss");
                    retList.Add(item);
                    item = new ListItem("OL", "OddLot");
                    retList.Add(item);
                    item = new ListItem("AU", "AuctionType");
                    retList.Add(item);
                    break;
                case "OrderTypeBuyBSEEquity":
                    item = new ListItem("RL", "RegularLot");
                    retList.Add(item);
                    item = new ListItem("SL", "StopLoss");
                    retList.Add(item);
                    item = new ListItem("OL", "OddLot");
                    retList.Add(item);
                    break;
                // The list holds a single fixed item with the lower-case second argument "nse",
                // spelled as in the "Exchange" case rather than the upper-case filtered lists.
                case "DerivativeExchange":
                    item = new ListItem("NSE", "nse");
                    retList.Add(item);
                    break;
                // The "ST" item uses "ST" as its second argument, unlike the spelled-out values
                // elsewhere in this list.
                case "DerivativeOrderType":
                    item = new ListItem("RL", "RegularLot");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "StopLoss");
                    retList.Add(item);
                    item = new ListItem("MIT", "MIT");
                    retList.Add(item);
                    break;

                case "DerivativeOrderOpenClose":
                    item = new ListItem("O", "Open");
                    retList.Add(item);
                    item = new ListItem("C", "Close");
                    retList.Add(item);
                    break;

                case "DerivativeOrderCoveredUncovered":
                    item = new ListItem("C", "Covered");
                    retList.Add(item);
                    item = new ListItem("U", "Uncovered");
                    retList.Add(item);
                    break;

                case "DerivativeOrderMinimumFillAON":
                    item = new ListItem("MF", "MinimumFill");
                    retList.Add(item);

                    item = new ListItem("AON", "AllOrNone");
                    retList.Add(item);
                    break;
                // There are three fixed items. "DAY" pairs with "Day", and "GTC" pairs with
                // "GoodTillCancel", which is spelled differently from "GoodTillCanceled" in
                // ValidityNSE, so string matches across the two lists do not carry over.
                case "DerivativeOrderValidity":
                    item = new ListItem("DAY", "Day");
                    retList.Add(item);
                    item = new ListItem("GTC", "GoodTillCancel");
                    retList.Add(item);
                    item = new ListItem("IOC", "ImmediateOrCancel");
                    retList.Add(item);
                    break;

                // "(ALL)" comes first and is unconditional. BSE is checked before NSE here, so BSE
                // is listed first, unlike most lists.
                case "PanicExchangeList":
                    // For {"NSE","BSE","MCX"} this gives "(ALL)", "BSE", "NSE", "MCX". "FONSE" and
                    // "FOBSE" are not tested, so a dealer with only NSE derivatives sees no "NSE"
                    // entry.
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    } if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    break;

                // In this list "(ALL)" comes last, not first. A screen that assumes index 0 means
                // "all" would pick "EQUITIES".
                case "PanicNSEInstrumentTypes":
                    // The second arguments are single letters for the first three items but full
                    // words for "DERIVATIVES" and "(ALL)".
                    item = new ListItem("EQUITIES", "E");
                    retList.Add(item);
                    item = new ListItem("FUTURES", "F");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "O");
                    retList.Add(item);
                    item = new ListItem("DERIVATIVES", "DERIVATIVES");
                    retList.Add(item);
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    break;
                // This is the NSE list without "EQUITIES" and without "(ALL)", leaving three
                // items.
                case "PanicCDBSEInstrumentTypes":
                    item = new ListItem("FUTURES", "F");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "O");
                    retList.Add(item);
                    item = new ListItem("DERIVATIVES", "DERIVATIVES");
                    retList.Add(item);
                    break;
                // The list holds one item. Its second argument is the word "EQUITIES", not the "E"
                // that PanicNSEInstrumentTypes pairs with the same first argument.
                case "PanicBSEInstrumentTypes":
                    item = new ListItem("EQUITIES", "EQUITIES");
                    retList.Add(item);
                    break;

                // There are two items, "FUTURES" and "OPTIONS", with no "(ALL)" entry.
                case "PanicNCDEXInstrumentTypes":
                    item = new ListItem("FUTURES", "F");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "O");
                    retList.Add(item);
                    break;

                // There are two fixed items. OptionTypeSTK and OptionTypeIDX build the same pairs
                // under their own keys.
                case "PanicOptTypes":
                    item = new ListItem("CE", "CE");
                    retList.Add(item);
                    item = new ListItem("PE", "PE");
                    retList.Add(item);
                    break;

                // There are ten items with "(ALL)" first. The first arguments are readable names
                // and the second arguments short codes, such as "Lend & Borrow" with "L&B".
                case "PanicOrderTypes":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);

                    item = new ListItem("Normal Lot", "NL");
                    retList.Add(item);

                    item = new ListItem("Regular Lot", "RL");
                    retList.Add(item);

                    item = new ListItem("Special Terms", "ST");
                    retList.Add(item);

                    item = new ListItem("Stop Loss", "SL");
                    retList.Add(item);

                    item = new ListItem("Negotiated Trade", "NT");
                    retList.Add(item);

                    item = new ListItem("Odd Lot", "OL");
                    retList.Add(item);

                    item = new ListItem("Lend & Borrow", "L&B");
                    retList.Add(item);

                    item = new ListItem("Auction Type", "AU");
                    retList.Add(item);
                    item = new ListItem("Market Order", "MO");
                    retList.Add(item);
                    break;

                // This is PanicOrderTypes without the final "Market Order" item: nine items, with
                // "(ALL)" through "Auction Type" in the same order.
                case "PanicOrderTypesA":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);

                    item = new ListItem("Normal Lot", "NL");
                    retList.Add(item);

                    item = new ListItem("Regular Lot", "RL");
                    retList.Add(item);

                    item = new ListItem("Special Terms", "ST");
                    retList.Add(item);

                    item = new ListItem("Stop Loss", "SL");
                    retList.Add(item);

                    item = new ListItem("Negotiated Trade", "NT");
                    retList.Add(item);

                    item = new ListItem("Odd Lot", "OL");
                    retList.Add(item);

                    item = new ListItem("Lend & Borrow", "L&B");
                    retList.Add(item);

                    item = new ListItem("Auction Type", "AU");
                    retList.Add(item);
                    break;

                // This is PanicOrderTypes without "Odd Lot", "Lend & Borrow" and "Auction Type",
                // leaving seven items that end with "Market Order".
                case "PanicOrderTypesB":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);

                    item = new ListItem("Normal Lot", "NL");
                    retList.Add(item);

                    item = new ListItem("Regular Lot", "RL");
                    retList.Add(item);

                    item = new ListItem("Special Terms", "ST");
                    retList.Add(item);

                    item = new ListItem("Stop Loss", "SL");
                    retList.Add(item);

                    item = new ListItem("Negotiated Trade", "NT");
                    retList.Add(item);

                    item = new ListItem("Market Order", "MO");
                    retList.Add(item);
                    break;

                // This keeps five items. "Special Terms" and "Negotiated Trade" are left out, so
                // "Odd Lot" follows "Stop Loss" directly.
                case "PanicOrderTypesC":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);

                    item = new ListItem("Normal Lot", "NL");
                    retList.Add(item);
                    item = new ListItem("Regular Lot", "RL");
                    retList.Add(item);
                    item = new ListItem("Stop Loss", "SL");
                    retList.Add(item);
                    item = new ListItem("Odd Lot", "OL");
                    retList.Add(item);
                    break;

                // The list holds one item. The NCDEX panic lists for order type and product type
                // offer no "(ALL)" choice.
                case "PanicNCDEXOrderType":
                    item = new ListItem("Regular Lot", "RL");
                    retList.Add(item);
                    break;

                case "PanicNCDEXProductType":
                    item = new ListItem("MAR", "MAR");
                    retList.Add(item);
                    break;

                // "Delv" pairs with "DEL" and "MAR" with itself. TradesProductTypes uses
                // "Delv"/"DEL" too, but its "(ALL)" item pairs with "(All)".
                case "PanicProductTypes":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);

                    item = new ListItem("Delv", "DEL");
                    retList.Add(item);

                    item = new ListItem("MAR", "MAR");
                    retList.Add(item);
                    break;

                // There is no "(ALL)" entry. The combined choice is the third item, "BUY&SELL",
                // which uses the same string for both arguments.
                case "PanicBuySell":

                    item = new ListItem("BUY", "BUY");
                    retList.Add(item);

                    item = new ListItem("SELL", "SELL");
                    retList.Add(item);

                    item = new ListItem("BUY&SELL", "BUY&SELL");
                    retList.Add(item);
                    break;

                // There are four items including "GRP". NetPositionPanicProCli below omits "GRP".
                // Neither list reads Source, unlike PROCLI.
                case "PanicProCli":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("PRO", "PRO");
                    retList.Add(item);
                    item = new ListItem("CLI", "CLI");
                    retList.Add(item);
                    item = new ListItem("GRP", "GRP");
                    retList.Add(item);
                    break;

                case "NetPositionPanicProCli":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("PRO", "PRO");
                    retList.Add(item);
                    item = new ListItem("CLI", "CLI");
                    retList.Add(item);
                    break;

                // "(ALL)" is added first and then discarded by Clear in the commodity branch.
                case "PanicInstrumentName":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    // The commodity check wins over the derivative one. A dealer with
                    // {"MCX","FONSE"} gets only FUTCOM and COM, with no "(ALL)".
                    if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX")) || (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX")))
                    {
                        retList.Clear();
                        item = new ListItem("FUTCOM", "FUTCOM");
                        retList.Add(item);
                        item = new ListItem("COM", "COM");
                        retList.Add(item);

                    }
                    else if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")) || (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE")))
                    {
                        // For {"FONSE"} this branch gives "(ALL)", "FUTSTK", "FUTIDX". With no
                        // commodity or F&O code held, the list is just "(ALL)".
                        item = new ListItem("FUTSTK", "FUTSTK");
                        retList.Add(item);

                        item = new ListItem("FUTIDX", "FUTIDX");
                        retList.Add(item);
                    }
                    break;

                // These three keys deliberately return an empty list. The values are presumably
                // filled elsewhere from contract data.
                case "ExpiryDate":
                    break;

                case "StrikePrice":
                    break;

                case "OptionType":
                    break;

                // "Expiry" comes first, then "Daily". NetPositionNSEPeriodicity builds the same
                // two items, while MyNetPositionBSEPeriodicity offers only "Daily".
                case "NetPositionBSEPeriodicity":
                    item = new ListItem("Expiry", "Expiry");
                    retList.Add(item);
                    item = new ListItem("Daily", "Daily");
                    retList.Add(item);
                    break;

                case "MyNetPositionBSEPeriodicity":
                    item = new ListItem("Daily", "Daily");
                    retList.Add(item);
                    break;

                // Index 0 is "Daily" here, while in the two periodicity lists with "Expiry" index
                // 0 is "Expiry".
                case "NetPositionEquity":
                    item = new ListItem("Daily", "Daily");
                    retList.Add(item);
                    item = new ListItem("Settlement", "Settlement");
                    retList.Add(item);
                    break;

                case "NetPositionNSEPeriodicity":
                    item = new ListItem("Expiry", "Expiry");
                    retList.Add(item);
                    item = new ListItem("Daily", "Daily");
                    retList.Add(item);
                    break;

                // There are four fixed items. "Equities" and "E+F" are offered without checking
                // which exchanges the dealer holds.
                case "NetPositionNCDEXMarketSegment":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("Equities", "Equities");
                    retList.Add(item);
                    item = new ListItem("Futures", "Futures");
                    retList.Add(item);
                    item = new ListItem("E+F", "E+F");
                    retList.Add(item);
                    break;

                // There are seven fixed items: "(ALL)", three single segments, then combinations
                // in the order E+F, F+O, E+O.
                case "NetPositionNSEMarketSegment":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("Equities", "Equities");
                    retList.Add(item);
                    item = new ListItem("Futures", "Futures");
                    retList.Add(item);
                    item = new ListItem("Options", "Options");
                    retList.Add(item);
                    item = new ListItem("E+F", "E+F");
                    retList.Add(item);
                    item = new ListItem("F+O", "F+O");
                    retList.Add(item);
                    item = new ListItem("E+O", "E+O");
                    retList.Add(item);
                    break;

                // This list, NetPositionFOBSEMarketSegment and NetPositionFutureMarketSegment all
                // build the same three items, each in its own case.
                case "NetPositionFONSEMarketSegment":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("Futures", "Futures");
                    retList.Add(item);
                    item = new ListItem("Options", "Options");
                    retList.Add(item);
                    break;
                case "NetPositionFOBSEMarketSegment":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("Futures", "Futures");
                    retList.Add(item);
                    item = new ListItem("Options", "Options");
                    retList.Add(item);
                    break;
                // The list holds one item and no "(ALL)" entry.
                case "NetPositionEquitiesMarketSegment":
                    item = new ListItem("Equities", "Equities");
                    retList.Add(item);
                    break;
                // "(ALL)" is always first. The rest depends on which segments are enabled:
                case "NetPositionBSEMarketSegment":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);

                    // Any F&O segment plus any cash segment offers the full set of single and
                    // combined segments. F&O only offers just Futures, Options and F+O.
                    if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")) || (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE")))
                    {
                        if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE")) || (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE")))
                        {
                            // For {"FONSE","BSE"} the result has seven items: "(ALL)" plus these
                            // six.
                            item = new ListItem("Equities", "Equities");
                            retList.Add(item);
                            item = new ListItem("Futures", "Futures");
                            retList.Add(item);
                            item = new ListItem("Options", "Options");
                            retList.Add(item);
                            item = new ListItem("E+F", "E+F");
                            retList.Add(item);
                            item = new ListItem("F+O", "F+O");
                            retList.Add(item);
                            item = new ListItem("E+O", "E+O");
                            retList.Add(item);
                        }
                        else
                        {
                            // For {"FOBSE"} alone the result is "(ALL)", "Futures", "Options",
                            // "F+O".
                            item = new ListItem("Futures", "Futures");
                            retList.Add(item);
                            item = new ListItem("Options", "Options");
                            retList.Add(item);
                            item = new ListItem("F+O", "F+O");
                            retList.Add(item);
                        }

                    }
                    else
                    {

                        // With neither "FOBSE" nor "FONSE" held, the result is "(ALL)",
                        // "Equities", even for a dealer that holds no cash code.
                        item = new ListItem("Equities", "Equities");
                        retList.Add(item);

                    }

                    break;

                case "NetPositionFutureMarketSegment":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    item = new ListItem("Futures", "Futures");
                    retList.Add(item);
                    item = new ListItem("Options", "Options");
                    retList.Add(item);
                    break;

                // "(ALL)" is always first.
                case "NetPositionExchangeList":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    // A dealer holding either the cash or the F&O segment of an exchange sees that
                    // exchange once. For example, {"FOBSE"} shows "BSE".
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        // BSE is tested before NSE, so "BSE" comes before "NSE" when both apply.
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    // "NSE+BSE" needs some NSE segment and some BSE segment. For example,
                    // {"FONSE","BSE"} shows "BSE", "NSE" and "NSE+BSE".
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                        {
                            item = new ListItem("NSE+BSE", "NSE+BSE");
                            retList.Add(item);
                        }
                    }
                    // The commodity and other codes follow, each tested on its own. "NSEL" is
                    // tested only in this list and in TradesExchangeList.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSEL"))
                    {
                        // When present, "NSEL" sits between "MCX" and "NCDEX", ahead of the
                        // combined "MCX+NCDEX" entry.
                        item = new ListItem("NSEL", "NSEL");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    // The combined entry follows both single entries, and only when both exchanges
                    // are enabled.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") && EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("MCX+NCDEX", "MCX+NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                    {
                        item = new ListItem("COMBSE", "COMBSE");
                        retList.Add(item);
                    }
                    // Only one currency combination is added. The three-way one takes precedence,
                    // then the pairs in this order. {"CDNSE","CDBSE","MCXSX"} shows only
                    // "CDNSE+CDBSE+MCXSX", not the pairs.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("CDNSE+CDBSE+MCXSX", "CDNSE+CDBSE+MCXSX");
                        retList.Add(item);
                    }
                    else if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        // For {"CDNSE","CDBSE"} this is the combination added. For
                        // {"CDBSE","MCXSX"} the first three tests fail and the last branch adds
                        // "CDBSE+MCXSX".
                        item = new ListItem("CDNSE+CDBSE", "CDNSE+CDBSE");
                        retList.Add(item);
                    }
                    else if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("CDNSE+MCXSX", "CDNSE+MCXSX");
                        retList.Add(item);
                    }
                    else if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("CDBSE+MCXSX", "CDBSE+MCXSX");
                        retList.Add(item);
                    }
                    break;

                case "NetPositionAllMarketSegment":
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    break;

                // Unlike NetPositionExchangeList, only the cash segments themselves count here. A
                // dealer holding only "FONSE" gets no "NSE" and no "NSE+BSE".
                case "TradesExchangeList":
                    // For {"NSE","BSE","CDBSE"} the result is "(ALL)", "NSE", "BSE", "NSE+BSE",
                    // "CDBSE". NSE is tested before BSE here, the reverse of
                    // NetPositionExchangeList.
                    item = new ListItem("(ALL)", "(ALL)");
                    retList.Add(item);
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSEL"))
                    {
                        item = new ListItem("NSEL", "NSEL");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    // MCXSXEQ and MCXSXFO are separate ExchangeList entries from MCXSX, each
                    // checked on its own.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSXEQ"))
                    {
                        item = new ListItem("MCXSXEQ", "MCXSXEQ");
                        retList.Add(item);
                    }

                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSXFO"))
                    {
                        item = new ListItem("MCXSXFO", "MCXSXFO");
                        retList.Add(item);
                    }
                     // The combined entries are inserted before CDBSE, COMNSE and COMBSE, so they
                     // are not last in the list.
                     if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE+BSE", "NSE+BSE");
                        retList.Add(item);

                    }
                     if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") && EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                     {
                         item = new ListItem("MCX+NCDEX", "MCX+NCDEX");
                         retList.Add(item);
                     }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                    {
                        item = new ListItem("COMBSE", "COMBSE");
                        retList.Add(item);
                    }

                    break;

                // In the Trades lists, "(ALL)" pairs with "(All)" as its second argument, while
                // other lists use "(ALL)" for both. Code matching the selection must use the
                // spelling for its list.
                case "TradesDefaultOrderTypeList":
                    // There are eight items including "(ALL)". The market order code here is
                    // "MKT", and "NL" is last.
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);

                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    item = new ListItem("NT", "NT");
                    retList.Add(item);
                    item = new ListItem("MKT", "MKT");
                    retList.Add(item);
                    item = new ListItem("OL", "OL");
                    retList.Add(item);
                    item = new ListItem("NL", "NL");
                    retList.Add(item);
                    break;

                // There are seven items: "(ALL)", the single letters E, F, O, then pairs in the
                // order E+F, E+O, F+O. This differs from the F+O-before-E+O order in
                // NetPositionNSEMarketSegment.
                case "TradesNSEInstrumentTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("E", "E");
                    retList.Add(item);
                    item = new ListItem("F", "F");
                    retList.Add(item);
                    item = new ListItem("O", "O");
                    retList.Add(item);
                    item = new ListItem("E+F", "E+F");
                    retList.Add(item);
                    item = new ListItem("E+O", "E+O");
                    retList.Add(item);
                    item = new ListItem("F+O", "F+O");
                    retList.Add(item);
                    break;

                // There are two items. TradesMCXSXFOInstrumentTypeList below holds F, O and F+O,
                // so between them the two keys cover the instrument letters without overlap apart
                // from "(ALL)".
                case "TradesMCXSXEQInstrumentTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("E", "E");
                    retList.Add(item);

                    break;
                case "TradesMCXSXFOInstrumentTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("F", "F");
                    retList.Add(item);
                    item = new ListItem("O", "O");
                    retList.Add(item);
                    item = new ListItem("F+O", "F+O");
                    retList.Add(item);
                    break;

                // The list holds only "(ALL)", so this key offers no instrument filter beyond the
                // catch-all entry.
                case "TradesNSELInstrumentTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    break;

                // This builds the same two items as TradesMCXInstrumentTypeList, "(ALL)" and "F",
                // in a separate case.
                case "TradesMCXSXInstrumentTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("F", "F");
                    retList.Add(item);
                    break;

                // The items and their order are identical to TradesNSEInstrumentTypeList.
                case "TradesBSEInstrumentTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("E", "E");
                    retList.Add(item);
                    item = new ListItem("F", "F");
                    retList.Add(item);
                    item = new ListItem("O", "O");
                    retList.Add(item);
                    item = new ListItem("E+F", "E+F");
                    retList.Add(item);
                    item = new ListItem("E+O", "E+O");
                    retList.Add(item);
                    item = new ListItem("F+O", "F+O");
                    retList.Add(item);
                    break;

                // The list ends with "MIT". Unlike TradesDefaultOrderTypeList, it has no "NL".
                case "TradesBSEOrderTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    item = new ListItem("NT", "NT");
                    retList.Add(item);
                    item = new ListItem("MKT", "MKT");
                    retList.Add(item);
                    item = new ListItem("OL", "OL");
                    retList.Add(item);
                    item = new ListItem("MIT", "MIT");
                    retList.Add(item);
                    break;

                case "TradesMCXInstrumentTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);

                    item = new ListItem("F", "F");
                    retList.Add(item);
                    break;

                // The four TradesNSE order type keys share the first seven items, "(ALL)" through
                // "OL", and differ only at the end: "AU" here, "MIT" for FO, "MIT" then "AU" for
                // EF, and "AU" then "MIT" for EO.
                case "TradesNSEEOrderTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    item = new ListItem("NT", "NT");
                    retList.Add(item);
                    item = new ListItem("MKT", "MKT");
                    retList.Add(item);
                    item = new ListItem("OL", "OL");
                    retList.Add(item);
                    item = new ListItem("AU", "AU");
                    retList.Add(item);
                    break;

                case "TradesNSEFOOrderTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    item = new ListItem("NT", "NT");
                    retList.Add(item);
                    item = new ListItem("MKT", "MKT");
                    retList.Add(item);
                    item = new ListItem("OL", "OL");
                    retList.Add(item);
                    item = new ListItem("MIT", "MIT");
                    retList.Add(item);
                    break;

                case "TradesNSEEFOrderTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);

                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    item = new ListItem("NT", "NT");
                    retList.Add(item);
                    item = new ListItem("MKT", "MKT");
                    retList.Add(item);
                    item = new ListItem("OL", "OL");
                    retList.Add(item);
                    item = new ListItem("MIT", "MIT");
                    retList.Add(item);
                    item = new ListItem("AU", "AU");
                    retList.Add(item);
                    break;

                case "TradesNSEEOOrderTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);

                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    item = new ListItem("NT", "NT");
                    retList.Add(item);
                    item = new ListItem("MKT", "MKT");
                    retList.Add(item);
                    item = new ListItem("OL", "OL");
                    retList.Add(item);
                    item = new ListItem("AU", "AU");
                    retList.Add(item);
                    item = new ListItem("MIT", "MIT");
                    retList.Add(item);
                    break;

                // There are nine items and no "MKT". "AU" comes before "OL" here, the reverse of
                // the TradesNSE order type lists.
                case "TradesFilterOrderTypeList":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("ST", "ST");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    item = new ListItem("NT", "NT");
                    retList.Add(item);
                    item = new ListItem("AU", "AU");
                    retList.Add(item);
                    item = new ListItem("OL", "OL");
                    retList.Add(item);
                    item = new ListItem("MIT", "MIT");
                    retList.Add(item);
                    item = new ListItem("NL", "NL");
                    retList.Add(item);
                    break;

                // There are only three items: "(ALL)", "RL" and "SL".
                case "TradesFilterOrderTypeListNSE":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);
                    item = new ListItem("RL", "RL");
                    retList.Add(item);
                    item = new ListItem("SL", "SL");
                    retList.Add(item);
                    break;

                // The first arguments are readable words and the second arguments are the short
                // codes, so code matching the selection against "RL" or "MIT" must use the second
                // argument.
                case "PreviousTradesFilterOrderTypes":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);

                    item = new ListItem("RegularLot", "RL");
                    retList.Add(item);
                    item = new ListItem("SpecialTerms", "ST");
                    retList.Add(item);
                    item = new ListItem("StopLoss", "SL");
                    retList.Add(item);
                    item = new ListItem("NegotiatedTrade", "NT");
                    retList.Add(item);
                    item = new ListItem("Auction Market", "AU");
                    retList.Add(item);
                    item = new ListItem("OddLot", "OL");
                    retList.Add(item);
                    item = new ListItem("MarketInformationType", "MIT");
                    retList.Add(item);
                    break;

                case "TradesProductTypes":
                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);

                    item = new ListItem("Margin", "MAR");
                    retList.Add(item);

                    item = new ListItem("Delv", "DEL");
                    retList.Add(item);
                    break;

                // There is no "GRP" entry and no Source check, unlike PROCLI, and the catch-all
                // pairs "(ALL)" with "(All)".
                case "TradesProCli":

                    item = new ListItem("(ALL)", "(All)");
                    retList.Add(item);

                    item = new ListItem("PRO", "PRO");
                    retList.Add(item);

                    item = new ListItem("CLI", "CLI");
                    retList.Add(item);
                    break;

                // The single letters "B" and "S" come first, then "Both", with no "(ALL)" entry.
                // PanicBuySell uses full words instead.
                case "TradesBuySell":
                    item = new ListItem("B", "B");
                    retList.Add(item);

                    item = new ListItem("S", "S");
                    retList.Add(item);

                    item = new ListItem("Both", "Both");
                    retList.Add(item);
                    break;

                // There are three fixed items whose arguments are equal. DealerInfo is not read,
                // unlike EXCHANGELISTBULKORDER.
                case "BulkOrderMarketSegment":
                    item = new ListItem("NSE EQ", "NSE EQ");
                    retList.Add(item);

                    item = new ListItem("NSE FO", "NSE FO");
                    retList.Add(item);

                    item = new ListItem("BSE BQ", "BSE BQ");
                    retList.Add(item);
                    break;

                // There are two items, with no "GRP" and no Source check.
                case "BulkOrderPROCLI":
                    item = new ListItem("PRO", "PRO");
                    retList.Add(item);
                    item = new ListItem("CLI", "CLI");
                    retList.Add(item);
                    break;

                case "BulkOrderMargin":
                    item = new ListItem("Margin", "Margin");
                    retList.Add(item);
                    break;

                case "BulkOrderBuySell":
                    item = new ListItem("BUY", "BUY");
                    retList.Add(item);
                    item = new ListItem("SELL", "SELL");
                    retList.Add(item);
                    break;
                // ExOfflineType has two items. DeliveryIntentionExType below adds "DEL" as a
                // third.
                case "ExOfflineType":
                    item = new ListItem("Ex", "Ex");
                    retList.Add(item);
                    item = new ListItem("DEx", "DEx");
                    retList.Add(item);
                    break;
                case "DeliveryIntentionExType":
                    item = new ListItem("Ex", "Ex");
                    retList.Add(item);
                    item = new ListItem("DEx", "DEx");
                    retList.Add(item);
                    item = new ListItem("DEL", "DEL");
                    retList.Add(item);
                    break;


                case "OptionTypeSTK":
                    item = new ListItem("CE", "CE");
                    retList.Add(item);
                    item = new ListItem("PE", "PE");
                    retList.Add(item);
                    break;

                case "OptionTypeIDX":
                    item = new ListItem("CE", "CE");
                    retList.Add(item);
                    item = new ListItem("PE", "PE");
                    retList.Add(item);
                    break;
                // "All" heads the list with the same string for both arguments, which differs in
                // case from the "(ALL)" and "(All)" entries elsewhere. The other three items pair
                // upper-case codes with phrases such as "Do Not Exercise".
                case "EXPL":
                    item = new ListItem("All", "All");
                    retList.Add(item);
                    item = new ListItem("EX", "Exercise");
                    retList.Add(item);
                    item = new ListItem("DEX", "Do Not Exercise");
                    retList.Add(item);
                    item = new ListItem("DEL", "Delivery");
                    retList.Add(item);
                    break;

                // The codes are those of EXPL in mixed case, "Ex" and "DEx", but here the second
                // arguments repeat the first instead of spelling out a phrase.
                case "ExBookExType":
                    item = new ListItem("All", "All");
                    retList.Add(item);
                    item = new ListItem("Ex", "Ex");
                    retList.Add(item);
                    item = new ListItem("DEx", "DEx");
                    retList.Add(item);
                    item = new ListItem("DEL", "DEL");
                    retList.Add(item);
                    break;

                // There are two fixed items, not filtered by the dealer's exchanges.
                case "ExBookExchangeList":
                    item = new ListItem("FONSE", "FONSE");
                    retList.Add(item);
                    item = new ListItem("FOBSE", "FOBSE");
                    retList.Add(item);
                    break;

                // Source "7" gets only "SELF". Others get "(All)", which has a different case from
                // the "(ALL)" used elsewhere.
                case "ExBookProCli":
                    // Sources other than "7" get three items and no "GRP". Source "7" gets the
                    // single "SELF" item, as in PROCLI.
                    if (EltaDorApplication.DealerInfo.Source == "7")
                    {
                        item = new ListItem("SELF", "SELF");
                        retList.Add(item);
                    }
                    else
                    {
                        item = new ListItem("(All)", "(All)");
                        retList.Add(item);
                        item = new ListItem("PRO", "PRO");
                        retList.Add(item);
                        item = new ListItem("CLI", "CLI");
                        retList.Add(item);
                    }
                    break;
                // The first arguments are friendly names, while the second arguments are
                // ExchangeList codes. For example, "NSE Derv" pairs with "FONSE".
                case "SelectSegment":
                    // For {"FOBSE","MCX"} the result is "BSE Derv" then "MCX", with second
                    // arguments "FOBSE" and "MCX".
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE Eq", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE Eq", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        item = new ListItem("NSE Derv", "FONSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        item = new ListItem("BSE Derv", "FOBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    break;
                // This list is fixed and not filtered by the dealer's exchanges.
                case "ContractInfoExchange":
                    // "BSE" comes first here. "MCXSXEQ" is included, while "MCX" and "NCDEX" are
                    // not.
                    item = new ListItem("BSE", "BSE");
                    retList.Add(item);
                    item = new ListItem("NSE", "NSE");
                    retList.Add(item);
                    item = new ListItem("CDNSE", "CDNSE");
                    retList.Add(item);
                    item = new ListItem("MCXSX", "MCXSX");
                    retList.Add(item);
                    item = new ListItem("MCXSXEQ", "MCXSXEQ");
                    retList.Add(item);
                    item = new ListItem("CDBSE", "CDBSE");
                    retList.Add(item);
                    break;
                // This list applies the same FONSE/FOBSE fallback as AuctionExchange, so "NSE" or
                // "BSE" may appear near the end rather than the start, and never twice.
                case "CommContractInfoExchange":
                    // For {"FOBSE","CDNSE"} the result is "CDNSE" then "BSE". The fallback puts
                    // "BSE" after every directly held code and before "OFSNSE".
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                     if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                     {
                         item = new ListItem("COMNSE", "COMNSE");
                         retList.Add(item);
                     }
                     if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                     {
                         item = new ListItem("COMBSE", "COMBSE");
                         retList.Add(item);
                     }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE")) && !EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if ((EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")) && !EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                    {
                        item = new ListItem("OFSNSE", "OFSNSE");
                        retList.Add(item);
                    }
                    break;

                // There are five fixed items. ComContractInfoInstrument and
                // ComdtyContractInfoInstrument below use another order, with "COM" or "COMDTY" as
                // the third item.
                case "ContractInfoInstrument":
                    item = new ListItem("EQUITY", "EQUITY");
                    retList.Add(item);
                    item = new ListItem("FUTURES", "FUTURES");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "OPTIONS");
                    retList.Add(item);
                    item = new ListItem("SPREAD", "SPREAD");
                    retList.Add(item);
                    item = new ListItem("INDEX", "INDEX");
                    retList.Add(item);
                    break;
                case "ComContractInfoInstrument":
                    item = new ListItem("FUTURES", "FUTURES");
                    retList.Add(item);
                    item = new ListItem("SPREAD", "SPREAD");
                    retList.Add(item);
                      item = new ListItem("COM", "COM");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "OPTIONS");
                    retList.Add(item);
                    item = new ListItem("INDEX", "INDEX");
                    retList.Add(item);
                    break;
                case "ComdtyContractInfoInstrument":
                    item = new ListItem("FUTURES", "FUTURES");
                    retList.Add(item);
                    item = new ListItem("SPREAD", "SPREAD");
                    retList.Add(item);
                    item = new ListItem("COMDTY", "COMDTY");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "OPTIONS");
                    retList.Add(item);
                    item = new ListItem("INDEX", "INDEX");
                    retList.Add(item);
                    break;
                // There are four items ending with "SPOT", and no "INDEX" or "EQUITY".
                case "CurContractInfoInstrument":
                    item = new ListItem("FUTURES", "FUTURES");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "OPTIONS");
                    retList.Add(item);
                    item = new ListItem("SPREAD", "SPREAD");
                    retList.Add(item);
                    item = new ListItem("SPOT", "SPOT");
                    retList.Add(item);
                    break;

                case "ContractInfoInstrumentForEquity":
                    item = new ListItem("EQUITY", "EQUITY");
                    retList.Add(item);
                    break;
                // This holds the first three items of CurContractInfoInstrument in the same order,
                // without "SPOT".
                case "ContractInfoInstrumentForDerivative":
                    item = new ListItem("FUTURES", "FUTURES");
                    retList.Add(item);
                    item = new ListItem("OPTIONS", "OPTIONS");
                    retList.Add(item);
                    item = new ListItem("SPREAD", "SPREAD");
                    retList.Add(item);
                    break;
                // "NSE" and "BSE" are always offered. Only the commodity exchanges depend on the
                // dealer.
                case "MarketMovementEquityExchange":
                    item = new ListItem("NSE", "NSE");
                    retList.Add(item);
                    item = new ListItem("BSE", "BSE");
                    retList.Add(item);
                    // For {"NCDEX"} the result is "NSE", "BSE", "NCDEX". For {"MCX","NCDEX"} it
                    // has four items.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    break;

                // There are six fixed items whose second arguments drop the spaces of the first,
                // such as "Avg Bid" to "AvgBid" and "Prv Close" to "PrvClose".
                case "OrderSclicingPrice":
                    item = new ListItem("Bid", "Bid");
                    retList.Add(item);
                    item = new ListItem("Ask", "Ask");
                    retList.Add(item);
                    item = new ListItem("Avg Bid", "AvgBid");
                    retList.Add(item);
                    item = new ListItem("Avg Ask", "AvgAsk");
                    retList.Add(item);
                    item = new ListItem("LTP", "LTP");
                    retList.Add(item);
                    item = new ListItem("Prv Close", "PrvClose");
                    retList.Add(item);
                    break;

                // There are four fixed items. The two percentage entries carry "%" in the first
                // argument and "Percentage" in the second.
                case "VolumeSlicingType":
                    item = new ListItem("Absolute Qty", "AbsoluteQty");
                    retList.Add(item);
                    item = new ListItem("% Orginal Qty", "PercentageOrginalQty");
                    retList.Add(item);
                    item = new ListItem("% Remaining Qty", "PercentageRemainingQty");
                    retList.Add(item);
                    item = new ListItem("Per Slice Qty", "PerSliceQty");
                    retList.Add(item);
                    break;

                // There are three fixed items with equal arguments.
                case "OrderTakenBy":
                    item = new ListItem("FA", "FA");
                    retList.Add(item);
                    item = new ListItem("CSO", "CSO");
                    retList.Add(item);
                    item = new ListItem("PS", "PS");
                    retList.Add(item);
                    break;

                case "OrderRead":
                    item = new ListItem("Yes", "Yes");
                    retList.Add(item);
                    item = new ListItem("No", "No");
                    retList.Add(item);
                    break;

                // Index 0 is an item whose arguments are both empty strings. Code reading the
                // selection must expect an empty string for that entry.
                case "ACCOUNTTYPE":
                    item = new ListItem("", "");
                    retList.Add(item);
                    item = new ListItem("POA", "POA");
                    retList.Add(item);
                    item = new ListItem("EXEC", "EXEC");
                    retList.Add(item);
                    break;

                // The second arguments mix cases: "indices" and "industry" are lower case, while
                // "BG" is upper case.
                case "INDICES":
                    item = new ListItem("Indices", "indices");
                    retList.Add(item);
                    item = new ListItem("Business Group", "BG");
                    retList.Add(item);
                    item = new ListItem("Industry", "industry");
                    retList.Add(item);
                    break;
                // NSEL_PRODUCTTTYPES and MCXSX_PRODUCTTTYPES build the same "DAY" and "EOS" items.
                // Callers must pass these key spellings exactly.
                case "NSEL_PRODUCTTTYPES":
                    item = new ListItem("DAY", "DAY");
                    retList.Add(item);
                    item = new ListItem("EOS", "EOS");
                    retList.Add(item);
                    break;
                case "MCXSX_PRODUCTTTYPES":
                    item = new ListItem("DAY", "DAY");
                    retList.Add(item);
                    item = new ListItem("EOS", "EOS");
                    retList.Add(item);
                    break;
                // Unlike the other filtered lists, the order follows the dealer's ExchangeList. An
                // entry that appears twice there also appears twice here.
                case "SIPEXCHANGELIST":
                    // Equals on a string is ordinal and case-sensitive, so an entry "nse" is
                    // skipped. For {"BSE","FONSE","NSE"} the result is "BSE", "NSE".
                    foreach (string exch in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        if (exch.Equals("NSE") || exch.Equals("BSE"))
                        {
                            item = new ListItem(exch, exch);
                            retList.Add(item);
                        }
                    }
                    break;
                // This list is the inverse of the others: it holds message feeds for exchanges the
                // dealer does not have.
                case "UNASSIGNEDEXCHANGELIST":
                    // For {"NSE","FOBSE"} the list leaves out "NSE Messages" and "BSE Messages"
                    // and holds the other five. "BSE Messages" needs neither "BSE" nor "FOBSE" to
                    // be held, while every other entry tests a single code.
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE Messages", "NSE Messages");
                        retList.Add(item);
                    }

                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE") && (!EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")))
                    {
                        item = new ListItem("BSE Messages", "BSE  Messages");
                        retList.Add(item);
                    }
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        // Only "FONSE" suppresses this entry, so a dealer holding "NSE" alone
                        // still gets "NSE FO Messages".
                        item = new ListItem("NSE FO Messages", "NSE FO Messages");
                        retList.Add(item);
                    }
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX Messages", "MCX Messages");
                        retList.Add(item);
                    }
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX Messages", "MCXSX Messages");
                        retList.Add(item);
                    }
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX Messages", "NCDEX Messages");
                        retList.Add(item);
                    }
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        // The first argument uses "NSE CD", while the code that suppresses it is
                        // "CDNSE".
                        item = new ListItem("NSE CD Messages", "NSE CD Messages");
                        retList.Add(item);
                    }
                    break;

                // Ten codes are tested, in the same order as EXCHANGELISTBULKORDER but without
                // "OFSNSE".
                case "EXCHANGELISTMULTILEGORDER":
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        item = new ListItem("NSE", "NSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        item = new ListItem("BSE", "BSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        item = new ListItem("FONSE", "FONSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        item = new ListItem("FOBSE", "FOBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                    {
                        item = new ListItem("NCDEX", "NCDEX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                    {
                        item = new ListItem("CDNSE", "CDNSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        item = new ListItem("MCX", "MCX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                    {
                        item = new ListItem("MCXSX", "MCXSX");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                    {
                        item = new ListItem("CDBSE", "CDBSE");
                        retList.Add(item);
                    }
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                    {
                        item = new ListItem("COMNSE", "COMNSE");
                        retList.Add(item);
                    }
                    break;
            }
            // Falling out of the switch with no matching case returns the empty list created
            // above.
            return retList;
        }
    }
}
