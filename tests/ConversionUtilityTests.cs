/*
 * Checks the ConversionUtility date converters, each call run under en-US through InUsCulture so
 * the expected strings do not depend on the machine's culture. Day-first, month-first and
 * year-first inputs all come out as yyyy/MM/dd database text, and display dates as dd/MMM/yyyy
 * with a 12-hour time.
 */
using System;
using System.Globalization;
using System.Threading;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// Dates from the trading server and the order forms, as the DAL and forms convert them.
    /// </summary>
    public class ConversionUtilityTests
    {
        [Fact]
        public void DayFirstAndYearFirstDatesBecomeDatabaseDates()
        {
            Assert.Equal("2024/03/05 14:07:00", InUsCulture(() => ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY("05-03-2024 14:07:00")));
            Assert.Equal("2024/03/05 14:07:00", InUsCulture(() => ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY("2024/03/05 14:07:00")));
            // en-US reads 5/3 month first as 3 May, so the expected 2024/03/05 shows this
            // converter takes the day first whatever the culture, with one-digit day and month
            // allowed.
            Assert.Equal("2024/03/05", InUsCulture(() => ConversionUtility.SqlDateTypeConvertFromDDMMYYYY("5/3/2024")));
        }

        [Fact]
        public void AnAfternoonTimeWithItsMarkerBecomesADatabaseTimeAfterNoon()
        {
            // The PM marker moves 2 to 14, so the result matches the 24-hour input of the first
            // test.
            Assert.Equal("2024/03/05 14:07:00", InUsCulture(() => ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY("05-03-2024 2:07:00 PM")));
        }

        [Fact]
        public void MonthFirstDatesBecomeDatabaseDates()
        {
            Assert.Equal("2024/03/05", InUsCulture(() => ConversionUtility.SqlDateTypeConvertFromMMDDYYYY("03/05/2024")));
            // A year-first input is accepted too and gives the same date as 03/05/2024.
            Assert.Equal("2024/03/05", InUsCulture(() => ConversionUtility.SqlDateTypeConvertFromMMDDYYYY("2024-03-05")));
        }

        [Fact]
        public void DisplayDatesTakeTheMonthNameAndTwoDigitYearsTheCentury()
        {
            Assert.Equal("05/Mar/2024 2:07:00 PM", InUsCulture(() => ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY("05/03/2024 14:07:00")));
            // The two-digit year 24 is read as 2024, and 14:07 is shown as 2:07:00 PM.
            Assert.Equal("05/Mar/2024 2:07:00 PM", InUsCulture(() => ConversionUtility.ConvertDateTimeTypeFromDDMMMYY("05-Mar-24 14:07:00")));
        }

        private static string InUsCulture(Func<string> convert)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // en-US is month first, so the day-first cases above fail if a converter falls back on
            // the culture's order.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                return convert();
            }
            finally
            {
                // Restored in finally, so a converter that throws still leaves the thread in its
                // earlier culture for the tests after it.
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
