/*
 * Prices call and put options and their Greeks from the spot, strike, time, volatility, rate and
 * dividend held in the fields, using closed-form Black-Scholes formulas. Every public method
 * chooses between two formula sets by IsOptionCommodity: the commodity set discounts both legs at
 * the interest rate, while the other discounts the spot by the dividend yield and the strike by
 * the rate. Each method builds d1 and d2 inline and calls ND for the normal density and CND for
 * the cumulative normal, and both of those go through CalculateExponential. CalculateImpliedVol
 * instead bisects on volatility through GBlackScholesImplied until the model price meets
 * actualMarketValue.
 */
using System;

namespace EltaDor.Utility
{
    /// <summary>
    /// This class is used to calculate the OptionPrice,Gamma,Vega,Theta,Rho,
    /// Implied Volatality and Actual Market Value of a Option
    /// </summary>
    public class BlackScholes
    {
        /// <summary>
        /// The constructor fills all of these fields except callPutFlag and steps. The methods read
        /// the fields on every call and cache nothing, so a property change takes effect on the
        /// next call.
        /// </summary>
        private double spotPrice;
        private double strikePrice;
        /// <summary>
        /// Used as the time T in every exp(-r*T) and sqrt(T) term. At zero or below, the d1 divisor
        /// is zero or NaN. Double arithmetic does not throw, so the results come out NaN or
        /// infinite and never reach the catch blocks.
        /// </summary>
        private double noOfDays;
        /// <summary>
        /// This is also a divisor of d1, so a zero volatility behaves like a zero time.
        /// CalculateImpliedVol never writes its solved value back here.
        /// </summary>
        private double volatility;
        private char callPutFlag;
        private double interestRate;
        private int steps;
        /// <summary>
        /// Only the non-commodity formulas read this, as r - dividend in d1 and as exp(-dividend*T)
        /// on the spot.
        /// </summary>
        private double dividend;
        /// <summary>
        /// This is the target price that CalculateImpliedVol solves against.
        /// CalculateActualMarketValue computes a model price and neither reads nor sets this field.
        /// </summary>
        private double actualMarketValue;
        /// <summary>
        /// Only the constructor sets this, because no property exposes it. It selects the formula
        /// set in every public method and in GBlackScholesImplied.
        /// </summary>
        private bool IsOptionCommodity;

        /// <summary>
        /// Prefix of the code passed to ErrorLogger.HandleError; each logging catch block appends
        /// its own suffix.
        /// </summary>
        private static string strMessageString = "UI.Utility.BlackScholes.";

        #region Properties

        public double SpotPrice
        {
            get { return this.spotPrice; }
            set { this.spotPrice = value; }
        }

        public double StrikePrice
        {
            get { return this.strikePrice; }
            set { this.strikePrice = value; }
        }

        public double NoOfDays
        {
            get { return this.noOfDays; }
            set { this.noOfDays = value; }
        }

        public double Volatility
        {
            get { return this.volatility; }
            set { this.volatility = value; }
        }

        public char CallPut
        {
            get { return this.callPutFlag; }
            set { this.callPutFlag = value; }
        }

        public double RiskFreeRate
        {
            get { return this.interestRate; }
            set { this.interestRate = value; }
        }

