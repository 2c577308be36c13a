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
            quote.setFieldValueAscii(StaticModel.QP_LTP, "100.5");

            Assert.Equal("201.0000", ExpressionEvaluator.ParseEquation("{LTP*2}", quote));
            Assert.Equal("HIGH", ExpressionEvaluator.ParseEquation("[{LTP}>100:HIGH:LOW]", quote));
            Assert.Equal("LOW", ExpressionEvaluator.ParseEquation("[{LTP}>200:HIGH:LOW]", quote));
        }

        /// <summary>
        /// The column definitions as the program makes them at start (AppStart creates the internal
        /// ColumnMapper): the order columns and those of the ColumnDefinition table.
        /// </summary>
        internal static void DefineOrderColumns()
        {
            if (EltaDorApplication.ColumnDefinitions.Count == 0)
                Activator.CreateInstance(typeof(CommonServiceUtility).Assembly.GetType("EltaDor.UI.Controllers.ColumnMapper"), true);
        }

        [Fact]
        public void OrderMessageIsKeyValuePairsWithDefaultsByColumnType()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            DefineOrderColumns();
            EltaDorApplication.DealerInfo = new DealerClass();
            TradingObject order = new TradingObject(CommandContextSender.MENU, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.OtherOrder, null);
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, "NSE");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "25");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, "101.50");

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
            const string rows = "INSERT INTO PreferencesSetting (Exchange, PreferenceKey, PreferenceValue, PreferenceType, MarketSegment) VALUES " +
                "('FWTEST', 'TimeFormat', '12', 'generalpreferences', NULL), " +
                "('FWTEST', 'MarginOrDelivery', 'MARGIN', 'OrderPreferences', 'NSE EQ'), " +
                "('FWTEST', 'Validity', 'IOC', 'OrderPreferences', 'NSE FO')";
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery(rows);
            try
            {
                PreferencesController.GetPreferencesDetail();

                Assert.Equal("12", PreferencesController.TimeFormat);
                Assert.Equal("MARGIN", PreferencesController.MarginOrDelivery_ForNSEEQ);
                Assert.Equal("IOC", PreferencesController.Validity_ForNSEFO);
                Assert.Equal("DAY", PreferencesController.Validity_ForNSEEQ);
            }
            finally
            {
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM PreferencesSetting WHERE Exchange = 'FWTEST'");
            }
        }
    }
}
