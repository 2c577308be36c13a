/*
 * Builds SQL WHERE-condition text from instrument-type selections and a table of UI filter values,
 * filling $token$ placeholders in templates taken from QueryInsTypeLookup. getInstrumentFilter
 * stands alone and maps a single Instrumenttype value to its lookup text. BuildQuery is the main
 * path. It may first call BuildSecurityFilter, which parses an '&'- or space-separated list of
 * type names into either an OR group of alternatives or a single segment-and-contract term. It
 * then appends one AND-joined fragment per recognised key in the Hashtable, passing user values
 * through EscapeSqlValue. The static methods share no state and work only on their own locals, and
 * failures are logged through ErrorLogger and turned into an empty string rather than rethrown.
 */
using System;
using System.Collections;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility.Constants.QueryConstants;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Class Name      :   QueryBuilder
    /// Creation Date   :   25 May 2010
    /// Description     :   This class is used to build query for InstrumentType
    /// </summary>
    public class QueryBuilder
    {
        /// <summary>
        /// Prefix for the third argument of ErrorLogger.HandleError, to which getInstrumentFilter
        /// appends "1". As an instance field it cannot be read by the static methods below, so they
        /// build the same prefix in a local and append "2" or "3". The suffix therefore shows which
        /// method logged a failure, even when two of them pass the same function name.
        /// </summary>
        private string strMessageString = "UI.Utility.QueryBuilder.";

        /// <summary>
        /// Function to get Instrument Type Filter
        /// </summary>
        /// <param name="selInsType">Instrument Type</param>
        /// <returns>Instrument Type Filter</returns>
        public string getInstrumentFilter(Instrumenttype selInsType)
        {
            try
            {
                // Maps one enum value to the QueryInsTypeLookup member of the same name, except
                // that All maps to the lower-case all member. Unlike BuildSecurityFilter, it adds
                // no contract condition, no trailing AND and no OR joining. The text returned is
                // the bare segment lookup, with nothing around it.
                switch (selInsType)
                {
                    case Instrumenttype.All:
                        return QueryInsTypeLookup.all;
                    case Instrumenttype.NSEEq:
                        return QueryInsTypeLookup.NSEEq;
                    case Instrumenttype.NSEFut:
                        return QueryInsTypeLookup.NSEFut;
                    case Instrumenttype.NSEOpt:
                        return QueryInsTypeLookup.NSEOpt;
                    case Instrumenttype.BSEEq:
                        return QueryInsTypeLookup.BSEEq;
                    case Instrumenttype.BSEFut:
                        return QueryInsTypeLookup.BSEFut;
                    case Instrumenttype.BSEOpt:
                        return QueryInsTypeLookup.BSEOpt;
                    case Instrumenttype.NSELEq:
                        return QueryInsTypeLookup.NSELEq;
                    case Instrumenttype.MCXFut:
                        return QueryInsTypeLookup.MCXFut;
                    case Instrumenttype.COMNSE:
                        return QueryInsTypeLookup.COMNSE;
                    case Instrumenttype.COMBSE:
                        return QueryInsTypeLookup.COMBSE;
                    case Instrumenttype.ACE:
                        return QueryInsTypeLookup.ACE;
                    case Instrumenttype.NCDEXFut:
                        return QueryInsTypeLookup.NCDEXFut;
                    case Instrumenttype.Futures:
                        return QueryInsTypeLookup.Futures;
                    case Instrumenttype.Options:
                        return QueryInsTypeLookup.Options;
                    case Instrumenttype.MCX:
                        return QueryInsTypeLookup.MCX;
                    case Instrumenttype.NCDEX:
                        return QueryInsTypeLookup.NCDEX;
                    case Instrumenttype.CDNSEFut:
                        return QueryInsTypeLookup.CDNSEFut;
                    case Instrumenttype.CDBSEFut:
                        return QueryInsTypeLookup.CDBSEFut;
                    case Instrumenttype.MCXSXFut:
                        return QueryInsTypeLookup.MCXSXFut;
                    case Instrumenttype.MCXSXEQ:
                        return QueryInsTypeLookup.MCXSXEQ;
                    case Instrumenttype.MCXSXFOFut:
                        return QueryInsTypeLookup.MCXSXFOFut;
                    case Instrumenttype.MCXSXFOOpt:
                        return QueryInsTypeLookup.MCXSXFOOpt;
                    case Instrumenttype.MCXOpt:
                        return QueryInsTypeLookup.MCXOpt;
                    case Instrumenttype.NCDEXOpt:
                        return QueryInsTypeLookup.NCDEXOpt;
                    // OFSNSE, CDNSEOpt, CDBSEOpt and MCXSXOpt, which BuildSecurityFilter handles,
                    // have no case in this switch and arrive here. So does any integer cast to
                    // Instrumenttype that matches none of the listed members.
                    default:
                        return "ToDo";
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. Execution falls through to the
                // empty-string return, so the caller sees only an empty filter and has to check
                // the log to learn that something failed.
                ErrorLogger.HandleError("QueryBuilder_getInstrumentFilter", ex, strMessageString + "1");
            }
            // This return is reached only through the catch, because every branch of the switch
            // above returns a value of its own.
            return "";
            
        }

        /// <summary>
        /// Builds the WHERE fragment for the order and trade views. The "##" placeholder in part1
        /// is replaced by the combined filter, and the method returns part1 with that text in it.
        /// The filter is the instrument-type (security) filter followed by the user filters, all
        /// joined by AND. On any exception the error is logged and an empty string is returned,
        /// which leaves the query with no filter at all.
        /// </summary>
        public static string BuildQuery(string selInsTypes, Hashtable enableFilters, bool filterSecurity, bool IsInstrumentTypeFilter, bool IsSecurityFilterAll)
        {
           
                // part1 holds only the placeholder, so the Replace at the end returns the combined
                // filter text as it is. An empty combined filter therefore gives an empty string,
                // the same value the catch path returns.
                string part1 = "##";
                // Collects the instrument-type text from BuildSecurityFilter. The bracketed OR
                // group and every non-All single-type term end in " AND ", so the user filters can
                // be appended right after it. The All lookup and the empty failure result carry no
                // such suffix.
                string securityFilter = "";
                // Gathers the user filter fragments from enableFilters, each followed by " AND ".
                // It is trimmed and bracketed later, and in the end it holds the whole result.
                string part2 = "";

                // parts holds the AND-split security filter used by the IsSecurityFilterAll
                // trimming. InsCombination holds the '+'-split InstrumentType value.
                string[] parts;
                string[] InsCombination;
                // Same prefix as the instance field, declared again because a static method cannot
                // read that field. The catch at the end appends "2" to it.
                string sqlString = "UI.Utility.QueryBuilder.";
                try
                {
                        // The security filter is built only when an instrument-type filter or a
                        // security filter is asked for. Otherwise securityFilter stays empty, and
                        // only the user filters from enableFilters are used.
                        if (IsInstrumentTypeFilter || filterSecurity)
                        {
                            // BuildSecurityFilter catches its own exceptions and returns an empty
                            // string. A bad type name, a null selInsTypes or a null table there
                            // therefore gives no security filter and no exception here. The
                            // UnderlyingSecurity check further down then sees an empty
                            // securityFilter and may add that condition to part2 instead.
                            securityFilter = BuildSecurityFilter(selInsTypes, IsInstrumentTypeFilter, enableFilters);
                            // When IsSecurityFilterAll is set, only the first AND-separated term
                            // is kept. The second term is kept too when it mentions
                            // InstrumentType. The rest of the security filter is dropped, and a
                            // trailing " AND " is re-added so that part2 can follow it. When the
                            // kept terms would leave a parenthesis open, the whole filter is kept.
                            if (IsSecurityFilterAll)
                            {
                                // Split on "AND" is case-sensitive and cuts anywhere the text
                                // contains "AND", not only at the word. A lookup value with those
                                // capitals inside it would be split too.
                                parts = securityFilter.Split(new[] { "AND" }, StringSplitOptions.RemoveEmptyEntries);
                                // parts is empty only when securityFilter is empty or holds
                                // nothing but "AND" text. In that case securityFilter is left
                                // untouched.
                                if (parts.Length > 0)
                                {
                                    // Split removes the separators, so " AND " is put back here to
                                    // keep the trailing joint that lets part2 follow.
                                    string keptFilter = parts[0] + " AND ";
                                    // Only parts[1] is tested, and the test is case-sensitive. Any
                                    // term after it is dropped, even if it also mentions
                                    // InstrumentType.
                                    if (parts.Length > 1 && parts[1].ToString().Contains("InstrumentType"))
                                    { keptFilter = parts[0] + " AND " + parts[1] + " AND "; }
                                    // The two Split lengths are equal exactly when the counts of
                                    // '(' and ')' match. For "(A AND B) AND C AND ", the parts are
                                    // "(A ", " B) ", " C " and " ". keptFilter "(A  AND " has one
                                    // '(' and no ')', so the full filter is kept. For "P AND Q AND
                                    // ", the kept text "P  AND " is balanced and replaces it; the
                                    // double space comes from the space left at the end of
                                    // parts[0].
                                    if (keptFilter.Split('(').Length == keptFilter.Split(')').Length)
                                    {
                                        securityFilter = keptFilter;
                                    }
                                }
                            }
                        }


                    // A null enableFilters means the result is only the security filter. It keeps
                    // any trailing " AND " it has, because the trimming below runs only in this
                    // branch.
                    if (enableFilters != null)
                    {
                        // Hashtable returns null for a missing key, so an absent key and a key
                        // mapped to null are skipped alike in every test below. An empty table
                        // passes none of the tests, so part2 stays empty and the result is the
                        // security filter with any trailing AND removed further down.
                        if (enableFilters.Count > 0)
                        {
                            // For the ProductType, Scrip, TradingAccount and OrderType keys, the
                            // UI value "(ALL)" means no restriction. It is compared
                            // case-insensitively through ToUpper.
                            if (enableFilters["ProductType"] != null && enableFilters["ProductType"].ToString().ToUpper() != "(ALL)")
                            {
                                // Each user value goes through EscapeSqlValue before it replaces
                                // its $token$, so a quote in the value cannot end the literal.
                                // Every fragment is added with a trailing " AND "; the last one is
                                // cut off below.
                                part2 = part2 + QueryInsTypeLookup.ProductType.Replace("$ProductType$", EscapeSqlValue(enableFilters["ProductType"].ToString())) + " AND ";
                            }
                            // ClientCode treats both "(ALL)" and "ALL" as no restriction.
                            if (enableFilters["ClientCode"] != null && enableFilters["ClientCode"].ToString().ToUpper() != "(ALL)" && enableFilters["ClientCode"].ToString().ToUpper() != "ALL")
                            {
                                // Besides the exact "(ALL)", the bare word "ALL" in any casing is
                                // also skipped here. The other keys skip only "(ALL)".
                                part2 = part2 + QueryInsTypeLookup.ClientCode.Replace("$ClientCode$", EscapeSqlValue(enableFilters["ClientCode"].ToString())) + " AND ";
                            }
                            // The Scrip value fills the UnderlyingSecurity template through its
                            // $Scrip$ token. The UnderlyingSecurity key further down adds that
                            // same template without any replacement.
                            if (enableFilters["Scrip"] != null && enableFilters["Scrip"].ToString().ToUpper() != "(ALL)")
                            {
                                part2 = part2 + QueryInsTypeLookup.UnderlyingSecurity.Replace("$Scrip$", EscapeSqlValue(enableFilters["Scrip"].ToString())) + " AND ";
                            }
                            if (enableFilters["TradingAccount"] != null && enableFilters["TradingAccount"].ToString().ToUpper() != "(ALL)")
                            {
                                part2 = part2 + QueryInsTypeLookup.TradingAccount.Replace("$TradingAccount$", EscapeSqlValue(enableFilters["TradingAccount"].ToString())) + " AND ";
                            }
                            if (enableFilters["Date"] != null)
                            {
                                // For the Date and Time keys, only the key's presence matters; its
                                // value is never read. The DatePeriod and Time templates are added
                                // as they stand.
                                part2 = part2 + QueryInsTypeLookup.DatePeriod + " AND ";
                            }
                            // PCWithOutClient adds WithoutCli for "CLI" and Pro for "PRO". Any
                            // other value adds nothing.
                            if (enableFilters["PCWithOutClient"] != null)
                            {
                                // These comparisons are exact and case-sensitive, unlike the
                                // "(ALL)" tests above that go through ToUpper. So "cli" or "Pro"
                                // adds nothing.
                                if (enableFilters["PCWithOutClient"].ToString() == "CLI")
                                {
                                    part2 = part2 + QueryInsTypeLookup.WithoutCli + " AND ";
                                }
                                else if (enableFilters["PCWithOutClient"].ToString() == "PRO")
                                {
                                    part2 = part2 + QueryInsTypeLookup.Pro + " AND ";
                                }
                            }
                            // ProOrCli and PCWithOutClient are separate keys and are tested
                            // independently. When both are "PRO", the Pro fragment is added twice.
                            if (enableFilters["ProOrCli"] != null)
                            {
                                // "SELF" is not in an else chain with CLI and PRO, but a value
                                // cannot equal more than one of them, so at most one fragment is
                                // added. The $ClientId$ and $SBId$ tokens are left in the text for
                                // later substitution.
                                if (enableFilters["ProOrCli"].ToString() == "SELF")
                                {
                                    part2 = part2 + "(ProOrCli = 'SELF' AND ClientCode = '$ClientId$' AND SBId = '$SBId$') AND ";
                                }
                                if (enableFilters["ProOrCli"].ToString() == "CLI")
                                {
                                    // CLI here adds the Cli template, while the CLI value of
                                    // PCWithOutClient adds the WithoutCli template.
                                    part2 = part2 + QueryInsTypeLookup.Cli + " AND ";
                                }
                                else if (enableFilters["ProOrCli"].ToString() == "PRO")
                                {
                                    part2 = part2 + QueryInsTypeLookup.Pro + " AND ";
                                }
                            }
                            // "Both" means no buy/sell filter. Otherwise only the first character
                            // is used; for example "Buy" gives "B". An empty string here would
                            // make Substring throw, which ends in the catch and an empty result.
                            if (enableFilters["BS"] != null && enableFilters["BS"].ToString() != "Both")
                            {
                                part2 = part2 + QueryInsTypeLookup.BuySell.Replace("$BS$", EscapeSqlValue(enableFilters["BS"].ToString().Substring(0, 1))) + " AND ";
                            }
                            if (enableFilters["OrderType"] != null && enableFilters["OrderType"].ToString().ToUpper() != "(ALL)")
                            {
                                part2 = part2 + QueryInsTypeLookup.OrderType.Replace("$OrderType$", EscapeSqlValue(enableFilters["OrderType"].ToString())) + " AND ";
                            }
                            // The value fills the TradeId template through $TradeId$. This key,
                            // OrderNumber, SBId and UserRemarks have no "(ALL)" test, so any
                            // non-null value, even an empty string, adds a condition.
                            if (enableFilters["TraderId"] != null)
                            {
                                part2 = part2 + QueryInsTypeLookup.TradeId.Replace("$TradeId$", EscapeSqlValue(enableFilters["TraderId"].ToString())) + " AND ";
                            }
                            if (enableFilters["OrderNumber"] != null)
                            {
                                part2 = part2 + QueryInsTypeLookup.OrderNumber.Replace("$OrderNumber$", EscapeSqlValue(enableFilters["OrderNumber"].ToString())) + " AND ";
                            }
                            // SBId is filled into the OrderNumber template through "$SBId$". When
                            // both OrderNumber and SBId are set, that template is added twice.
                            if (enableFilters["SBId"] != null)
                            {
                                part2 = part2 + QueryInsTypeLookup.OrderNumber.Replace("$SBId$", EscapeSqlValue(enableFilters["SBId"].ToString())) + " AND ";
                            }
                            
                            // When a security filter was already built, the UnderlyingSecurity
                            // condition is skipped here. This keeps it from being added a second
                            // time.
                            if (securityFilter == string.Empty && enableFilters["UnderlyingSecurity"] != null)
                            {
                                // The template is added as it stands, with no value read from the
                                // table. Only the presence of the key matters.
                                part2 = part2 + QueryInsTypeLookup.UnderlyingSecurity + " AND ";
                            }
                            if (enableFilters["UserRemarks"] != null)
                            {
                                part2 = part2 + QueryInsTypeLookup.UserRemarks.Replace("$UserRemarks$", EscapeSqlValue(enableFilters["UserRemarks"].ToString())) + " AND ";
                            }
                            if (enableFilters["OrderStatus"] != null)
                            {
                                // The combined status "('Accepted','Traded')" is put into the
                                // template unescaped. The later Replace then rewrites the quoted
                                // equality into an IN list. That rewrite works only if the
                                // template produces exactly "Status='...'" with that casing and no
                                // spaces. The upper-case check accepts any casing, but the Replace
                                // needs the exact "('Accepted','Traded')" text.
                                if ((enableFilters["OrderStatus"].ToString().ToUpper()) == "('ACCEPTED','TRADED')")
                                {
                                    part2 = part2 + QueryInsTypeLookup.OrderStatus.Replace("$OrderStatus$", enableFilters["OrderStatus"].ToString()) + " AND ";
                                    part2 = part2.Replace("Status='('Accepted','Traded')'", "Status in('Accepted','Traded')");
                                }
                                else if ((enableFilters["OrderStatus"].ToString().ToUpper()) != "(ALL)")
                                {
                                    // Every other status is escaped and matched as one value.
                                    // "(ALL)" in any casing is the only one that adds nothing.
                                    part2 = part2 + QueryInsTypeLookup.OrderStatus.Replace("$OrderStatus$", EscapeSqlValue(enableFilters["OrderStatus"].ToString())) + " AND ";
                                }
                            }

                            if (enableFilters["InstrumentType"] != null && enableFilters["InstrumentType"].ToString().ToUpper() != "(ALL)")
                            {
                                // A value such as "FUT+OPT" is split on '+' into two prefixes,
                                // each given a trailing '%' for LIKE matching. Only the first two
                                // pieces are used. A value that starts or ends with '+' (so one
                                // piece is empty) still gives two entries, since Split keeps empty
                                // ones.
                                if (enableFilters["InstrumentType"].ToString().Contains("+"))
                                {
                                    // A worked case: "FUT+OPT" splits into "FUT" and "OPT", which
                                    // become "FUT%" and "OPT%" in the two tokens. Because the
                                    // branch is entered only when '+' is present, Split always
                                    // gives at least two pieces, so InsCombination[1] exists.
                                    InsCombination = enableFilters["InstrumentType"].ToString().Split('+');
                                    // The '%' is appended after escaping, so it stays a LIKE
                                    // wildcard. A quote inside either piece is doubled before
                                    // that.
                                    string Combination = QueryInsTypeLookup.InstrumentTypeCombination.Replace("$InstrumentTypeFirst$", EscapeSqlValue(InsCombination[0]) + "%");
                                    Combination = Combination.Replace("$InstrumentTypeSecond$", EscapeSqlValue(InsCombination[1]) + "%");
                                    part2 = part2 + Combination + " AND ";
                                }
                                else
                                {
                                    // A single instrument type is matched as a prefix, so the '%'
                                    // is added after the escaped value.
                                    part2 = part2 + QueryInsTypeLookup.InstrumentType.Replace("$InstrumentType$", EscapeSqlValue(enableFilters["InstrumentType"].ToString()) + "%") + " AND ";
                                }

                                
                            }
                            // The NSEBSE key picks the exchange segment. "NSE+BSE" uses the
                            // combined NSEBSE lookup, and "ALL" adds nothing. Any value not listed
                            // falls through to the BSE lookup.
                            if (enableFilters["NSEBSE"] != null)
                            {
                                // Every comparison in this chain is exact and case-sensitive.
                                // "nse" or "Nse" therefore reaches the final branch and adds the
                                // BSE lookup.
                                if (enableFilters["NSEBSE"].ToString() != "NSE+BSE")
                                {
                                    if (enableFilters["NSEBSE"].ToString().Equals("NSE"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.NSE + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("NSEL"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.NSEL + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("NCDEX"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.NCDEX + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("MCX"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.MCX + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("CDNSE"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.CDNSE + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("MCX+NCDEX"))
                                    {
                                        // "MCX+NCDEX" is matched as one whole value with its own
                                        // lookup. It is not split on '+' the way the
                                        // InstrumentType value is above.
                                        part2 = part2 + QueryInsTypeLookup.MCXNCDEX + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("ACE"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.ACE + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("MCXSX"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.MCXSX + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("MCXSXEQ"))
                                    {
                                        // The MCXSXEQ value maps to the MCXSXEquity member, the
                                        // same one BuildSecurityFilter uses for MCXSXEQ when an
                                        // instrument-type filter is asked for.
                                        part2 = part2 + QueryInsTypeLookup.MCXSXEquity + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("MCXSXFO"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.MCXSXFO + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("CDBSE"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.CDBSE + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("OFSNSE"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.OFSNSE + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("COMNSE"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.COMNSE + " AND ";
                                    }
                                    else if (enableFilters["NSEBSE"].ToString().Equals("COMBSE"))
                                    {
                                        part2 = part2 + QueryInsTypeLookup.COMBSE + " AND ";
                                    }
                                    else if (!enableFilters["NSEBSE"].ToString().Equals("ALL"))
                                    {
                                        // "ALL" is the only value in this chain that adds nothing.
                                        // The test is exact, so "(ALL)" or "all" adds the BSE
                                        // lookup.
                                        part2 = part2 + QueryInsTypeLookup.BSE + " AND ";
                                    }

                                }
                                else
                                {
                                    // "NSE+BSE" is handled by the else of the first test, so it
                                    // never passes through the chain above.
                                    part2 = part2 + QueryInsTypeLookup.NSEBSE + " AND ";
                                }
                            }
                            if (enableFilters["Time"] != null)
                            {
                                part2 = part2 + QueryInsTypeLookup.Time + " AND ";
                            }
                            if (enableFilters["Group"] != null)
                            {
                                // The Group value fills the BSEEqGroup template, whatever segment
                                // the NSEBSE key chose above.
                                part2 = part2 + QueryInsTypeLookup.BSEEqGroup.Replace("$Group$", EscapeSqlValue(enableFilters["Group"].ToString())) + " AND ";
                            }
                            if (enableFilters["OrderPlacedBy"] != null)
                            {
                                // OrderPlacedBy and OrderInitiator both fill a $OrderPlacedBy$
                                // token, but each in its own template: OrderPlacedBy here and
                                // OrderInitiator below.
                                part2 = part2 + QueryInsTypeLookup.OrderPlacedBy.Replace("$OrderPlacedBy$", EscapeSqlValue(enableFilters["OrderPlacedBy"].ToString())) + " AND ";
                            }
                            if (enableFilters["OrderInitiator"] != null)
                            {
                                // OrderInitiator uses the OrderPlacedBy template filled with the
                                // initiator value, ORed with a direct OrderInitiator equality. The
                                // pair is wrapped in parentheses so the OR stays inside the AND
                                // chain.
                                part2 = part2 + " ( " + QueryInsTypeLookup.OrderInitiator.Replace("$OrderPlacedBy$", EscapeSqlValue(enableFilters["OrderInitiator"].ToString())) + "  or OrderInitiator = '" + EscapeSqlValue(enableFilters["OrderInitiator"].ToString()) + "' ) AND ";
                            }
                        }

                        // Removes the final "AND " (4 characters), trims the space left behind,
                        // and puts the user filters in parentheses. For example "A AND B AND " (12
                        // chars) becomes "A AND B" after Substring(0, 8) and TrimEnd, so the
                        // result is "(A AND B)". When no filter was added, part2 is empty and
                        // stays empty.
                        if (part2.Length > 4)
                        {
                            part2 = "(" + part2.Substring(0, part2.Length - 4).TrimEnd() + ")";
                        }
                        // The security filter comes first, and it ends with " AND " when it is not
                        // empty. If part2 was empty, the joined text ends in " AND ", and the
                        // check below strips it.
                        part2 = securityFilter + part2;
                        if (part2.EndsWith(" AND "))
                        {//If Filter ends with AND then trim last AND
                            // This runs only when part2 was empty before the join, because a
                            // bracketed part2 ends in ")". For example "X AND " (6 chars) becomes
                            // "X " after Substring(0, 2), and "X" after TrimEnd.
                            part2 = part2.Substring(0, part2.Length - 4).TrimEnd().ToString();
                        }
                    }
                    else
                    {
                        part2 = securityFilter;

                    }
                    part1 = part1.Replace("##", part2);
                    return part1;
                }
                catch (Exception ex)
                {
                    // The "2" suffix marks a failure in this method. Failures inside
                    // BuildSecurityFilter are logged under the same function name, but with "3".
                    ErrorLogger.HandleError("QueryBuilder_BuildQuery", ex, sqlString + "2");
                }
                return "";
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal
        /// </summary>
        /// <param name="value">Value to escape</param>
        /// <returns>Escaped value</returns>
        private static string EscapeSqlValue(string value)
        {
            // A null value is passed through as null. Doubling quotes follows standard SQL literal
            // quoting; for example O'Neil becomes O''Neil.
            return value == null ? value : value.Replace("'", "''");
        }
   
      /// <summary>
        /// Function to get BuildSecurityFilter where condition
        /// </summary>
         /// <param name="selInsTypes">Instrument Types</param>
        /// <param name="IsInstrumentTypeFilter">Is Instrument Type Filter</param>
        /// <param name="enableFilters">Enable Filters</param>
        /// <returns>BuildSecurityFilter where condition</returns>
        private static string BuildSecurityFilter(string selInsTypes, bool IsInstrumentTypeFilter, Hashtable enableFilters)
        {
            // Every failure in this method is caught and logged with suffix "3" under the
            // BuildQuery name. BuildQuery never sees the exception and gets only an empty string.
            string sqlString = "UI.Utility.QueryBuilder.";
            try
            {
                // sFilters starts empty. An empty list, or a list whose names all reach the
                // default case, therefore returns an empty string.
                string sFilters = "";
                char[] delimiters;
                string[] insTypeFilters;
                // Names may be separated by '&', by spaces or by both. "NSEEq & BSEEq",
                // "NSEEq&BSEEq" and "NSEEq BSEEq" all give the two names NSEEq and BSEEq.
                delimiters = new char[2];
                delimiters[0] = '&';
                delimiters[1] = ' ';
                // RemoveEmptyEntries lets repeated separators, such as "NSEEq && BSEEq", give no
                // empty names that would fail Enum.Parse.
                insTypeFilters = selInsTypes.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                Instrumenttype insType;

                // A null selInsTypes throws at the Split above and ends in the catch. A string
                // made only of separators gives no names, so the loop body never runs.
                foreach (string strInsType in insTypeFilters)
                {
                    // This Enum.Parse overload is case-sensitive. "nseeq", or a name that is not
                    // in Instrumenttype, throws ArgumentException and abandons the whole list,
                    // even when earlier names were valid. A numeric string parses to that
                    // underlying value whether or not a member has it, and an unmatched value then
                    // takes the default case.
                    insType = (Instrumenttype)Enum.Parse(typeof(Instrumenttype), strInsType);
                    // There are two modes. With IsInstrumentTypeFilter, every type except All
                    // appends its term plus " OR ", building alternatives. Without it, each type
                    // assigns sFilters outright, so only the last type in the list counts and its
                    // term ends in " AND ". For "NSEEq & BSEFut" with the flag and no
                    // UnderlyingSecurity key, the result is "(NSEEq OR BSEFut) AND " with the
                    // lookup texts in place of the names. Without the flag, only the BSEFut term
                    // with the future contract condition remains.
                    switch (insType)
                    {
                        // All replaces everything gathered so far with the all lookup, and it
                        // drops OR accumulation. Types listed after it still add to or replace
                        // that value.
                        case Instrumenttype.All:
                            sFilters = QueryInsTypeLookup.all;
                            break;
                        case Instrumenttype.BSEEq:
                            if (IsInstrumentTypeFilter)
                            {
                                // enableFilters is indexed without a null check in these branches.
                                // A null table with IsInstrumentTypeFilter, or with the branches
                                // that test UnderlyingSecurity, throws into the catch.
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // In SQL, AND binds tighter than OR. These
                                    // segment-and-UnderlyingSecurity pairs are joined to the other
                                    // alternatives by OR without parentheses, so the grouping of
                                    // each pair rests on that precedence.
                                    sFilters = sFilters + QueryInsTypeLookup.BSEEq + " AND " + QueryInsTypeLookup.UnderlyingSecurity + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.BSEEq + " OR ";
                                }

                            }
                            else
                            {
                                
                                // In single-type mode the segment is paired with the bracketed
                                // equity contract condition, and the term ends in " AND ". The OR
                                // trimming after the loop leaves such text alone.
                                sFilters = QueryInsTypeLookup.BSEEq +" AND ( " + QueryInsTypeLookup.EquitySecurityContract + ") AND ";
                            }
                            break;
                        // NSELEq follows the BSEEq pattern with its own segment lookup. It uses
                        // the equity contract condition in single-type mode.
                        case Instrumenttype.NSELEq:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NSELEq + " AND " + QueryInsTypeLookup.UnderlyingSecurity + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NSELEq + " OR ";
                                }

                            }
                            else
                            {

                                sFilters = QueryInsTypeLookup.NSELEq + " AND ( " + QueryInsTypeLookup.EquitySecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.BSEFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // sFilters is added twice here before the new term, so every
                                    // earlier term appears twice in the result.
                                    sFilters = sFilters + sFilters + QueryInsTypeLookup.BSEFut + " AND " + QueryInsTypeLookup.UnderlyingSecurity + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.BSEFut + " OR ";
                                }

                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.BSEFut + " AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.BSEOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.BSEOpt + " AND " + QueryInsTypeLookup.UnderlyingSecurity + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.BSEOpt + " OR ";
                                }

                            }
                            else
                            {
                                // The option contract condition is bracketed here just as the
                                // equity and future ones are. Only the spacing inside the
                                // parentheses differs.
                                sFilters = QueryInsTypeLookup.BSEOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + " ) AND ";
                            }
                            break;
                        case Instrumenttype.NSEEq:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + sFilters + QueryInsTypeLookup.NSEEq + " AND " + QueryInsTypeLookup.UnderlyingSecurity + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NSEEq + " OR ";
                                }

                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.NSEEq +" AND ( " + QueryInsTypeLookup.EquitySecurityContract + ") AND ";
                            }
                            break;
                        // OFSNSE is handled here although getInstrumentFilter has no case for it.
                        // Like the equity types, it uses the equity contract condition in
                        // single-type mode.
                        case Instrumenttype.OFSNSE:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + sFilters + QueryInsTypeLookup.OFSNSE + " AND " + QueryInsTypeLookup.UnderlyingSecurity + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.OFSNSE + " OR ";
                                }

                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.OFSNSE +" AND ( " + QueryInsTypeLookup.EquitySecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.NSEFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // When UnderlyingSecurity is present, the NSEFut alternative
                                    // is narrowed by the bracketed future contract condition. The
                                    // UnderlyingSecurity lookup that the equity branches use is
                                    // not added here.
                                    sFilters = sFilters + QueryInsTypeLookup.NSEFut +  " AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NSEFut + " OR ";
                                }

                            }
                            else
                            {
                                // In single-type mode with UnderlyingSecurity set, the symbol
                                // condition is used on its own, without the segment lookup.
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = " ( " + QueryInsTypeLookup.NSEFutSymbol + ") AND " ;
                                }
                                else
                                {
                                    sFilters = QueryInsTypeLookup.NSEFut +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                                }
                            }
                            break;
                        case Instrumenttype.NSEOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // NSEOpt mirrors NSEFut: the bracketed option contract
                                    // condition is used when UnderlyingSecurity is present, and in
                                    // single-type mode the NSEOptSymbol lookup stands alone.
                                    sFilters = sFilters + QueryInsTypeLookup.NSEOpt + " AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NSEOpt + " OR ";
                                }

                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = "( " + QueryInsTypeLookup.NSEOptSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters = QueryInsTypeLookup.NSEOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                                }
                            }
                            break;
                        case Instrumenttype.MCXFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // The future contract condition is added here without
                                    // parentheses, unlike in NSEFut. Whatever its text holds joins
                                    // the AND/OR chain exactly as written.
                                    sFilters = sFilters + QueryInsTypeLookup.MCXFut + " AND " + QueryInsTypeLookup.FutureSecurityContract + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXFut + " OR ";
                                }
                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.MCXFut +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                            }
                            break;
                        // COMNSE, and COMBSE after it, repeat the MCXFut pattern with their own
                        // segment lookups, including the unbracketed future contract condition in
                        // flag mode.
                        case Instrumenttype.COMNSE:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.COMNSE + " AND " + QueryInsTypeLookup.FutureSecurityContract + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.COMNSE + " OR ";
                                }
                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.COMNSE +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.COMBSE:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.COMBSE + " AND " + QueryInsTypeLookup.FutureSecurityContract + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.COMBSE + " OR ";
                                }
                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.COMBSE +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.MCXOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // MCXOpt follows NSEOpt: a bracketed option contract condition
                                    // in flag mode, and the MCXOptSymbol lookup alone in
                                    // single-type mode with UnderlyingSecurity.
                                    sFilters = sFilters + QueryInsTypeLookup.MCXOpt + " AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXOpt + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = "( " + QueryInsTypeLookup.MCXOptSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.MCXOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                                }
                            }
                            break;
                        case Instrumenttype.ACE:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + sFilters + QueryInsTypeLookup.ACE + " AND " + QueryInsTypeLookup.UnderlyingSecurity + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.ACE + " OR ";
                                }
                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.ACE +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.NCDEXFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // NCDEXFut brackets the future contract condition as NSEFut
                                    // does. In single-type mode it does not check
                                    // UnderlyingSecurity at all.
                                    sFilters = sFilters + QueryInsTypeLookup.NCDEXFut + " AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NCDEXFut + " OR ";
                                }
                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.NCDEXFut +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.NCDEXOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NCDEXOpt + " AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.NCDEXOpt + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // As with NSEOpt and MCXOpt, the segment's own symbol lookup
                                    // stands alone when UnderlyingSecurity is present in
                                    // single-type mode.
                                    sFilters = "( " + QueryInsTypeLookup.NCDEXOptSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.NCDEXOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                                }
                            }
                            break;
                        // Futures, Options, MCX and NCDEX never read enableFilters. They work with
                        // a null table in either mode, and the UnderlyingSecurity key has no
                        // effect on them.
                        case Instrumenttype.Futures:
                            if (IsInstrumentTypeFilter)
                            {
                                sFilters = sFilters + QueryInsTypeLookup.Futures + " OR ";
                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.Futures +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.Options:
                            if (IsInstrumentTypeFilter)
                            {
                                sFilters = sFilters + QueryInsTypeLookup.Options + " OR ";
                            }
                            else
                            {
                                sFilters =  QueryInsTypeLookup.Options + " AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.MCX:
                            if (IsInstrumentTypeFilter)
                            {
                                sFilters = sFilters + QueryInsTypeLookup.MCX + " OR ";
                            }
                            else
                            {
                                // MCX and NCDEX share the MCXNCDEXSecurityContract condition in
                                // single-type mode, in place of the future or option contract
                                // conditions.
                                sFilters = QueryInsTypeLookup.MCX +" AND ( " + QueryInsTypeLookup.MCXNCDEXSecurityContract + ") AND ";
                            }
                            break;
                        case Instrumenttype.NCDEX:
                            if (IsInstrumentTypeFilter)
                            {
                                sFilters = sFilters + QueryInsTypeLookup.NCDEX + " OR ";
                            }
                            else
                            {
                                sFilters = QueryInsTypeLookup.NCDEX + " AND ( " + QueryInsTypeLookup.MCXNCDEXSecurityContract + ") AND ";
                            }
                            break;

                        #region CDNSE
                        case Instrumenttype.CDNSEFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // With both UnderlyingSecurity and the CDNSEFUT key present,
                                    // only the generic future contract condition is added, with no
                                    // CDNSE segment term.
                                    if (enableFilters["CDNSEFUT"] != null)
                                    {
                                        sFilters = sFilters + QueryInsTypeLookup.FutureSecurityContract + " OR ";

                                    }
                                    else
                                    {
                                        // Without the CDNSEFUT key, the CDNSE future symbol lookup
                                        // stands in for the segment term. The key is an exact
                                        // upper-case string, and Hashtable compares string keys
                                        // case-sensitively by default, so a differently cased key
                                        // is not found.
                                        sFilters = sFilters + QueryInsTypeLookup.CDNSEFutSymbol + " OR ";
                                    }
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.CDNSEFut + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters =  " ( " + QueryInsTypeLookup.CDNSEFutSymbol +") AND " ;
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.CDNSEFut +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                                }
                            }
                            break;
                        case Instrumenttype.CDNSEOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // CDNSEOpt repeats the CDNSEFut logic with the CDNSEOPT key,
                                    // the option contract condition and the CDNSE option symbol
                                    // lookup.
                                    if (enableFilters["CDNSEOPT"] != null)
                                    {
                                        sFilters = sFilters + QueryInsTypeLookup.OptionSecurityContract + " OR ";
                                    }
                                    else
                                    {
                                        sFilters = sFilters + QueryInsTypeLookup.CDNSEOptSymbol + " OR ";
                                    }
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.CDNSEOpt + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // This branch uses the CDNSEOpt lookup itself in parentheses,
                                    // not a symbol lookup as in the Fut case.
                                    sFilters =  "( " + QueryInsTypeLookup.CDNSEOpt + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.CDNSEOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                                }
                            }
                            break;
                        #endregion

                        #region CDBSE
                        // The CDBSE cases mirror the CDNSE ones with the CDBSEFUT and CDBSEOPT
                        // keys and the CDBSE lookups. The single-type CDBSEOpt branch likewise
                        // brackets the CDBSEOpt lookup itself rather than a symbol lookup.
                        case Instrumenttype.CDBSEFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    if (enableFilters["CDBSEFUT"] != null)
                                    {
                                        sFilters = sFilters + QueryInsTypeLookup.FutureSecurityContract + " OR ";

                                    }
                                    else
                                    {
                                        sFilters = sFilters + QueryInsTypeLookup.CDBSEFutSymbol + " OR ";
                                    }
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.CDBSEFut + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = " ( " + QueryInsTypeLookup.CDBSEFutSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.CDBSEFut +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                                }
                            }
                            break;
                        case Instrumenttype.CDBSEOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    if (enableFilters["CDBSEOPT"] != null)
                                    {
                                        sFilters = sFilters + QueryInsTypeLookup.OptionSecurityContract + " OR ";

                                    }
                                    else
                                    {
                                        sFilters = sFilters + QueryInsTypeLookup.CDBSEOptSymbol + " OR ";
                                    }
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.CDBSEOpt + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters =  "( " + QueryInsTypeLookup.CDBSEOpt + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.CDBSEOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                                }
                            }
                            break;
                        #endregion

                        #region MCXSX
                        case Instrumenttype.MCXSXFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // In the MCXSX cases, when UnderlyingSecurity is present, a
                                    // symbol lookup replaces the segment term entirely in both
                                    // modes, and no contract condition is added.
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXFutSymbol + " OR ";

                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXFut + " OR ";
                                }
                            }
                            else
                            {                                
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {

                                    sFilters = " ( " + QueryInsTypeLookup.MCXSXFutSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.MCXSXFut +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                                }
                            }
                            break;

                        case Instrumenttype.MCXSXOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXOptSymbol + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXOpt + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    
                                    sFilters = " ( " + QueryInsTypeLookup.MCXSXOptSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.MCXSXOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                                }
                            }
                            break;
                        case Instrumenttype.MCXSXEQ:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXEQSymbol + " OR ";
                                }
                                else
                                {
                                    // In flag mode MCXSXEQ uses the MCXSXEquity member. The
                                    // single-type branch below uses the MCXSXEQ member instead;
                                    // both are separate names in QueryInsTypeLookup.
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXEquity + " OR ";
                                }
                            }
                            else
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {

                                    // MCXSXEQ with UnderlyingSecurity uses the MCXSXFOFut symbol
                                    // lookup, and without it uses the future contract condition.
                                    sFilters = " ( " + QueryInsTypeLookup.MCXSXFOFutSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.MCXSXEQ +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                                }
                            }
                            break;

                        case Instrumenttype.MCXSXFOFut:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // MCXSXFOFut uses its own symbol lookup in both modes, the
                                    // same lookup the single-type MCXSXEQ branch above borrows.
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXFOFutSymbol + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXFOFut + " OR ";
                                }
                            }
                            else
                            {                               
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {

                                    sFilters = " ( " + QueryInsTypeLookup.MCXSXFOFutSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.MCXSXFOFut +" AND ( " + QueryInsTypeLookup.FutureSecurityContract + ") AND ";
                                }
                            }
                            break;

                        case Instrumenttype.MCXSXFOOpt:
                            if (IsInstrumentTypeFilter)
                            {
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {
                                    // MCXSXFOOpt follows MCXSXFOFut with its own symbol lookup
                                    // and, in single-type mode without UnderlyingSecurity, the
                                    // option contract condition.
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXFOOptSymbol + " OR ";
                                }
                                else
                                {
                                    sFilters = sFilters + QueryInsTypeLookup.MCXSXFOOpt + " OR ";
                                }
                            }
                            else
                            {                               
                                if (enableFilters["UnderlyingSecurity"] != null)
                                {                                    
                                    sFilters = " ( " + QueryInsTypeLookup.MCXSXFOOptSymbol + ") AND ";
                                }
                                else
                                {
                                    sFilters =  QueryInsTypeLookup.MCXSXFOOpt +" AND ( " + QueryInsTypeLookup.OptionSecurityContract + ") AND ";
                                }
                            }
                            break;
                        #endregion
                        // An enum value with no case here clears everything built so far,
                        // including earlier types in the list.
                        default:
                            sFilters = "";
                            break;
                    }
                }
                // Drops the last "OR" and the space before it (3 characters from the untrimmed
                // text ending " OR "), then brackets the alternatives so they bind as one term
                // before the next AND. For example "A OR B OR " becomes "(A OR B) AND ".
                if (sFilters.TrimEnd().EndsWith("OR"))
                {
                    sFilters = sFilters.Substring(0, sFilters.Length - 3).TrimEnd().ToString();
                    sFilters = "(" + sFilters + ") AND ";                    
                }
                // In single-type mode the text returns as built, ending in " AND ". After the All
                // case it is the all lookup unchanged, unless that text itself ends in OR and so
                // gets bracketed above.
                return sFilters;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("QueryBuilder_BuildQuery", ex, sqlString + "3");
            }
            return "";
        }
    }

}
