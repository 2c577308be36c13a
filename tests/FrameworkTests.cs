using System;
using System.Collections;
using System.Reflection;
using EltaDor.Collections;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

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
