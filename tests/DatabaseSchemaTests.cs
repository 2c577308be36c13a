/*
 * Writes through TradesDAL, PortfolioDAL and the preference setter, then reads back through
 * OrdersBookDAL, PortfolioDAL and ProfileDAL to check the schema's columns and queries agree with
 * the DAL. Each test first deletes rows under its own DBT- client code, or portfolio name, so
 * reruns start clean and Assert.Single holds.
 */
using System;
using System.Data;
using EltaDor.DAL;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// db/schema.sql as the DAL uses it, against the MariaDB that db/setup.sh starts and loads.
    /// </summary>
    public class DatabaseSchemaTests
    {
        public DatabaseSchemaTests()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
        }

        private static void Execute(string sql)
        {
            // A helper per statement; each call opens and disposes its own connection.
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery(sql);
        }

        [Fact]
        public void OrderStoredByCreateOrderEntryIsReadBackFromTheOrderBook()
        {
            Execute("DELETE FROM OrdersBook WHERE ClientCode = 'DBT-ORD'");
            TradesEntity order = new TradesEntity
            {
                OREOrderID = "700001", BrokerTranID = "1", ExchangeOrderId = "X700001", ClientCode = "DBT-ORD",
                OrderPlacedBy = "DBT-D1", TradingAccount = "TA1", AccRefCode = "CLI", Exchange = "NSE", Scrip = "RELIANCE",
                BuySellIndicator = "B", Quantity = "10", TotalQuantity = "10", OriginalRemainingQty = "10", Price = "2500.50",
                OrderTerms = "DAY", OrderType = "RL", OrderStatus = "ACCEPTED", OrderCategory = "NORMAL"
            };
            // The first element of the returned array must be set for the entry to count as
            // stored.
            using (TradesDAL trades = new TradesDAL())
                Assert.NotNull(trades.CreateOrderEntry(order)[0]);

            using (OrdersBookDAL book = new OrdersBookDAL())
            {
                DataRow row = Assert.Single(book.GetOrdersDetails("ORDERSBOOKQUERY", "", "").Select("ClientCode = 'DBT-ORD'"));
                // OREOrderID is read back as OrderID and BuySellIndicator as BS.
                Assert.Equal("700001", row["OrderID"]);
                Assert.Equal("B", row["BS"]);
                // The order's quantities are all 10, so the book's pending quantity must be 10.
                Assert.Equal(10L, Convert.ToInt64(row["PendingQuantity"]));
                // The text 2500.50 is stored as a number, read back as 2500.5.
                Assert.Equal(2500.5, Convert.ToDouble(row["Price"]));
                // Given OrderType RL and a price, the book shows the category Limit rather than
                // the NORMAL passed in.
                Assert.Equal("Limit", row["OrderCategory"]);
            }
        }

        [Fact]
        public void OrderWithNoPriceAndNoTriggerIsStoredAsAMarketOrder()
        {
            Execute("DELETE FROM OrdersBook WHERE ClientCode = 'DBT-MKT'");
            // Unlike the limit order above, Price is empty and OrderType is not set.
            using (TradesDAL trades = new TradesDAL())
                trades.CreateOrderEntry(new TradesEntity
                {
                    OREOrderID = "700003", BrokerTranID = "1", ExchangeOrderId = "X700003", ClientCode = "DBT-MKT", TradingAccount = "TA1",
                    Exchange = "NSE", Scrip = "INFY", BuySellIndicator = "B", Quantity = "5", TotalQuantity = "5", OriginalRemainingQty = "5",
                    Price = "", OrderTerms = "DAY", OrderStatus = "ACCEPTED", OrderCategory = "NORMAL"
                });

            using (OrdersBookDAL book = new OrdersBookDAL())
                Assert.Equal("Market", Assert.Single(book.GetOrdersDetails("ORDERSBOOKQUERY", "", "").Select("ClientCode = 'DBT-MKT'"))["OrderCategory"]);
        }

        [Fact]
        public void TradeEntryFillsTheOrderAndOpensThePosition()
        {
            Execute("DELETE FROM OrdersBook WHERE ClientCode = 'DBT-TRD'");
            Execute("DELETE FROM Trade WHERE ClientCode = 'DBT-TRD'");
            Execute("DELETE FROM NetPosition WHERE ClientCode = 'DBT-TRD'");
            using (TradesDAL trades = new TradesDAL())
            {
                // The trade below fills this order, so it must be stored first.
                trades.CreateOrderEntry(new TradesEntity
                {
                    OREOrderID = "700002", BrokerTranID = "1", ExchangeOrderId = "X700002", ClientCode = "DBT-TRD",
                    TradingAccount = "TA1", Exchange = "NSE", Scrip = "INFY", BuySellIndicator = "S", Quantity = "5",
                    TotalQuantity = "5", OriginalRemainingQty = "5", Price = "1500", OrderStatus = "ACCEPTED", OrderCategory = "NORMAL"
                });
                object[] result = trades.CreateTradeEntry(new TradesEntity
                {
                    OREOrderID = "700002", ExchangeOrderId = "X700002", ExchangeTradeID = "T700002", ClientCode = "DBT-TRD",
                    TradingAccount = "TA1", Exchange = "NSE", Scrip = "INFY", BuySellIndicator = "S", Quantity = "5", Price = "1500",
                    Amount = "7500", ExchangeTradeDate = "15/12/2026", ExchangeTradeTime = "10:20:00", RemainingQty = "0",
                    TradedQuantity = "5", TradePrice = "1500", M2MBuyQty = "0", M2MBuyPrice = "0", M2MSellQty = "5",
                    M2MSellPrice = "1500", M2MOpenQty = "5", M2MOpenPrice = "1500", M2MBuySellInd = "S", ContractSize = "1"
                });
                // The result array holds rows: 0 the trade, 1 the net position, 3 the order
                // status, 5 whether a position row was inserted.
                Assert.Equal("T700002", ((DataRow)result[0])["TradeId"]);
                Assert.Equal("TRADED", ((DataRow)result[3])["Status"]);
                // A sell of 5 with no earlier position gives net 0 - 5 = -5.
                Assert.Equal(-5L, Convert.ToInt64(((DataRow)result[1])["Net Qty"]));
                // No position existed for DBT-TRD, so the trade inserts one rather than updating.
                Assert.Equal("True", ((DataRow)result[5])["NetPositionInsert"]);
            }
        }

        [Fact]
        public void TradesOpenAndThenUpdateTheNetPosition()
        {
            Execute("DELETE FROM NetPosition WHERE ClientCode = 'DBT-NP'");
            using (TradesDAL trades = new TradesDAL())
            {
                // True on the first trade, which opens the position; false on the second, which
                // updates the same row.
                Assert.True(trades.UpdateNetPosition(Trade("B", "10", "25005", "10", "0"), "Settlement"));
                // Amounts are quantity times price: 10 × 2500.5 = 25005 and 4 × 2510 = 10040; the
                // M2M quantities are the running totals 10 bought and 4 sold.
                Assert.False(trades.UpdateNetPosition(Trade("S", "4", "10040", "10", "4"), "Settlement"));
            }

            using (OrdersBookDAL book = new OrdersBookDAL())
            {
                // Here the client filter goes in as the third argument, so Select with no filter
                // must give the single row.
                DataRow row = Assert.Single(book.GetOrdersDetails("NETPOSITIONQUERY", "", "ClientCode = 'DBT-NP'").Select());
                Assert.Equal(10L, Convert.ToInt64(row["Buy Qty"]));
                Assert.Equal(4L, Convert.ToInt64(row["Sell Qty"]));
                // Net is 10 bought less 4 sold, 6.
                Assert.Equal(6L, Convert.ToInt64(row["Net Qty"]));
            }
        }

        [Fact]
        public void CombinedNetPositionSumsAnIsinAcrossExchanges()
        {
            Execute("DELETE FROM NetPosition WHERE ClientCode = 'DBT-CNP'");
            // Both rows share one ISIN: 10 bought on NSE and 4 sold on BSE.
            Execute("INSERT INTO NetPosition (ClientCode, TradingAccount, Exchange, Scrip, ISINCode, NetPositionType, BuyQty, BuyVal, SellQty, SellVal) VALUES "
                + "('DBT-CNP', 'TA1', 'NSE', 'RELIANCE', 'INE002A01018', 'Settlement', 10, 25000, 0, 0), "
                + "('DBT-CNP', 'TA1', 'BSE', '500325', 'INE002A01018', 'Settlement', 0, 0, 4, 10040)");
            using (OrdersBookDAL book = new OrdersBookDAL())
            {
                DataRow row = Assert.Single(book.GetOrdersDetails("COMBINEDNETPOSITION", "", "").Select("ClientCode = 'DBT-CNP'"));
                Assert.Equal("INE002A01018", row["ScripId"]);
                // The row is keyed by ISIN, and the exchanges it spans are joined in the order
                // BSE,NSE.
                Assert.Equal("BSE,NSE", row["Exchange"]);
                // Net across both exchanges is 10 - 4 = 6.
                Assert.Equal(6L, Convert.ToInt64(row["Net Qty"]));
            }
        }

        private static TradesEntity Trade(string side, string quantity, string amount, string buyQty, string sellQty)
        {
            // Always client DBT-NP on NSE RELIANCE, so both trades land on one position; only
            // side, quantity, amount and running totals vary.
            return new TradesEntity
            {
                ClientCode = "DBT-NP", TradingAccount = "TA1", AccRefCode = "CLI", Exchange = "NSE", Scrip = "RELIANCE",
                BuySellIndicator = side, Quantity = quantity, Price = "2510", Amount = amount, ContractSize = "1", LotSize = "1",
                M2MBuyQty = buyQty, M2MBuyPrice = "2500.5", M2MSellQty = sellQty, M2MSellPrice = "2510", M2MBuySellInd = "B",
                M2MOpenQty = "6", M2MOpenPrice = "2500.5", M2M = "0", BPL = "0", ExchangeTradeDate = "15/12/2026",
                ExchangeTradeTime = "10:15:00"
            };
        }

        [Fact]
        public void PortfolioSavedIsReadBackWithItsScrip()
        {
            using (PortfolioDAL portfolios = new PortfolioDAL())
            {
                // Removes any DBT-Watch left by an earlier run, so the save below adds the scrip
                // once.
                portfolios.RemovePortFolio(portfolios.GetPortFoiloID("DBT-Watch"));
                Assert.Equal(1, portfolios.SavePortFolio(500325, "DBT-Watch", "BSE", "EQUITIES", "EQ", "RELIANCE", "Added", true, 1, "", "FALSE", "False"));

                int portfolioId = portfolios.GetPortFoiloID("DBT-Watch");
                Assert.Contains(portfolios.GetPortFolio().Tables[0].Select(), r => r["portfolioname"].Equals("DBT-Watch"));
                // Reads the BSE scrips of the portfolio by the id just looked up; exactly one is
                // expected.
                DataRow scrip = Assert.Single(portfolios.GetPortfolioDetails(portfolioId, "BSE", false, "").Select());
                Assert.Equal(500325L, Convert.ToInt64(scrip["Token"]));
                Assert.Equal("RELIANCE", scrip["symbol"]);
            }
        }

        [Fact]
        public void PreferenceSavedIsReadBack()
        {
            const string read = "select PreferenceValue from PreferencesSetting where PreferenceType='OtherPreferences' and PreferenceKey='IsServerSideportfolio'";
            using (PortfolioDAL portfolios = new PortfolioDAL())
            using (ProfileDAL profile = new ProfileDAL())
            {
                // The flag is stored as the text 1 or 0 in PreferencesSetting; the test ends on
                // false, leaving 0.
                portfolios.SaveIsServerOrLocalPortfolio(true);
                Assert.Equal("1", profile.GetStringValue(read));
                portfolios.SaveIsServerOrLocalPortfolio(false);
                Assert.Equal("0", profile.GetStringValue(read));
            }
        }
    }
}
