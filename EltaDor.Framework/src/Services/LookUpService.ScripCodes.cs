/*
 * Turns an instrument's exchange, type, symbol, series, expiry, strike and option-type fields into
 * text scrip codes, and reads one security-master row for a short name. Two private builders share
 * the same validation pattern and the static _indexMappings table, which can replace a symbol with
 * a mapped value. The derivative-chain builder yields the symbol, the mapped value or the symbol
 * joined with its series. The trading builder appends an upper-cased expiry segment and, for
 * options, the option type and strike. Both return an empty string when a required field is blank
 * or the exchange or type isn't handled. The public lookup builds a query against one of two
 * master tables and passes it to the data-access layer.
 */
using System;
using System.Data;

using EltaDor.Framework;
using EltaDor.DAL;

namespace EltaDor.Framework.Services
{
    public partial class LookUpService
    {
        #region Private Methods

        /// <summary>
        /// Builds the chain code from the symbol alone. The result is the symbol, the symbol plus
        /// series, or the _indexMappings entry for it, and it never contains expiry, strike or
        /// option type. Those fields are only checked for presence before being dropped. Note the
        /// parameter order: instrumentName comes before symbol and series, which differs from
        /// GetTradingScripCode. Exchange and instrument type are matched exactly as passed, and
        /// unhandled values leave the empty string set below.
        /// </summary>
        private static String GetDerivativeChainScripCode(string exchange, string instrumentType, string instrumentName, string symbol, string series, string expiryDate, string strikePrice, string optionType)
        {
            // Stays empty unless a branch assigns it. That empty value is what an unknown
            // exchange, an unknown instrument type or an unmatched instrument name returns.
            string _scripCode = string.Empty;
            // A missing or blank exchange can't select any branch, so the method returns empty
            // before any other field is examined.
            if (exchange == null || exchange.Trim().Length == 0)
            { return string.Empty; }

            // Outside NCDEX the instrument type and symbol must both be non-blank, even for MCX
            // and ACE, which never read the type. NCDEX only needs the symbol here.
            if (!exchange.Equals("NCDEX"))
            {
                if (instrumentType == null || symbol == null || instrumentType.Trim().Length == 0 || symbol.Trim().Length == 0)
                { return string.Empty; }
            }
            else if (symbol == null || symbol.Trim().Length == 0)
            {
                return string.Empty;
            }


            // The exchange is compared untrimmed and case-sensitively. So "nse" or " NSE" passes
            // the blank check above but matches no case and yields an empty code.
            switch (exchange)
            {
                case "BSE":
                case "BSEAU":
                    // BSE: equities yield the mapped value or the bare symbol. Futures and options
                    // also end on the symbol, swapping in the mapped value only for index
                    // instrument names.
                    switch (instrumentType)
                    {
                        case "E":
                            // A series is required for BSE equities even though the BSE result
                            // never includes it.
                            if (series == null || series.Trim().Length == 0)
                            { return string.Empty; }
                            // When the symbol has a mapping, the mapped value replaces the whole
                            // code. The null and Count tests only guard the lookup so an absent or
                            // empty table falls through to the plain symbol.
                            if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                            { _scripCode = _indexMappings[symbol]; }
                            else
                                _scripCode = symbol;
                            break;
                        case "F":
                            if (expiryDate == null || expiryDate.Trim().Length == 0 || instrumentName == null || instrumentName.Trim().Length == 0)
                            { return string.Empty; }
                            // GetMonthsFromDate serves only as a gate: an empty result rejects the
                            // expiry, and otherwise the returned text plays no part in the chain
                            // code.
                            string months = GetMonthsFromDate(expiryDate);
                            if (months.Equals(String.Empty))
                            { return string.Empty; }
                            // FUTIDX and SPREAD names are looked up in _indexMappings, and other
                            // futures keep the raw symbol. Both arms therefore end with the
                            // symbol, mapped or not, in _scripCode.
                            if (instrumentName.Equals("FUTIDX") || instrumentName.Equals("SPREAD"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        case "O":
                            // Options need non-blank expiry, option type and strike, yet none of
                            // the three appears in the result. The expiry isn't passed through
                            // GetMonthsFromDate in this case.
                            if (expiryDate == null || optionType == null || strikePrice == null || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                            { return string.Empty; }
                            // Only OPTIDX options take the mapped value; every other option name
                            // keeps the symbol as passed.
                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        default:
                            break;
                    }
                    break;

                case "NSE":
                case "NSEAU":
                    // NSE follows the BSE layout except that equities carry the series on the end.
                    switch (instrumentType)
                    {
                        case "E":
                            if (series == null || series.Trim().Length == 0)
                            { return string.Empty; }
                            // Example: with no mapping, symbol ABC and series " EQ" give "ABCEQ"
                            // because the series is trimmed. A mapped symbol returns its mapped
                            // value with no series added.
                            if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                            { _scripCode = _indexMappings[symbol]; }
                            else
                                _scripCode = symbol + series.Trim();
                            break;
                        case "F":
                            if (expiryDate == null || expiryDate.Trim().Length == 0 || instrumentName == null || instrumentName.Trim().Length == 0)
                            { return string.Empty; }
                            string months = GetMonthsFromDate(expiryDate);
                            if (months.Equals(String.Empty))
                            { return string.Empty; }
                            if (instrumentName.Equals("FUTIDX") || instrumentName.Equals("SPREAD"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        case "O":
                            if (expiryDate == null || optionType == null || strikePrice == null || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                            { return string.Empty; }
                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        default:
                            break;
                    }
                    break;

                case "NCDEX":
                    // NCDEX ignores instrument type and series and needs a non-empty expiry and
                    // instrument name. FUTCOM, FUTIDX, SPREAD and COMDTY names give the raw symbol
                    // with no mapping. Any other name leaves the code empty.
                    if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(instrumentName))
                    { return string.Empty; }
                    if (instrumentName.Equals("FUTCOM") || instrumentName.Equals("FUTIDX") || instrumentName.Equals("SPREAD"))
                    {
                        _scripCode = symbol;
                    }
                    else if (instrumentName.Equals("COMDTY"))
                    {
                        _scripCode = symbol;
                    }
                    break;

                case "NSEL":
                    // NSEL futures are recognised by the FUTCOM name or the F type and may be
                    // mapped. Everything else appends the series with no blank check; C#
                    // concatenation treats a null series as empty, so the symbol is returned
                    // unchanged.
                    if (instrumentName == "FUTCOM" || instrumentType == "F")
                    {
                        if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                        { symbol = _indexMappings[symbol]; }
                        _scripCode = symbol;
                    }
                    else
                        _scripCode = symbol + series;
                    break;

                case "MCXSXEQ":
                case "MCXSXFO":

                    // Mirrors NSE, but the equity series is appended untrimmed, so " EQ" keeps its
                    // leading space in the code.
                    switch (instrumentType)
                    {
                        case "E":
                            if (series == null || series.Trim().Length == 0)
                            { return string.Empty; }
                            if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                            { _scripCode = _indexMappings[symbol]; }
                            else
                                _scripCode = symbol + series;
                            break;
                        case "F":
                            if (expiryDate == null || expiryDate.Trim().Length == 0 || instrumentName == null || instrumentName.Trim().Length == 0)
                            { return string.Empty; }
                            string months = GetMonthsFromDate(expiryDate);
                            if (months.Equals(String.Empty))
                            { return string.Empty; }
                            if (instrumentName.Equals("FUTIDX") || instrumentName.Equals("SPREAD"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        case "O":
                            if (expiryDate == null || optionType == null || strikePrice == null || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                            { return string.Empty; }
                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        default:
                            break;
                    }
                    break;


                case "MCX":
                    // Same checks as NCDEX. The extra accepted name alongside the futures names is
                    // COM rather than COMDTY.
                    if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(instrumentName))
                    { return string.Empty; }
                    if (instrumentName.Equals("FUTCOM") || instrumentName.Equals("FUTIDX") || instrumentName.Equals("SPREAD"))
                    {
                        _scripCode = symbol;
                    }
                    else if (instrumentName.Equals("COM"))
                    {
                        _scripCode = symbol;
                    }
                    break;
                case "ACE":
                    // ACE accepts only the FUTCOM and COM names, both giving the unmapped symbol;
                    // other names leave the code empty.
                    if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(instrumentName))
                    { return string.Empty; }
                    if (instrumentName.Equals("FUTCOM"))
                    {
                        _scripCode = symbol;
                    }
                    else if (instrumentName.Equals("COM"))
                    {
                        _scripCode = symbol;
                    }
                    break;
                case "MCXSX":
                    // MCXSX has no equity case. F maps FUTIDX names. O checks expiry and name, but
                    // not strike or option type, and maps OPTCUR names. S returns the symbol with
                    // no further checks.
                    switch (instrumentType)
                    {
                        case "F":
                            if (expiryDate == null || expiryDate.Trim().Length == 0 || instrumentName == null || instrumentName.Trim().Length == 0)
                            { return string.Empty; }
                            string months = GetMonthsFromDate(expiryDate);
                            if (months.Equals(String.Empty))
                            { return string.Empty; }
                            if (instrumentName.Equals("FUTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        case "O":
                            if (expiryDate == null || expiryDate.Trim().Length == 0 || instrumentName == null || instrumentName.Trim().Length == 0)
                            { return string.Empty; }
                            string months1 = GetMonthsFromDate(expiryDate);
                            if (months1.Equals(String.Empty))
                            { return string.Empty; }
                            if (instrumentName.Equals("OPTCUR"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        case "S":
                            _scripCode = symbol;
                            break;
                        default:
                            break;
                    }
                    break;
                case "CDNSE":
                    // Same rules as MCXSX, except futures also map SPREAD names. The order of the
                    // F, S and O cases has no effect.
                    switch (instrumentType)
                    {
                        case "F":
                            if (expiryDate == null || expiryDate.Trim().Length == 0 || instrumentName == null || instrumentName.Trim().Length == 0)
                            { return string.Empty; }
                            string months = GetMonthsFromDate(expiryDate);
                            if (months.Equals(String.Empty))
                            { return string.Empty; }
                            if (instrumentName.Equals("FUTIDX") || instrumentName.Equals("SPREAD"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;
                            break;
                        case "S":
                            _scripCode = symbol;
                            break;
                        case "O":
                            if (expiryDate == null || expiryDate.Trim().Length == 0 || instrumentName == null || instrumentName.Trim().Length == 0)
                            { return string.Empty; }
                            string months1 = GetMonthsFromDate(expiryDate);
                            if (months1.Equals(String.Empty))
                            { return string.Empty; }
                            if (instrumentName.Equals("OPTCUR"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                _scripCode = symbol;
                            }
                            else
                                _scripCode = symbol;

                            break;
                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }

            // Holds the symbol-based code, or the empty string when validation passed but no
            // branch assigned a value.
            return _scripCode;
        }

        /// <summary>
        /// Builds the trading code. Equities give the symbol, symbol plus series or the mapped
        /// value. Futures give symbol~F:expiry, and options give symbol~O:expiry:optionType:strike.
        /// The expiry is parsed with Convert.ToDateTime and rewritten as upper-cased dd-MMM-yy.
        /// Some branches test instrumentType for values such as FUTCOM that the chain builder reads
        /// from instrumentName. The body runs inside a try, so any exception, such as an unparsable
        /// expiry, produces an empty string.
        /// </summary>
        private static String GetTradingScripCode(string exchange, string instrumentType, string symbol, string series, string instrumentName, string expiryDate, string strikePrice, string optionType)
        {
            // Defaults to empty so an unmatched exchange or instrument type returns empty after
            // the switch.
            String scripCode = String.Empty;
            try
            {
                if (exchange == null || exchange.Trim().Length == 0)
                { return string.Empty; }

                // Unlike the chain builder, NCDEX skips the symbol check entirely here. Its branch
                // tests only expiry and instrument type.
                if (!exchange.Equals("NCDEX"))
                {
                    if (instrumentType == null || symbol == null || instrumentType.Trim().Length == 0 || symbol.Trim().Length == 0)
                    { return string.Empty; }
                }

                // The exchange is upper-cased before matching, so "nse" is accepted. The
                // instrument type is still matched exactly in every branch except BSE, which
                // upper-cases it as well.
                string exchangeName = exchange.ToUpper();
                switch (exchangeName)
                {
                    case "BSE":
                    case "BSEAU":
                        // BSE uses three separate if blocks instead of a switch. At most one can
                        // match, because the upper-cased type can equal only one of E, F and O.
                        // Any other type leaves the code empty.
                        if (instrumentType.ToUpper().Equals("E"))
                        {
                            // A series is required for BSE equities but is not appended to the
                            // code.
                            if (series == null || series.Trim().Length == 0)
                            { return string.Empty; }
                            else if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                            { scripCode = _indexMappings[symbol]; }
                            else
                                scripCode = symbol;
                        }

                        if (instrumentType.ToUpper().Equals("F"))
                        {
                            if (expiryDate == null || expiryDate.Trim().Length == 0)
                            { return string.Empty; }
                            // Convert.ToDateTime reads the text using the current culture and
                            // throws on text it can't parse. The catch at the end turns that
                            // exception into an empty code.
                            DateTime monthDate = Convert.ToDateTime(expiryDate);
                            // Day, abbreviated month name and two-digit year, joined by hyphens
                            // and upper-cased. The month abbreviation comes from the current
                            // culture.
                            string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                            if (months.Equals(String.Empty))
                            { return string.Empty; }
                            // Both arms produce symbol~F:expiry. Only FUTIDX first swaps in the
                            // mapped value when the symbol is in the table.
                            if (instrumentName.Equals("FUTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                scripCode = symbol + "~F:" + months;
                            }
                            else
                                scripCode = symbol + "~F:" + months;
                        }

                        if (instrumentType.ToUpper().Equals("O"))
                        {
                            if (expiryDate == null || optionType == null || strikePrice == null || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                            { return string.Empty; }
                            DateTime monthDate = Convert.ToDateTime(expiryDate);
                            string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                            if (months.Equals(String.Empty))
                            { return string.Empty; }
                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { symbol = _indexMappings[symbol]; }
                                // Example: symbol ABC, option type CE and strike 100 give
                                // ABC~O:<expiry>:CE:100. The strike and option type are copied
                                // exactly as passed, without trimming.
                                scripCode = symbol + "~O:" + months + ":" + optionType + ":" + strikePrice;
                            }
                            else
                                scripCode = symbol + "~O:" + months + ":" + optionType + ":" + strikePrice;

                        }
                        break;
                    case "NSE":
                    case "NSEAU":
                        // NSE accepts several spellings for futures (FUTSTK, FUTIDX, F and S), and
                        // options only as O. The type is compared exactly, and unlisted types
                        // leave the code empty.
                        switch (instrumentType)
                        {
                            case "E":
                                // Same equity rule as the chain builder: the mapped value if
                                // present, otherwise the symbol followed by the trimmed series.
                                if (series == null || series.Trim().Length == 0)
                                { return string.Empty; }
                                else if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { scripCode = _indexMappings[symbol]; }
                                else
                                    scripCode = symbol + series.Trim();
                                break;
                            case "FUTSTK":
                            case "FUTIDX":
                            case "F":
                            case "S":

                                if (expiryDate == null || expiryDate.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate1 = Convert.ToDateTime(expiryDate);
                                string months = monthDate1.ToString("dd-MMM-yy").ToUpper();
                                if (months.Equals(String.Empty))
                                { return string.Empty; }
                                // Mapping applies only when the name is FUTIDX and the symbol is
                                // in the table. SPREAD instruments return the bare symbol with no
                                // expiry segment, although the expiry has already been parsed and
                                // so must still be readable.
                                if (instrumentName.Equals("FUTIDX") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                {
                                    symbol = _indexMappings[symbol];
                                    scripCode = symbol + "~F:" + months;
                                }
                                else if(instrumentName.Equals("SPREAD"))
                                {
                                    scripCode = symbol;
                                }
                                else 
                                    scripCode = symbol + "~F:" + months;


                                break;

                            case "O":
                                if (expiryDate == null || optionType == null || strikePrice == null || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate2 = Convert.ToDateTime(expiryDate);
                                // months was declared in the futures section. C# scopes a switch
                                // section's locals to the whole switch block, so this section
                                // assigns that same variable instead of declaring a new one.
                                months = monthDate2.ToString("dd-MMM-yy").ToUpper();
                                if (months.Equals(String.Empty))
                                { return string.Empty; }
                                // Only OPTIDX options with a mapped symbol swap it in. Both arms
                                // build the same option format.
                                if (instrumentName.Equals("OPTIDX") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                {
                                    symbol = _indexMappings[symbol];
                                    scripCode = symbol + "~O:" + months + ":" + optionType + ":" + strikePrice;
                                }
                                else
                                    scripCode = symbol + "~O:" + months + ":" + optionType + ":" + strikePrice;

                                break;
                            default:
                                break;
                        }
                        break;
                    case "NCDEX":
                        // Here NCDEX branches on instrumentType, and expiry plus type must be
                        // present. FUTCOM gives symbol~F:expiry. Every other type returns the
                        // symbol, and S first parses the expiry.
                        if (expiryDate == null || expiryDate.Trim().Length == 0 || string.IsNullOrEmpty(instrumentType))
                        {
                            return string.Empty;
                        }
                        else if (instrumentType.Equals("FUTCOM"))
                        {
                            DateTime monthDate = Convert.ToDateTime(expiryDate);
                            string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                            if (months.Equals(string.Empty))
                            { return string.Empty; }
                            scripCode = symbol + "~F:" + months;
                        }
                        else if (instrumentType.Equals("S"))
                        {
                            // This parse makes an unreadable expiry fail through the catch, so S
                            // instruments need a valid expiry even though the formatted text is
                            // not used in the result.
                            DateTime monthDate = Convert.ToDateTime(expiryDate);
                            string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                            if(months.Equals(string.Empty))
                            {return String.Empty;}
                            scripCode = symbol;
                        }
                        else
                            scripCode = symbol;
                        break;

                    case "NSEL":
                        // NSEL keys on the FUTCOM instrument type, while the chain builder also
                        // accepts the FUTCOM name or type F. Anything else is the bare symbol,
                        // with no expiry check and no mapping.
                        if (instrumentType.Equals("FUTCOM"))
                        {
                            if (string.IsNullOrEmpty(expiryDate))
                            {
                                return string.Empty;
                            }
                            DateTime monthDate = Convert.ToDateTime(expiryDate);
                            string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                            if (months.Equals(string.Empty))
                            {
                                return string.Empty;
                            }
                            scripCode = symbol + "~F:" + months;
                        }
                        else
                            scripCode = symbol;
                        break;

                    case "MCXSXEQ":
                    case "MCXSXFO":
                        // Accepts both letter codes and long type names such as EQUITY, FUTSTK or
                        // OPTSTK. This switch has no default, so an unlisted type leaves the code
                        // empty.
                        switch (instrumentType)
                        {
                            case "E":
                            case "EQUITY":
                                if (series == null || series.Trim().Length == 0)
                                { return string.Empty;}
                                else if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                { scripCode = _indexMappings[symbol]; }
                                else
                                    scripCode = symbol + series;
                                break;
                            case "F":
                            case "FUTSTK":
                            case "FUTIDX":
                            case "S":
                                if (expiryDate == null || expiryDate.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate2 = Convert.ToDateTime(expiryDate);
                                string _months2 = monthDate2.ToString("dd-MMM-yy").ToUpper();
                                if (_months2.Equals(String.Empty))
                                {return string.Empty;}
                                // FUTIDX names with a mapped symbol use the mapped value, and
                                // SPREAD names drop the expiry segment, matching the NSE futures
                                // rule.
                                if (instrumentName.Equals("FUTIDX") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                {
                                    symbol = _indexMappings[symbol];
                                    scripCode = symbol + "~F:" + _months2;
                                }
                                else if(instrumentName.Equals("SPREAD"))
                                {
                                    scripCode = symbol;
                                }
                                else
                                    scripCode = symbol + "~F:" + _months2;
                                break;

                            case "O":
                            case "OPTSTK":
                            case "OPTIDX":
                                if (expiryDate == null || optionType == null || strikePrice == null || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate1 = Convert.ToDateTime(expiryDate);
                                string _months1 = monthDate1.ToString("dd-MMM-yy").ToUpper();
                                if (_months1.Equals(String.Empty))
                                {return string.Empty;}
                                // The option string is built once after the optional mapping, so
                                // mapped and unmapped symbols share one format.
                                if (instrumentName.Equals("OPTIDX") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                {
                                    symbol = _indexMappings[symbol];
                                }
                                scripCode = symbol + "~O:" + _months1 + ":" + optionType + ":" + strikePrice;
                                break;
                        }
                        break;


                    case "MCX":
                        // MCX treats every type other than S as a future, so both arms require and
                        // parse an expiry. Only types other than S get the ~F: segment. The S arm
                        // returns the symbol after the expiry has been validated by parsing.
                        if (instrumentType.Equals("S"))
                        {
                            if (string.IsNullOrEmpty(expiryDate))
                            { return string.Empty; }
                            DateTime monthDate = Convert.ToDateTime(expiryDate);
                            string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                            if (months.Equals(string.Empty))
                            { return string.Empty; }
                            scripCode = symbol;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(expiryDate))
                            { return string.Empty; }
                            DateTime monthDate = Convert.ToDateTime(expiryDate);
                            string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                            if (months.Equals(string.Empty))
                            { return string.Empty; }
                            scripCode = symbol + "~F:" + months;
                        }

                        break;
                    case "ACE":
                        if (string.IsNullOrEmpty(expiryDate))
                        {return string.Empty;}
                        // ACE ignores the instrument type and always yields symbol~F:expiry once
                        // the expiry parses.
                        DateTime monthDate3 = Convert.ToDateTime(expiryDate);
                        string _months3 = monthDate3.ToString("dd-MMM-yy").ToUpper();
                        if (_months3.Equals(string.Empty))
                        {return string.Empty;}
                        scripCode = symbol + "~F:" + _months3;
                        break;
                    case "MCXSX":
                        // MCXSX handles F, O and S only. Options here don't check option type or
                        // strike, so a null or empty value leaves its segment blank. For example,
                        // a missing option type with strike 100 gives ABC~O:<expiry>::100.
                        switch (instrumentType)
                        {
                            case "F":
                                if (expiryDate == null || expiryDate.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate = Convert.ToDateTime(expiryDate);
                                string _months = monthDate.ToString("dd-MMM-yy").ToUpper();
                                if (_months.Equals(String.Empty))
                                {return string.Empty;}
                                
                                    // Only FUTIDX names with a symbol present in the table are
                                    // remapped before the futures code is built.
                                    if (instrumentName.Equals("FUTIDX") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    { symbol = _indexMappings[symbol]; }
                                scripCode = symbol + "~F:" + _months;

                                break;

                            case "O":
                                if (expiryDate == null || expiryDate.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate1 = Convert.ToDateTime(expiryDate);
                                string months = monthDate1.ToString("dd-MMM-yy").ToUpper();
                                if (months.Equals(String.Empty))
                                {return string.Empty;}
                                
                                    // Options are remapped only for the OPTCUR name, and the
                                    // strike and option type are appended as passed.
                                    if (instrumentName.Equals("OPTCUR") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    { symbol = _indexMappings[symbol]; }
                                scripCode = symbol +"~O:" + months + ":" + optionType + ":" + strikePrice;

                                break;

                            case "S":
                                // S returns the symbol with no expiry, option or mapping checks.
                                scripCode = symbol;
                                break;
                        }

                        break;
                    case "CDNSE":
                        // CDNSE follows the same rules as MCXSX. The S case sits between futures
                        // and options, which changes nothing because each case ends with break.
                        switch (instrumentType)
                        {
                            case "F":
                                if (expiryDate == null || expiryDate.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate = Convert.ToDateTime(expiryDate);
                                string months = monthDate.ToString("dd-MMM-yy").ToUpper();
                                if (months.Equals(String.Empty))
                                {return string.Empty;}
                                
                                    if (instrumentName.Equals("FUTIDX") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    { symbol = _indexMappings[symbol]; }
                                scripCode = symbol + "~F:" + months;
                                break;

                            case "S":
                                scripCode = symbol;
                                break;

                            case "O":
                                if (expiryDate == null || expiryDate.Trim().Length == 0)
                                { return string.Empty; }
                                DateTime monthDate1 = Convert.ToDateTime(expiryDate);
                                string months1 = monthDate1.ToString("dd-MMM-yy").ToUpper();
                                if (months1.Equals(String.Empty))
                                { return string.Empty; }
                                
                                    if (instrumentName.Equals("OPTCUR") && _indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    { symbol = _indexMappings[symbol]; }
                                scripCode = symbol + "~O:" + months1 + ":" + optionType + ":" + strikePrice;
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // Any exception thrown in the branches, such as a FormatException from date
                // parsing, ends here. The instrument is then reported as having no code, the same
                // result as failed validation.
                scripCode = string.Empty;
            }
            return scripCode;
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Method to get the Scrip Details from the security master.
        /// </summary>
        /// <param name="exchange">Exchange</param>
        /// <param name="commonCode">Common Code</param>
        /// <returns>DataRow</returns>
        public static DataRow GetScripDetails(String exchange, String commonCode)
        {
            DataRow scripDetails = null;
            String sql = string.Empty;
            // A null common code becomes empty. Each single quote is doubled so the value stays
            // inside the SQL string literal; for example, AB'C becomes AB''C.
            String safeCode = (commonCode ?? string.Empty).Replace("'", "''");

            // Only NSE, in any letter case, reads NSEScripMaster; every other exchange, including
            // MCX or CDNSE, reads BSEScripMaster. exchange must be non-null because ToUpper is
            // called on it directly and nothing here catches the exception.
            if (exchange.ToUpper().Equals("NSE"))
                sql = "SELECT * FROM NSEScripMaster Where ShortName = '" + safeCode + "' Limit 1";
            else
                sql = "SELECT * FROM BSEScripMaster Where ShortName = '" + safeCode + "'  Limit 1";

            // A new data-access object is created for each call and disposed by the using
            // statement after the row has been read.
            using (SecurityMasterDAL _securityMasterDAL = new SecurityMasterDAL())
                scripDetails = _securityMasterDAL.GetScripDetail(sql);

            return scripDetails;
        }

        #endregion
    }
}
