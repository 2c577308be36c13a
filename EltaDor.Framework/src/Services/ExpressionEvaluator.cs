/*
 * Evaluates text formulas against a market-data item and returns the result as text. A formula is
 * rewritten in up to three passes. Each {…} segment is tokenized by Parse, reordered by
 * Infix2Postfix and computed by EvaluatePostfix. Each [cond:a:b] segment is then replaced by a or
 * b, and text starting with '$' is folded into True or False from its 0/1 digits. Spans marked
 * SM$…EM$ and SSUB$…ESUB$ first go to named functions (option pricing, dates, implied volatility,
 * Log, Sqrt, Exp). All steps share static lists and flags, so Parse must run before Infix2Postfix
 * and that before evaluation; a parallel "Tick" path repeats the pipeline on its own lists.
 */
using System;
using System.Collections;
using EltaDor.DataFeed;
using EltaDor.Framework.Trading;
using EltaDor.Framework;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using System.Globalization;
using System.Collections.Generic;
using EltaDor.Utility.Logging;
using EltaDor.Utility;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Every member is static, so all callers share one set of token lists, flags, colIndex and the
    /// last result. The two lock objects guard only the postfix conversion and evaluation; Parse,
    /// the flags and colIndex are written without a lock.
    /// </summary>
    public sealed class ExpressionEvaluator
    {
        #region Private Types

        /// <summary>
        /// One token of a parsed formula: the text it was read from, a number (0 for operators,
        /// brackets and functions, the looked-up field value for variables, the computed value for
        /// results) and its kind. Being a struct, each Add to an ArrayList boxes a copy, which lets
        /// Parse reuse one variable for every token.
        /// </summary>
        struct Symbol
        {
            public string _name;
            public double _value;
            public Type _type;

            /// <summary>
            /// Returns only the token text, so a Symbol shown as text reads as the formula piece it
            /// came from.
            /// </summary>
            public override string ToString()
            {
                return _name;
            }
        }
        /// <summary>
        /// Same layout as Symbol but used only by the Tick pipeline. Its lists are cast to
        /// SymbolTick, so a Symbol must never be added to them and the reverse.
        /// </summary>
        struct SymbolTick
        {
            public string _name;
            public double _value;
            public Type _type;

            public override string ToString()
            {
                return _name;
            }
        }
        /// <summary>
        /// Value and Variable are operands read from the formula; Result marks an operand produced
        /// by an operation; Error carries its message in _name. Bracket covers the six bracket
        /// characters and also '='.
        /// </summary>
        enum Type { Variable, Value, UnaryOperator, Operator, Function, Result, Bracket, Comma, Error }
        #endregion

        #region Private Fields
            

        /// <summary>
        /// Set by EvaluatePostfix when an operation returns an Error symbol; CalculateValues then
        /// reports -1. Parse and EvaluatePostfix both clear it at their start.
        /// </summary>
        private static bool _bError = false;
        /// <summary>
        /// Tick counterpart of _bError. TickEvaluatePostfix also sets it when the scan throws, for
        /// example when an operator finds an empty stack.
        /// </summary>
        private static bool _bErrortick = false;
        /// <summary>
        /// While false, EvaluatePostfix returns the raw value instead of rounding it to 2 or 4
        /// decimals. EvaluateCustomExpression clears it when an SSUB$ span is present, and both
        /// ParseEquation overloads set it back to true before they return.
        /// </summary>
        private static bool _isRoundingRequired = true;
        /// <summary>
        /// Tick counterpart of _isRoundingRequired: cleared by TickEvaluateCustomExpression for
        /// SSUB$ spans and restored by TickParseEquation.
        /// </summary>
        private static bool _istickRoundingRequired = true;

        /// <summary>
        /// Message of the last failed operation, such as "Divide by Zero.", shared by both
        /// pipelines. Parse and TickParse reset it to "None".
        /// </summary>
        private static string _sErrorDescription = "None";
        /// <summary>
        /// Prefix for the error-logger context; GBlackScholesImplied appends "8" to it.
        /// </summary>
        private static string strMessageString = "Framework.Services.ExpressionEvaluator.";

        /// <summary>
        /// Holds the last result of either postfix evaluator. EvaluatePostfix resets it to 0 first,
        /// so a final stack without exactly one item gives 0 there.
        /// </summary>
        private static double _result = 0.0;
        /// <summary>
        /// Infix tokens written by Parse, in reading order. Infix2Postfix reads a clone of this
        /// list.
        /// </summary>
        private static ArrayList _equation = new ArrayList();
        /// <summary>
        /// Postfix tokens appended by Infix2Postfix and read through a clone by EvaluatePostfix.
        /// Only Parse clears it, so each conversion must follow a fresh Parse or the new tokens
        /// land after the old ones.
        /// </summary>
        private static ArrayList _postfix = new ArrayList();

        /// <summary>
        /// Infix tokens of the Tick pipeline, written by TickParse and read by TickInfix2Postfix.
        /// </summary>
        private static ArrayList _equationtick = new ArrayList();
        /// <summary>
        /// Postfix tokens of the Tick pipeline; cleared by TickParse, filled by TickInfix2Postfix,
        /// read by TickEvaluatePostfix.
        /// </summary>
        private static ArrayList _postfixtick = new ArrayList();

        /// <summary>
        /// Serves as the lock in TickEvaluatePostfix and is then made to reference _postfixtick
        /// itself, with no copy. A later call therefore locks whatever list this field references
        /// at that moment.
        /// </summary>
        private static ArrayList _postfixnew = new ArrayList();
        /// <summary>
        /// Lock target in TickInfix2Postfix, then reassigned to reference _equationtick, the same
        /// way _postfixnew is reassigned.
        /// </summary>
        private static ArrayList _equationnew = new ArrayList();

        /// <summary>
        /// Snapshot of _postfix taken under objLockPostfix, so the evaluation loop walks a copy of
        /// the list and not the shared one.
        /// </summary>
        private static ArrayList _postfixTemp = new ArrayList();
        /// <summary>
        /// Snapshot of _equation taken under objLockInfixToPostfix for the same reason.
        /// </summary>
        private static ArrayList _equationTemp = new ArrayList();

        /// <summary>
        /// Guards the clone-and-convert step in Infix2Postfix.
        /// </summary>
        private static object objLockInfixToPostfix = new object(); 
        /// <summary>
        /// Guards the clone-and-evaluate step in EvaluatePostfix.
        /// </summary>
        private static object objLockPostfix = new object();  
        #endregion

        #region Public Variable
        /// <summary>
        /// Volatility in percent. When it is nonzero, the "Volitility" lookups use it instead of
        /// computing one: custom functions print it with two decimals, and GetValue and
        /// GetTickValue divide it by 100.
        /// </summary>
        public static double ImpliedVolatility = 0.0;

        /// <summary>
        /// Set by the three-argument ParseEquation and reset to 0 by the two-argument one. When it
        /// equals one of the six values tested in Parse and EvaluatePostfix, a PreviousClose name
        /// is looked up differently and zero operands force a zero result.
        /// </summary>
        static int colIndex = 0;
        /// <summary>
        /// Set by EvaluatePostfix in the colIndex mode when a binary operation has a zero operand,
        /// and cleared when a later binary operation has none. The three-argument ParseEquation
        /// clears it first and returns "" if it is still set at the end.
        /// </summary>
        static bool AnyZeroVal = false;  
        #endregion
         
        #region  Private Function
        /// <summary>
        /// Ranks a token for Infix2Postfix. The kind is checked first (bracket 7, function 5, unary
        /// 4, comma 0), then the name (^ 3, * / % 2, + - 1), and anything else gets -1. Stacked
        /// operators with rank greater than or equal to the incoming one are emitted first, so
        /// equal ranks associate left: "8-3-2" becomes 8 3 - 2 -, giving 3.
        /// </summary>
        private static int Precedence(Symbol sym)
        {
            switch (sym._type)
            {
                case Type.Bracket:
                    return 7;

                case Type.Function:
                    return 5;

                case Type.UnaryOperator:
                    return 4;

                case Type.Comma:
                    return 0;
            }
            switch (sym._name)
            {
                case "^":
                    return 3;

                case "/":
                case "*":
                case "%":
                    return 2;

                case "+":
                case "-":
                    return 1;
            }
            return -1;
        }


        /// <summary>
        /// Same ranking for Tick tokens. It must stay equal to Precedence so both pipelines order
        /// operators alike.
        /// </summary>
        private static int Precedencetick(SymbolTick sym)
        {
            switch (sym._type)
            {
                case Type.Bracket:
                    return 7;

                case Type.Function:
                    return 5;

                case Type.UnaryOperator:
                    return 4;

                case Type.Comma:
                    return 0;
            }
            switch (sym._name)
            {
                case "^":
                    return 3;

                case "/":
                case "*":
                case "%":
                    return 2;

                case "+":
                case "-":
                    return 1;
            }
            return -1;
        }

        #endregion

        #region FairValue Calcultion
            /// <summary>
            /// Computes spot × e^(((r − d)/100)/365 × t), with both rates in percent and t in days.
            /// Example: spot 100, r 7, d 0, t 365 gives exponent 0.07 and 107.2508. A NaN result
            /// becomes 0. Otherwise the value is rounded to 4 decimals and passed through
            /// current-culture text and back.
            /// </summary>
            public static double calculateFairValue(double spotValue,double interestRate,double dividendYield,double ContractDays)
            {
                double q = spotValue;
                double r = interestRate;
            double d = dividendYield;
            double t = ContractDays;

                double Value = (r / 100 - d / 100) / 365 * t;
                double fv = q * Math.Pow(Math.E, Value);
                if (Double.IsNaN(fv))
                {
                    return 0;
                }
                else
                {
                    string interimFV = Math.Round(fv, 4).ToString();
                    return Convert.ToDouble(interimFV);
                }
            }
        #endregion

        #region Public Functions       

        /// <summary>
        /// Entry point for one formula with no column context. It resets colIndex to 0, so the
        /// zero-aware mode is off, returns "" for a null item, and routes SM$ text to the
        /// custom-function path and everything else to EvaluateExpression. An exception is
        /// swallowed before the assignment completes, so the caller then gets the input text back
        /// unchanged.
        /// </summary>
        public static string ParseEquation(string expression, object obj)
        {
            try
            {
                colIndex = 0;
                if (obj == null)
                {
                    return "";
                }
                if (expression.Contains("SM$"))
                {
                    expression = RetreiveCustomExpression(expression, obj as QuotePacket);
                }
                else
                {
                    expression = EvaluateExpression(expression, obj);
                }
            }
            catch
            {
            }
            // Restores rounding, which an SSUB$ span in the custom path may have switched off, so
            // the next call starts with rounding on.
            _isRoundingRequired = true;
            return expression;
        }

        /// <summary>
        /// Entry point with a column index. The index is stored in the shared colIndex, so Parse
        /// and EvaluatePostfix see it. AnyZeroVal is cleared first so a flag left by an earlier
        /// call cannot blank this result. colIndex keeps this value after the call until the next
        /// two-argument ParseEquation resets it.
        /// </summary>
        public static string ParseEquation(string expression, object obj, int colindex)
        {
            try
            {
                ExpressionEvaluator.colIndex = colindex;
                AnyZeroVal = false;
                if (obj == null)
                {
                    return "";
                }
                if (expression.Contains("SM$"))
                {
                    expression = RetreiveCustomExpression(expression, obj as QuotePacket);
                }
                else
                {
                    expression = EvaluateExpression(expression, obj);
                }
            }
            catch
            {
            }
            _isRoundingRequired = true;
            colindex = 0;
            
                // When the zero-aware mode saw a zero operand in the last binary operation, the
                // whole result is replaced by "", even if the evaluation itself succeeded.
                if (AnyZeroVal)
                {
                    expression = "";
                }
            
            return expression;
        }
        
        //Tick Calculation
        public static string TickParseEquation(string expression, object obj)
        {
            // Tick entry: the same routing to the Tick custom or plain path, without the null
            // check or any colIndex handling. Exceptions are swallowed and the input is returned,
            // and Tick rounding is switched back on afterwards.
            try
            {
                if (expression.Contains("SM$"))
                {
                    expression = TickRetreiveCustomExpression(expression, obj as QuotePacket);
                }
                else
                {
                    expression = TickEvaluateExpression(expression, obj);
                }
            }
            catch
            {
            }
            _istickRoundingRequired = true;
            return expression;
        }
        #endregion

        #region Public functions for Custom Fields   Calculation
        /// <summary>
        /// Handles a custom formula that holds ':'. Each ':'-separated part is evaluated on its
        /// own; parts without SM$ come back unchanged. The parts are rejoined with ':' and wrapped
        /// in square brackets, so ParseEquation reads the whole as one logical segment "cond:a:b"
        /// and returns a or b. Without ':' the formula is a single custom expression.
        /// </summary>
        private static string RetreiveCustomExpression(string expression, QuotePacket obj)
        {
            string fullexpression = "";
            if (expression.Contains(":"))
            {
                fullexpression = "";
                string[] expressionarr = expression.Split(':');
                for (int i = 0; i < expressionarr.Length; i++)
                {
                    fullexpression = fullexpression + EvaluateCustomExpression(expressionarr[i], obj) + ":";
                }
                // Drops the ':' appended after the last part, so the joined text has exactly one
                // ':' between parts.
                fullexpression = fullexpression.Remove(fullexpression.LastIndexOf(":"), 1);
                fullexpression = ParseEquation("[" + fullexpression + "]", obj);
                return fullexpression;
            }
            expression = EvaluateCustomExpression(expression, obj);
            return expression;
        }

        /// <summary>
        /// Tick form of RetreiveCustomExpression. The parts go through
        /// TickEvaluateCustomExpression, but the joined segment is evaluated by the non-tick
        /// ParseEquation, which uses the shared non-tick lists and resets colIndex to 0.
        /// </summary>
        private static string TickRetreiveCustomExpression(string expression, QuotePacket obj)
        {
            string fullexpression = "";
            if (expression.Contains(":"))
            {
                fullexpression = "";
                string[] expressionarr = expression.Split(':');
                for (int i = 0; i < expressionarr.Length; i++)
                {
                    fullexpression = fullexpression + TickEvaluateCustomExpression(expressionarr[i], obj) + ":";
                }
                fullexpression = fullexpression.Remove(fullexpression.LastIndexOf(":"), 1);
                fullexpression = ParseEquation("[" + fullexpression + "]", obj);
                return fullexpression;
            }
            expression = TickEvaluateCustomExpression(expression, obj);
            return expression;
        }
                                  
        /// <summary>
        /// Replaces the first SM$…EM$ span with the value of the function it names. Inside the
        /// span, a name and an argument are split by '#', for example "CND#{x}". Most names return
        /// their text at once. CND, ND and spans without '#' put their result back into the
        /// formula, which is then evaluated through ParseEquation and printed with four decimals.
        /// Exceptions are not caught here and go to the ParseEquation that called this.
        /// </summary>
        private static string EvaluateCustomExpression(string expression,QuotePacket obj)
        {
            string tempexpression = "";
            string exchange = "";
            if (expression.Contains("="))
            {
                // Text after the last '=' in the formula, trimmed. The ShortName, AuctionNumber
                // and Status cases compare it with a field: "SM$Status#xEM$=Open" tests whether
                // Status equals "Open".
                tempexpression = expression.Substring(expression.LastIndexOf("=") + 1).Trim();
            }
            string StartExp = "";
            string StrippedExpression = "";
            string result = "";
            if (expression.Contains("SM$"))
            {
                exchange = obj.getFieldValue("Exchange");
                int endindex = expression.IndexOf("EM$");
                // The span runs from the first SM$ to the first EM$ including its three
                // characters. If EM$ is missing or comes before SM$, the length is negative and
                // Substring throws.
                StartExp = expression.Substring(expression.IndexOf("SM$"), endindex + 3 - expression.IndexOf("SM$"));
                StrippedExpression = StartExp.Replace("SM$", "").Replace("EM$", "");
                // A nested SSUB$ span is computed first, so a function argument can be a Log, Sqrt
                // or Exp result. Rounding is switched off for the rest of this ParseEquation call.
                if (StrippedExpression.Contains("SSUB$"))
                {
                    _isRoundingRequired = false;
                    StrippedExpression = EvaluateSubExpression(StrippedExpression, obj);
                }
                // EvaluateSubExpression returns exactly "0" when a Log argument is zero, so that
                // case ends here as "0.0000" without looking for a function name.
                if (StrippedExpression == "0")
                {
                    return double.Parse(StrippedExpression).ToString("0.0000");
                }
                else
                {
                    char[] delim = { '#' };
                    string[] functionParts = null;
                    functionParts = StrippedExpression.Split(delim);
                    // Only the name in part 0 and the argument in part 1 are used. Text with no
                    // '#' skips the switch, so result stays "" and the span is simply cut out of
                    // the formula.
                    if (functionParts.Length > 1)
                    {
                        switch (functionParts[0])
                        {
                            case "CND":
                                // The argument goes through the plain evaluator, so braces and
                                // brackets inside it work. A result of -1 (the error value),
                                // infinity or NaN gives "0" instead of calling CND.
                                double cndArgument = double.Parse(ExpressionEvaluator.EvaluateExpression(functionParts[1], obj));
                                if (cndArgument != -1.0 && !double.IsInfinity(cndArgument) && !double.IsNaN(cndArgument))
                                {
                                    // When the argument prints in exponent form, the CND result is
                                    // written through DoubleToString, so the text put back into
                                    // the formula has no exponent for Parse to split.
                                    if(cndArgument.ToString().Contains("E"))
                                        result = DoubleToString(ExpressionEvaluator.CND(cndArgument)); 
                                    else
                                    result = ExpressionEvaluator.CND(cndArgument).ToString();
                                }
                                else
                                {
                                    result = "0";
                                }
                                break;
                            case "ND":
                                // Same guards as CND, applied to the normal density ND.
                                double ndArgument = double.Parse(ExpressionEvaluator.EvaluateExpression(functionParts[1], obj));
                                if (ndArgument != -1.0 && !double.IsInfinity(ndArgument) && !double.IsNaN(ndArgument))
                                {
                                    if (ndArgument.ToString().Contains("E"))
                                        result = DoubleToString(ExpressionEvaluator.ND(ndArgument));
                                    else
                                    result = ExpressionEvaluator.ND(ndArgument).ToString(); 
                                }
                                else
                                {
                                    result = "0";
                                }
                                break;
                            case "ExpiryDate":
                                // Prints the expiry as day, abbreviated month and four-digit year
                                // with no separators; an empty expiry gives "".
                                if (obj.getFieldValue("ExpiryDate") != "" && obj.getFieldValue("ExpiryDate") != null)
                                {
                                    DateTime d = Convert.ToDateTime(obj.getFieldValue("ExpiryDate"));
                                    return d.ToString("ddMMMyyyy");
                                }
                                else
                                {
                                    return "";
                                }
                            case "LTT":
                                // The last trade time is parsed with the French culture, so day
                                // comes before month. NoCurrentDateDefault stops a time-only value
                                // from taking today's date. The result is printed as 12-hour time
                                // then day/month/two-digit year. An empty field, or one holding
                                // the fixed timestamp text tested here, gives "".
                                if (obj.getFieldValue("LastTradeTime") != "" && obj.getFieldValue("LastTradeTime") != null && !obj.getFieldValue("LastTradeTime").Contains("01/01/1980 00:00:00"))
                                {
                                    IFormatProvider culture = new System.Globalization.CultureInfo("fr-FR", true);
                                    DateTime a = DateTime.Parse(obj.getFieldValue("LastTradeTime").ToString(), culture, System.Globalization.DateTimeStyles.NoCurrentDateDefault);

                                    return a.ToString("hh:mm:ss tt dd/MMM/yy");
                                }
                                else
                                {
                                    return "";
                                }

                            case "DaysofExpiry":
                                // Whole days from today to SerExp, printed with two decimals: 30
                                // days gives "30.00". An expiry already past gives a negative
                                // count, and a SerExp that cannot be read as a date throws.
                                TimeSpan endDate = Convert.ToDateTime(obj.getFieldValue("SerExp")) - DateTime.Today;
                                return endDate.Days.ToString("0.00");
                            case "BuySellIndicator":
                                // For a call, val = underlying − strike − LTP; for a put, val =
                                // strike − underlying − LTP. Example: call, underlying 110, strike
                                // 100, LTP 8 gives 2, so "Buy". Missing prices or another option
                                // type leave val at 0, which gives "Sell".
                                double val = 0.0;
                                if (!string.IsNullOrEmpty(obj.getFieldValue("UnderlyingPrice")) && !string.IsNullOrEmpty(obj.getFieldValue("StrikePrice")))
                                {
                                    if (obj.getFieldValue("OptionType").Equals("CE"))
                                    {
                                        val = ((Convert.ToDouble(obj.getFieldValue("UnderlyingPrice")) - Convert.ToDouble(obj.getFieldValue("StrikePrice"))) - GetValue("LTP", obj));
                                    }
                                    else if (obj.getFieldValue("OptionType").Equals("PE"))
                                    {
                                        val = ((Convert.ToDouble(obj.getFieldValue("StrikePrice")) - Convert.ToDouble(obj.getFieldValue("UnderlyingPrice"))) - GetValue("LTP", obj));
                                    }
                               }
                                if (val > 0)
                                {
                                    return "Buy";
                                }
                                else
                                {
                                    return "Sell";
                                }
                            case "Volitility":
                                // A preset ImpliedVolatility wins; otherwise the volatility is
                                // solved from the packet's underlying, strike, days and LTP.
                                if (ImpliedVolatility != 0)
                                {
                                    return ImpliedVolatility.ToString("0.00");
                                }
                                double vol = Volatility(obj);
                                return vol.ToString("0.00");
                            case "BuyVolatility":
                                // Solves volatility from the bid price for "Buy" and from the
                                // offer price for "Sell", both printed with two decimals.
                                double buyVol = BuySellVolatility("Buy", obj);
                                return buyVol.ToString("0.00");
                            case "SellVolatility":
                                double sellVol = BuySellVolatility("Sell", obj);
                                return sellVol.ToString("0.00");
                            case "InterestRate":
                                // Returns the preference rate as stored, with two decimals.
                                // GetValue divides the same value by 100.
                                double intRate = PreferencesController.InterestRate;
                                return intRate.ToString("0.00");
                            case "DividendYield":
                                double div = PreferencesController.Dividend;
                                return div.ToString("0.00");
                            case "StrikePrice":
                                // An empty, null or "XX" option type means the item is not an
                                // option and gives "". The three listed exchange codes get four
                                // decimals and all others two.
                                if (obj.getFieldValue("OptionType") != "" && obj.getFieldValue("OptionType") != null && obj.getFieldValue("OptionType") != "XX")
                                {
                                    if (obj.getFieldValue("Exchange").Equals("CDNSE") || obj.getFieldValue("Exchange").Equals("CDBSE") || obj.getFieldValue("Exchange").Equals("MCXSX"))
                                    {
                                            decimal strkPrice = Convert.ToDecimal(obj.getFieldValue("StrikePrice"));
                                            return strkPrice.ToString("0.0000");
                                    }
                                    else
                                        return Convert.ToDecimal(obj.getFieldValue("StrikePrice")).ToString("0.00");
                                }
                                return "";
                            case "OptionType":
                                if (obj.getFieldValue("OptionType") != null && obj.getFieldValue("OptionType") != "XX")
                                {
                                    return Convert.ToString(obj.getFieldValue("OptionType"));
                                }
                                return "";
                            case "FairValue":
                                // Applies only to named, non-EQUITY instruments whose name is
                                // longer than two characters. GetValue("Days") returns a year
                                // fraction, so the factor 365 turns it back into days: 73 days
                                // gives 0.2 and then 73. A fair value of 0 gives "".
                                if (!string.IsNullOrEmpty(obj.getFieldValue("InstrumentName")) && !obj.getFieldValue("InstrumentName").Equals("EQUITY")
                                    && obj.getFieldValue("InstrumentName").Length>2)
                                {
                                    double FVFAve = calculateFairValue(GetValue("LTP", obj), PreferencesController.InterestRate, PreferencesController.Dividend, GetValue("Days", obj) * 365);
                                    if (FVFAve != 0)
                                    {
                                        // The same three exchange codes as StrikePrice get four
                                        // decimals; every other exchange gets two.
                                        if (exchange == "CDNSE" || exchange=="MCXSX" ||exchange.Equals("CDBSE"))
                                        {
                                            return FVFAve.ToString("0.0000");
                                        }
                                        else if (!(exchange == "CDNSE") && !(exchange == "MCXSX") && !exchange.Equals("CDBSE"))
                                        {
                                            return FVFAve.ToString("0.00");
                                        }
                                    } 
                                }
                                return "";
                            case "ShortName":
                                // Returns the text "true" or "false" rather than a number,
                                // depending on whether the text after '=' equals the packet's
                                // ScripCode.
                                if (tempexpression.Equals(obj.ScripCode))
                                {
                                    return "true";
                                }
                                else
                                    return "false";
                            case "AuctionNumber":
                                if (tempexpression.Equals(obj.getFieldValue("AuctionNumber")))
                                {
                                    return "true";
                                }
                                else
                                    return "false";
                            case "Status":
                                if (tempexpression.Equals(obj.getFieldValue("Status")))
                                {
                                    return "true";
                                }
                                else
                                    return "false";
                            default:
                                // An unknown function name turns the whole formula into "".
                                return "";
                        }
                    }
                }
                // Only the CND and ND cases, and spans without '#', reach here. The span is
                // replaced by its result, any further SM$ span or SSUB$ span is resolved the same
                // way, and the rest is computed by ParseEquation. That nested ParseEquation call
                // resets colIndex and switches rounding back on.
                expression = expression.Replace(StartExp, result);
                if (expression.Contains("SM$"))
                {
                    expression = EvaluateCustomExpression(expression, obj);
                }
                if (expression.Contains("SSUB$"))
                {
                    expression = EvaluateSubExpression(expression, obj);
                }
                expression = ExpressionEvaluator.ParseEquation(expression,obj);
                // Both branches print four decimals: 1.23456789 gives "1.2346", and "1E+20" is
                // printed in full. Text that is not a number makes double.Parse throw, and the
                // calling ParseEquation then returns its input unchanged.
                if (expression.Contains("E+"))
                {
                    expression = double.Parse(expression).ToString("0.0000");
                }
                else
                {
                    expression = double.Parse(expression).ToString("0.0000");
                }

            }
            return expression;

        }
        /// <summary>
        /// Writes a double as plain decimal text with no exponent. The round-trip "R" text is used
        /// when it has no 'E'; otherwise the G17 text when that has none. Failing both, the
        /// mantissa digits are shifted by the exponent. Example: 1.5E-05 gives mantissa "15", point
        /// position 1 − 5 = −4, five zeros in front, result "0.000015".
        /// </summary>
        private static string DoubleToString(double d)
        {
            string s = d.ToString("R", CultureInfo.InvariantCulture).Replace(",","");
            int i = s.IndexOf('E');
            if (i < 0) return s;         // No 'E'
            // G17 writes up to 17 significant digits and may avoid the exponent where "R" used
            // one; its text is taken whenever it has no 'E'.
            string g17Text = d.ToString("G17", CultureInfo.InvariantCulture);
            if(!g17Text.Contains("E"))
            return g17Text.Replace(",", "");

            //-------- Either the ending 'E' must go, or the decimal-point is somewhere else:
            string mantissa = s.Substring(0, i);
            // Exponent part after 'E', with its sign: "-05" gives −5 and "+20" gives 20.
            int Epow = Convert.ToInt32(s.Substring(i + 1));
            i = mantissa.IndexOf('.');
            // With no decimal point, the point sits after the last mantissa digit; otherwise the
            // point is removed and its index kept as the position.
            if (i < 0)
                i = mantissa.Length;            // Is 'E' without decimal-point ==> no trailing zero's
            else mantissa = mantissa.Replace(".", "");
            // Moves the point by the exponent. For 1E+20 the position goes from 1 to 21, past the
            // single digit "1".
            i += Epow;                      // position of decimal-point (if any)
            //-------- Now we only need to know how many leading 0's are needed to be inserted to make sure that the "0." before the first digit
            while (i < 1) { mantissa = "0" + mantissa; ++i; }
            while (i > mantissa.Length) mantissa += "0";
            // A point at the very end needs no fraction, so 1E+20 returns "100000000000000000000".
            if (i == mantissa.Length) return mantissa;// no decimal point needed ==> return
            return string.Format("{0}.{1}", mantissa.Substring(0, i), mantissa.Substring(i));
        }

        /// <summary>
        /// Tick form of EvaluateCustomExpression, with the same span handling and rounding switch.
        /// It differs in a few cases: LTT returns the raw Date field, StrikePrice always has two
        /// decimals, FairValue only needs a non-empty instrument name, LastUpdateTime is added and
        /// BuySellIndicator is absent. After a CND or ND result it continues with the non-tick
        /// EvaluateCustomExpression and ParseEquation.
        /// </summary>
        private static string TickEvaluateCustomExpression(string expression, QuotePacket obj)
        {
            string tempexpression = "";
            string exchange = "";
            if (expression.Contains("="))
            {
                tempexpression = expression.Substring(expression.LastIndexOf("=") + 1).Trim();
            }
            string StartExp = "";
            string StrippedExpression = "";
            string result = "";
            if (expression.Contains("SM$"))
            {
                exchange = obj.getFieldValue("Exchange");
                int endindex = expression.IndexOf("EM$");
                StartExp = expression.Substring(expression.IndexOf("SM$"), endindex + 3 - expression.IndexOf("SM$"));
                StrippedExpression = StartExp.Replace("SM$", "").Replace("EM$", "");
                if (StrippedExpression.Contains("SSUB$"))
                {
                    _istickRoundingRequired = false;
                    StrippedExpression = EvaluateSubExpression(StrippedExpression, obj);
                }

                if (StrippedExpression == "0")
                {
                    return double.Parse(StrippedExpression).ToString("0.0000");
                }
                else
                {
                    char[] delim = { '#' };
                    string[] functionParts = null;
                    functionParts = StrippedExpression.Split(delim);

                    if (functionParts.Length > 1)
                    {
                        switch (functionParts[0])
                        {
                            case "CND":
                               double cndArgument = double.Parse(ExpressionEvaluator.EvaluateExpression(functionParts[1], obj));
                                if (cndArgument != -1.0 && !double.IsInfinity(cndArgument) && !double.IsNaN(cndArgument))
                                {
                                    if(cndArgument.ToString().Contains("E"))
                                        result=DoubleToString(ExpressionEvaluator.CND(cndArgument));
                                    else
                                    result = ExpressionEvaluator.CND(cndArgument).ToString();
                                }
                                else
                                {
                                    result = "0";
                                }
                                break;
                            case "ND":
                                double ndArgument = double.Parse(ExpressionEvaluator.EvaluateExpression(functionParts[1], obj));
                                if (ndArgument != -1.0 && !double.IsInfinity(ndArgument) && !double.IsNaN(ndArgument))
                                {
                                    if(ndArgument.ToString().Contains("E"))
                                        result=DoubleToString(ExpressionEvaluator.ND(ndArgument));
                                    else
                                    result = ExpressionEvaluator.ND(ndArgument).ToString();
                                }
                                else
                                {
                                    result = "0";
                                }
                                break;
                            case "ExpiryDate":
                                if (obj.getFieldValue("ExpiryDate") != "" && obj.getFieldValue("ExpiryDate") != null)
                                {
                                    DateTime d = Convert.ToDateTime(obj.getFieldValue("ExpiryDate"));
                                    return d.ToString("ddMMMyyyy");
                                }
                                else
                                {
                                    return "";
                                }
                            case "LTT":
                                // Returns the packet's Date field as it stands, without parsing or
                                // reformatting.
                                return obj.getFieldValue("Date");

                            case "DaysofExpiry":
                                TimeSpan endDate = Convert.ToDateTime(obj.getFieldValue("SerExp")) - DateTime.Today;
                                return endDate.Days.ToString("0.00");
                            case "Volitility":
                                if (ImpliedVolatility != 0)
                                {
                                    return ImpliedVolatility.ToString("0.00");
                                }
                                double vol = Volatility(obj);
                                return vol.ToString("0.00");
                            case "BuyVolatility":
                                double buyVol = BuySellVolatility("Buy", obj);
                                return buyVol.ToString("0.00");
                            case "SellVolatility":
                                double sellVol = BuySellVolatility("Sell", obj);
                                return sellVol.ToString("0.00");
                            case "InterestRate":
                                double intRate = PreferencesController.InterestRate;
                                return intRate.ToString("0.00");
                            case "DividendYield":
                                double div = PreferencesController.Dividend;
                                return div.ToString("0.00");
                            case "StrikePrice":
                                if (obj.getFieldValue("OptionType") != "" && obj.getFieldValue("OptionType") != null && obj.getFieldValue("OptionType") != "XX")
                                {
                                    return Convert.ToDecimal(obj.getFieldValue("StrikePrice")).ToString("0.00");
                                }
                                return "";
                            case "OptionType":
                                if (obj.getFieldValue("OptionType") != null && obj.getFieldValue("OptionType") != "XX")
                                {
                                    return Convert.ToString(obj.getFieldValue("OptionType"));
                                }
                                return "";
                            case "FairValue":
                                // Unlike the non-tick case, EQUITY and short instrument names are
                                // not excluded; any non-empty name qualifies.
                                if (!string.IsNullOrEmpty(obj.getFieldValue("InstrumentName")))
                                {
                                double FVF = calculateFairValue(GetValue("LTP", obj), PreferencesController.InterestRate, PreferencesController.Dividend, GetValue("Days", obj) * 365);
                                    if (FVF != 0)
                                    {
                                        if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                        {
                                            return FVF.ToString("0.0000");
                                        }
                                        else if (!(exchange == "CDNSE") && !(exchange == "MCXSX") && !exchange.Equals("CDBSE"))
                                        {
                                            return FVF.ToString("0.00");
                                        }
                                    }
                                }
                                return "";
                            case "LastUpdateTime":
                                // Uses the local clock at the moment of evaluation, in 24-hour
                                // form with a colon after the seconds; it does not depend on the
                                // packet.
                                return DateTime.Now.ToString("HH:mm:ss: dd/MM/yyyy");

                            case "ShortName":
                                if (tempexpression.Equals(obj.ScripCode))
                                {
                                    return "true";
                                }
                                else
                                    return "false";
                            case "AuctionNumber":
                                if (tempexpression.Equals(obj.getFieldValue("AuctionNumber")))
                                {
                                    return "true";
                                }
                                else
                                    return "false";

                            case "Status":
                                if (tempexpression.Equals(obj.getFieldValue("Status")))
                                {
                                    return "true";
                                }
                                else
                                    return "false";
                            default:
                                return "";
                        }
                    }
                }
                // The rest of the formula goes through the non-tick EvaluateCustomExpression and
                // ParseEquation, so it uses the shared non-tick lists and flags.
                expression = expression.Replace(StartExp, result);
                if(expression.Contains("SM$"))
                {
                    expression=EvaluateCustomExpression(expression, obj); 
                }
                if (expression.Contains("SSUB$"))
                {
                    expression=EvaluateSubExpression(expression, obj); 
                }
                expression = ExpressionEvaluator.ParseEquation(expression, obj);
                if (expression.Contains("E+"))
                {
                    expression = double.Parse(expression).ToString("0.0000");
                }
                else
                {
                    expression = double.Parse(expression).ToString("0.0000");
                }
                
            }
            return expression;

        }

        /// <summary>
        /// Replaces the first SSUB$…ESUB$ span with Log, Sqrt or Exp of its argument. The argument
        /// after '#' is computed by the plain evaluator first. The method then recurses while any
        /// SSUB$ remains, so each pass resolves one span from left to right. An unknown name gives
        /// "", which cuts the span out.
        /// </summary>
        private static string EvaluateSubExpression(string subExpression, object qp)
        {
            string result = "";
            string StripedExp = "";

            int end = subExpression.IndexOf("ESUB$");
            // The span runs from the first SSUB$ to the first ESUB$ including its five characters.
            // A missing or earlier ESUB$ gives a negative length and Substring throws.
            string StartExp = subExpression.Substring(subExpression.IndexOf("SSUB$"), (end + 5) - (subExpression.IndexOf("SSUB$")));
            StripedExp = StartExp.Replace("SSUB$", "").Replace("ESUB$", "");

            char[] delim = { '#' };
            string[] functionParts = null;
            functionParts = StripedExp.Split(delim);

            if (functionParts.Length > 0)
            {
                switch (functionParts[0])
                {
                    case "Log":
                        // A zero argument makes Math.Log return negative infinity. In that case
                        // the whole subexpression, not only this span, becomes "0", which
                        // EvaluateCustomExpression recognises.
                        double val = Math.Log(double.Parse(EvaluateExpression(functionParts[1], qp)));
                        if (Double.IsInfinity(val))
                        {
                            return "0";
                        }
                        else 
                        {
                            result = val.ToString();
                            break;
                        }
                    case "Sqrt":
                        // Square root of the computed argument, written back as current-culture
                        // text; for example 2.25 gives "1.5".
                        double res =Math.Sqrt(double.Parse(EvaluateExpression(functionParts[1], qp)));
                        result = res.ToString();
                        break;
                    case "Exp":
                        // e raised to the computed argument; for example 0 gives "1".
                        result = Math.Exp(double.Parse(EvaluateExpression(functionParts[1], qp))).ToString();
                        break;
                    
                }

            }

            // Replace changes every copy of the same span text at once, so two identical spans
            // cost only one computation.
            subExpression = subExpression.Replace(StartExp, result);
            if (subExpression.Contains("SSUB$"))
            {
                subExpression = EvaluateSubExpression(subExpression, qp);
            }
            return subExpression;
        }


        #endregion

        #region Main Execution Functions
        /// <summary>
        /// Plain evaluation. A trailing '=' is dropped first. Each distinct {…} segment is computed
        /// and its text put in place, then each [cond:a:b] segment is replaced by a or b. Text then
        /// starting with '$' is folded into "True" or "False". Example: "[{LTP}&gt;100:1:0]" with
        /// LTP 120 becomes "[120&gt;100:1:0]" and then "1". Anything else is returned as the
        /// rewritten text.
        /// </summary>
        private static string EvaluateExpression(string expression, object obj)
        {
            //Check if the expression has the trailing '='. If so, remove it.
            if (expression.Length > 0 && expression[expression.Length - 1] == '=')
            {
                expression = expression.Remove(expression.Length - 1, 1);
            }

            // Segments come back without duplicates, which matters because the Replace below
            // changes every copy of a segment at once.
            ArrayList CalculatingExpressions = GetCalculatingExpressions(expression);

            // The value list is built in the same order as the segment list, so index loopcnt
            // pairs each segment with its value.
            ArrayList CalculatingExpressionValues = GetCalculatingExpressionValues(CalculatingExpressions, obj);

            for (int loopcnt = 0; loopcnt < CalculatingExpressions.Count; loopcnt++)
            {
                expression = expression.Replace("{" + CalculatingExpressions[loopcnt].ToString() + "}", CalculatingExpressionValues[loopcnt].ToString());
            }

            // Logical segments are collected only after the braces are replaced, so their
            // conditions already hold numbers.
            ArrayList LogicalExpressions = GetLogicalExpressions(expression);

            ArrayList LogicalExpressionValues = GetLogicalExpressionValues(LogicalExpressions);

            for (int loopcnt = 0; loopcnt < LogicalExpressions.Count; loopcnt++)
            {
                expression = expression.Replace("[" + LogicalExpressions[loopcnt].ToString() + "]", LogicalExpressionValues[loopcnt].ToString());
            }
            
            // Example: "$[{LTP}>100:1:0]&[{Volume}>5:1:0]" with LTP 120 and Volume 3 becomes
            // "$1&0", then "False".
            if (expression.Length > 0 && expression[0] == '$')
            {
                return GetANDOREvaluated(expression.Trim()).ToString();
            }
            return expression;
        }
        /// <summary>
        /// Tick evaluation. Each {…} segment must be a single field name, read by GetTickValue with
        /// no arithmetic. For the two listed source names, a zero first value, or a zero first or
        /// second value, returns "FALSE" at once. Otherwise the flow matches EvaluateExpression,
        /// but the '$' form is folded by GetConditionEvaluated.
        /// </summary>
        private static string TickEvaluateExpression(string expression, object obj)
        {
            if (expression.Length > 0 && expression[expression.Length - 1] == '=')
            {
                expression = expression.Remove(expression.Length - 1, 1);
            }

            ArrayList CalculatingExpressions = GetTickCalculatingExpressions(expression);

            ArrayList CalculatingExpressionValues = GetTickCalculatingExpressionValues(CalculatingExpressions, obj);
            if (CalculatingExpressionValues.Count > 0)
            {
                string exchange = string.Empty;
                // With any segment present, obj must be a QuotePacket here, or the cast throws and
                // TickParseEquation returns its input.
                QuotePacket qP = (QuotePacket)obj;
                exchange = qP.SourceName.ToString();
                double vol, turnover;
                // GetTickValue returns doubles, so the first two values can be unboxed directly as
                // volume and turnover.
                vol = (double)CalculatingExpressionValues[0];
                if (exchange.Equals("MCX") || exchange.Equals("MCXSX"))
                {
                    if (vol.Equals((0.0)))
                    {
                        return "FALSE";
                    }
                }
                if (CalculatingExpressionValues.Count > 1)
                {
                    turnover = (double)CalculatingExpressionValues[1];
                    if (exchange.Equals("MCX") || exchange.Equals("MCXSX"))
                    {
                        if (vol.Equals((0.0)) || turnover.Equals((0.0)))
                        {
                            return "FALSE";
                        }
                    }
                }
            }

            for (int loopcnt = 0; loopcnt < CalculatingExpressions.Count; loopcnt++)
            {
                expression = expression.Replace("{" + CalculatingExpressions[loopcnt].ToString() + "}", CalculatingExpressionValues[loopcnt].ToString());
                
            }

            ArrayList LogicalExpressions = GetTickLogicalExpressions(expression);

            ArrayList LogicalExpressionValues = GetTickLogicalExpressionValues(LogicalExpressions);

            for (int loopcnt = 0; loopcnt < LogicalExpressions.Count; loopcnt++)
            {
                expression = expression.Replace("[" + LogicalExpressions[loopcnt].ToString() + "]", LogicalExpressionValues[loopcnt].ToString());
            }
            if ((expression.Length > 0) && (expression[0] == '$'))
            {
                return GetConditionEvaluated(expression.Trim()).ToString();
            }
            
            return expression;
        }
               
        /// <summary>
        /// Converts the _equation tokens to postfix in _postfix with an operator stack. Operands go
        /// straight out, opening brackets are pushed, and a closing bracket pops operators until an
        /// opening bracket, which is dropped. Unary operators are pushed without popping. Example:
        /// "2+3*4" gives 2 3 4 * +, and "-5+2" gives 5 - 2 +, so the unary minus binds first.
        /// </summary>
        private static void Infix2Postfix()
        {
            try
            {
                lock (objLockInfixToPostfix)
                {
                    Stack operationstack = new Stack();
                    _equationTemp = (ArrayList)_equation.Clone();

                    // Only the first null entry is removed.
                    if (_equationTemp.Count > 0 && _equationTemp.Contains(null))
                    {
                        _equationTemp.Remove(null);
                    }
                    try
                    {
                        // An empty list or a null first entry skips the scan; only the final stack
                        // flush runs.
                        if (_equationTemp != null && _equationTemp.Count > 0 && _equationTemp[0] != null)
                        {
                            foreach (Symbol sym in _equationTemp)
                            {
                                if (sym._type == Type.Value || sym._type == Type.Variable)
                                {
                                    _postfix.Add(sym);
                                }
                                else if (sym._name == "(" || sym._name == "[" || sym._name == "{")
                                {
                                    operationstack.Push(sym);
                                }
                                else if (sym._name == ")" || sym._name == "]" || sym._name == "}")
                                {
                                    if (operationstack.Count > 0)
                                    {
                                        Symbol st = (Symbol)operationstack.Pop();
                                        while ((operationstack.Count != 0) && st._name != "(" && st._name != "[" && st._name != "{")
                                        {
                                            _postfix.Add(st);
                                            st = (Symbol)operationstack.Pop();
                                        }
                                    }
                                }
                                else if (sym._type == Type.UnaryOperator)
                                {
                                    operationstack.Push(sym);
                                }
                                else
                                {
                                    // Pops the top entry, then keeps emitting while it is an
                                    // operator, function or comma ranked at least as high as the
                                    // incoming token. The check after the loop handles the last
                                    // popped entry, which the loop condition does not emit when
                                    // the stack has emptied. That entry is either emitted or
                                    // pushed back before the new token is pushed.
                                    if (operationstack.Count > 0)
                                    {
                                        Symbol st = (Symbol)operationstack.Pop();
                                        while ((operationstack.Count != 0) && ((st._type == Type.UnaryOperator) || (st._type == Type.Operator) || (st._type == Type.Function) || (st._type == Type.Comma)) && ((Precedence(st) >= Precedence(sym))))
                                        {
                                            _postfix.Add(st);
                                            st = (Symbol)operationstack.Pop();
                                        }
                                        if (((st._type == Type.UnaryOperator) || (st._type == Type.Operator) || (st._type == Type.Function) || (st._type == Type.Comma)) && (Precedence(st) >= Precedence(sym)))
                                        {
                                            _postfix.Add(st);
                                        }
                                        else
                                        {
                                            operationstack.Push(st);
                                        }
                                    }
                                    operationstack.Push(sym);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Whatever remains is emitted top first, including any unmatched opening
                    // bracket. EvaluatePostfix has no branch for Bracket or Function tokens and
                    // passes over them.
                    while (operationstack.Count > 0)
                    {
                        Symbol st = (Symbol)operationstack.Pop();
                        _postfix.Add(st);
                    }
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tick form of Infix2Postfix, working on _equationtick directly instead of a clone. It
        /// returns "TRUE" when the conversion ran and "FALSE" when the scan or the method threw.
        /// Tokens emitted before a failure stay in _postfixtick.
        /// </summary>
        private static string TickInfix2Postfix()
        {
            Stack operationstack = new Stack();

            try
            {
                if (_equationtick.Count > 0 && _equationtick.Contains(null))
                {
                    _equationtick.Remove(null);
                }
                lock (_equationnew)
                {
                    // From here _equationnew and _equationtick reference the same list, so the
                    // loop walks the shared list itself.
                    _equationnew = _equationtick;
                    try
                    {
                        foreach (SymbolTick sym in _equationnew)
                        {
                            if (sym._type == Type.Value || sym._type == Type.Variable)
                            {
                                _postfixtick.Add(sym);
                            }
                            else if (sym._name == "(" || sym._name == "[" || sym._name == "{")
                            {
                                operationstack.Push(sym);
                            }
                            else if (sym._name == ")" || sym._name == "]" || sym._name == "}")
                            {
                                if (operationstack.Count > 0)
                                {
                                    SymbolTick st = (SymbolTick)operationstack.Pop();
                                    while ((operationstack.Count != 0) && st._name != "(" && st._name != "[" && st._name != "{")
                                    {
                                        _postfixtick.Add(st);
                                        st = (SymbolTick)operationstack.Pop();
                                    }
                                }
                            }
                            else if (sym._type == Type.UnaryOperator)
                            {
                                operationstack.Push(sym);
                            }
                            else
                            {
                                if (operationstack.Count > 0)
                                {
                                    SymbolTick st = (SymbolTick)operationstack.Pop();
                                    while ((operationstack.Count != 0) && ((st._type == Type.UnaryOperator) || (st._type == Type.Operator) || (st._type == Type.Function) || (st._type == Type.Comma)) && ((Precedencetick(st) >= Precedencetick(sym))))
                                    {
                                        _postfixtick.Add(st);
                                        st = (SymbolTick)operationstack.Pop();
                                    }
                                    if (((st._type == Type.UnaryOperator) || (st._type == Type.Operator) || (st._type == Type.Function) || (st._type == Type.Comma)) && (Precedencetick(st) >= Precedencetick(sym)))
                                    {
                                        _postfixtick.Add(st);
                                    }
                                    else
                                    {
                                        operationstack.Push(st);
                                    }
                                }
                                operationstack.Push(sym);
                            }
                        }
                    }
                    catch
                    {
                        return "FALSE";
                    }
                    while (operationstack.Count > 0)
                    {
                        SymbolTick st = (SymbolTick)operationstack.Pop();
                        _postfixtick.Add(st);
                    }
                }
                return "TRUE";
            }
            catch (Exception)
            {
                return "FALSE";
            }
        }


        /// <summary>
        /// Tokenizes a formula into _equation with three states: 1 between tokens, 2 inside a
        /// number, 3 inside a name. Numbers and names end at the first character that cannot
        /// continue them. That character is then classified as an operator, comma or bracket. Names
        /// are looked up with GetValue against obj when they end, unless followed by '(', which
        /// makes them functions. Both _equation and _postfix are cleared first.
        /// </summary>
        private static void Parse(string expression, object obj)
        {
            // One struct is reused for every token. Since ArrayList.Add boxes a copy, later
            // changes to sym do not alter tokens already added.
            Symbol sym = new Symbol();
            int state = 1;
            string oper = "";
            _bError = false;
            _sErrorDescription = "None";

            _equation.Clear();
            _postfix.Clear();

            int i;
            
            // Remove all the blank spaces from the epression.
            expression = expression.Trim();
            // Every space is removed, so "LTP * 2" and "LTP*2" give the same tokens, and names
            // cannot contain spaces.
            while ((i = expression.IndexOf(' ')) != -1)
            {
                expression = expression.Remove(i, 1);
            }

            try
            {
                for (int index = 0; index < expression.Length; index++)
                {
                    switch (state)
                    {
                        case 1:
                            //Number or variable or variable starting with number.
                            if (Char.IsNumber(expression[index]))
                            {
                                try
                                {
                                    // A digit at the very end of the text is a number; the loop
                                    // then ends and the last clearance below adds it.
                                    if (expression.Length == (index + 1))
                                    {
                                        state = 2;
                                        oper = oper + expression[index];
                                        continue;
                                    }
                                    // A digit followed by a letter, or by a digit and then a
                                    // letter, starts a name, so "52WeekHigh" becomes a variable.
                                    // Reading past the end throws, and the catch treats the digit
                                    // as the start of a number.
                                    if (Char.IsLetter(expression[index + 1]) || (Char.IsDigit(expression[index + 1]) && Char.IsLetter(expression[index + 2])))
                                    {
                                        state = 3;
                                        oper = oper + expression[index];
                                        continue;
                                    }
                                    else
                                    {
                                        state = 2;
                                        oper = oper + expression[index];
                                        continue;
                                    }
                                }
                                catch
                                {
                                    state = 2;
                                    oper = oper + expression[index];
                                    continue;
                                }
                            }

                            // A letter always starts a name.
                            if (Char.IsLetter(expression[index]))
                            {
                                state = 3;
                                oper = oper + expression[index];
                                continue;
                            }

                            //Symbol is an operator so set type as operator.
                            sym._name = expression[index].ToString();
                            //Default value is 0.
                            sym._value = 0;

                            // ',' is a comma, brackets and '=' are brackets, and any other
                            // character is an operator. It is binary after a value, a variable or
                            // a closing bracket, and unary otherwise. Example: in "3*-2" the '-'
                            // follows '*', so it is unary and the result is −6.
                            switch (sym._name)
                            {
                                case ",":
                                    sym._type = Type.Comma;
                                    break;
                                case "(":
                                case ")":
                                case "[":
                                case "]":
                                case "{":
                                case "}":
                                case "=":
                                    sym._type = Type.Bracket;
                                    break;
                                default:
                                    //Special handle of "+" or "-".
                                    // "+" or "-" before number could be treated as Unary Operator.
                                    if (_equation.Count == 0)
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    else if (((Symbol)_equation[_equation.Count - 1])._type == Type.Value
                                        || ((Symbol)_equation[_equation.Count - 1])._type == Type.Variable
                                        || ((Symbol)_equation[_equation.Count - 1])._name == ")"
                                        || ((Symbol)_equation[_equation.Count - 1])._name == "]"
                                        || ((Symbol)_equation[_equation.Count - 1])._name == "}")
                                    {
                                        sym._type = Type.Operator;
                                    }
                                    else
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    break;
                            }
                            _equation.Add(sym);
                            break;
                        case 2:
                            // Get number.
                            if (Char.IsLetterOrDigit(expression[index]) || ((expression[index] == '.')) || oper.EndsWith("E") && (expression[index] == '+') || oper.EndsWith("E") && (expression[index] == '-'))
                            {
                                // Letters are accepted so an exponent 'E' stays inside the number,
                                // and '+' or '-' directly after 'E' is taken too: "1.5E-3*2" reads
                                // "1.5E-3" as one number. Any other letter also joins the text,
                                // and double.Parse below then throws, ending tokenizing through
                                // the outer catch.
                                oper = oper + expression[index];
                                continue;

                            }
                            if (Char.IsLetter(expression[index]))
                            {
                                continue;
                            }

                            //If current character is not "."
                            //We have got a complete number.
                            state = 1;
                            // The token keeps its source text as name; the value is parsed from
                            // the plain decimal form, so "1.5E-3" becomes 0.0015.
                            sym._name = oper;
                            oper = DoubleToString(double.Parse(oper));
                            if (oper.Contains("."))
                            {
                                // Keeps only the integer part when it is longer than 9 digits.
                                // For example "1234567890.5" becomes "1234567890". The
                                // fraction is dropped in that case.
                                if (oper.Split('.')[0].Length > 9)
                                {
                                    oper = oper.Split('.')[0];
                                }
                            }
                            // The value is parsed from the possibly shortened text, so a long
                            // number like "1234567890.5" ends up as 1234567890.
                            sym._value = double.Parse(oper);
                            sym._type = Type.Value;
                            _equation.Add(sym);

                            //For current character, it could be an operator.
                            //So still need to do the same things as state1.
                            sym._name = expression[index].ToString();
                            sym._value = 0;
                            switch (sym._name)
                            {
                                case ",":
                                    sym._type = Type.Comma;
                                    break;
                                case "(":
                                case ")":
                                case "[":
                                case "]":
                                case "{":
                                case "}":
                                case "=":
                                    sym._type = Type.Bracket;
                                    break;
                                default:
                                    if (_equation.Count == 0)
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    else if (((Symbol)_equation[_equation.Count - 1])._type == Type.Value
                                        || ((Symbol)_equation[_equation.Count - 1])._type == Type.Variable
                                        || ((Symbol)_equation[_equation.Count - 1])._name == ")"
                                        || ((Symbol)_equation[_equation.Count - 1])._name == "]"
                                        || ((Symbol)_equation[_equation.Count - 1])._name == "}")
                                    {
                                        sym._type = Type.Operator;
                                    }
                                    else
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    break;
                            }
                            _equation.Add(sym);
                            oper = "";
                            break;
                        case 3:
                            //Get variable.
                            if (Char.IsLetterOrDigit(expression[index]) || ((expression[index] == '.')))
                            {
                                oper = oper + expression[index];
                                continue;
                            }

                            //If current character is not a num/char/dot/underline
                            //We have got a complete variable.
                            state = 1;
                            // A name followed by '(' becomes a Function token with value 0, and
                            // the '(' itself is added next as a bracket.
                            sym._name = oper;
                            sym._value = 0;

                            if (expression[index] == '(')
                            {
                                sym._type = Type.Function;
                            }
                            else
                            {
                                // For these six colIndex values, a name equal to PreviousClose, in
                                // any letter case, first tries the field named by its text after
                                // the first eight characters ("PreviousClose" gives "Close"). It
                                // falls back to the full name when that value is 0. All other
                                // names, and all other colIndex values, use GetValue directly.
                                if (colIndex.Equals(4068) || colIndex.Equals(4069) || colIndex.Equals(4070) || colIndex.Equals(4071) || colIndex.Equals(4072) || colIndex.Equals(4073))
                                {
                                    if (oper.ToUpper().Equals("PREVIOUSCLOSE"))
                                    {
                                        sym._value = GetValue(oper.Substring(8), obj);
                                        if (sym._value.Equals(0))
                                        {
                                            sym._value = GetValue(oper, obj);
                                        }
                                    }
                                    else
                                    {
                                        sym._value = GetValue(oper, obj);
                                    }
                                }
                                else
                                {
                                    sym._value = GetValue(oper, obj);
                                }
                                sym._type = Type.Variable;
                            }
                            _equation.Add(sym);

                            //For current character, it could be an operator.
                            //So still need to do the same things as state1.
                            sym._name = expression[index].ToString();
                            sym._value = 0;
                            switch (sym._name)
                            {
                                case ",":
                                    sym._type = Type.Comma;
                                    break;
                                case "(":
                                case ")":
                                case "[":
                                case "]":
                                case "{":
                                case "=":
                                case "}":
                                    sym._type = Type.Bracket;
                                    break;
                                default:
                                    if (_equation.Count == 0)
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    else if (((Symbol)_equation[_equation.Count - 1])._type == Type.Value
                                    || ((Symbol)_equation[_equation.Count - 1])._type == Type.Variable
                                    || ((Symbol)_equation[_equation.Count - 1])._name == ")"
                                    || ((Symbol)_equation[_equation.Count - 1])._name == "]"
                                    || ((Symbol)_equation[_equation.Count - 1])._name == "}")
                                    {
                                        sym._type = Type.Operator;
                                    }
                                    else
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    break;
                            }
                            _equation.Add(sym);

                            oper = "";
                            break;
                    }
                }
            }
            catch
            {
            }

            //Last clearance.
            if (oper != "")
            {
                sym._name = oper;
                // A trailing number is parsed as written, without the plain-decimal step or the
                // nine-digit cut. A trailing name is looked up as a variable. This step is outside
                // the try, so an unparsable trailing number throws out of Parse to the caller.
                if (state == 2)
                {
                    sym._value = double.Parse(oper);
                    sym._type = Type.Value;
                }
                else
                {
                    sym._value = GetValue(oper, obj);
                    sym._type = Type.Variable;
                }
                _equation.Add(sym);
            }
        }

        /// <summary>
        /// Tick tokenizer with the same three states as Parse but simpler rules. Any digit starts a
        /// number, and a number takes only digits and '.', so no exponent form is read. Letters
        /// directly after a number are skipped, so "52WeekHigh" reads as the number 52. Names never
        /// become functions through colIndex handling, and both tick lists are cleared first.
        /// </summary>
        private static void TickParse(string expression, object obj)
        {
            SymbolTick sym = new SymbolTick();
            int state = 1;
            string oper = "";
            _bErrortick = false;
            _sErrorDescription = "None";

            _equationtick.Clear();
            _postfixtick.Clear();

            int i;

            // Remove all the blank spaces from the epression.
            expression = expression.Trim();
            while ((i = expression.IndexOf(' ')) != -1)
            {
                expression = expression.Remove(i, 1);
            }

            try
            {
                for (int index = 0; index < expression.Length; index++)
                {
                    switch (state)
                    {
                        case 1:
                            //Number or variable.
                            if (Char.IsNumber(expression[index]))
                            {
                                state = 2;
                                oper = oper + expression[index];
                                continue;
                            }
                            if (Char.IsLetter(expression[index]))
                            {
                                state = 3;
                                oper = oper + expression[index];
                                continue;
                            }

                            //Symbol is an operator so set type as operator.
                            sym._name = expression[index].ToString();
                            //Default value is 0.
                            sym._value = 0;

                            switch (sym._name)
                            {
                                case ",":
                                    sym._type = Type.Comma;
                                    break;
                                case "(":
                                case ")":
                                case "[":
                                case "]":
                                case "{":
                                case "=":
                                case "}":

                                    sym._type = Type.Bracket;
                                    break;
                                default:
                                    //Special handle of "+" or "-".
                                    // "+" or "-" before number could be treated as Unary Operator.
                                    if (_equationtick.Count == 0)
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    else if (((SymbolTick)_equationtick[_equationtick.Count - 1])._type == Type.Value
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._type == Type.Variable
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == ")"
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == "]"
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == "}")
                                    {
                                        sym._type = Type.Operator;
                                    }
                                    else
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    break;
                            }
                            _equationtick.Add(sym);
                            break;
                        case 2:
                            // Get number.
                            if (Char.IsNumber(expression[index]) || ((expression[index] == '.')))
                            {
                                oper = oper + expression[index];
                                continue;

                            }
                            // Letters inside a number are dropped and the state stays 2, so
                            // "12abc+1" reads as 12 + 1.
                            if (Char.IsLetter(expression[index]))
                            {
                                continue;
                            }

                            //If current character is not "."
                            //We have got a complete number.
                            state = 1;
                            sym._name = oper;
                            // The number text can hold only digits and dots here. A second dot, as
                            // in "1.2.3", makes double.Parse throw and ends tokenizing through the
                            // outer catch.
                            sym._value = double.Parse(oper);
                            sym._type = Type.Value;
                            _equationtick.Add(sym);

                            //For current character, it could be an operator.
                            //So still need to do the same things as state1.
                            sym._name = expression[index].ToString();
                            sym._value = 0;
                            switch (sym._name)
                            {
                                case ",":
                                    sym._type = Type.Comma;
                                    break;
                                case "(":
                                case ")":
                                case "[":
                                case "]":
                                case "{":
                                case "}":
                                case "=":
                                    sym._type = Type.Bracket;
                                    break;
                                default:
                                    if (_equationtick.Count == 0)
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    else if (((SymbolTick)_equationtick[_equationtick.Count - 1])._type == Type.Value
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._type == Type.Variable
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == ")"
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == "]"
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == "}")
                                    {
                                        sym._type = Type.Operator;
                                    }
                                    else
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    break;
                            }
                            _equationtick.Add(sym);
                            oper = "";
                            break;
                        case 3:
                            //Get variable.
                            if (Char.IsLetterOrDigit(expression[index]) || ((expression[index] == '.')))
                            {
                                oper = oper + expression[index];
                                continue;
                            }

                            //If current character is not a num/char/dot/underline
                            //We have got a complete variable.
                            state = 1;
                            sym._name = oper;
                            sym._value = 0;
                            if (expression[index] == '(')
                            {
                                sym._type = Type.Function;
                            }
                            else
                            {
                                sym._value = GetValue(oper, obj);
                                sym._type = Type.Variable;
                            }
                            _equationtick.Add(sym);

                            //For current character, it could be an operator.
                            //So still need to do the same things as state1.
                            sym._name = expression[index].ToString();
                            sym._value = 0;
                            switch (sym._name)
                            {
                                case ",":
                                    sym._type = Type.Comma;
                                    break;
                                case "(":
                                case ")":
                                case "[":
                                case "]":
                                case "{":
                                case "=":
                                case "}":
                                    sym._type = Type.Bracket;
                                    break;
                                default:
                                    if (_equationtick.Count == 0)
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    else if (((SymbolTick)_equationtick[_equationtick.Count - 1])._type == Type.Value
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._type == Type.Variable
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == ")"
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == "]"
                                        || ((SymbolTick)_equationtick[_equationtick.Count - 1])._name == "}")
                                    {
                                        sym._type = Type.Operator;
                                    }
                                    else
                                    {
                                        sym._type = Type.UnaryOperator;
                                    }
                                    break;
                            }
                            _equationtick.Add(sym);

                            oper = "";
                            break;

                    }
                }
            }
            catch
            {
            }

            //Last clearance.
            if (oper != "")
            {
                sym._name = oper;
                if (state == 2)
                {
                    sym._value = double.Parse(oper);
                    sym._type = Type.Value;
                }
                else
                {
                    sym._value = GetValue(oper, obj);
                    sym._type = Type.Variable;
                }
                _equationtick.Add(sym);
            }
        }

        /// <summary>
        /// Runs the evaluation of the current _postfix and reports -1 when an operation failed.
        /// Example: "5/0" sets the error flag inside EvaluatePostfix, so the result is -1 instead
        /// of 0.
        /// </summary>
        private static double CalculateValues(object obj)
        {
            double result = EvaluatePostfix();
            if (_bError)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Tick counterpart: -1 when _bErrortick was set, including by an exception during the tick
        /// evaluation.
        /// </summary>
        private static double CalculateTickValues(object obj)
        {
            double result = TickEvaluatePostfix();
            if (_bErrortick)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Applies a binary operator; symbol1 is the left operand, popped second from the stack.
        /// The result's name joins the operand and operator texts, for example "6/3", and its value
        /// is computed: 2 here. Failures come back as an Error symbol whose name holds the message,
        /// not as an exception.
        /// </summary>
        private static Symbol Evaluate(Symbol symbol1, Symbol operater, Symbol symbol2)
        {
            Symbol result;
            result._name = symbol1._name + operater._name + symbol2._name;
            result._type = Type.Result;
            result._value = 0;

            switch (operater._name)
            {
                case "^":
                    result._value = Math.Pow(symbol1._value, symbol2._value);
                    return result;
                case "/":
                    // 0/0 is treated as 0 rather than an error, while any other division by zero
                    // returns the "Divide by Zero." error. '%' has no such check, and a zero
                    // divisor there gives NaN from double arithmetic.
                    if (symbol1._value == 0 && symbol2._value == 0)
                    {
                        result._value = 0;
                        return result;
                    }
                    else if (symbol2._value != 0)
                        result._value = symbol1._value / symbol2._value;
                    else
                    {
                        result._name = "Divide by Zero.";
                        result._type = Type.Error;
                        return result;
                    }
                    return result;
                case "*":
                    result._value = symbol1._value * symbol2._value;
                    return result;
                case "%":
                    result._value = symbol1._value % symbol2._value;
                    return result;
                case "+":
                    result._value = symbol1._value + symbol2._value;
                    return result;
                case "-":
                    result._value = symbol1._value - symbol2._value;
                    return result;
                default:
                    // Any other operator name, such as a stray character left by the tokenizer,
                    // becomes an error naming that character.
                    result._type = Type.Error;
                    result._name = "Undefine operator: " + operater._name + ".";
                    return result;
            }
        }

        /// <summary>
        /// Tick copy of the binary Evaluate, with the same rules for division by zero and unknown
        /// operators.
        /// </summary>
        private static SymbolTick EvaluateTick(SymbolTick symbol1, SymbolTick operater, SymbolTick symbol2)
        {

            SymbolTick result;
            result._name = symbol1._name + operater._name + symbol2._name;
            result._type = Type.Result;
            result._value = 0;

            switch (operater._name)
            {
                case "^":
                    result._value = Math.Pow(symbol1._value, symbol2._value);
                    return result;
                case "/":
                    if (symbol1._value == 0 && symbol2._value == 0)
                    {
                        result._value = 0;
                        return result;
                    }
                    else if (symbol2._value != 0)
                        result._value = symbol1._value / symbol2._value;
                    else
                    {
                        result._name = "Divide by Zero.";
                        result._type = Type.Error;
                        return result;
                    }
                    return result;
                case "*":
                    result._value = symbol1._value * symbol2._value;
                    return result;
                case "%":
                    result._value = symbol1._value % symbol2._value;
                    return result;
                case "+":
                    result._value = symbol1._value + symbol2._value;
                    return result;
                case "-":
                    result._value = symbol1._value - symbol2._value;
                    return result;
                default:
                    result._type = Type.Error;
                    result._name = "Undefine operator: " + operater._name + ".";
                    return result;
            }
        }

        /// <summary>
        /// Unary '+' keeps the value and unary '-' negates it: "-" applied to 5 gives −5. Any other
        /// unary character gives an error token.
        /// </summary>
        private static Symbol Evaluate(Symbol operater, Symbol sym1)
        {
            Symbol result;
            result._name = operater._name + sym1._name;
            result._type = Type.Result;
            result._value = 0;

            switch (operater._name)
            {
                case "+":
                    result._value = sym1._value;
                    return result;
                case "-":
                    result._value = -1 * sym1._value;
                    return result;
                default:
                    result._type = Type.Error;
                    result._name = "Undefine unary operator: " + operater._name + ".";
                    return result;
            }
        }

        /// <summary>
        /// Tick copy of the unary Evaluate.
        /// </summary>
        private static SymbolTick EvaluateTick(SymbolTick operater, SymbolTick sym1)
        {
            SymbolTick result;
            result._name = operater._name + sym1._name;
            result._type = Type.Result;
            result._value = 0;

            switch (operater._name)
            {
                case "+":
                    result._value = sym1._value;
                    return result;
                case "-":
                    result._value = -1 * sym1._value;
                    return result;
                default:
                    result._type = Type.Error;
                    result._name = "Undefine unary operator: " + operater._name + ".";
                    return result;
            }
        }

        /// <summary>
        /// Evaluates the cloned _postfix with an operand stack. Operands are pushed; a unary
        /// operator replaces the top entry, and a binary operator replaces the top two with their
        /// result. Example: 2 3 4 * + gives 3×4 = 12, then 2+12 = 14. Commas stay as stack entries,
        /// and brackets and functions are passed over. An error token makes it return 0 with
        /// _bError set.
        /// </summary>
        private static double EvaluatePostfix()
        {
            _bError = false;
            _result = 0.0;

            Symbol sym1, sym2, result;
            try
            {
                lock (objLockPostfix)
                {
                    Stack operationstack = new Stack();
                    ArrayList resultstack = new ArrayList();

                    _postfixTemp = (ArrayList) _postfix.Clone();
                    try
                    {
                        if (_postfixTemp != null && _postfixTemp.Count > 0 && _postfixTemp[0] != null)
                        {
                            foreach (Symbol sym in _postfixTemp)
                            {
                                //Check the type of current symbol
                                if (sym._type == Type.Value || sym._type == Type.Variable || sym._type == Type.Result)
                                {
                                    operationstack.Push(sym);

                                }
                                else if (sym._type == Type.UnaryOperator)
                                {
                                    // On an empty stack Pop throws, and the catch below ends the
                                    // scan; whatever the stack holds then decides the result.
                                    sym1 = (Symbol)operationstack.Pop();
                                    result = Evaluate(sym, sym1);
                                    if (result._type == Type.Error)
                                    {
                                        _bError = true;
                                        _sErrorDescription = result._name;
                                        //Execution error. Exit and set value to 0.
                                        return 0;
                                    }

                                    operationstack.Push(result);
                                }
                                else if (sym._type == Type.Operator)
                                {
                                    try
                                    {
                                        // With fewer than two operands, the binary operator is
                                        // skipped without an error and the scan continues.
                                        if (operationstack.Count > 1)
                                        {
                                            sym1 = (Symbol)operationstack.Pop();
                                            sym2 = (Symbol)operationstack.Pop();
                                            // In the colIndex mode, a zero operand on either side
                                            // makes the result 0 through TakeZero and sets
                                            // AnyZeroVal. Because the next binary operation with
                                            // two nonzero operands clears the flag again, the flag
                                            // reflects only the last binary operation evaluated.
                                            if (colIndex.Equals(4068) || colIndex.Equals(4069) || colIndex.Equals(4070) || colIndex.Equals(4071) || colIndex.Equals(4072) || colIndex.Equals(4073))
                                            {
                                                if (sym1._value.Equals(0) || sym2._value.Equals(0))
                                                {
                                                    result = TakeZero(sym2, sym, sym1);
                                                    AnyZeroVal = true;
                                                }
                                                else
                                                {
                                                    result = Evaluate(sym2, sym, sym1);
                                                    AnyZeroVal = false;
                                                }
                                            }
                                            else
                                            {
                                                result = Evaluate(sym2, sym, sym1);
                                            }
                                            if (result._type == Type.Error)
                                            {
                                                _bError = true;
                                                _sErrorDescription = result._name;
                                                return 0;
                                            }
                                            operationstack.Push(result);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }


                                }
                                else if (sym._type == Type.Comma)
                                {
                                    // Commas stay on the stack as items. A formula with commas
                                    // therefore ends with more than one item, and the result
                                    // stays 0.
                                    operationstack.Push(sym);
                                }
                            }
                        }
                    }
                    catch { }
                    // Only a stack holding exactly one entry gives a result; otherwise _result
                    // stays at the 0 set above.
                    if(operationstack.Count==1)
                    {
                        result = (Symbol)operationstack.Pop();
                        if (_isRoundingRequired)
                        {
                            // Compares the position of '.' in the current-culture text with the
                            // length to see if there are exactly two digits after the point.
                            // Example: "12.34" has the point at 2, 2+2 equals 5−1, so it is
                            // rounded to 2 places. "1.23456" fails the test and is rounded to 4
                            // places, giving 1.2346.
                            if (result._value.ToString().IndexOf(".") + 2 == result._value.ToString().Length - 1)
                            {
                                _result = Math.Round(result._value, 2);
                            }
                            else
                            {
                                _result = Math.Round(result._value, 4);
                            }
                        }
                        else
                        {
                            _result = result._value;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return _result;
        }
        /// <summary>
        /// Builds a Result token with value 0 and the usual joined name. In the colIndex mode this
        /// token replaces the real operation when an operand is zero.
        /// </summary>
        private static Symbol TakeZero(Symbol symbol1, Symbol operater, Symbol symbol2)
        {
            Symbol result;
            result._name = symbol1._name + operater._name + symbol2._name;
            result._type = Type.Result;
            result._value = 0;
            return result;
        }

        /// <summary>
        /// Tick form of EvaluatePostfix. It works on _postfixtick itself, not a clone, and binary
        /// operators pop two entries without checking the count. An empty stack throws, and the
        /// catch sets _bErrortick, so CalculateTickValues reports -1. Unlike EvaluatePostfix,
        /// _result is not set to 0 first.
        /// </summary>
        private static double TickEvaluatePostfix()
        {
            lock (_postfixnew)
            {
                SymbolTick sym1, sym2, result;
                Stack operationstack = new Stack();
                ArrayList resultstack = new ArrayList();
                _bErrortick = false;
                try
                {
                    // After this line _postfixnew and _postfixtick are the same list, so the loop
                    // reads the shared postfix directly.
                    _postfixnew = _postfixtick;
                    try
                    {
                        foreach (SymbolTick sym in _postfixnew)
                        {
                            //Check the type of current symbol
                            if (sym._type == Type.Value || sym._type == Type.Variable || sym._type == Type.Result)
                            {
                                operationstack.Push(sym);

                            }
                            else if (sym._type == Type.UnaryOperator)
                            {
                                sym1 = (SymbolTick)operationstack.Pop();
                                result = EvaluateTick(sym, sym1);
                                if (result._type == Type.Error)
                                {
                                    _bErrortick = true;
                                    _sErrorDescription = result._name;
                                    //Execution error. Exit and set value to 0.
                                    return 0;
                                }
                                operationstack.Push(result);
                            }
                            else if (sym._type == Type.Operator)
                            {
                                sym1 = (SymbolTick)operationstack.Pop();
                                sym2 = (SymbolTick)operationstack.Pop();
                                result = EvaluateTick(sym2, sym, sym1);
                                if (result._type == Type.Error)
                                {
                                    _bErrortick = true;
                                    _sErrorDescription = result._name;
                                    return 0;
                                }
                                operationstack.Push(result);
                            }
                            else if (sym._type == Type.Comma)
                            {
                                // Commas are kept as stack entries, as in EvaluatePostfix, so a
                                // formula with commas does not end with one entry.
                                operationstack.Push(sym);
                            }
                        }
                    }
                    catch
                    {
                        _bErrortick = true;
                    }
                    if (operationstack.Count == 1)
                    {
                        result = (SymbolTick)operationstack.Pop();
                        // Uses the same two-or-four-decimals test on the current-culture text as
                        // EvaluatePostfix, driven by the tick rounding flag.
                        if (_istickRoundingRequired)
                        {
                            if (result._value.ToString().IndexOf(".") + 2 == result._value.ToString().Length - 1)
                            {
                                _result = Math.Round(result._value, 2);
                            }
                            else
                            {
                                _result = Math.Round(result._value, 4);
                            }
                        }
                        else
                        {
                            _result = result._value;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return _result;
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Resolves a variable name to a number. A set of names is computed from the packet:
        /// moneyness, rates, days to expiry, scaled volume and value, volatility, fair value,
        /// 52-week range and some direct fields. All other names are read as fields of a
        /// QuotePacket, SAWDataItem or BasketTradingDataItem and converted. An empty or "-" field
        /// gives 0, and a field that fails to convert also gives 0.
        /// </summary>
        private static double GetValue(string propertyName, object dataItem)
        {
            double returnValue = 0.0;

            QuotePacket qp = null;
            if (dataItem is QuotePacket)
            {
                qp = (QuotePacket)dataItem;
            }
            string opType = string.Empty;
            if (qp != null && qp.getFieldValue("OptionType") != null)
            {
                opType = qp.getFieldValue("OptionType") == "CE" ? "CE" : "PE";
            }


            switch (propertyName)
            {

                case "TentativePriceDiff":
                    // Only when the expiry-strategy setting is on and the tentative price is above
                    // 0: tentative price minus LTP, for example 105 − 100 = 5. Otherwise the
                    // result is 0.
                    if (ConfigurationService.isExpiryStrategyEnable && !string.IsNullOrEmpty(qp.getFieldValue("TentativePrice"))
                        && !string.IsNullOrEmpty(qp.getFieldValue("LTP")) && Convert.ToDouble(qp.getFieldValue("TentativePrice")) > 0)
                    {
                        returnValue = Convert.ToDouble(qp.getFieldValue("TentativePrice")) - Convert.ToDouble(qp.getFieldValue("LTP"));
                    }
                    return returnValue;
                case "InTheMoney":
                    // Codes moneyness as 1, 2 or 3. For a call, underlying above strike gives 1,
                    // below gives 2 and equal gives 3; a put swaps 1 and 2. Example: call,
                    // underlying 105, strike 100 gives 1. Missing prices, an underlying of 0 or
                    // less, or another option type give 0.
                    if (!string.IsNullOrEmpty(qp.getFieldValue("UnderlyingPrice")) && !string.IsNullOrEmpty(qp.getFieldValue("StrikePrice")) && Convert.ToDouble(qp.getFieldValue("UnderlyingPrice")) > 0)
                    {
                        if (qp.getFieldValue("OptionType").Equals("CE"))
                        {
                            if (Convert.ToDouble(qp.getFieldValue("UnderlyingPrice")) - Convert.ToDouble(qp.getFieldValue("StrikePrice")) > 0)
                            {
                                returnValue = 1;
                            }
                            else if (Convert.ToDouble(qp.getFieldValue("UnderlyingPrice")) - Convert.ToDouble(qp.getFieldValue("StrikePrice")) < 0)
                            {
                                returnValue = 2;
                            }
                            else
                            {
                                returnValue = 3;
                            }
                        }
                        else if (qp.getFieldValue("OptionType").Equals("PE"))
                        {
                            if (Convert.ToDouble(qp.getFieldValue("UnderlyingPrice")) - Convert.ToDouble(qp.getFieldValue("StrikePrice")) > 0)
                            {
                                returnValue = 2;
                            }
                            else if (Convert.ToDouble(qp.getFieldValue("UnderlyingPrice")) - Convert.ToDouble(qp.getFieldValue("StrikePrice")) < 0)
                            {
                                returnValue = 1;
                            }
                            else
                            {
                                returnValue = 3;
                            }

                        }
                    }
                    return returnValue;
                case "InterestRate":
                    // The preference is divided by 100 to give a fraction: 7 becomes 0.07.
                    returnValue = PreferencesController.InterestRate;
                    return returnValue / 100;
                case "DividendYield":
                    returnValue = PreferencesController.Dividend;
                    return returnValue / 100;
                case "Days":
                    // Days from today to SerExp as a fraction of a 365-day year: 73 days gives
                    // 0.2. An expiry that cannot be read as a date gives 0. A missing SerExp, or
                    // one of two characters or fewer, gives 1, meaning a full year.
                    if (qp.getFieldValue("SerExp") != null && !string.IsNullOrEmpty(qp.getFieldValue("SerExp").ToString()) && qp.getFieldValue("SerExp").ToString().Length > 2)
                    {

                        try
                        {
                            TimeSpan endDate = Convert.ToDateTime(qp.getFieldValue("SerExp")) - DateTime.Today;
                            return endDate.Days / 365d;
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                    else
                        return 1;
                case "OptionType":
                    // 1 for a call ("CE") and 0 for anything else, so a formula can select by
                    // option type arithmetically.
                    if (qp.getFieldValue("OptionType") == "CE")
                    {
                        return 1;
                    }
                    else
                        return 0;
                case "Volume":
                    // Traded quantity in thousands: 25000 becomes 25. When the TTQ field is null,
                    // the switch falls through to a plain field lookup of "Volume".
                    if (qp.getFieldValue("TTQ") != null)
                    {
                        returnValue = Convert.ToDouble(qp.getFieldValue("TTQ"));
                        returnValue = returnValue / 1000;
                        return returnValue;
                    }
                    break;
                case "ValueInLacs":
                    // Traded value divided by 100000: 2500000 becomes 25. A null TTV falls through
                    // to a plain field lookup of "ValueInLacs".
                    if (qp.getFieldValue("TTV") != null)
                    {
                        returnValue = Convert.ToDouble(qp.getFieldValue("TTV"));
                        returnValue = returnValue /100000;
                        return returnValue;
                    }
                    break;
                case "Volitility":
                    // Volatility in percent is divided by 100, so 25 becomes 0.25. A preset
                    // ImpliedVolatility is used before solving one from the packet.
                    if (ImpliedVolatility != 0)
                        return ImpliedVolatility / 100;
                    double vol = Volatility(qp);
                    return vol/100;
                case "BuyVolitility":
                    // Volatility solved from the bid or offer price, divided by 100 like the plain
                    // volatility.
                    double buyVol = BuySellVolatility("Buy", qp);
                    return buyVol / 100;
                case "SellVolitility":
                    double sellVol = BuySellVolatility("Sell", qp);
                    return sellVol / 100;
                case "FairValue":
                    // Fair value from LTP, the two preference rates and the days to expiry (year
                    // fraction × 365), returned as a number without text formatting.
                    return calculateFairValue(GetValue("LTP", qp), PreferencesController.InterestRate, PreferencesController.Dividend, GetValue("Days", qp) * 365);
                case "52WeekHigh":
                    // The 52-week high comes from the lookup service keyed by exchange, Umc and
                    // scrip code. A missing record gives 0.
                    ExternalFields exact = LookUpService.GetLookUpValue(qp.getFieldValue("Exchange"), qp.Umc, qp.getFieldValue("ScripCode"),null,true);
                    if (exact != null)
                    {
                        return Convert.ToDouble(exact.GetFieldValue("52WEEKSHIGH"));
                    }
                    return 0;
                case "52WeekLow":
                    ExternalFields exact1 = LookUpService.GetLookUpValue(qp.getFieldValue("Exchange"), qp.Umc, qp.getFieldValue("ScripCode"), null,true);
                    if (exact1 != null)
                    {
                        return Convert.ToDouble(exact1.GetFieldValue("52WEEKSLOW"));
                    }
                    return 0;
                case "PercentageChange":
                    // The percentage change comes straight from the "%Change" field; a null field
                    // gives 0.
                    if (qp.getFieldValue("%Change") != null)
                    {
                        return Convert.ToDouble(qp.getFieldValue("%Change"));
                    }
                    return 0;
                case "UnderlyingPrice":
                    if (qp.getFieldValue("UnderlyingPrice") != null)
                    {
                        return Convert.ToDouble(qp.getFieldValue("UnderlyingPrice"));
                    }
                    return 0;
                // This lower-case "ltp" case reads the field with that exact name. "LTP" in
                // capitals is not matched here and goes to the plain field lookup below.
                case "ltp":
                    if (qp.getFieldValue("ltp") != null)
                    {
                        return Convert.ToDouble(qp.getFieldValue("ltp"));
                    }
                    return 0;
                default:
                    break;
            }

            // Plain field lookup for all names not handled above. Each data-item type is read
            // through its own accessor, and a null field from a basket item is treated as "".
            string value = string.Empty;

            if (dataItem is QuotePacket)
            {
                if (qp != null)
                {
                    value = qp.getFieldValue(propertyName);
                }
            }
            else if (dataItem is SAWDataItem)
            {
                value = Convert.ToString(((SAWDataItem)dataItem).GetFieldValue(propertyName, null, false));
            }
            else if (dataItem is BasketTradingDataItem)
            {
                object fieldValue = ((BasketTradingDataItem)dataItem).GetFieldValue(propertyName, null, false);
                if (fieldValue == null)
                {
                    fieldValue = "";
                }
                value = fieldValue.ToString();
            }
            if ((value != "") && (value != null))
            {
                try
                {
                    if (value.Trim() != "-")
                    {
                        // The characters 'L' and 'C' are trimmed from the end before conversion,
                        // so "1.25L" gives 1.25. A lone "-" gives 0, and text that still fails to
                        // convert is caught and gives 0.
                        returnValue = Convert.ToDouble(value.TrimEnd(new char[] { 'L', 'C' }));
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
                catch
                {
                    returnValue = 0;
                }
            }

            return returnValue;
        }
        /// <summary>
        /// Tick form of GetValue. It has no TentativePriceDiff, InTheMoney or direct price cases.
        /// It reads the 52-week range from packet fields instead of the lookup service, checks only
        /// for null or empty SerExp for Days, and falls back to a field lookup only for QuotePacket
        /// items.
        /// </summary>
        private static double GetTickValue(string propertyName, object dataItem)
        {
            double returnValue = 0.0;

            QuotePacket qp = null;
            if (dataItem is QuotePacket)
            {
                qp = (QuotePacket)dataItem;
            }


            switch (propertyName)
            {
                case "InterestRate":
                    returnValue = PreferencesController.InterestRate;
                    return returnValue / 100;
                case "DividendYield":
                    returnValue = PreferencesController.Dividend;
                    return returnValue / 100;
                case "Days":
                    // Unlike GetValue there is no length check, so a short SerExp text is passed
                    // to the date conversion and gives 0 when it cannot be read.
                    if (qp.getFieldValue("SerExp") != null && !string.IsNullOrEmpty(qp.getFieldValue("SerExp").ToString()))
                    {

                        try
                        {
                            TimeSpan endDate = Convert.ToDateTime(qp.getFieldValue("SerExp")) - DateTime.Today;
                            return endDate.Days / 365d;
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                    else
                        return 1;
                case "OptionType":
                    if (qp.getFieldValue("OptionType") == "CE")
                    {
                        return 1;
                    }
                    else
                        return 0;
                case "Volume":
                    if (qp.getFieldValue("TTQ") != null)
                    {
                        returnValue = Convert.ToDouble(qp.getFieldValue("TTQ"));
                        returnValue = returnValue / 1000;
                        return returnValue;
                    }
                    break;
                case "ValueInLacs":
                    if (qp.getFieldValue("TTV") != null)
                    {
                        returnValue = Convert.ToDouble(qp.getFieldValue("TTV"));
                        returnValue = returnValue /100000;
                        return returnValue;
                    }
                    break;
                case "Volitility":
                    if (ImpliedVolatility != 0)
                        return ImpliedVolatility / 100;
                    double vol = Volatility(qp);
                    return vol / 100;
                case "BuyVolitility":
                    double buyVol = BuySellVolatility("Buy", qp);
                    return buyVol / 100;
                case "SellVolitility":
                    double sellVol = BuySellVolatility("Sell", qp);
                    return sellVol / 100;
                case "FairValue":
                    // Fair value is computed with the non-tick GetValue for LTP and days.
                    return calculateFairValue(GetValue("LTP", qp), PreferencesController.InterestRate, PreferencesController.Dividend, GetValue("Days", qp) * 365);
                case "52WeekHigh":
                    // The 52-week high and low are read from the packet's own fields; null or
                    // empty gives 0.
                    if (qp.getFieldValue("52WeeksHigh") != null && qp.getFieldValue("52WeeksHigh") != "")
                    {
                        return Convert.ToDouble(qp.getFieldValue("52WeeksHigh"));
                    }
                    return 0;
                case "52WeekLow":
                    if (qp.getFieldValue("52WeeksLow") != null && qp.getFieldValue("52WeeksLow") != "")
                    {
                        return Convert.ToDouble(qp.getFieldValue("52WeeksLow"));
                    }
                    return 0;
                case "PercentageChange":
                    if (qp.getFieldValue("%Change") != null && qp.getFieldValue("%Change") != "")
                    {
                        return Convert.ToDouble(qp.getFieldValue("%Change"));
                    }
                    return 0;
                default:
                    break;
            }

            string value = string.Empty;

            if (dataItem is QuotePacket)
            {
                if (qp != null)
                {
                    value = qp.getFieldValue(propertyName);
                }
            }

            if ((value != "") && (value != null))
            {
                try
                {
                    if (value.Trim() != "-")
                    {
                        returnValue = Convert.ToDouble(value.TrimEnd(new char[] { 'L', 'C' }));
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
                catch
                {
                    returnValue = 0;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Lists the texts between braces without duplicates. Each pass takes the first '{' and the
        /// first '}' and then cuts the text after that '}'. Example: "{LTP}&gt;{Close}&amp;{LTP}"
        /// gives "LTP" and "Close". A '{' with no '}' after it gives a negative length, and
        /// Substring throws.
        /// </summary>
        private static ArrayList GetCalculatingExpressions(string expression)
        {
            ArrayList CalculatingExpressions = new ArrayList();

            while (expression.Contains("{"))
            {
                string strCalculatingExpression = expression.Substring(expression.IndexOf('{') + 1, expression.IndexOf('}') - expression.IndexOf('{') - 1);

                // Duplicates are skipped because the later Replace already changes every copy of a
                // segment.
                if (!CalculatingExpressions.Contains(strCalculatingExpression))
                {
                    CalculatingExpressions.Add(strCalculatingExpression);
                }

                expression = expression.Substring(expression.IndexOf('}') + 1);

            }
            return CalculatingExpressions;
        }
        /// <summary>
        /// Same extraction as GetCalculatingExpressions, for the Tick path.
        /// </summary>
        private static ArrayList GetTickCalculatingExpressions(string expression)
        {
            ArrayList CalculatingExpressions = new ArrayList();

            while (expression.Contains("{"))
            {
                string strCalculatingExpression = expression.Substring(expression.IndexOf('{') + 1, expression.IndexOf('}') - expression.IndexOf('{') - 1);

                if (!CalculatingExpressions.Contains(strCalculatingExpression))
                {
                    CalculatingExpressions.Add(strCalculatingExpression);
                }

                expression = expression.Substring(expression.IndexOf('}') + 1);

            }
            return CalculatingExpressions;
        }
        /// <summary>
        /// Computes each brace segment by running Parse, Infix2Postfix and CalculateValues in that
        /// order, then stores the value as text. The format depends on the exchange, the segment
        /// text and whether the value has a '.'. Quantities (LTQ, TTQ) keep their raw text and most
        /// other values get four decimals. A plain name in the default exchange branch is looked up
        /// again and stored as a number. Example: "LTP*2" with LTP 100.5 gives "201.0000".
        /// </summary>
        private static ArrayList GetCalculatingExpressionValues(ArrayList CalculatingExpressions, object obj)
        {
            ArrayList CalculatingExpressionValues = new ArrayList();
            string exchange = string.Empty;
            double value;
            QuotePacket qP;
            // Items other than SAWDataItem and BasketTradingDataItem are cast to QuotePacket to
            // read the exchange from SourceName. For those two types the exchange stays empty, and
            // the default branches apply.
            if (!obj.GetType().FullName.Equals("EltaDor.Framework.Trading.SAWDataItem") && !obj.GetType().FullName.Equals("EltaDor.Framework.Trading.BasketTradingDataItem"))  
            {
                qP = (QuotePacket)obj;
                exchange = qP.SourceName.ToString();
            }

            for (int i = 0; i < CalculatingExpressions.Count; i++)
            {
                // Each segment is parsed again into the shared lists, so the three calls must stay
                // in this order and together.
                Parse(CalculatingExpressions[i].ToString(), obj);
                Infix2Postfix();
                value = CalculateValues(obj);
                // Whether the value's text has a '.' picks the branch. A rounded or non-integral
                // value takes the first branch, and an integral one such as 201 takes the second.
                if ((value).ToString().IndexOf(".") > -1)
                {
                    if (_isRoundingRequired)
                    {
                        // For the two listed exchange codes, quantity segments keep their raw text
                        // and everything else gets four decimals.
                        if (exchange.Equals("CDNSE") || exchange.Equals("CDBSE"))
                        {
                            if (Convert.ToString(CalculatingExpressions[i]) == "LTQ" || Convert.ToString(CalculatingExpressions[i]) == "TTQ")
                            {
                                CalculatingExpressionValues.Add((CalculateValues(obj)).ToString());
                            }
                            else
                            {
                                CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                            }
                        }
                        else if ((exchange.Equals("MCXSX")))
                        {
                            if (Convert.ToString(CalculatingExpressions[i]) == "LTQ" || Convert.ToString(CalculatingExpressions[i]) == "TTQ")
                            {
                                CalculatingExpressionValues.Add((CalculateValues(obj)).ToString());
                            }
                            else if (Convert.ToString(CalculatingExpressions[i]) == "TTV" || Convert.ToString(CalculatingExpressions[i]) == "TTV/100000" || Convert.ToString(CalculatingExpressions[i]) == "TTQ/1000")
                            {
                                CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                            }
                            else
                            {
                                CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                            }
                        }
                        else
                        {
                             // In the default branch, a segment without '-' from a basket item
                             // keeps its raw text. One with another arithmetic operator gets four
                             // decimals, and a bare name is looked up again by GetValue and stored
                             // as a number, not as text.
                             if (!CalculatingExpressions[i].ToString().Contains("-"))
                             {   // else loop as added coz infix2postfix conv skips '-ve' char query 
                                 if(obj.GetType().FullName.Equals("EltaDor.Framework.Trading.BasketTradingDataItem"))
                                 {
                                     CalculatingExpressionValues.Add(CalculateValues(obj).ToString());
                                 }
                                 else if (CalculatingExpressions[i].ToString().Contains("*") || CalculatingExpressions[i].ToString().Contains("/") || CalculatingExpressions[i].ToString().Contains("-") || CalculatingExpressions[i].ToString().Contains("+"))
                                 {
                                     CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                                 }
                                 else
                                 {
                                     CalculatingExpressionValues.Add(GetValue(CalculatingExpressions[i].ToString(), obj));
                                 }
                             }
                            else if (Convert.ToString(CalculatingExpressions[i]) == "InTheMoney")
                            {
                                 CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.00"));
                            }
                            else
                            {
                                CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                            }
                        }
                    }
                    else
                    {
                        // With rounding off, from an SSUB$ span, the value is always printed with
                        // four decimals.
                        CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                    }
                }
                else
                {
                    // Integral values use the same exchange split, so the quantity segments keep
                    // their raw text, for example "1500" rather than "1500.0000".
                    if (exchange.Equals("CDNSE") || exchange.Equals("CDBSE"))
                    {
                        if (Convert.ToString(CalculatingExpressions[i]) == "LTQ" || Convert.ToString(CalculatingExpressions[i]) == "TTQ")
                        {
                            CalculatingExpressionValues.Add((CalculateValues(obj)).ToString());
                        }
                        else
                        {
                            CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                        }
                    }
                    else if ((exchange.Equals("MCXSX")))
                    {
                        if (Convert.ToString(CalculatingExpressions[i]) == "LTQ" || Convert.ToString(CalculatingExpressions[i]) == "TTQ")
                        {
                            CalculatingExpressionValues.Add((CalculateValues(obj)).ToString());
                        }
                        else if (Convert.ToString(CalculatingExpressions[i]) == "TTV/100000")
                        {
                            CalculatingExpressionValues.Add(CalculateValues(obj).ToString("0.0000"));
                        }
                        else
                        {
                            CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                        }
                    }
                    else
                    {
                        // In the default branch, LTQ, TTQ and TTQ/1000 keep their raw text. The
                        // remaining segments follow the same operator and bare-name rules as in
                        // the non-integral branch.
                        if (Convert.ToString(CalculatingExpressions[i]) == "LTQ" || Convert.ToString(CalculatingExpressions[i]) == "TTQ")
                        {
                            CalculatingExpressionValues.Add((CalculateValues(obj)).ToString());
                        }
                        else if (Convert.ToString(CalculatingExpressions[i]) == "TTQ/1000")
                        {
                            CalculatingExpressionValues.Add((CalculateValues(obj)).ToString());
                        }
                        else
                        {
                            if (!CalculatingExpressions[i].ToString().Contains("-"))
                            {   // else loop as added coz infix2postfix conv skips '-ve' char query 
                                if(obj.GetType().FullName.Equals("EltaDor.Framework.Trading.BasketTradingDataItem"))
                                {
                                    CalculatingExpressionValues.Add(CalculateValues(obj).ToString());
                                }
                                else if (CalculatingExpressions[i].ToString().Contains("*") || CalculatingExpressions[i].ToString().Contains("/") || CalculatingExpressions[i].ToString().Contains("-") || CalculatingExpressions[i].ToString().Contains("+"))
                                {
                                    CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                                }
                                else
                                {
                                    CalculatingExpressionValues.Add(GetValue(CalculatingExpressions[i].ToString(), obj));
                                }
                            }
                            else
                            {
                                if (Convert.ToString(CalculatingExpressions[i]) == "InTheMoney")
                                {
                                    CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.00"));
                                }
                                else
                                {
                                    CalculatingExpressionValues.Add((CalculateValues(obj)).ToString("0.0000"));
                                }
                            }
                        }
                    }
                }
            }
            return CalculatingExpressionValues;
        }
        /// <summary>
        /// Reads each brace segment as a single field name through GetTickValue, with no parsing or
        /// arithmetic, and keeps the values as doubles. The cast to QuotePacket for the exchange
        /// applies to every item except a BasketTradingDataItem.
        /// </summary>
        private static ArrayList GetTickCalculatingExpressionValues(ArrayList CalculatingExpressions, object obj)
        {
            ArrayList CalculatingExpressionValues = new ArrayList();
            string exchange = string.Empty;
            if(!obj.GetType().FullName.Equals("EltaDor.Framework.Trading.BasketTradingDataItem"))
            {
                QuotePacket qP = (QuotePacket)obj;
                exchange = qP.SourceName.ToString();
            }
            for (int i = 0; i < CalculatingExpressions.Count; i++)
            {
                CalculatingExpressionValues.Add(GetTickValue(CalculatingExpressions[i].ToString(), obj));
            }
            return CalculatingExpressionValues;
        }

        /// <summary>
        /// Lists the texts between square brackets without duplicates, using the same first-opener,
        /// first-closer scanning as the brace version: "[1&gt;0:a:b]x[2&lt;1:c:d]" gives
        /// "1&gt;0:a:b" and "2&lt;1:c:d".
        /// </summary>
        private static ArrayList GetLogicalExpressions(string expression)
        {
            ArrayList LogicalExpressions = new ArrayList();

            while (expression.Contains("["))
            {
                string strLogicalExpression = expression.Substring(expression.IndexOf('[') + 1, expression.IndexOf(']') - expression.IndexOf('[') - 1);

                if (!LogicalExpressions.Contains(strLogicalExpression))
                {
                    LogicalExpressions.Add(strLogicalExpression);
                }

                expression = expression.Substring(expression.IndexOf(']') + 1);

            }
            return LogicalExpressions;
        }

        /// <summary>
        /// Unlike GetLogicalExpressions, duplicate segments are kept. The first Replace already
        /// changes every copy, so later passes for a duplicate find nothing to replace.
        /// </summary>
        private static ArrayList GetTickLogicalExpressions(string expression)
        {
            ArrayList LogicalExpressions = new ArrayList();

            while (expression.Contains("["))
            {
                string strLogicalExpression = expression.Substring(expression.IndexOf('[') + 1, expression.IndexOf(']') - expression.IndexOf('[') - 1);
                
                    LogicalExpressions.Add(strLogicalExpression);
                
                expression = expression.Substring(expression.IndexOf(']') + 1);

            }
            return LogicalExpressions;
        }

        /// <summary>
        /// Splits each segment "cond:a:b" at its first two colons and keeps a when the condition
        /// holds, or b otherwise. Example: "120&gt;100:1:0" gives "1". Everything after the second
        /// colon belongs to b, and a segment with fewer than two colons makes Substring throw.
        /// </summary>
        private static ArrayList GetLogicalExpressionValues(ArrayList LogicalExpressions)
        {
            ArrayList LogicalExpressionsValues = new ArrayList();

            for (int i = 0; i < LogicalExpressions.Count; i++)
            {
                string condition = LogicalExpressions[i].ToString();
                string strCondition, strOperand1, strOperand2;

                strCondition = condition.Substring(0, condition.IndexOf(':'));

                condition = condition.Substring(condition.IndexOf(':') + 1);

                strOperand1 = condition.Substring(0, condition.IndexOf(':'));

                strOperand2 = condition.Substring(condition.IndexOf(':') + 1);

                if (EvaluateLogicalCondition(strCondition))
                {
                    LogicalExpressionsValues.Add(strOperand1);
                }
                else
                {
                    LogicalExpressionsValues.Add(strOperand2);
                }
            }
            return LogicalExpressionsValues;
        }
        /// <summary>
        /// Tick form of GetLogicalExpressionValues, with the same colon split and the tick
        /// condition test.
        /// </summary>
        private static ArrayList GetTickLogicalExpressionValues(ArrayList LogicalExpressions)
        {
            ArrayList LogicalExpressionsValues = new ArrayList();

            for (int i = 0; i < LogicalExpressions.Count; i++)
            {
                string condition = LogicalExpressions[i].ToString();
                string strCondition, strOperand1, strOperand2;

                strCondition = condition.Substring(0, condition.IndexOf(':'));

                condition = condition.Substring(condition.IndexOf(':') + 1);

                strOperand1 = condition.Substring(0, condition.IndexOf(':'));

                strOperand2 = condition.Substring(condition.IndexOf(':') + 1);

                if (TickEvaluateLogicalCondition(strCondition))
                {
                    LogicalExpressionsValues.Add(strOperand1);
                }
                else
                {
                    LogicalExpressionsValues.Add(strOperand2);
                }
            }
            return LogicalExpressionsValues;
        }
        /// <summary>
        /// Evaluate the condition for logical expression. It covers all possible operations and is generic method.
        /// </summary>
        /// <param name="condition">Condition</param>
        /// <returns>True/False</returns>
        private static bool EvaluateLogicalCondition(string condition)
        {

            // Builds two operands and an operator from the condition characters. Sign, dot and
            // digit characters go to operand1 until any of '<', '=' or '>' has been seen, and to
            // operand2 after that; all other characters are dropped. Example: "12.5>=-3" gives
            // "12.5", ">=" and "-3". "LTP12>5" would give "12" because the letters are dropped.
            ArrayList numlist = InitializeNumList();
            ArrayList optlist = InitializeOperatorList();

            string operand1 = "";
            string operand2 = "";
            string oper = "";

            for (int i = 0; i < condition.Length; i++)
            {
                if (numlist.Contains(condition.Substring(i, 1)))
                {
                    if (oper == "")
                    {
                        operand1 += condition.Substring(i, 1);
                    }
                    else
                    {
                        operand2 += condition.Substring(i, 1);
                    }

                }
                else if (optlist.Contains(condition.Substring(i, 1)))
                {
                    oper += condition.Substring(i, 1);
                }
            }
            return GetLogicalConditionValue(operand1, operand2, oper);
        }

        private static bool TickEvaluateLogicalCondition(string condition)
        {

            // Tick copy of EvaluateLogicalCondition, with the same character rules.
            ArrayList numlist = InitializeNumList();
            ArrayList optlist = InitializeOperatorList();

            string operand1 = "";
            string operand2 = "";
            string oper = "";

            for (int i = 0; i < condition.Length; i++)
            {
                if (numlist.Contains(condition.Substring(i, 1)))
                {
                    if (oper == "")
                    {
                        operand1 += condition.Substring(i, 1);
                    }
                    else
                    {
                        operand2 += condition.Substring(i, 1);
                    }
                }
                else if (optlist.Contains(condition.Substring(i, 1)))
                {
                    oper += condition.Substring(i, 1);
                }
            }
            return GetTickLogicalConditionValue(operand1, operand2, oper);
        }

        private static ArrayList InitializeNumList()
        {
            // Characters that may form an operand. The signs are included so negative values such
            // as "-3" survive the scan.
            return new ArrayList { "+", "-", ".", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        }

        private static ArrayList InitializeOperatorList()
        {
            // Operator characters, joined in the order read, so "<" followed by "=" gives "<=".
            return new ArrayList { "<", "=", ">"};
        }

        /// <summary>
        /// Compares the operands as decimals. Operator strings other than the five listed, such as
        /// "==" or "=&gt;", give false. An empty operand makes Convert.ToDecimal throw.
        /// </summary>
        private static bool GetLogicalConditionValue(string operand1, string operand2, string oper)
        {
            switch (oper)
            {
                case "<=":
                    if (Convert.ToDecimal(operand1) <= Convert.ToDecimal(operand2)) return true;
                    break;
                case ">=":
                    if (Convert.ToDecimal(operand1) >= Convert.ToDecimal(operand2)) return true;
                    break;
                case "<":
                    if (Convert.ToDecimal(operand1) < Convert.ToDecimal(operand2)) return true;
                    break;
                case ">":
                    if (Convert.ToDecimal(operand1) > Convert.ToDecimal(operand2)) return true;
                    break;
                case "=":
                    if (Convert.ToDecimal(operand1) == Convert.ToDecimal(operand2)) return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Tick copy of GetLogicalConditionValue.
        /// </summary>
        private static bool GetTickLogicalConditionValue(string operand1, string operand2, string oper)
        {
            switch (oper)
            {
                case "<=":
                    if (Convert.ToDecimal(operand1) <= Convert.ToDecimal(operand2)) return true;
                    break;
                case ">=":
                    if (Convert.ToDecimal(operand1) >= Convert.ToDecimal(operand2)) return true;
                    break;
                case "<":
                    if (Convert.ToDecimal(operand1) < Convert.ToDecimal(operand2)) return true;
                    break;
                case ">":
                    if (Convert.ToDecimal(operand1) > Convert.ToDecimal(operand2)) return true;
                    break;
                case "=":
                    if (Convert.ToDecimal(operand1) == Convert.ToDecimal(operand2)) return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Folds a "$" string of 0/1 digits joined by '&amp;' (AND) and '@' (OR) strictly left to
        /// right, with no precedence. The digit at index 1 is the start value. Example:
        /// "$1&amp;0@1" gives 1 AND 0 = false, then false OR 1 = true, so "True". A digit preceded
        /// by anything other than '&amp;' or '@' is ignored.
        /// </summary>
        private static string GetANDOREvaluated(string expression)
        {
            if (expression.Contains(" "))
            {
                expression = expression.Replace(" ", "");
            }
            bool result = TypeCastToBoolean(expression, 1);
            bool value;

            if (expression.Contains("&") || expression.Contains("@"))
            {
                for (int i = 2; i < expression.Length; i++)
                {
                    if (expression[i] == '0' || expression[i] == '1')
                    {
                        value = TypeCastToBoolean(expression.TrimEnd(), i);
                        if (expression[i - 1] == '&')
                        {
                            if(result && value==true)
                                result = true;
                            else
                                result = false;
                        }
                        else if (expression[i - 1] == '@')
                        {
                            if (result || value)
                                result = true;
                            else
                                result = false;
                        }
                    }
                }
                return result.ToString();
            }
            else
            {
                // With no '&' or '@', the single digit at index 1 decides: '1' gives "True" and
                // anything else "False".
                char operation = expression[1];
                result = TypeCastToBoolean(expression, 1);
                return result.ToString();
            }
        }

        /// <summary>
        /// Tick copy of GetANDOREvaluated, with the same left-to-right folding.
        /// </summary>
        private static string GetTickANDOREvaluated(string expression)
        {
            if (expression.Contains(" "))
            {
                expression = expression.Replace(" ", "");
            }
            bool result = TypeCastToBoolean(expression, 1);
            bool value;

            if (expression.Contains("&") || expression.Contains("@"))
            {
                for (int i = 2; i < expression.Length; i++)
                {
                    if (expression[i] == '0' || expression[i] == '1')
                    {
                        value = TypeCastToBoolean(expression.TrimEnd(), i);
                        if (expression[i - 1] == '&')
                        {
                            if (result && value == true)
                                result = true;
                            else
                                result = false;
                        }
                        else if (expression[i - 1] == '@')
                        {
                            if (result || value)
                                result = true;
                            else
                                result = false;
                        }
                    }
                }
                return result.ToString();
            }
            else
            {
                char operation = expression[1];
                result = TypeCastToBoolean(expression, 1);
                return result.ToString();
            }
        }

        /// <summary>
        /// Folds a "$" string of 0/1 digits with a single operation for the whole string. If any
        /// '&amp;' is present, every digit is ANDed and the first 0 returns false. Otherwise '@'
        /// ORs them, starting from false. A mix counts as all AND: "$1@0&amp;1" gives false. With
        /// no operator, the digit at index 1 decides.
        /// </summary>
        private static bool GetConditionEvaluated(string expression)
        {
            ArrayList results = new ArrayList();
            string operation = string.Empty;
            if (expression.Contains(" "))
            {
                expression = expression.Replace(" ", "");
            }
            bool output = true;

            if (expression.Contains("&") || expression.Contains("@"))
            {
                if (expression.Contains("&"))
                {
                    operation = "&";
                }
                else
                {
                    operation = "@";
                    output = false;
                }
                for (int i = 1; i < expression.Length; i++)
                {
                    if (expression[i] == '0' || expression[i] == '1')
                    {
                        bool value = false;
                        value = TypeCastToBoolean(expression.TrimEnd(), i);
                        results.Add(value);
                    }
                }
                for (int j = 0; j < results.Count; j++)
                {
                    if (operation == "&")
                    {
                        if (results[j].ToString().ToUpper() == "FALSE")
                        {
                            return output = false;
                        }
                        else if (results[j].ToString().ToUpper() == "TRUE")
                        {
                            output = true;
                        }
                    }
                    else if (operation == "@")
                    {
                        if (results[j].ToString().ToUpper() == "TRUE")
                        {
                            output = true;
                        }
                    }
                }
                return output;
            }
            else
            {
                char operation1 = expression[1];
                output = TypeCastToBoolean(expression, 1);
                return output;
            }
        }

        /// <summary>
        /// '1' at the index gives true; '0', or any other character, gives false.
        /// </summary>
        private static bool TypeCastToBoolean(string Exp, int Index)
        {
            int boolval;
            bool value = false;
            char ch;
            ch = Exp[Index];
            if (ch.Equals('0'))
            {
                boolval = 0;
                value = Convert.ToBoolean(boolval);
                return value;
            }
            if (Exp[Index].Equals('1'))
            {
                boolval = 1;
                value = Convert.ToBoolean(boolval);
                return value;
            }
            return value;
        }

        /// <summary>
        /// Solves volatility from the packet's LTP. "CE" is treated as a call and any other option
        /// type as a put. Days is a year fraction and both rates are divided by 100. The result is
        /// in percent.
        /// </summary>
        private static double Volatility(QuotePacket qp)
        {
            char OptionType = 'c';

            OptionType = qp.getFieldValue("OptionType") == "CE" ? 'c':'p'; 
            double ivol=CalculateImpliedVol(OptionType,GetValue("UnderlyingPrice", qp),GetValue("StrikePrice",qp),
                GetValue("Days",qp),PreferencesController.InterestRate/100,PreferencesController.Dividend/100,GetValue("ltp",qp));
            return ivol;
        }

        /// <summary>
        /// Same as Volatility but priced from the bid for "Buy" and the offer for anything else.
        /// </summary>
        private static double BuySellVolatility(string buySell,QuotePacket qp)
        {
            char OptionType='c';
            string bPrice="";

            OptionType = qp.getFieldValue("OptionType") == "CE" ? 'c' : 'p';
            bPrice=buySell=="Buy" ? "BidPrice" : "OfferPrice";
            double ivol=CalculateImpliedVol(OptionType,GetValue("UnderlyingPrice", qp),GetValue("StrikePrice",qp),
                GetValue("Days",qp),PreferencesController.InterestRate/100,PreferencesController.Dividend/100,GetValue(bPrice,qp));
            return ivol;
        }


        /// <summary>
        /// Calls the bisection solver, which returns a fraction, and turns the result into a
        /// percentage with two decimals. Infinity or NaN gives 0, and any exception gives 0.
        /// </summary>
        private static double CalculateImpliedVol(char CallPutFlag, double spotPrice, double strikePrice, double noOfDays, double interestRate, double dividend, double  actualMarketValue)
        {
            string bsOption = null;
            try
            {
                double s = spotPrice;
                double x = strikePrice;
                double t;
                double r = interestRate;
                double v = actualMarketValue;
                t = noOfDays;
                double temp1 = Math.Round(noOfDays * 100) / 100;

                double ResultValue = GetImpliedOptionVolatilityForCallOption(CallPutFlag, x, s, noOfDays, r, r, v);


                //Implied vol
                if (Double.IsInfinity(ResultValue) || Double.IsNaN(ResultValue))
                {
                    return 0;
                }

                // The factor 10000/100 is 100, so a fraction of 0.25347 becomes 25.35.
                double CalcVal = Math.Round((ResultValue) * 10000 / 100, 2);
                bsOption = CalcVal.ToString();

                // A percentage of 0 or below is reported as 1.
                if (CalcVal <= 0)
                {
                    CalcVal = 1;
                    return CalcVal;
                }

                return Convert.ToDouble(bsOption);

            }
            catch(Exception ex)
            {
                 return 0;
            }
        }

        /// <summary>
        /// Bisects for the volatility at which the model price matches the market price.
        /// previousImpVlatty holds the highest tried value that priced at or below the market, and
        /// low the lowest that priced above it. high is the next midpoint to try. The loop stops
        /// when these bounds are closer than 0.001, after about 19 halvings of the starting range
        /// of 500. If 500 already prices at or below the market, it returns 500 after one step.
        /// </summary>
        private static double GetImpliedOptionVolatilityForCallOption(char CallPutFlag, double strike, double spot, double days, double ir, double b, double callOptionPrice)
        {
            double callPrice = 0.0;
            double high = 500;
            double low = 500;
            double previousImpVlatty = 0.0;
            double diff = Math.Abs(previousImpVlatty - low);
            do
            {
                callPrice = GBlackScholesImplied(CallPutFlag, spot, strike, days, ir, ir, high);
                if (callPrice > callOptionPrice)
                {
                    low = high;
                    high = (previousImpVlatty + low) / 2;
                }
                else
                {
                    previousImpVlatty = high;
                    high = (previousImpVlatty + low) / 2;
                }
                diff = Math.Abs(previousImpVlatty - low);
            }
            while (diff >= 0.001);
            return high;
        }
          /// <summary>
          /// Finds implied volatility by regula falsi between 0.005 and 1.0. Each step draws a
          /// straight line between the two model prices and moves the bound on the same side of the
          /// market price to the new estimate. It stops when the price gap is within 1e-10, and
          /// returns -1 after more than 100 steps or 0 on an exception.
          /// </summary>
          private static double ImpliedVolBlackScholes(char CallPutFlag, double S, double X, double T, double r, double b, double cm)
          {
              double g, g1, g2, epsi, ivol, vi;
              int NAPPROX;
              NAPPROX = 0;
              g = 0.005;
              g1 = 1.0;
              epsi = 0.0000000001;

              try
              {
                  vi = GBlackScholesImplied(CallPutFlag, S, X, T, r, b, g);
                  g2 = GBlackScholesImplied(CallPutFlag, S, X, T, r, b, g1);

                  // Equal prices at both bounds would divide by zero in the line formula, so the
                  // starting estimate is set to 0 instead.
                  if ((g2 - vi) != 0)
                  {
                      ivol = g + ((cm - vi) * (g1 - g) / (g2 - vi));
                  }
                  else
                  {
                      ivol = 0;
                  }

                  while (Math.Abs(cm - GBlackScholesImplied(CallPutFlag, S, X, T, r, b, ivol)) > epsi)
                  {
                      NAPPROX = NAPPROX + 1;
                      if (NAPPROX > 100)
                      {
                          return -1;
                      }

                      if (GBlackScholesImplied(CallPutFlag, S, X, T, r, b, ivol) < cm)
                      {
                          g = ivol;
                      }
                      else
                      {
                          g1 = ivol;
                      }
                      vi = GBlackScholesImplied(CallPutFlag, S, X, T, r, b, g);
                      g2 = GBlackScholesImplied(CallPutFlag, S, X, T, r, b, g1);
                      ivol = g + ((cm - vi) * (g1 - g) / (g2 - vi));
                  }

                  return ivol;
              }
              catch (Exception ex)
              {
                  ivol = 0;
                  return ivol;
              }

          }


          /// <summary>
          /// Generalized Black-Scholes price with cost of carry b and volatility v (as a fraction)
          /// over T years. d1 = (ln(S/X) + (b + v²/2)T)/(v√T) and d2 = d1 − v√T. Example: S = X =
          /// 100, T = 1, r = b = 0, v = 0.2 gives d1 = 0.1, d2 = −0.1 and a call of about 7.97. T
          /// or v of 0 divides by zero in double arithmetic, giving infinity or NaN rather than an
          /// exception.
          /// </summary>
          private static double GBlackScholesImplied(char CallPutFlag, double S, double X, double T, double r, double b, double v)
          {
              try
              {
                  //The growth rate in the formula below is indicated as b. It defines the environment as shown below.
                  double d1 = (Math.Log(S / X) + ((b + (v * v / 2)) * T)) / (v * Math.Sqrt(T));
                  double d2 = d1 - v * Math.Sqrt(T);
                  if (CallPutFlag == 'c')
                  {
                      // Call price: the spot discounted by e^((b−r)T) times N(d1), minus the
                      // strike discounted by e^(−rT) times N(d2).
                      return ((S * Math.Exp((b - r) * T) * CND(d1)) - (X * Math.Exp(-r * T) * CND(d2)));
                  }
                  else
                  {
                      // Put price by symmetry: the strike term with N(−d2) minus the spot term
                      // with N(−d1).
                      return ((X * Math.Exp(-r * T) * CND(-d2)) - (S * Math.Exp((b - r) * T) * CND(-d1)));
                  }
              }
              catch (Exception ex)
              {
                  ErrorLogger.HandleError("GBlackScholesImplied", ex, strMessageString + "8");
              }
              return 0;
          }       

        /// <summary>
        /// Cumulative standard normal probability from a five-term polynomial in K = 1/(1 +
        /// 0.2316419|X|), times the normal density at |X|. For X below 0 it returns 1 minus the
        /// value for |X|. Example: X = 0 gives K = 1 and a coefficient sum of 1.253314136. Times
        /// 1/√(2π) that is 0.5, so w = 1 − 0.5 = 0.5.
        /// </summary>
        private static double CND(double X)
        {
            double L, K, w;

            //constants
            double a1 = 0.31938153, a2 = -0.356563782, a3 = 1.781477937;
            double a4 = -1.821255978, a5 = 1.330274429;

            L = Math.Abs(X);
            K = 1.0 / (1.0 + 0.2316419 * L);
            w = 1.0 - 1.0 / Math.Sqrt(2 * Math.PI) *
                CalculateExponential(-L * L / 2) * (a1 * K + a2 * K * K + a3 * Math.Pow(K, 3) + a4 * Math.Pow(K, 4) + a5 * Math.Pow(K, 5));

            if (X < 0)
            {
                w = 1.0 - w;
            }
            return w;
        }

        /// <summary>
        /// Standard normal density 1/√(2π) × e^(−x²/2): ND(0) is about 0.3989. On an exception it
        /// shows a message box and returns -1.
        /// </summary>
        private static double ND(double x)
        {
           try
           {
           return 1.0 / Math.Sqrt(2*Math.PI)*CalculateExponential(-0.5*x*x);
           }
           catch(Exception e)
           {
               MessageBox.Show(e.Message,"EltaDor");
               return -1;
           }
        }

        /// <summary>
        /// Returns e^x. Positive x below 709 uses Math.Exp directly, and 709 and above use a
        /// ten-term Taylor polynomial, since Math.Exp passes the largest double near 709.78. Zero
        /// or negative x takes the reciprocal of the ten-term polynomial for e^(−x): x = −0.5 gives
        /// 1/1.64872, about 0.6065, and x = 0 gives 1.
        /// </summary>
        private static double CalculateExponential(double x)
        {
            double ctr = 0;
            if (x > 0)
            {
                if (x < 709)
                {
                    ctr = Math.Exp(x);
                }
                else
                {
                    ctr = 1 + x + Math.Pow(x, 2) / 2 + Math.Pow(x, 3) / 6 + Math.Pow(x, 4) / 24 + Math.Pow(x, 5) / 120 + Math.Pow(x, 6) / 720 + Math.Pow(x, 7) / 5040 + Math.Pow(x, 8) / 40320 + Math.Pow(x, 9) / 362880 + Math.Pow(x, 10) / 3628800;
                }
            }
            else
            {
                ctr= 1 - x + Math.Pow(x, 2) / 2 - Math.Pow(x, 3) / 6 + Math.Pow(x, 4) / 24 - Math.Pow(x, 5) / 120 + Math.Pow(x, 6) / 720 - Math.Pow(x, 7) / 5040 + Math.Pow(x, 8) / 40320 - Math.Pow(x, 9) / 362880 + Math.Pow(x, 10) / 3628800;
                ctr = 1 / ctr;
            }
            return ctr;
        }
        #endregion
    }
}
