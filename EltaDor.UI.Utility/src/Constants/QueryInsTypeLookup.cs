/*
 * String constants holding SQL condition fragments for filtering order and trade rows. Cash
 * segments are picked by the Exchange column alone. Derivative segments are picked by Exchange
 * plus the first letter of InstrumentType, F for futures and O for options. Contract, symbol and
 * user-filter templates carry $Name$ tokens that are replaced as plain text, so quoting is fixed
 * by the template: tokens inside quotes take bare values, while unquoted ones such as
 * $StrikePrice$ and the period bounds must arrive as ready literals. Symbol templates are built
 * from the segment constants at compile time, so editing a segment fragment changes them too.
 */
namespace EltaDor.UI.Utility.Constants.QueryConstants
{
    /// <summary>
    /// Class Name      :   QueryInsTypeLookup
    /// Description     :   Filter templates QueryBuilder joins into the WHERE part of the order and
    ///                     trade views (OrdersBookQuery, OrderDetailsQuery, TradeDetails). A $Name$
    ///                     token is filled by QueryBuilder or by the filter form that asked for it.
    /// </summary>
    public static class QueryInsTypeLookup
    {
        // Instrument types: every exchange, so no restriction
        public const string all = "";

        // Exchange segments, and the instrument kinds in them (InstrumentType FUTxxx / OPTxxx)
        public const string NSE = "Exchange = 'NSE'";
        /// <summary>
        /// Same text as NSE, because NSE cash rows are told apart by the exchange alone while NSE
        /// derivatives are stored under FONSE.
        /// </summary>
        public const string NSEEq = "Exchange = 'NSE'";
        /// <summary>
        /// LIKE 'F%' takes every type beginning with F, such as FUTIDX. The parentheses keep the
        /// pair together when the fragment sits next to an OR.
        /// </summary>
        public const string NSEFut = "(Exchange = 'FONSE' AND InstrumentType LIKE 'F%')";
        public const string NSEOpt = "(Exchange = 'FONSE' AND InstrumentType LIKE 'O%')";
        public const string BSE = "Exchange = 'BSE'";
        public const string BSEEq = "Exchange = 'BSE'";
        public const string BSEFut = "(Exchange = 'FOBSE' AND InstrumentType LIKE 'F%')";
        public const string BSEOpt = "(Exchange = 'FOBSE' AND InstrumentType LIKE 'O%')";
        /// <summary>
        /// Parenthesised so that a following AND binds to the whole set; without them, NSEBSE + "
        /// AND Symbol = 'X'" would test Symbol only on FOBSE rows.
        /// </summary>
        public const string NSEBSE = "(Exchange = 'NSE' or Exchange = 'FONSE' or Exchange = 'BSE' or Exchange = 'FOBSE')";
        public const string NSEL = "Exchange = 'NSEL'";
        public const string NSELEq = "Exchange = 'NSEL'";
        public const string OFSNSE = "Exchange = 'OFSNSE'";
        public const string MCX = "Exchange = 'MCX'";
        /// <summary>
        /// MCX keeps futures and options under one exchange code, so the split rests on
        /// InstrumentType only.
        /// </summary>
        public const string MCXFut = "(Exchange = 'MCX' AND InstrumentType LIKE 'F%')";
        public const string MCXOpt = "(Exchange = 'MCX' AND InstrumentType LIKE 'O%')";
        public const string NCDEX = "Exchange = 'NCDEX'";
        public const string NCDEXFut = "(Exchange = 'NCDEX' AND InstrumentType LIKE 'F%')";
        public const string NCDEXOpt = "(Exchange = 'NCDEX' AND InstrumentType LIKE 'O%')";
        public const string MCXNCDEX = "(Exchange = 'MCX' or Exchange = 'NCDEX')";
        public const string ACE = "Exchange = 'ACE'";
        public const string COMNSE = "Exchange = 'COMNSE'";
        public const string COMBSE = "Exchange = 'COMBSE'";
        public const string CDNSE = "Exchange = 'CDNSE'";
        public const string CDNSEFut = "(Exchange = 'CDNSE' AND InstrumentType LIKE 'F%')";
        public const string CDNSEOpt = "(Exchange = 'CDNSE' AND InstrumentType LIKE 'O%')";
        public const string CDBSE = "Exchange = 'CDBSE'";
        public const string CDBSEFut = "(Exchange = 'CDBSE' AND InstrumentType LIKE 'F%')";
        public const string CDBSEOpt = "(Exchange = 'CDBSE' AND InstrumentType LIKE 'O%')";
        public const string MCXSX = "Exchange = 'MCXSX'";
        public const string MCXSXFut = "(Exchange = 'MCXSX' AND InstrumentType LIKE 'F%')";
        public const string MCXSXOpt = "(Exchange = 'MCXSX' AND InstrumentType LIKE 'O%')";
        public const string MCXSXEQ = "Exchange = 'MCXSXEQ'";
        /// <summary>
        /// Same text as MCXSXEQ; both name the MCXSXEQ exchange, not MCXSX.
        /// </summary>
        public const string MCXSXEquity = "Exchange = 'MCXSXEQ'";
        public const string MCXSXFO = "Exchange = 'MCXSXFO'";
        public const string MCXSXFOFut = "(Exchange = 'MCXSXFO' AND InstrumentType LIKE 'F%')";
        public const string MCXSXFOOpt = "(Exchange = 'MCXSXFO' AND InstrumentType LIKE 'O%')";
        /// <summary>
        /// No exchange test here, so pair it with an exchange fragment to narrow it to one segment.
        /// </summary>
        public const string Futures = "InstrumentType LIKE 'F%'";
        public const string Options = "InstrumentType LIKE 'O%'";

