/*
 * Converts user-entered date and time strings into text for the configured database provider, and
 * also checks numeric strings, quotes column names and tidies small display values. The parsing
 * converters share one path: they turn dashes and backslashes into slashes, split the date from
 * any trailing time words, and let sysDateFormat add slashes to an all-digit date when the
 * culture's short date pattern starts with day-month or month-day digits. They then rebuild the
 * date with the month spelled out and parse it with the current culture. Output formats depend on
 * ConfigurationService's SqlExpress and MySql flags, which are read on every call. The seven
 * parsing converters log any failure and return the current time instead of throwing, while
 * CurrentDate and InsertDateFormatConvert throw; the only shared state is the read-only regex
 * fields.
 */
namespace EltaDor.Utility
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;   

    /// <summary>
    /// Static class which provides the conversion utilities
    /// </summary>
    public static class ConversionUtility
    {        
        #region REGX PATTERN

        /// <summary>
        /// not a number pattern
        /// </summary>
        private static readonly Regex objNotNumberPattern = new Regex("[^0-9.-]");

        /// <summary>
        /// Regex Pattern for Two Dots
        /// </summary>
        private static readonly Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");

        /// <summary>
        /// Regex Pattern for two dash
        /// </summary>
        private static readonly Regex objTwoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");

        /// <summary>
        /// Valid Real No Pattern
        /// </summary>
        private static readonly string strValidRealPattern = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";

        /// <summary>
        /// Valid Number Pattern
        /// </summary>
        private static readonly string strValidIntegerPattern = @"^[-]?[0-9]+$";

        /// <summary>
        /// Regex Number Pattern
        /// </summary>
        private static readonly Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

        #endregion

        /// <summary>
        /// This method is used for validating a number
        /// </summary>
        /// <param name="strNumber">strNumber parameter</param>
        /// <returns>to determine the commmand is number or not</returns>
        public static bool IsNumber(string strNumber)
        {
            // A string counts as a number only when all four regex checks agree: no character
            // other than digits, dot and minus; no two dots; no two minus signs; and a
            // whole-string match of the real or the integer pattern. For example, "-12.5" passes
            // because the real pattern takes "-" as the lead, "12", "." and the final "5". "1.2.3"
            // fails on two dots, "5." fails because the real pattern must end in a digit, and ""
            // fails because both patterns need a digit. A null argument makes Regex.IsMatch throw.
            return (!objNotNumberPattern.IsMatch(strNumber) && !objTwoDotPattern.IsMatch(strNumber) &&
                    !objTwoMinusPattern.IsMatch(strNumber) && objNumberPattern.IsMatch(strNumber));
        }
        /// <summary>
        /// Converts a datetime string in DD-Mon-YYYY Date Format into a XSQL Compatible DateTime Format.
        /// </summary>
        /// <param name="datetime">datetime String</param>
        /// <returns>string</returns>
        public static string ConvertDateTimeTypeFromDDMMYYYY(string datetime)
        {
            // Any exception in the body, such as an index error when the date has fewer than three
            // slash pieces or a month number outside 1–12 passed to GetMonthName, lands in the
            // catch, which returns the current time instead.
            try
            {
                // Dashes and backslashes become slashes so that "05-03-2021" and "05\03\2021"
                // split the same way as "05/03/2021".
                datetime = datetime.Replace("-", "/").Replace(@"\", "/");

                DateTime dtCurDate;
                string sdDatayORd;
                // Element 0 is the date and the elements after it, if present, are the time with
                // its AM/PM marker.
                string[] sddParts = datetime.Split(' ');
                // An all-digit date such as "05032021" has no slash yet; sysDateFormat turns it
                // into "05/03/2021" only for day-month or month-day cultures and otherwise leaves
                // it as it is.
                if (!sddParts[0].Contains("/"))
                    sddParts = sysDateFormat(sddParts);
                int val = 0;
                // The date takes the numeric path only when its slash-free text parses as an int;
                // "05/Mar/2021" gives "05Mar2021", which fails and goes to the plain parse in the
                // else branch.
                bool monthint = int.TryParse(sddParts[0].Replace("/", ""), out val);
                if (monthint)
                {
                    sdDatayORd = sddParts[0];
                    // Splitting on slashes yields day, month and year, or year, month and day when
                    // the year comes first.
                    string[] szsplitDate = sdDatayORd.Split('/');
                    // A single part means no time followed the date; otherwise the remaining parts
                    // are joined back with spaces and appended after the rebuilt date.
                    if (sddParts.Length == 1)
                    {
                        // A first piece of one or two characters is taken as the day; anything
                        // longer is treated as a leading year.
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            // For "05/03/2021", month number 3 is replaced by the current
                            // culture's month name, giving text such as "05/March/2021", so
                            // Convert.ToDateTime cannot take the day for the month.
                            dtCurDate = Convert.ToDateTime(szsplitDate[0] + "/" +
                                  System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                  GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[2]);
                        }
                        else
                        {
                            // put day in the front
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                                       System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                       GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0]);
                        }

                    }
                    else
                    {
                        // The same day-first test as above, this time with the time words
                        // re-attached.
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            // For "05/03/2021 10:30 AM", the text parsed is "05/March/2021 10:30
                            // AM".
                            dtCurDate = Convert.ToDateTime(szsplitDate[0] + "/" +
                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                            GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[2] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                        else
                        {
                            // Year-first input "2021/03/05 10:30" is rebuilt as "05/March/2021
                            // 10:30".
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                             System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                             GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                    }

                }
                else
                {
                    // A non-numeric date, for example one that already contains a month name, is
                    // parsed whole by the current culture's rules.
                    dtCurDate = Convert.ToDateTime(datetime);
                }
                sddParts = null;
                sdDatayORd = null;
                // The "/" in the format is the culture's date separator, and the Replace turns any
                // backslash in the result into a slash; an English culture gives "05/Mar/2021
                // 10:30:00 AM".
                return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", dtCurDate).Replace(@"\", "/");
            }
            catch (Exception ex)
            {
              // The error is only logged, and the caller receives the current local time in the
              // same format, so a bad input cannot be told apart from the return value alone.
              Logging.ErrorLogger.Errorlog("ConvertDateTimeTypeFromDDMMYYYY" + ex.Message);
                return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", DateTime.Now);
            }
        }

        /// <summary>
        /// Converts a datetime string with a two digit year into a XSQL Compatible DateTime Format.
        /// </summary>
        /// <param name="datetime">datetime String</param>
        /// <returns>string</returns>
        public static string ConvertDateTimeTypeFromDDMMMYY(string datetime)
        {
            // Unlike the day-month converter, this one makes no numeric check and does not spell
            // out the month; it only widens a two-digit year.
            try
            {
                datetime = datetime.Replace("-", "/").Replace(@"\", "/");

                DateTime dtCurDate;

                string[] sddParts = datetime.Split(' ');
                // As in the other converters, an all-digit date gets its slashes from
                // sysDateFormat before it is split.
                if (!sddParts[0].Contains("/"))
                    sddParts = sysDateFormat(sddParts);
                // If there are fewer than three slash pieces, reading the year index throws, which
                // ends in the catch and the current time.
                string[] szsplitDate = sddParts[0].Split('/');
                if (sddParts.Length == 1)
                {
                    // A year of exactly two characters is placed in 2000–2099 by prefixing "20".
                    if (szsplitDate[2].Length == 2)
                    {
                        // For example, "05/Mar/21" is rebuilt as "05/Mar/2021" before parsing.
                        dtCurDate = Convert.ToDateTime(szsplitDate[0] + "/" + szsplitDate[1] + "/20" + szsplitDate[2]);
                    }
                    else
                    {
                        // Any other year length parses the normalized input string as it was
                        // passed in, not the parts changed by sysDateFormat.
                        dtCurDate = Convert.ToDateTime(datetime);
                    }
                }
                else
                {
                    if (szsplitDate[2].Length == 2)
                    {
                        // The time words are joined back, so "05/03/21 9:15 PM" becomes
                        // "05/03/2021 9:15 PM".
                        dtCurDate = Convert.ToDateTime(szsplitDate[0] + "/" + szsplitDate[1] + "/20" + szsplitDate[2] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                    }
                    else
                    {
                        dtCurDate = Convert.ToDateTime(datetime);
                    }
                }

                sddParts = null;
                szsplitDate = null;
                return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", dtCurDate).Replace(@"\", "/");
            }
            catch (Exception ex)
            {
               // On failure the error is logged and the current time is returned in the same
               // display format as a successful call.
               Logging.ErrorLogger.Errorlog("ConvertDateTimeTypeFromDDMMYYYY" + ex.Message);
                return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", DateTime.Now);
            }
        }

        /// <summary>
        /// Converts a datetime string in MM-Mon-YYYY Date Format into a XSQL Compatible DateTime Format.
        /// </summary>
        /// <param name="datetime">datetime String</param>
        /// <returns>string</returns>
        public static string ConvertDateTimeTypeFromMMDDYYYY(string datetime)
        {
            // This follows the same pipeline as the day-first converter, except that a short first
            // piece is read as the month.
            try
            {
                datetime = datetime.Replace("-", "/").Replace(@"\", "/");

                DateTime dtCurDate;
                string ssMDate;
                string[] sddParts = datetime.Split(' ');
                if (!sddParts[0].Contains("/"))
                    sddParts = sysDateFormat(sddParts);
                int val = 0;
                // Only an all-digit date, slashes aside, is rebuilt piece by piece; anything else
                // goes to the plain parse below.
                bool monthint = int.TryParse(sddParts[0].Replace("/", ""), out val);
                if (monthint)
                {
                    ssMDate = sddParts[0];
                    string[] szsplitDate = ssMDate.Split('/');
                    if (sddParts.Length == 1)
                    {
                        // One or two characters in the first piece means month first; a longer one
                        // means year first, which is read as year, month, day exactly as in the
                        // day-first converter.
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            // For "03/05/2021", the day "05" moves to the front and month 3 is
                            // spelled out, giving "05/March/2021".
                            dtCurDate = Convert.ToDateTime(szsplitDate[1] + "/" +
                                                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                            GetMonthName(Convert.ToInt32(szsplitDate[0])) + "/" + szsplitDate[2]);
                        }
                        else
                        {
                            // put day in the front
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                                                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                            GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0]);
                        }

                    }
                    else
                    {
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            // With a time, "03/05/2021 10:30 AM" becomes "05/March/2021 10:30 AM".
                            dtCurDate = Convert.ToDateTime(szsplitDate[1] + "/" +
                                                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                            GetMonthName(Convert.ToInt32(szsplitDate[0])) + "/" + szsplitDate[2] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                        else
                        {
                            // Year-first input such as "2021/03/05" is rebuilt as "05/March/2021",
                            // as in the day-first converter.
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                                                           System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                           GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                    }
                }
                else
                {
                    // A date containing letters, such as "Mar/05/2021", is handed whole to the
                    // culture's own parser.
                    dtCurDate = Convert.ToDateTime(datetime);
                }

                sddParts = null;
                ssMDate = null;
                // The result uses the same display format as ConvertDateTimeTypeFromDDMMYYYY,
                // whatever order the input used.
                return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", dtCurDate).Replace(@"\", "/");
            }
            catch (Exception ex)
            {
               Logging.ErrorLogger.Errorlog("ConvertDateTimeTypeFromMMDDYYYY" + ex.Message);
                return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", DateTime.Now);
            }
        }


        /// <summary>
        /// Converts a datetime string in DD-Mon-YYYY Date Format into a XSQL Compatible DateTime Format.
        /// </summary>
        /// <param name="datetime">datetime String</param>
        /// <returns>string</returns>
        public static string SqlDateTimeTypeConvertFromDDMMYYYY(string datetime)
        {
            // Parsing matches ConvertDateTimeTypeFromDDMMYYYY; only the output and fallback
            // formats differ by provider.
            try
            {
                datetime = datetime.Replace("-", "/").Replace(@"\", "/");

                DateTime dtCurDate;
                string sdDatayORd;
                string[] sddParts = datetime.Split(' ');
                if (!sddParts[0].Contains("/"))
                    sddParts = sysDateFormat(sddParts);
                int val = 0;
                bool monthint = int.TryParse(sddParts[0].Replace("/", ""), out val);
                if (monthint)
                {
                    sdDatayORd = sddParts[0];
                    string[] szsplitDate = sdDatayORd.Split('/');
                    if (sddParts.Length == 1)
                    {
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            dtCurDate = Convert.ToDateTime(szsplitDate[0] + "/" +
                                  System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                  GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[2]);
                        }
                        else
                        {
                            // put day in the front
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                                       System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                       GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0]);
                        }

                    }
                    else
                    {
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            dtCurDate = Convert.ToDateTime(szsplitDate[0] + "/" +
                                      System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                      GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[2] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                        else
                        {
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                                        System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                        GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                    }
                }
                else
                {
                    dtCurDate = Convert.ToDateTime(datetime);
                }

                sddParts = null;
                sdDatayORd = null;
                // SqlExpress gets day, abbreviated month and year with a 12-hour clock; every
                // other provider gets year/month/day with a 24-hour clock, such as "2021/03/05
                // 22:30:00".
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", dtCurDate);

                }
                // The backslash Replace is applied only on this branch, not on the SqlExpress one.
                return string.Format("{0:yyyy/MM/dd HH:mm:ss}", dtCurDate).Replace(@"\", "/");
            }
            catch (Exception ex)
            {
               Logging.ErrorLogger.Errorlog("SqlDateTimeTypeConvertFromDDMMYYYY" + ex.Message);
                // The fallback tests MySql rather than SqlExpress, so a provider that is neither
                // gets the dd/MMM/yyyy form here, while a successful parse gives it yyyy/MM/dd.
                if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    return string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now);
                }
                else
                {
                    return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Converts a datetime string in MM-Mon-YYYY Date Format into a XSQL Compatible Datetime Format.
        /// </summary>
        /// <param name="datetime">datetime String</param>
        /// <returns>string</returns>
        public static string SqlDateTimeTypeConvertFromMMDDYYYY(string datetime)
        {
            // Month-first parsing as in ConvertDateTimeTypeFromMMDDYYYY, with the
            // provider-dependent output of SqlDateTimeTypeConvertFromDDMMYYYY.
            try
            {
                datetime = datetime.Replace("-", "/").Replace(@"\", "/");

                DateTime dtCurDate;
                string ssMDate;
                string[] sddParts = datetime.Split(' ');
                if (!sddParts[0].Contains("/"))
                    sddParts = sysDateFormat(sddParts);
                int val = 0;
                bool monthint = int.TryParse(sddParts[0].Replace("/", ""), out val);
                if (monthint)
                {
                    ssMDate = sddParts[0];
                    string[] szsplitDate = ssMDate.Split('/');
                    if (sddParts.Length == 1)
                    {
                        // A first piece of one or two characters is the month, so "03/05/2021" is
                        // rebuilt as "05/March/2021".
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            dtCurDate = Convert.ToDateTime(szsplitDate[1] + "/" +
                                                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                            GetMonthName(Convert.ToInt32(szsplitDate[0])) + "/" + szsplitDate[2]);
                        }
                        else
                        {
                            // put day in the front
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                                                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                            GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0]);
                        }

                    }
                    else
                    {
                        if (szsplitDate[0].Length == 1 || szsplitDate[0].Length == 2)
                        {
                            dtCurDate = Convert.ToDateTime(szsplitDate[1] + "/" +
                                                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                            GetMonthName(Convert.ToInt32(szsplitDate[0])) + "/" + szsplitDate[2] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                        else
                        {
                            dtCurDate = Convert.ToDateTime(szsplitDate[2] + "/" +
                                                           System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                                                           GetMonthName(Convert.ToInt32(szsplitDate[1])) + "/" + szsplitDate[0] + " " + string.Join(" ", sddParts, 1, sddParts.Length - 1));
                        }
                    }
                }
                else
                {
                    dtCurDate = Convert.ToDateTime(datetime);
                }

                sddParts = null;
                ssMDate = null;
                // For 5 March 2021 at 22:30, SqlExpress gets "05/Mar/2021 10:30:00 PM" and other
                // providers get "2021/03/05 22:30:00".
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", dtCurDate);

                }
                return string.Format("{0:yyyy/MM/dd HH:mm:ss}", dtCurDate).Replace(@"\", "/");
            }
            catch (Exception ex)
            {
               Logging.ErrorLogger.Errorlog("SqlDateTimeTypeConvertFromMMDDYYYY" + ex.Message);
                // On failure the current time is returned in the MySql form only when MySql is
                // configured; otherwise it uses the SqlExpress form.
                if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    return string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now);
                }
                else
                {
                    return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Converts a datetime string in DD/MM/YYYY Date Format into a XSQL Date Format.
        /// </summary>
        /// <param name="ddate">datetime String</param>
        /// <returns>String</returns>
        public static string SqlDateTypeConvertFromDDMMYYYY(string ddate)
        {
            // Only the date is kept: anything after the first space is split off and never read on
            // the numeric path.
            try
            {
                ddate = ddate.Replace("-", "/").Replace(@"\", "/");
                DateTime dtCurDate;
                string[] sdaD;
                string[] sddparts;
                string sDShortDatePattern;
                // Here the slash insertion is done inline on the whole string, and only when the
                // short date pattern starts with "ddMMy"; in month-first cultures an all-digit
                // date keeps no slashes.
                if (!ddate.Contains("/"))
                {
                    sDShortDatePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    if (sDShortDatePattern.StartsWith("ddMMy"))
                    {
                        // Inserting at 2 and then at 5 turns "05032021" into "05/032021" and then
                        // "05/03/2021"; a string shorter than two characters makes Insert throw,
                        // and the catch returns today.
                        ddate = ddate.Insert(2, "/");
                        ddate = ddate.Insert(5, "/");
                    }
                }
                int val = 0;
                sddparts = ddate.Split(' ');
                // The slash-free date must parse as an int to be rebuilt piece by piece.
                bool monthint = int.TryParse(sddparts[0].Replace("/", ""), out val);
                if (monthint)
                {
                    sdaD = sddparts[0].Split('/');
                    // One or two characters in the first piece means day first; a longer one means
                    // year first.
                    if (sdaD[0].Length == 1 || sdaD[0].Length == 2)
                    {
                        // For example, "05/03/2021" becomes "05/March/2021" before parsing.
                        dtCurDate = Convert.ToDateTime(sdaD[0] + "/" +
                        System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                        GetMonthName(Convert.ToInt32(sdaD[1])) + "/" + sdaD[2]);
                    }
                    else
                    {
                        // Year-first input "2021/03/05" becomes "05/March/2021".
                        dtCurDate = Convert.ToDateTime(sdaD[2] + "/" +
                        System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                        GetMonthName(Convert.ToInt32(sdaD[1])) + "/" + sdaD[0]);
                    }
                }
                else
                {
                    // The whole string, including any time, is parsed here; the time is then
                    // dropped by the date-only output.
                    dtCurDate = Convert.ToDateTime(ddate);
                }
                sddparts = null;
                sdaD = null;
                // For 5 March 2021, SqlExpress gets "05/Mar/2021" and any other provider gets
                // "2021/03/05".
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    return string.Format("{0:dd/MMM/yyyy}", dtCurDate);
                }
                return string.Format("{0:yyyy/MM/dd}", dtCurDate).Replace(@"\", "/");
            }
            catch (Exception ex)
            {
           Logging.ErrorLogger.Errorlog("SqlDateTypeConvertFromDDMMYYYY" + ex.Message);

           // The fallback tests MySql rather than SqlExpress, so a provider that is neither gets
           // today as dd/MMM/yyyy.
           if (ConfigurationService.IsDataBaseProviderMySql)
           {
               return string.Format("{0:yyyy/MM/dd}", DateTime.Now);
           }
           else
           {
               return string.Format("{0:dd/MMM/yyyy}", DateTime.Now);
           }
            }
        }

        /// <summary>
        /// Converts a datetime string in MM-Mon-YYYY Date Format into a XSQL Date Format.
        /// </summary>
        /// <param name="ddate">datetime string</param>
        /// <returns>string</returns>
        public static string SqlDateTypeConvertFromMMDDYYYY(string ddate)
        {
            // This is the month-first twin of SqlDateTypeConvertFromDDMMYYYY and returns a date
            // with no time.
            try
            {
                ddate = ddate.Replace("-", "/").Replace(@"\", "/");
                DateTime dtCurDate;
                string ssMDate;
                string[] sddparts;
                string sDShortDatePattern;
                if (!ddate.Contains("/"))
                {
                    sDShortDatePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    // The inline slash insertion here also tests only for "ddMMy" and uses the
                    // same two insert positions.
                    if (sDShortDatePattern.StartsWith("ddMMy"))
                    {
                        ddate = ddate.Insert(2, "/");
                        ddate = ddate.Insert(5, "/");
                    }
                }
                int val = 0;
                sddparts = ddate.Split(' ');
                bool monthint = int.TryParse(sddparts[0].Replace("/", ""), out val);
                if (monthint)
                {
                    ssMDate = sddparts[0];
                    string[] sdaD = ssMDate.Split('/');
                    // For "03/05/2021", the day moves to the front and the month is spelled out,
                    // giving "05/March/2021".
                    if (sdaD[0].Length == 1 || sdaD[0].Length == 2)
                    {
                        dtCurDate = Convert.ToDateTime(sdaD[1] + "/" +
                        System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                        GetMonthName(Convert.ToInt32(sdaD[0])) + "/" + sdaD[2]);
                    }
                    else
                    {
                        // Year-first input is read as year, month, day, the same as in the
                        // day-first converter.
                        dtCurDate = Convert.ToDateTime(sdaD[2] + "/" +
                        System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.
                        GetMonthName(Convert.ToInt32(sdaD[1])) + "/" + sdaD[0]);
                    }
                }
                else
                {
                    dtCurDate = Convert.ToDateTime(ddate);
                }
                sddparts = null;
                ssMDate = null;
                // The output depends on the provider as in SqlDateTypeConvertFromDDMMYYYY:
                // "05/Mar/2021" or "2021/03/05".
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    return string.Format("{0:dd/MMM/yyyy}", dtCurDate);
                }
                return string.Format("{0:yyyy/MM/dd}", dtCurDate).Replace(@"\", "/");
            }
            catch (Exception ex)
            {
                Logging.ErrorLogger.Errorlog("SqlDateTypeConvertFromMMDDYYYY" + ex.Message);
                // On failure, today's date is returned in the MySql form when MySql is configured,
                // and in the SqlExpress form otherwise.
                if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    return string.Format("{0:yyyy/MM/dd}", DateTime.Now).Replace(@"\", "/");
                }
                else
                {
                    return string.Format("{0:dd/MMM/yyyy}", DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Gets the local current DateTime formatted for the DataBase provider
        /// </summary>
        /// <returns>string</returns>
        public static string CurrentDateTime()
        {
            try
            {
                // The provider flags are read on each call, and SqlExpress is checked first, so it
                // wins if both flags are true.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    return string.Format("{0:dd/MMM/yyyy h:mm:ss tt}", DateTime.Now);
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    return string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now).Replace(@"\", "/");
                }


                // A provider that is neither returns an empty string rather than throwing, unlike
                // CurrentDate.
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the local current Date formatted for the DataBase provider
        /// </summary>
        /// <returns>string</returns>
        public static string CurrentDate()
        {
            try
            {
                // For 5 March 2021, SqlExpress gets "05/Mar/2021" and MySql gets "2021/03/05".
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    return string.Format("{0:dd/MMM/yyyy}", DateTime.Now);
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    return string.Format("{0:yyyy/MM/dd}", DateTime.Now).Replace(@"\", "/");
                }
                // With neither provider configured, an exception is thrown and passed on to the
                // caller by the catch.
                throw new Exception("Not A Valid Datetime Format");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converts a string datetime to MySql Compatible DatbTime Format.
        /// </summary>
        /// <param name="datetime">date time</param>
        /// <returns>string</returns>
        public static string InsertDateFormatConvert(string datetime)
        {
            try
            {
                // SqlExpress gets the input string back unchanged.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    return datetime;
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    // For MySql, the first three slash pieces are reversed, so "05/03/2021"
                    // becomes "2021/03/05"; any pieces after the third are dropped, and fewer than
                    // three throws an index error, which is rethrown.
                    string[] dd = datetime.Split('/');
                    return dd[2].ToString() + "/" + dd[1].ToString() + "/" + dd[0].ToString();
                }
                // With neither provider configured, the call throws.
                throw new Exception("Not A Valid Datetime Format");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Makes the Column Name Compatible to all database
        /// </summary>
        /// <param name="ColName">Column Name String</param>
        /// <returns>string</returns>
        public static string MakeColNameDBCompatible(string ColName)
        {
            // Each provider's closing quote character inside the name is doubled so the name stays
            // inside one quoted identifier; for SqlExpress, "a]b" becomes "[a]]b]".
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                ColName = "[" + (ColName == null ? null : ColName.Replace("]", "]]")) + "]";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                // For MySql, "a`b" becomes "`a``b`". A null name yields empty quotes, "[]" or
                // "``", because concatenating null adds nothing.
                ColName = "`" + (ColName == null ? null : ColName.Replace("`", "``")) + "`";
            }
            // With neither provider configured, the name comes back unchanged, null included.
            return ColName;
        }


        /// <summary>
        /// convert datestring to default system date format
        /// </summary>
        /// <param name="dateTimeElements">date and time array</param>
        /// <returns>Date</returns>
        private static string[] sysDateFormat(string[] dateTimeElements)
        {
            // The array is changed in place and the same array is returned; only element 0, the
            // date, is touched.
            try
            {
                string sDShortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                // Both accepted patterns start with two two-digit fields, so the same insert
                // positions serve day-month and month-day: "05032021" becomes "05/032021" and then
                // "05/03/2021".
                if (sDShortDatePattern.StartsWith("ddMMy"))
                {
                    dateTimeElements[0] = dateTimeElements[0].Insert(2, "/");
                    dateTimeElements[0] = dateTimeElements[0].Insert(5, "/");
                }
                if (sDShortDatePattern.StartsWith("MMddy"))
                {
                    dateTimeElements[0] = dateTimeElements[0].Insert(2, "/");
                    dateTimeElements[0] = dateTimeElements[0].Insert(5, "/");
                }
                // For any other short date pattern, such as year first, the element is returned
                // unchanged.
                return dateTimeElements;
            }
            catch
            {
                // If an insert throws, for example because element 0 is shorter than the insert
                // position, the array comes back with whatever insert already succeeded, such as
                // "05" becoming "05/".
                return dateTimeElements;
            }
        }


        /// <summary>
        /// To remove zeros for ex:20.0000 display as 20
        /// </summary>
        /// <param name="InputNumber">InputNumber</param>
        /// <returns>string</returns>
        public static string RemoveZeros(string InputNumber)
        {
            // This stays empty if Trim throws on null input, so a null input gives "".
            string sZeroString = "";
            int iIsZero = 0;
            try
            {
                sZeroString = InputNumber.Trim();
                iIsZero = 1;
                // Without a decimal point no zeros are stripped, so "100" stays "100".
                if (sZeroString.IndexOf('.') < 0)
                {
                    iIsZero = 0;
                }
                // Trailing zeros are dropped one at a time; the loop stops at the dot at the
                // latest, because a dot is not "0".
                while (iIsZero == 1)
                {
                    if (sZeroString.Substring(sZeroString.Length - 1, 1).Equals("0"))
                    {
                        sZeroString = sZeroString.Substring(0, sZeroString.Length - 1);
                    }
                    else
                    {
                        iIsZero = 0;
                    }
                }
                // A dot left at the end is removed as well: "20.0000" goes to "20." and then "20",
                // "0.50" becomes "0.5", and ".000" ends as "".
                if (sZeroString.Length > 0 && sZeroString.Substring(sZeroString.Length - 1, 1).Equals("."))
                {
                    sZeroString = sZeroString.Substring(0, sZeroString.Length - 1);
                }
            }
            catch
            {
            }
            return sZeroString;

        }
        /// <summary>
        /// To display the time in the proper format means 0:05 will be displayed as 00:05
        /// </summary>
        /// <param name="tm">Gets time as parameter</param>
        /// <returns>string</returns>
        public static string ConvertTimeInProperFormat(string tm)
        {
            // Only a colon at index 1, meaning a single-digit hour, gets a leading zero: "9:05"
            // becomes "09:05", while "10:05" and a string with no colon (index -1) come back
            // unchanged. A null argument throws.
            if (System.Convert.ToInt32(tm.IndexOf(':').ToString()) == 1)
            {
                tm = "0" + tm;
            }
            return tm;
        }

        /// <summary>
        /// Reads a stored font size with the invariant culture, a comma taken as the decimal point: the
        /// shipped files hold "8.25", and Customize saves the size with the machine's separator ("8,25").
        /// </summary>
        /// <param name="size">stored font size</param>
        /// <returns>decimal</returns>
        public static decimal ToFontSize(string size)
        {
            // Replacing the comma first means "8,25" and "8.25" both parse to 8.25 under
            // InvariantCulture; a null size throws on Replace.
            return Convert.ToDecimal(size.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

    }
}
