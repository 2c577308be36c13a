/*
 * Drives the static LTPCache and MarketPriceCache as the feed would, then reads their change
 * tables as a watch window does. Each test checks the row key formed from an exchange code, which
 * values survive later ticks, and that reading the changes empties the pending set.
 */
using System.Data;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The feed writes prices into these caches and the watch windows read the changes.
    /// </summary>
    public class PriceCacheTests
    {
        [Fact]
        public void LtpCacheKeepsTheLatestPricePerInstrumentAndHandsItOutOnce()
        {
            // Both calls come before the first update, so the cache is set up when prices arrive.
            ConfigurationService.getTradingSource();
            LTPCache.GetLTPTable();
            LTPCache.UpdateLTPCache("500325", 100, "NSE", false, 99.5, 100.5);
            // The second tick replaces price and bid, and its zero offer leaves OfferPrice as
            // DBNull rather than keeping 100.5.
            LTPCache.UpdateLTPCache("500325", 101, "NSE", false, 100.5, 0);
            LTPCache.UpdateLTPCache("42", 250, "NSE", true, 0, 0);

            DataTable changes = LTPCache.GetUpdatedLTPCache();
            Assert.Equal(2, changes.Rows.Count);
            // The NSE code 500325 is found under key 1500325, and the code 42, sent with the flag
            // set, under 342.
            DataRow cash = changes.Select("ExchangeId = 1500325")[0];
            Assert.Equal(101.0, cash["MarketPrice"]);
            Assert.Equal(100.5, cash["BidPrice"]);
            Assert.Equal(System.DBNull.Value, cash["OfferPrice"]);
            Assert.Equal(250.0, changes.Select("ExchangeId = 342")[0]["MarketPrice"]);
            // A second read straight after gives no rows, because each change is handed out once.
            Assert.Equal(0, LTPCache.GetUpdatedLTPCache().Rows.Count);

            // an NSE scrip and a COMBSE contract whose exchange number and code make the same digits keep their own prices
            LTPCache.UpdateLTPCache("1594", 1500, "NSE", false, 0, 0);
            LTPCache.UpdateLTPCache("594", 4200, "COMBSE", false, 0, 0);
            changes = LTPCache.GetUpdatedLTPCache();
            Assert.Equal(1500.0, changes.Select("ExchangeId = 11594")[0]["MarketPrice"]);
            Assert.Equal(2, changes.Rows.Count);
        }

        [Fact]
        public void TouchLineZeroFieldsKeepThePreviousValues()
        {
            ConfigurationService.getTradingSource();
            LTPCache.GetLTPTable();
            LTPCache.GetTouchLineLTPTable();
            // Unlike UpdateLTPCache, a zero here keeps the earlier field: after the second tick
            // the price stays 100, the bid becomes 99.5 and the offer stays 101.
            LTPCache.UpdateTouchLineCache("2885", 100, "NSE", false, 99, 101);
            LTPCache.UpdateTouchLineCache("2885", 0, "NSE", false, 99.5, 0);

            DataRow row = LTPCache.dtTouchLineCache.Rows.Find(12885L);
            Assert.Equal(100.0, row["MarketPrice"]);
            Assert.Equal(99.5, row["BidPrice"]);
            Assert.Equal(101.0, row["OfferPrice"]);
        }

        [Fact]
        public void MarketPriceCacheReportsOnlyPricesChangedSinceTheLastRead()
        {
            MarketPriceCache.ClearAdvancingTable();
            MarketPriceCache.UpdateLTPCache(10, "NSE!22", false);
            // After ClearAdvancingTable nothing is tracked, so the read gives null rather than an
            // empty table.
            Assert.Null(MarketPriceCache.GetUpdatedLTPCache());

            MarketPriceCache.GetAdvancingTable();
            MarketPriceCache.UpdateLTPCache(100, "NSE!22", false);
            MarketPriceCache.UpdateLTPCache(101, "NSE!22", false);
            MarketPriceCache.UpdateLTPCache(50, "BSE!7", true);
            DataTable changes = MarketPriceCache.GetUpdatedLTPCache();
            Assert.Equal(2, changes.Rows.Count);
            Assert.Equal(101.0, changes.Select("DFCCode = 'NSE!22'")[0]["MarketPrice"]);
            Assert.Equal(0, MarketPriceCache.GetUpdatedLTPCache().Rows.Count);
        }
    }
}
