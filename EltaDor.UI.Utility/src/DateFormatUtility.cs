using System;
using System.Globalization;
using System.Text.RegularExpressions;
using EltaDor.Framework;
using EltaDor.Utility;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml.Xsl;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// This class contains all the utility methods to do date conversions   
    /// This class contains all the utility methods to check whether a date is valid
    /// </summary>
    public static class DateFormatUtility
    {

        /// <summary>
        /// This static method would check whether the date entered in  DD/MM/YYYY format 
        /// is valid or not.The result would be returned accordingly.
        /// </summary>
        /// <param name="dateInDDMMYYYFormat"></param>
        /// <returns></returns>
        private static string ConvertDateToMMDDYYYY(string dateInDDMMYYYFormat)
        {
            string strConvertedDateVal = "";

            //Spilt the date into day,month and then year portion
            string[] SplittedDate = dateInDDMMYYYFormat.Split(new char[] { '/' });

            //Split array should have three elements ...Day Value  , Month Value and Year Value
            if (SplittedDate.Length != 3)
                return "";

            //Day portion can not be empty or more than 2 chars  
            if (SplittedDate[0].Length > 2 || SplittedDate[0].Length < 1)
                return "";

            //Month portion can not be empty or more than 2 chars  
            if (SplittedDate[1].Length > 2 || SplittedDate[1].Length < 1)
                return "";

            //Year portion can not be empty or more than 4 chars  
            if (SplittedDate[2].Length > 4 || SplittedDate[2].Length < 1)
                return "";
            for (short i = 0; i < SplittedDate.Length; i++)
            {
                // Every part must convert to a double and parse as a non-negative int, so "1.5" or
                // an out-of-range number throws from int.Parse instead of returning "".
                if (!ISNumeric(SplittedDate[i]) || int.Parse(SplittedDate[i]) < 0)
                {
                    return "";
                }
            }

            // Only swaps day and month, e.g. "25/12/2023" becomes "12/25/2023"; calendar ranges
            // are left to the caller's date conversion.
            strConvertedDateVal = SplittedDate[1] + "/" +
           SplittedDate[0] + "/" + SplittedDate[2];

            return strConvertedDateVal;
        }

        private static bool ISNumeric(object valueToCheck)
        {
            try
            {
                // A null value converts to 0 and so counts as numeric.
                Convert.ToDouble(valueToCheck);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool ValidateDate(string date, string format)
        {
            try
            {
                DateTimeFormatInfo provider = new DateTimeFormatInfo();
                provider.ShortDatePattern = format;
                // The "d" standard format takes the supplied short date pattern, so the string
                // must match that pattern exactly.
                DateTime.ParseExact(date, "d", provider);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private static bool IsValidDate(string date, string format)
        {
            try
            {
                string dateTimeVal = string.Empty;

                // Day-first formats are swapped to month-first order, and every string is then
                // read with the invariant culture.
                if (format == "DDMM" || format == "DDMMYYYY")
                    dateTimeVal = ConvertDateToMMDDYYYY(date);
                else
                    dateTimeVal = date;

                // An empty string from a rejected conversion makes this throw, which is reported
                // as invalid.
                Convert.ToDateTime(dateTimeVal, CultureInfo.InvariantCulture);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string GetPortionOfDate(DateTime enteredDateVal, Enums.PassedFormat dtFormat, Enums.RequiredPortion reqPortion)
        {
            string requiredPortion = "";
            int position = 0;
            DateTime dt;
            string date, part;
            int initial, main, last;
            string indtFormat;
            int inposition, mainposition, inlast;

            switch (dtFormat)
            {
                case Enums.PassedFormat.DDMMYYYY:
                    // The invariant culture keeps "/" as the separator for the IndexOf searches below.
                    date = enteredDateVal.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

                    if (IsValidDate(date, Enums.PassedFormat.DDMMYYYY.ToString()))
                    {
                        switch (reqPortion)
                        {
                            case Enums.RequiredPortion.Day:
                                position = date.IndexOf("/");
                                requiredPortion = date.Substring(0, position);
                                break;
                            case Enums.RequiredPortion.Month:
                                initial = 0;
                                main = 0;
                                initial = date.IndexOf("/");
                                main = date.LastIndexOf("/");
                                // Takes the text between the two separators, e.g. "25/12/2023"
                                // gives start 3 and length 2, which is "12".
                                requiredPortion = date.Substring(initial + 1, main - initial - 1);
                                break;
                            case Enums.RequiredPortion.Year:
                                last = date.Length;
                                position = date.LastIndexOf("/");
                                // Takes everything after the last separator, e.g. length 10 minus
                                // position 5 minus 1 gives 4 characters, "2023".
                                requiredPortion = date.Substring(position + 1, last - position - 1);
                                break;
                            case Enums.RequiredPortion.Time:
                                // "hh" with "tt" gives 12-hour time with an AM or PM designator.
                                requiredPortion = enteredDateVal.ToString("hh:mm:ss tt");
                                break;
                            case Enums.RequiredPortion.ddMMMyyyyFormat:
                                // Uses the entered date directly, so no culture re-parse is needed.
                                dt = enteredDateVal;
                                requiredPortion = dt.ToString("ddMMMyyyy");
                                break;
                            default:
                                requiredPortion = "";
                                break;
                        }
                    }
                    break;
                case Enums.PassedFormat.MMDDYYYY:
                // Both cases use the same month-first layout; no 12-hour specific handling applies
                // here.
                case Enums.PassedFormat.MMDDYYYY12:
                    indtFormat = enteredDateVal.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

                    if (IsValidDate(indtFormat, Enums.PassedFormat.MMDDYYYY.ToString()))
                    {
                        switch (reqPortion)
                        {
                            case Enums.RequiredPortion.Month:
                                position = indtFormat.IndexOf("/");
                                requiredPortion = indtFormat.Substring(0, position);
                                break;
                            case Enums.RequiredPortion.Day:
                                inposition = 0;
                                mainposition = 0;
                                inposition = indtFormat.IndexOf("/");
                                mainposition = indtFormat.LastIndexOf("/");
                                requiredPortion = indtFormat.Substring(inposition + 1, mainposition - inposition - 1);
                                break;
                            case Enums.RequiredPortion.Year:
                                inlast = indtFormat.Length;
                                position = indtFormat.LastIndexOf("/");
                                requiredPortion = indtFormat.Substring(position + 1, inlast - position - 1);
                                break;
                            case Enums.RequiredPortion.Time:
                                requiredPortion = enteredDateVal.ToString("hh:mm:ss tt");
                                break;
                            case Enums.RequiredPortion.ddMMMyyyyFormat:
                                requiredPortion = enteredDateVal.ToString("ddMMMyyyy");
                                break;
                        }
                    }
                    break;
            }
            // An empty string is returned for any format or portion not handled, or when
            // validation fails.
            return requiredPortion;
        }


        //To Convert the passed date into required date format and time into 12 hr format for dislay
        public static string ConvertRequiredDateFmt(string dateTime, string dateFormat, bool onlyTime)
        {
            // A null argument throws here, since Equals is called on it before the try block.
            if (dateTime.Equals(string.Empty))
                return string.Empty;

            try
            {
                string formatedDate;
                DateTime currentDate = Convert.ToDateTime(dateTime);
                // if return value required is only time
                if (onlyTime)
                    // return only time in 12hrs format
                    formatedDate = currentDate.ToShortTimeString().ToUpper();
                else
                    // return on date in the required date format
                    formatedDate = currentDate.ToString(dateFormat).ToUpper();

                return formatedDate;
            }
            catch
            {
                // Any unparseable input or bad format string yields an empty string instead of an
                // exception.
                return string.Empty;
            }
        }
        static readonly Regex Expression = new Regex(@"\d{1,2}\/\d{1,2}\/\d{4}", RegexOptions.Compiled);

    }
}