        // Contract of the chosen scrip (the futures and options ExpiryDate tests are spaced apart;
        // TradeFilterForm widens each to the other date formats by its exact text)
        public const string UnderlyingSecurity = "Scrip = '$Scrip$'";
        public const string EquitySecurityContract = "Scrip = '$Scrip$' AND Series = '$Series$'";
        public const string FutureSecurityContract = "Scrip = '$Scrip$' AND ExpiryDate = '$ExpiryDate$'";
        /// <summary>
        /// The two spaces before the ExpiryDate = are the exact text that tells this test from the
        /// futures one, so normalising the spacing would make the two indistinguishable to a text
        /// match.
        /// </summary>
        public const string OptionSecurityContract = "Scrip = '$Scrip$' AND ExpiryDate  = '$ExpiryDate$' AND StrikePrice = $StrikePrice$ AND OptionType = '$OptionType$'";
        /// <summary>
        /// Identical text to FutureSecurityContract, so any exact-text match on one also hits the
        /// other.
        /// </summary>
        public const string MCXNCDEXSecurityContract = "Scrip = '$Scrip$' AND ExpiryDate = '$ExpiryDate$'";

        // Underlying symbol within one segment
        public const string NSEFutSymbol = NSEFut + " AND Symbol = '$Symbol$'";
        public const string NSEOptSymbol = NSEOpt + " AND Symbol = '$Symbol$'";
        public const string MCXOptSymbol = MCXOpt + " AND Symbol = '$Symbol$'";
        public const string NCDEXOptSymbol = NCDEXOpt + " AND Symbol = '$Symbol$'";
        public const string CDNSEFutSymbol = CDNSEFut + " AND Symbol = '$Symbol$'";
        public const string CDNSEOptSymbol = CDNSEOpt + " AND Symbol = '$Symbol$'";
        public const string CDBSEFutSymbol = CDBSEFut + " AND Symbol = '$Symbol$'";
        public const string CDBSEOptSymbol = CDBSEOpt + " AND Symbol = '$Symbol$'";
        public const string MCXSXFutSymbol = MCXSXFut + " AND Symbol = '$Symbol$'";
        public const string MCXSXOptSymbol = MCXSXOpt + " AND Symbol = '$Symbol$'";
        public const string MCXSXEQSymbol = MCXSXEQ + " AND Symbol = '$Symbol$'";
        public const string MCXSXFOFutSymbol = MCXSXFOFut + " AND Symbol = '$Symbol$'";
        public const string MCXSXFOOptSymbol = MCXSXFOOpt + " AND Symbol = '$Symbol$'";

        // User filters
        public const string ProductType = "ProductType = '$ProductType$'";
        public const string ClientCode = "ClientCode = '$ClientCode$'";
        public const string TradingAccount = "TradingAccount = '$TradingAccount$'";
        /// <summary>
        /// Both bounds are inclusive and unquoted, so the filler must supply date literals in a
        /// form the query engine accepts.
        /// </summary>
        public const string DatePeriod = "(OrderDateTime >= $FromDatePeriod$ AND OrderDateTime <= $ToDatePeriod$)";
        public const string Time = "(FilterTime >= $FromTimePeriod$  AND FilterTime <= $ToTimePeriod$)";
        public const string Pro = "ProOrCli = 'PRO'";
        public const string Cli = "ProOrCli = 'CLI'";
        /// <summary>
        /// Matches every row whose ProOrCli is not PRO, so CLI and any other value pass.
        /// </summary>
        public const string WithoutCli = "ProOrCli <> 'PRO'";
        public const string BuySell = "BS = '$BS$'";
        public const string OrderType = "Ordertype = '$OrderType$'";
        public const string TradeId = "TradeId = '$TradeId$'";
        public const string OrderNumber = "ExchangeOrderNumber = '$OrderNumber$'";
        public const string UserRemarks = "UserRemarks = '$UserRemarks$'";
        public const string OrderStatus = "Status='$OrderStatus$'";
        /// <summary>
        /// LIKE lets the filled value carry wildcards, e.g. OPT% for every option type; without one
        /// it acts as equality.
        /// </summary>
        public const string InstrumentType = "InstrumentType LIKE '$InstrumentType$'";
        public const string InstrumentTypeCombination = "(InstrumentType LIKE '$InstrumentTypeFirst$' OR InstrumentType LIKE '$InstrumentTypeSecond$')";
        /// <summary>
        /// GROUP is an SQL keyword, so the column name is quoted with backticks.
        /// </summary>
        public const string BSEEqGroup = "`Group` = '$Group$'";
        public const string OrderPlacedBy = "OrderPlacedBy = '$OrderPlacedBy$'";
        /// <summary>
        /// Same text and token as OrderPlacedBy.
        /// </summary>
        public const string OrderInitiator = "OrderPlacedBy = '$OrderPlacedBy$'";
    }
}