        public double ActualMarketValue
        {
            get { return actualMarketValue; }
            set { this.actualMarketValue = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the inputs as given, with no checks. The Calculate methods take the call or put
        /// flag as an argument, so callPutFlag stays '\0' unless CallPut is set.
        /// </summary>
        public BlackScholes(double spotPriceParam, double strikeParam, double noOfDays,
                            double volatilityParam, double riskFreeRateParam, double dividend, double actualMarketValue, Boolean _isoptioncommodity)
        {
            spotPrice = spotPriceParam;
            strikePrice = strikeParam;
            volatility = volatilityParam;
            this.noOfDays = noOfDays;
            this.interestRate = riskFreeRateParam;
            this.dividend = dividend;
            this.actualMarketValue = actualMarketValue;
            this.IsOptionCommodity = _isoptioncommodity;
        }
        #endregion

        #region Option Greek Calculation

        /// <summary>
        /// This function is used to calculate the Option Gamma
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public double CalculateGamma(char cp)
        {
            // Gamma is n(d1) times the discount factor, divided by S·σ·√T. Example in the
            // commodity branch: S = K = 100, σ = 0.2, T = 1 and r = 0 give d1 = 0.02/0.2 = 0.1 and
            // n(0.1) ≈ 0.3970. Then 0.3970/20 ≈ 0.01985, which is returned as 0.0199.
            try
            {
                double d1;
                double retVal;
                // The commodity branch leaves the rate out of d1 and discounts the whole result by
                // exp(-r*T); the other branch puts the rate less the dividend into d1 and scales by
                // exp(-dividend*T).
                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + this.volatility * this.volatility / 2.0 * this.noOfDays)
                                                                                / (this.volatility * Math.Sqrt(this.noOfDays));
                    retVal = this.ND(d1) * Math.Exp(-this.interestRate * this.noOfDays) / (this.spotPrice * this.volatility
                                                                                                    * Math.Sqrt(this.noOfDays));
                }
                else
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + (this.interestRate - this.dividend + this.volatility * this.volatility / 2.0) * this.noOfDays)
                            / (this.volatility * Math.Sqrt(this.noOfDays));
                    retVal = this.ND(d1) * Math.Exp(-this.dividend * this.noOfDays) / (this.spotPrice * this.volatility
                            * Math.Sqrt(this.noOfDays));
                }

