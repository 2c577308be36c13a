using System;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// Prices and greeks against textbook Black-Scholes and Black-76 values.
    /// </summary>
    public class BlackScholesTests
    {
        [Fact]
        public void PricesEquityOptionsAndRecoversTheirVolatility()
        {
            // S 42, K 40, r 10%, vol 20%, half a year: call 4.76, put 0.81.
            BlackScholes option = new BlackScholes(42, 40, 0.5, 0.2, 0.1, 0, 4.7594, false);
            Assert.Equal(4.7594, option.CalculateTheoritical('c'), 3);
            Assert.Equal(0.8086, option.CalculateTheoritical('p'), 3);
            Assert.Equal(20.0, double.Parse(option.CalculateImpliedVol('c')), 1);
        }

        [Fact]
        public void EquityGreeksMatchTheTextbook()
        {
            // At the money, vol 20%, one year, no rate: d1 = 0.1, d2 = -0.1.
            BlackScholes option = new BlackScholes(100, 100, 1, 0.2, 0, 0, 0, false);
            Assert.Equal(0.5398, option.CalculateDelta('c'));
            Assert.Equal(-0.4602, option.CalculateDelta('p'));
            Assert.Equal(0.0198, option.CalculateGamma('c'));
            Assert.Equal(0.397, option.CalculateVega('c'));
            Assert.Equal(-0.0109, option.CalculateTheta('c'));
            Assert.Equal(0.4602, option.CalculateRho('c'));
            Assert.Equal(-0.5398, option.CalculateRho('p'));
        }

        [Fact]
        public void CommodityOptionsFollowBlack76()
        {
            // Futures 20, strike 20, r 9%, vol 25%, four months: put 1.12.
            BlackScholes option = new BlackScholes(20, 20, 4.0 / 12, 0.25, 0.09, 0, 0, true);
            Assert.Equal(1.1166, option.CalculateTheoritical('p'), 3);
            Assert.Equal(1.1166, option.CalculateTheoritical('c'), 3);
            Assert.Equal(0.5131, option.CalculateDelta('c'));
            Assert.Equal(-0.4573, option.CalculateDelta('p'));
            Assert.Equal(0.1338, option.CalculateGamma('c'));
            Assert.Equal(0.0446, option.CalculateVega('c'));
            Assert.Equal(-0.0043, option.CalculateTheta('p'));
            Assert.Equal(-0.0037, option.CalculateRho('c'));
        }

        [Fact]
        public void ActualMarketValueIsThePriceOfTheOption()
        {
            BlackScholes option = new BlackScholes(42, 40, 0.5, 0.2, 0.1, 0, 0, false);
            Assert.Equal(4.7594, option.CalculateActualMarketValue('c'));
            Assert.Equal(0.8086, option.CalculateActualMarketValue('p'));
            // S 100, K 95, r 10%, dividend yield 5%, vol 20%, half a year: put 2.4648.
            Assert.Equal(2.4648, new BlackScholes(100, 95, 0.5, 0.2, 0.1, 0.05, 0, false).CalculateActualMarketValue('p'));
            BlackScholes commodity = new BlackScholes(20, 20, 4.0 / 12, 0.25, 0.09, 0, 0, true);
            Assert.Equal(1.1166, commodity.CalculateActualMarketValue('c'));
            Assert.Equal(1.1166, commodity.CalculateActualMarketValue('p'));
            // A call 20% out of the money a week from expiry is worth next to nothing (its price prints in exponent notation).
            Assert.Equal(0.0, new BlackScholes(100, 120, 7 / 365.0, 0.15, 0.06, 0, 0, false).CalculateActualMarketValue('c'), 4);
        }
    }
}
