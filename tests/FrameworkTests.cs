/*
 * Checks three framework areas through their static entry points. ExpressionEvaluator turns
 * formula text into values over a QuotePacket. TradingObject builds its request string from column
 * definitions. PreferencesController loads stored preference rows. Database tests set the provider
 * and connection string first, then change rows and undo the change in a finally block; tests that
 * set static preferences restore the old values the same way, since that state outlives a test.
 */
using System;
using System.Collections;
using EltaDor.Collections;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Controllers;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// The framework's order message, formula evaluation and preference loading.
    /// </summary>
    public class FrameworkTests
    {
        [Fact]
        public void ExpressionEvaluatorComputesFieldsAndChoosesByCondition()
        {
            QuotePacket quote = new QuotePacket(40, "2885", "RELIANCE", "RELIANCE INDUSTRIES", "NSE", "2885", "NSE!2885", "", "");
            // Field values are set as text, and the evaluator reads this LTP as 100.5.
            quote.setFieldValueAscii(StaticModel.QP_LTP, "100.5");

            // Braces evaluate arithmetic and format the result with four decimals: 100.5 * 2 =
            // 201.0000.
            Assert.Equal("201.0000", ExpressionEvaluator.ParseEquation("{LTP*2}", quote));
            // Square brackets give the part after the first colon when the condition holds, so
            // 100.5 > 100 gives HIGH.
            Assert.Equal("HIGH", ExpressionEvaluator.ParseEquation("[{LTP}>100:HIGH:LOW]", quote));
            Assert.Equal("LOW", ExpressionEvaluator.ParseEquation("[{LTP}>200:HIGH:LOW]", quote));
        }

        [Fact]
        public void ExpressionEvaluatorReadsANumberBeforeAFieldAndKeepsLongNumbers()
        {
            QuotePacket quote = new QuotePacket(40, "2885", "RELIANCE", "RELIANCE INDUSTRIES", "NSE", "2885", "NSE!2885", "", "");
            quote.setFieldValueAscii(StaticModel.QP_LTP, "100.5");

            // A literal before the field must parse the same as one after it.
            Assert.Equal("201.0000", ExpressionEvaluator.ParseEquation("{2*LTP}", quote));
            // 1234567890 + 100.5 = 1234567990.5 needs eleven significant digits, more than a float
            // keeps. Comparing as a double makes the text formatting irrelevant.
            Assert.Equal(1234567990.5, double.Parse(ExpressionEvaluator.ParseEquation("{1234567890+LTP}", quote)));
        }

        /// <summary>
        /// A zero operand empties only its own cell of the columns 4068 to 4073, not the next one.
        /// </summary>
        [Fact]
        public void ExpressionEvaluatorZeroRuleEmptiesOnlyTheCellWithTheZero()
        {
            QuotePacket quote = new QuotePacket(40, "2885", "RELIANCE", "RELIANCE INDUSTRIES", "NSE", "2885", "NSE!2885", "", "");
            quote.setFieldValueAscii(StaticModel.QP_LTP, "100.5");

            // OpenInterest is never set on this packet, so it is the zero operand and column 4068
            // comes out empty. Column 4069, evaluated next, must still give the plain LTP.
            Assert.Equal("", ExpressionEvaluator.ParseEquation("{LTP*OpenInterest}", quote, 4068));
            Assert.Equal(100.5, double.Parse(ExpressionEvaluator.ParseEquation("{LTP}", quote, 4069)));
        }

        /// <summary>A call option: underlying 42, strike 40, half a year to expiry</summary>
        static QuotePacket CallOption(string ltp, string bid)
        {
            // The option's prices are left to the caller, while strike, option type and expiry
            // come from the ExternalFields look-up object.
            QuotePacket option = new QuotePacket(40, "41000", "RELIANCE", "RELIANCE 40 CE", "NSEFO", "41000", "NSEFO!41000", "", "");
            ExternalFields lookUp = new ExternalFields("NSEFO", true);
            lookUp.SetFieldValue("StrikePrice", "40");
            lookUp.SetFieldValue("OptionType", "CE");
            // The expiry is written as dd-MMM-yyyy, 183 days from today, so the time to expiry is
            // about half a year.
            lookUp.SetFieldValue("SerExp", DateTime.Today.AddDays(183).ToString("dd-MMM-yyyy"));
            option.LookUpObject = lookUp;
            option.setFieldValueAscii(StaticModel.QP_UnderlyingPrice, "42");
            option.setFieldValueAscii(StaticModel.QP_LTP, ltp);
            option.setFieldValueAscii(StaticModel.QP_BidPrice, bid);
            return option;
        }

        [Fact]
        public void ExpressionEvaluatorOptionFieldsUseTheUnderlyingAndTheOptionPrice()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            // Saved before being overwritten, so the finally block can put them back for other
            // tests.
            double rate = PreferencesController.InterestRate, dividend = PreferencesController.Dividend;
            // A 10 percent rate and no dividend give the figures the assertions expect.
            PreferencesController.InterestRate = 10;
            PreferencesController.Dividend = 0;
            try
            {
                // worth 2 at expiry against a price of 1.5
                Assert.Equal("Buy", ExpressionEvaluator.ParseEquation("SM$BuySellIndicator#EM$", CallOption("1.5", "1.5")));
                // a bid of 4.76 is the textbook price at 20% volatility
                Assert.Equal(20.0, double.Parse(ExpressionEvaluator.ParseEquation("SM$BuyVolatility#EM$", CallOption("5", "4.76"))), 0);
                // 42 carried at 10% for 183 days: 42 * e^(0.1 * 183 / 365) = 44.16
                Assert.Equal(44.16, double.Parse(ExpressionEvaluator.ParseEquation("{FairValue}", CallOption("42", "42"))), 2);
            }
            finally
            {
                // Restored even when an assertion fails.
                PreferencesController.InterestRate = rate;
                PreferencesController.Dividend = dividend;
            }
        }

        [Fact]
        public void ExpressionEvaluatorNormalDensityIsTheBellCurve()
        {
            QuotePacket quote = new QuotePacket(40, "2885", "RELIANCE", "RELIANCE INDUSTRIES", "NSE", "2885", "NSE!2885", "", "");
            // LTP minus 100 is 2, and e^(-2²/2)/√(2π) = 0.1353/2.5066 = 0.05399, printed with four
            // decimals as 0.0540.
            quote.setFieldValueAscii(StaticModel.QP_LTP, "102");

            // the standard normal density at 2 is 0.054
            Assert.Equal("0.0540", ExpressionEvaluator.ParseEquation("SM$ND#{LTP-100}EM$", quote));
        }

        /// <summary>
        /// A tick alert of conditions joined by OR, as the security alert window writes it, holds
        /// only when one of them does.
        /// </summary>
        [Fact]
        public void TickAlertWithOrHoldsOnlyWhenAConditionDoes()
        {
            QuotePacket quote = new QuotePacket(40, "2885", "RELIANCE", "RELIANCE INDUSTRIES", "NSE", "2885", "NSE!2885", "", "");
            // '@' joins the bracketed conditions. With LTP 100.5, neither >200 nor >300 holds, so
            // the first alert is false, while >100 makes the second one true. ToUpper lets the
            // result's case vary.
            quote.setFieldValueAscii(StaticModel.QP_LTP, "100.5");

            Assert.Equal("FALSE", ExpressionEvaluator.TickParseEquation("$[{LTP} > 200:1:0] @ [{LTP} > 300:1:0] ", quote).ToUpper());
            Assert.Equal("TRUE", ExpressionEvaluator.TickParseEquation("$[{LTP} > 100:1:0] @ [{LTP} > 300:1:0] ", quote).ToUpper());
        }

        /// <summary>
        /// The column definitions as the program makes them at start (AppStart creates the internal
        /// ColumnMapper): the order columns and those of the ColumnDefinition table.
        /// </summary>
        internal static void DefineOrderColumns()
        {
            // Runs only when no definitions exist yet, so the definitions are built once across
            // tests. The true argument lets Activator call the non-public constructor of the
            // internal type, which is found in the assembly that holds CommonServiceUtility.
            if (EltaDorApplication.ColumnDefinitions.Count == 0)
                Activator.CreateInstance(typeof(CommonServiceUtility).Assembly.GetType("EltaDor.UI.Controllers.ColumnMapper"), true);
        }

        [Fact]
        public void OrderMessageIsKeyValuePairsWithDefaultsByColumnType()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            DefineOrderColumns();
            // A fresh DealerClass, so the message is built against an empty dealer and not one
            // left by another test.
            EltaDorApplication.DealerInfo = new DealerClass();
            // The buy side appears in the message as BUYSELLINDICATOR=B.
            TradingObject order = new TradingObject(CommandContextSender.MENU, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.OtherOrder, null);
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, "NSE");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "25");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, "101.50");

            // Pairs are KEY=value separated by $, starting with ACTION and ending with $. Columns
            // that were not set take a default by type: 0 for a quantity, 0.00 for a price and a
            // single space for text.
            string message = order.GetRequestString();

            Assert.StartsWith("ACTION=ADDORDER$", message);
            Assert.Contains("$TOTALQTY=25$", message);
            Assert.Contains("$PRICE=101.50$", message);
            Assert.Contains("$EXCHANGE=NSE$", message);
            Assert.Contains("$BUYSELLINDICATOR=B$", message);
            Assert.Contains("$DISCLOSEQTY=0$", message);
            Assert.Contains("$TRIGPRICE=0.00$", message);
            Assert.Contains("$CLIENTCODE= $", message);
            Assert.EndsWith("$", message);
        }

        [Fact]
        public void PreferenceRowsAreReadIntoPreferencesControllerByTypeAndSegment()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            // Rows are tagged with exchange FWTEST so the finally block removes exactly these. The
            // general preference has no segment, and each order preference has its own segment.
            const string rows = "INSERT INTO PreferencesSetting (Exchange, PreferenceKey, PreferenceValue, PreferenceType, MarketSegment) VALUES " +
                "('FWTEST', 'TimeFormat', '12', 'generalpreferences', NULL), " +
                "('FWTEST', 'MarginOrDelivery', 'MARGIN', 'OrderPreferences', 'NSE EQ'), " +
                "('FWTEST', 'Validity', 'IOC', 'OrderPreferences', 'NSE FO')";
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery(rows);
            try
            {
                // Reads the table into PreferencesController's static properties.
                PreferencesController.GetPreferencesDetail();

                Assert.Equal("12", PreferencesController.TimeFormat);
                Assert.Equal("MARGIN", PreferencesController.MarginOrDelivery_ForNSEEQ);
                Assert.Equal("IOC", PreferencesController.Validity_ForNSEFO);
                // No test row gives the equity segment a validity, so DAY comes from rows or
                // defaults outside this test.
                Assert.Equal("DAY", PreferencesController.Validity_ForNSEEQ);
            }
            finally
            {
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM PreferencesSetting WHERE Exchange = 'FWTEST'");
            }
        }

        /// <summary>Sets stored other preferences for a test and puts the schema's values back after it.</summary>
        static void WithOtherPreferences(string[][] keyValues, System.Action load)
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            // Holds each key's value as read before the update, index for index with keyValues.
            string[] stored = new string[keyValues.Length];
            using (DatabaseHelper db = new DatabaseHelper())
                for (int i = 0; i < keyValues.Length; i++)
                {
                    stored[i] = Convert.ToString(db.ExecuteScalar("SELECT PreferenceValue FROM PreferencesSetting WHERE PreferenceType = 'OtherPreferences' AND PreferenceKey = '" + keyValues[i][0] + "'"));
                    db.ExecuteNonQuery("UPDATE PreferencesSetting SET PreferenceValue = '" + keyValues[i][1] + "' WHERE PreferenceType = 'OtherPreferences' AND PreferenceKey = '" + keyValues[i][0] + "'");
                }
            try
            {
                // The caller loads and asserts while the changed values are in place.
                load();
            }
            finally
            {
                // Puts every saved value back, even when load throws.
                using (DatabaseHelper db = new DatabaseHelper())
                    for (int i = 0; i < keyValues.Length; i++)
                        db.ExecuteNonQuery("UPDATE PreferencesSetting SET PreferenceValue = '" + stored[i] + "' WHERE PreferenceType = 'OtherPreferences' AND PreferenceKey = '" + keyValues[i][0] + "'");
            }
        }

        /// <summary>The preferences window saves the equity LTP choice as True or False; the stored choice is what loads</summary>
        [Fact]
        public void UnderlyingPriceFromEquityLTPLoadsTheStoredChoice()
        {
            WithOtherPreferences(new[] { new[] { "UnderlyingPriceFromEquitieLTP", "False" } }, () =>
            {
                // Set to the opposite first, so False afterwards can only come from the stored
                // row.
                PreferencesController.IsUnderlyingPriceFromEquityLTP = true;
                PreferencesController.GetPreferencesDetail();
                Assert.False(PreferencesController.IsUnderlyingPriceFromEquityLTP);
            });
            WithOtherPreferences(new[] { new[] { "UnderlyingPriceFromEquitieLTP", "True" } }, () =>
            {
                // The second run stores True and does not preset the flag, so the stored value is
                // shown to load either way.
                PreferencesController.GetPreferencesDetail();
                Assert.True(PreferencesController.IsUnderlyingPriceFromEquityLTP);
            });
        }

        /// <summary>An afternoon expiry strategy start time, saved with its PM marker, loads as that afternoon time</summary>
        [Fact]
        public void ExpiryStrategyStartTimeKeepsAnAfternoonTime()
        {
            // The 12-hour text with its PM marker must load as 14:30, not 02:30.
            WithOtherPreferences(new[] { new[] { "ExpiryStrategyStartTime", "01/01/2000 02:30:00 PM" } }, () =>
            {
                PreferencesController.GetPreferencesDetail();
                Assert.Equal(new TimeSpan(14, 30, 0), PreferencesController.ExpiryStrategyStartTime.TimeOfDay);
            });
        }

        /// <summary>An other preference that does not read (a blank flag) is skipped, and the ones stored after it still load</summary>
        [Fact]
        public void OtherPreferencesAfterAnUnreadableOneStillLoad()
        {
            // A blank IsIncludeUnderlying cannot be read as a flag, yet IsIncludeOther, stored as
            // 1, must still load as true.
            WithOtherPreferences(new[] { new[] { "IsIncludeUnderlying", "" }, new[] { "IsIncludeOther", "1" } }, () =>
            {
                // Cleared first, so true can only come from the load.
                PreferencesController.IsIncludeOther = false;
                PreferencesController.GetPreferencesDetail();
                Assert.True(PreferencesController.IsIncludeOther);
            });
        }
    }
}