                // Scaling by 10000, rounding and scaling back keeps four decimals; the long
                // literal converts to double. Math.Round sends an exact half to the even
                // neighbour.
                return Math.Round(retVal * 10000L) / 10000L;
            }
            catch (Exception)
            {
                // Any exception gives 0.0, the same value as a zero gamma.
                return 0.0;
            }
        }

        /// <summary>
        /// This function is used to calculate the Option Vega
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public double CalculateVega(char cp)
        {
            // Vega is S times the discount factor times n(d1)·√T, measured per whole unit of
            // volatility before the final scaling.
            try
            {
                double d1;
                double retVal;
                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + this.volatility * this.volatility / 2.0 * this.noOfDays)
                                                                                / (this.volatility * Math.Sqrt(this.noOfDays));
                    retVal = this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.ND(d1) * Math.Sqrt(this.noOfDays);
                }
                else
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + (this.interestRate - this.dividend + this.volatility * this.volatility / 2.0) * this.noOfDays)
                            / (this.volatility * Math.Sqrt(this.noOfDays));
                    retVal = this.spotPrice * Math.Exp(-this.dividend * this.noOfDays) * this.ND(d1) * Math.Sqrt(this.noOfDays);
                    // Modified from 100 to 10000 on 31/May/06 to get the vega for 1% change in volatility, due to double conversion
                }

                // Math.Round(x*100)/10000 equals x/100 to four decimals, which is vega per one
                // point of volatility. With the gamma example's inputs, 100·0.3970·1 = 39.70
                // becomes 3970 and then 0.397.
                return Math.Round(retVal * 100L) / 10000L;
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Returns e^x by three routes. For 0 &lt; x &lt; 709 it calls Math.Exp, which overflows to
        /// infinity a little above 709. For x of 709 or more it uses a ten-term Taylor polynomial
        /// instead. For x ≤ 0, and for NaN, the else branch runs; ND and CND pass only such
        /// arguments.
        /// </summary>
        private double CalculateExponential(double x)
        {
            double exponential = 0.0;
            if (x > 0.0)
            {
                if (x < 709.0)
                {
                    exponential = Math.Exp(x);
                }
                else
                {
                    exponential = 1.0 + x + Math.Pow(x, 2.0) / 2.0 + Math.Pow(x, 3.0) / 6.0 + Math.Pow(x, 4.0) / 24.0
                                  + Math.Pow(x, 5.0) / 120.0 + Math.Pow(x, 6.0) / 720.0 + Math.Pow(x, 7.0) / 5040.0
                                  + Math.Pow(x, 8.0) / 40320.0 + Math.Pow(x, 9.0) / 362880.0 + Math.Pow(x, 10.0) / 3628800.0;
                }
            }
            else
            {
                // For x ≤ 0 these are the Taylor terms of e^(-x). All of them are non-negative;
                // the code sums them up to the tenth power and then inverts the sum. Example: x =
                // -0.5 gives a sum of about 1.6487 and a result of about 0.6065, and x = 0 gives
                // exactly 1.
                exponential = 1.0 - x + Math.Pow(x, 2.0) / 2.0 - Math.Pow(x, 3.0) / 6.0 + Math.Pow(x, 4.0) / 24.0
                              - Math.Pow(x, 5.0) / 120.0 + Math.Pow(x, 6.0) / 720.0 - Math.Pow(x, 7.0) / 5040.0
                              + Math.Pow(x, 8.0) / 40320.0 - Math.Pow(x, 9.0) / 362880.0 + Math.Pow(x, 10.0) / 3628800.0;
                exponential = 1.0 / exponential;
            }
            return exponential;
        }

        /// <summary>
        /// Rho is reported per one point of the rate, using the same x·100/10000 rounding as vega.
        /// The commodity branch uses -T times the commodity option price and prices any flag other
        /// than 'c' as a put. The other branch uses T·K·exp(-r·T)·N(·) and leaves rho at 0 when the
        /// flag is neither 'c' nor 'p'.
        /// </summary>
        public double CalculateRho(char CallPutFlag)
        {
            double d1;
            double d2;
            double rho = 0.0;

            try
            {
                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + this.volatility * this.volatility * 0.5 * this.noOfDays) / (this.volatility * Math.Sqrt(this.noOfDays));
                    d2 = d1 - this.volatility * Math.Sqrt(this.noOfDays);

                    // Example: a call worth 7.9656 at T = 1 gives rho = -7.9656. That becomes
                    // -796.56, rounds to -797 and is returned as -0.0797.
                    if (CallPutFlag == 'c')
                    {
                        //call 
                        rho = (this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d1)
                                                - this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d2)) * -1 * this.noOfDays;
                    }
                    else
                    {
                        //put
                        rho = (this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d2)
                                                - this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d1)) * -1 * this.noOfDays;
                    }
                }
                else
                {
                    // The volatility term is subtracted here, so this d1 is the d2 of the other
                    // methods, that is, their d1 minus σ√T.
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + (this.interestRate - this.dividend - this.volatility * this.volatility / 2.0) * this.noOfDays)
                                / (this.volatility * Math.Sqrt(this.noOfDays));
                    if (CallPutFlag == 'c')
                    {
                        //call 
                        rho = this.noOfDays * this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d1);
                    }
                    else if (CallPutFlag == 'p')
                    {
                        //put
                        rho = -this.noOfDays * this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d1);
                    }
                }
                // Example, a call with S = K = 100, σ = 0.2, T = 1 and r = dividend = 0: d1 = -0.1
                // and N(-0.1) ≈ 0.4602, so rho ≈ 46.02. That becomes 4602 and finally 0.4602.
                return Math.Round(rho * 100.0) / 10000.0;
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// This function is used to calculate the Option Theta
        /// </summary>
        /// <param name="CallPutFlag"></param>
        /// <returns></returns>

        public double CalculateTheta(char CallPutFlag)
        {
            // Builds the annual theta for the chosen formula set and divides it by 365 at the end.
            // In both branches a flag other than 'c' or 'p' leaves theta at 0.
            double d1;
            double d2;
            double theta = 0.0;
            try
            {
                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + ((this.volatility * this.volatility) / 2.0) * this.noOfDays) /
                                                (this.volatility * Math.Sqrt(this.noOfDays));
                    d2 = d1 - this.volatility * Math.Sqrt(this.noOfDays);

                    if (CallPutFlag == 'c')
                    {
                        //call 
                        theta = -(this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.ND(d1) *
                                            this.volatility / (2 * Math.Sqrt(this.noOfDays)))
                                            - (-this.interestRate) * this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d1)
                                            - this.interestRate * this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d2);
                    }
                    else if (CallPutFlag == 'p')
                    {
                        //put
                        theta = -this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.ND(d1) * this.volatility /
                                    (2 * Math.Sqrt(this.noOfDays))
                                    + (-this.interestRate) * this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d1)
                                    + this.interestRate * this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d2);
                    }
                }
                else
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice)
                                    + (this.interestRate - this.dividend + this.volatility * this.volatility / 2.0) * this.noOfDays) /
                                     (this.volatility * Math.Sqrt(this.noOfDays));
                    d2 = d1 - this.volatility * Math.Sqrt(this.noOfDays);
                    // Example: S = K = 100, σ = 0.2, T = 1 and r = dividend = 0 give d1 = 0.1.
                    // Only the first term is non-zero: -100·0.3970·0.2/2 ≈ -3.970, which the final
                    // step turns into -0.0109.
                    if (CallPutFlag == 'c')
                    {
                        //call 

                        theta = -(this.spotPrice * Math.Exp(-this.dividend * this.noOfDays) * this.ND(d1) * this.volatility /
                                             (2.0 * Math.Sqrt(this.noOfDays)))
                                  - (-this.dividend) * this.spotPrice * Math.Exp(-this.dividend *
                                                                                                   this.noOfDays) * this.CND(d1)
                                 - this.interestRate * this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d2);
                    }
                    else if (CallPutFlag == 'p')
                    {
                        //put

                        theta = -this.spotPrice * Math.Exp(-this.dividend * this.noOfDays) * this.ND(d1) * this.volatility /
                                    (2.0 * Math.Sqrt(this.noOfDays))
                                + (-this.dividend) * this.spotPrice * Math.Exp(-this.dividend *
                                                                                                this.noOfDays) * this.CND(-d1)
                                + this.interestRate * this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d2);
                    }
                }
                // Divides the annual figure by 365 and keeps four decimals, so an annual theta of
                // -7.30 is returned as -0.02.
                return Math.Round(theta / 365.0 * 10000.0) / 10000.0;
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// This function is uesd to calculate the Option Delta
        /// </summary>
        /// <param name="CallPutFlag"></param>
        /// <returns></returns>

        public double CalculateDelta(char CallPutFlag)
        {
            // Delta is the discount factor times N(d1) for a call and times N(d1) - 1 for a put;
            // any other flag returns 0. With S = K = 100, σ = 0.2, T = 1 and no rate or dividend,
            // N(0.1) ≈ 0.5398. That gives 0.5398 for a call and -0.4602 for a put.
            double d1;
            double deltaExp = 0.0;
            try
            {
                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + this.volatility * this.volatility / 2.0 * this.noOfDays)
                                                                    / (this.volatility * Math.Sqrt(this.noOfDays));
                    if (CallPutFlag == 'c')
                    {
                        //call 
                        deltaExp = Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d1);
                    }
                    else if (CallPutFlag == 'p')
                    {
                        //put
                        deltaExp = Math.Exp(-this.interestRate * this.noOfDays) * (this.CND(d1) - 1);
                    }
                }
                else
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + (this.interestRate - this.dividend + this.volatility * this.volatility / 2.0) * this.noOfDays)
                            / (this.volatility * Math.Sqrt(this.noOfDays));
                    if (CallPutFlag == 'c')
                    {
                        //call 
                        deltaExp = Math.Exp(-this.dividend * this.noOfDays) * this.CND(d1);
                    }
                    else if (CallPutFlag == 'p')
                    {
                        //put
                        deltaExp = Math.Exp(-this.dividend * this.noOfDays) * (this.CND(d1) - 1);
                    }
                }
                return Math.Round(deltaExp * 10000.0) / 10000.0;
            }
            catch (Exception )
            {
                return 0.0;
            }
        }

        /// <summary>
        /// This function is used to calculate the Implied Volatility
        /// </summary>
        /// <param name="CallPutFlag"></param>
        /// <returns></returns>
        public string CalculateImpliedVol(char CallPutFlag)
        {
            // Solves for the volatility whose model price equals actualMarketValue. It returns
            // that volatility as text, in percent with two decimals and formatted by the current
            // culture, so a solved 0.2534 becomes "25.34". Failures give different strings: "0.00"
            // for an infinite or NaN solve, "0.0" after an exception, and "1" when the rounded
            // figure is zero or less.
            string impliedVol = null;
            try
            {
                double spotPriceparam = spotPrice;
                double strikePriceparam = strikePrice;
                double TAU;
                double riskfree = interestRate;
                double micValue = actualMarketValue;
                TAU = noOfDays;

                // The carry is the rate less the dividend, as the theoretical price takes it.
                double impliedVolatility = this.GetImpliedOptionVolatilityForCallOption(CallPutFlag, strikePriceparam,
                                                                               spotPriceparam, noOfDays, riskfree, riskfree - dividend, micValue);

                if (double.IsInfinity(impliedVolatility) || double.IsNaN(impliedVolatility))
                {
                    return "0.00";
                }

                // Multiplying by 10000 and then dividing by 100 is a multiplication by 100, which
                // turns the fraction into a percentage.
                double impliedVolValParam = Math.Round(impliedVolatility * 10000 / 100, 2);
                impliedVol = impliedVolValParam.ToString();

                if (impliedVolValParam <= 0)
                {
                    impliedVolValParam = 1;
                    return impliedVolValParam.ToString();
                }
                return impliedVol.ToString();
            }
            catch (Exception )
            {
                return "0.0";
            }
        }

        /// <summary>
        /// Prices an option at trial volatility v, with spot S, strike X, time T, rate r and carry
        /// b. In the non-commodity branch the spot is discounted by exp((b - r)·T).
        /// CalculateImpliedVol passes b = r - dividend, which makes that factor exp(-dividend·T),
        /// so the price equals CalculateTheoritical's at the same volatility. The commodity branch
        /// ignores b. Any flag other than 'c' is priced as a put, and a caught exception is logged
        /// and yields 0.0.
        /// </summary>
        private double GBlackScholesImplied(char CallPutFlag, double S, double X, double T, double r, double b, double v)
        {
            try
            {
                double d1, d2;

                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(S / X) + v * v / 2 * T) / (v * Math.Sqrt(T));
                    d2 = d1 - v * Math.Sqrt(T);
                    if (CallPutFlag == 'c')
                    {
                        //call 
                        return S * Math.Exp(-r * T) * CND(d1) - X * Math.Exp(-r * T) * CND(d2);
                    }

                    //put
                    return X * Math.Exp(-r * T) * CND(-d2) - S * Math.Exp(-r * T) * CND(-d1);
                }


                d1 = (Math.Log(S / X) + (b + v * v / 2.0) * T) / (v * Math.Sqrt(T));
                d2 = d1 - v * Math.Sqrt(T);

                if (CallPutFlag == 'c')
                {
                    //call 
                    return S * Math.Exp((b - r) * T) * CND(d1) - X * Math.Exp(-r * T) * CND(d2);
                }

                //put
                return X * Math.Exp(-r * T) * CND(-d2) - S * Math.Exp((b - r) * T) * CND(-d1);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError( "GBlackScholesImplied", ex,strMessageString + "8");
            }
            return 0.0;
        }

        /// <summary>
        /// Bisects volatility between 0 and 500, relying on the price rising with volatility. Each
        /// pass prices at the current guess. If the model price is above the target, the upper
        /// bound moves down to the guess; otherwise the lower bound moves up. The next guess is the
        /// midpoint. From the second pass on, the bracket halves each time, so it drops below 0.001
        /// after 20 pricings (500/2^19 ≈ 0.00095), and the last midpoint is returned. If volatility
        /// 500 already prices at or below the target, both bounds become 500 and 500 is returned
        /// after one pass.
        /// </summary>
        private double GetImpliedOptionVolatilityForCallOption(char CallPutFlag, double strike,
                                       double spot, double days,
                                       double ir, double b,
                                       double callOptionPrice)
        {
            // This local hides the volatility field, so the solve never changes the instance.
            double volatility = 500.0;
            double AboveVol = 500.0;
            double BelowVol = 0.0;
            double modelPrice = 0.0;
            double diff = Math.Abs(BelowVol - AboveVol);
            do
            {
                modelPrice = this.GBlackScholesImplied(CallPutFlag, spot, strike, days, ir, b, volatility);

                // A NaN model price fails this test and moves the lower bound up, and so does the
                // 0.0 returned after an exception.
                if (modelPrice > callOptionPrice)
                {
                    AboveVol = volatility;
                    volatility = (BelowVol + AboveVol) / 2.0;
                }
                else
                {
                    BelowVol = volatility;
                    volatility = (BelowVol + AboveVol) / 2.0;
                }

                diff = Math.Abs(BelowVol - AboveVol);
            }
            while (diff >= 0.001);
            return volatility;
        }

        /// <summary>
        /// This function is used to calculate the Actual Market Value
        /// </summary>
        /// <param name="CallPutFlag"></param>
        /// <returns></returns>

        public double CalculateActualMarketValue(char CallPutFlag)
        {
            // Computes the same price as CalculateTheoritical from the current fields, then maps
            // NaN to 0.0 and rounds to four decimals. Exceptions are logged and also give 0.0. It
            // does not use actualMarketValue. With S = K = 100, σ = 0.2, T = 1 and no rate or
            // dividend, a call is 100·(0.5398 - 0.4602), returned as about 7.9656.
            try
            {
                double d1;
                double d2;
                double exponentialVal;

                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + this.volatility * this.volatility / 2.0 * this.noOfDays)
                                                                        / (this.volatility * Math.Sqrt(this.noOfDays));
                    d2 = d1 - this.volatility * Math.Sqrt(this.noOfDays);

                    if (CallPutFlag == 'c')
                    {
                        //call 
                        exponentialVal = this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * CND(d1) - this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * CND(d2);
                    }
                    else
                    {
                        //put
                        exponentialVal = this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * CND(-d2) - this.spotPrice *
                                                           Math.Exp(-this.interestRate * this.noOfDays) * CND(-d1);
                    }
                }
                else
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + (this.interestRate - this.dividend + this.volatility * this.volatility / 2.0) * this.noOfDays)
                                                                    / (this.volatility * Math.Sqrt(this.noOfDays));
                    d2 = d1 - this.volatility * Math.Sqrt(this.noOfDays);

                    if (CallPutFlag == 'c')
                    {
                        //call 
                        exponentialVal = this.spotPrice * Math.Exp(-this.dividend * this.noOfDays) * this.CND(d1) - this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d2);
                    }
                    else
                    {
                        //put
                        exponentialVal = this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d2) - this.spotPrice * Math.Exp(-this.dividend * this.noOfDays)
                                         * this.CND(-d1);
                    }
                }
                // Only NaN is mapped here; an infinite price is rounded and returned as infinity.
                if (Double.IsNaN(exponentialVal) || double.IsNaN(exponentialVal))
                {
                    return 0.0;

                }
                else
                {
                    return Math.Round(exponentialVal * 10000.0) / 10000.0;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError( "CalculateActualMarketValue", ex, strMessageString + "9");
            }
            return 0.0;
        }

        /// <summary>
        /// The standard normal density, exp(-x²/2)/√(2π). Its argument is never positive, so
        /// CalculateExponential always takes its series path. ND(0) ≈ 0.3989 and ND(0.1) ≈ 0.3970.
        /// </summary>
        private double ND(double x)
        {
            double expF = 1.0 / Math.Sqrt(2 * Math.PI) * this.CalculateExponential(-0.5 * x * x);
            return expF;
        }

        /// <summary>
        /// Cumulative standard normal. With L = |X| it forms K = 1/(1 + W·L) and multiplies a
        /// fifth-degree polynomial in K by the density at L. That product is the upper tail, which
        /// it subtracts from 1. At X = 0, K = 1 and A1 to A5 sum to about 1.2533, and 1.2533·0.3989
        /// ≈ 0.5, so CND(0) ≈ 0.5.
        /// </summary>
        private double CND(double X)
        {
            double L;
            double K;
            double retVal;
            const double A1 = 0.319381530;
            const double A2 = -0.356563782;
            const double A3 = 1.781477937;
            const double A4 = -1.821255978;
            const double A5 = 1.330274429;
            const double W = 0.2316419;
            L = Math.Abs(X);
            K = 1.0 / (1.0 + W * L);

            retVal = 1.0 - 1.0 / Math.Sqrt(2 * Math.PI) * this.CalculateExponential(-L * L / 2.0) * (A1 * K + A2 * K * K + A3 * Math.Pow(K, 3.0)
                             + A4 * Math.Pow(K, 4.0) + A5 * Math.Pow(K, 5.0));

            // Negative X uses the symmetry CND(-x) = 1 - CND(x), so CND(-0.1) ≈ 1 - 0.5398 =
            // 0.4602.
            if (X < 0.0)
                retVal = 1.0 - retVal;

            return retVal;
        }



        /// <summary>
        /// Returns the raw model price for the current fields, unrounded. Unlike
        /// CalculateActualMarketValue, it passes NaN through and logs nothing. Any flag other than
        /// 'c' is priced as a put.
        /// </summary>
        public double CalculateTheoritical(char CallPutFlag)
        {
            try
            {
                double d1, d2;
                double retVal = 0.0;

                if (this.IsOptionCommodity)
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + this.volatility * this.volatility * 0.5 * this.noOfDays)
                                                                    / (this.volatility * Math.Sqrt(this.noOfDays));
                    d2 = d1 - this.volatility * Math.Sqrt(this.noOfDays);

                    if (CallPutFlag == 'c')
                    {
                        retVal = this.spotPrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d1) - this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d2);
                    }
                    else
                    {
                        retVal = this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d2) - this.spotPrice *
                                                           Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d1);
                    }
                }
                else
                {
                    d1 = (Math.Log(this.spotPrice / this.strikePrice) + (this.interestRate - this.dividend + this.volatility * this.volatility * 0.5) * this.noOfDays)
                                                                   / (this.volatility * Math.Sqrt(this.noOfDays));
                    d2 = d1 - this.volatility * Math.Sqrt(this.noOfDays);

                    if (CallPutFlag == 'c')
                    {
                        retVal = this.spotPrice * Math.Exp(-this.dividend * this.noOfDays) * this.CND(d1) - this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(d2);
                    }
                    else
                    {
                        retVal = this.strikePrice * Math.Exp(-this.interestRate * this.noOfDays) * this.CND(-d2) - this.spotPrice * Math.Exp(-this.dividend * this.noOfDays)
                                    * this.CND(-d1);
                    }
                }

                return retVal;
            }
            catch (Exception)
            {
                return 0.0;
            }
        }
        #endregion
    }
}
