/*
 * Turns delimited text into string arrays or DataTables. The typed overload sets a per-call flag
 * and hands off to the three-argument parser; the parser resets the flag in its finally block. The
 * header line supplies the column names. When typing is on, each column type comes from a fixed
 * list of column names or from the first data row's value, checked by the number, alphanumeric and
 * date tests. Each data row is then split and stored cell by cell. A bad cell is logged and left
 * empty, and the rest of the row is still filled.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Services
{
    /// Summary description for ProcessCSVFile.
    public class ProcessCSVFile
    {
        /// <summary>
        /// Holds the result of the last string-array parse and is replaced on each call.
        /// </summary>
        string[] splittedUrlData;
        bool _CreateColumnsWithDataType = false;

        /// <summary>
        /// Splits on both newline and space characters, so a line that contains spaces becomes
        /// several entries. Null or empty input gives an empty array, not null.
        /// </summary>
        public string[] ParseCSVFile(string urlData)
        {
            string[] seperators = { "\n", " " };

            if (urlData == null || urlData.Length == 0)
                splittedUrlData = new string[0];
            else
                splittedUrlData = urlData.Split(Convert.ToChar(seperators[0]), Convert.ToChar(seperators[1]));
            return splittedUrlData;
        }

        /// <summary>
        /// The flag stays on only for this one call, because the called parser clears it in its
        /// finally block.
        /// </summary>
        public DataTable ParseCSVFile(String urlData, String dataSep, String colSep, bool bCreateDataColumns)
        {
            _CreateColumnsWithDataType = bCreateDataColumns;
            return ParseCSVFile(urlData, dataSep, colSep);            
        }

        /// <summary>
        /// The listed column names are always text, even when their sample looks numeric, so codes
        /// with leading zeros are kept as written. Otherwise the sample decides: numeric becomes
        /// decimal, letters and digits only becomes string, and a date shape becomes DateTime. If
        /// no test matches, the DataColumn default type of string is kept. Example: a four-digit
        /// year, month and day joined by hyphens has two minus signs, so IsNumber rejects it; the
        /// hyphens fail IsAlpha; the first date pattern accepts it, so the column is DateTime.
        /// </summary>
        private DataColumn TypeConverter(string val, string Colmn)
        {
            DataColumn dcType = new DataColumn(); 
            try
            {
                if (Colmn.ToUpper().Equals("CLIENTCODE") || Colmn.ToUpper().Equals("CLIENTID") || Colmn.ToUpper().Equals("SYMBOL") || Colmn.ToUpper().Equals("EXCHANGEORDERNO") || Colmn.ToUpper().Equals("CODE") || Colmn.ToUpper().Equals("GOOD TILL DAYS") || Colmn.ToUpper().Equals("CLIENT") || Colmn.ToUpper().Equals("EXCHANGETRADEID") || Colmn.ToUpper().Equals("CLIENTNAME") || Colmn.ToUpper().Equals("B/S") || Colmn.ToUpper().Equals("SCRIP") || Colmn.ToUpper().Equals("ORDERPLACEDBY"))
                {
                    dcType.DataType = typeof(string);
                }
                else if (IsNumber(val))
                {
                    dcType.DataType = typeof(decimal);
                }
                else if (IsAlpha(val))
                    dcType.DataType = typeof(string);
                else if (IsDateTime(val))
                    dcType.DataType = typeof(DateTime);               
            }
            catch { }

            return dcType;
        }

        /// <summary>
        /// A value is numeric only if it has just digits, dots and minus signs, at most one dot, at
        /// most one minus sign, and fits the real or integer shape. Examples: "12.5" is true;
        /// "1.2.3" is false because of the two-dot rule. A lone "-" fails the real pattern, which
        /// needs a digit, but fits the integer pattern, so it is true. The empty string is false.
        /// Null makes the regex throw, which is caught and gives false.
        /// </summary>
        public bool IsNumber(string strNumber)
        {
            try
            {
                Regex objNotNumberPattern = new Regex("[^0-9.-]");
                Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
                Regex objTwoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
                String strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
                String strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";
                Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

                return !objNotNumberPattern.IsMatch(strNumber)
                       && !objTwoDotPattern.IsMatch(strNumber)
                       && !objTwoMinusPattern.IsMatch(strNumber)
                       && objNumberPattern.IsMatch(strNumber);
            }
            catch { return false; }
        }

        /// <summary>
        /// True when no character falls outside ASCII letters and digits: "ABC123" is true and "A
        /// B" is false. The empty string has nothing to reject, so it is true. Null throws inside
        /// the regex and gives false.
        /// </summary>
        public bool IsAlpha(string strToCheck)
        {
            try
            {
                Regex objAlphaPattern = new Regex("[^a-zA-Z0-9]");
                return !objAlphaPattern.IsMatch(strToCheck);
            }
            catch { return false; }
        }

        /// <summary>
        /// Checks only the shape, not whether the date exists. It accepts year-month-day with a
        /// four-digit year, day-month-year with a numeric month and four-digit year, and
        /// day-month-year with a month of one to three letters joined by hyphens or slashes.
        /// Numeric day and month take one or two digits.
        /// </summary>
        public bool IsDateTime(string strDateFormat)
        {
            try
            {
                Regex objDatePatternWithYear4Digit = new Regex("^([0-9]{4,4})-([0-9]{1,2})-([0-9]{1,2})$");
                Regex objDateWithShortYearPattern = new Regex("^([0-9]{1,2})-([0-9]{1,2})-([0-9]{4,4})$");
                Regex objDateWithShortMonthAndYear4DigitsPattern = new Regex("^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{4,4})$");
                Regex objDateWithDotSeparatorAndYear4DigitsPattern = new Regex("^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{4,4})$");
                // This two-to-four-digit year pattern also accepts every value the slash pattern
                // above it accepts.
                Regex objDateWithDotSeparatorAndYear2To4DigitsPattern = new Regex("^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{2,4})$");
                Regex objDateWithShortMonthAndYear2to4DigitsPattern = new Regex("^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{2,4})$");

                return objDatePatternWithYear4Digit.IsMatch(strDateFormat)
                       || objDateWithShortYearPattern.IsMatch(strDateFormat)
                       || objDateWithShortMonthAndYear4DigitsPattern.IsMatch(strDateFormat)
                       || objDateWithDotSeparatorAndYear4DigitsPattern.IsMatch(strDateFormat)
                       || objDateWithDotSeparatorAndYear2To4DigitsPattern.IsMatch(strDateFormat)
                       || objDateWithShortMonthAndYear2to4DigitsPattern.IsMatch(strDateFormat);
                       
            }
            catch { return false; }
        }

        /// <summary>
        /// The first dataSep splits the header from the data, and colSep must be a single
        /// character. Data rows are then split with dataSep, and empty entries are dropped. The
        /// method returns null for null or empty input, for a colSep longer than one character, or
        /// when dataSep is missing, because Substring then gets -1 and throws into the outer catch.
        /// A failure after the table exists returns the columns and rows built so far.
        /// </summary>
        public DataTable ParseCSVFile(String urlData, String dataSep, String colSep)
        {
            DataTable tbl = null;
            try
            {
                if (!string.IsNullOrEmpty(urlData))
                {
                    char[] chrColSep = new char[1];
                    // Convert.ToChar throws unless colSep is exactly one character; the outer
                    // catch logs it and null is returned.
                    chrColSep[0] = Convert.ToChar(colSep);
                    string[] strDataSep = new string[dataSep.Length];
                    strDataSep[0] = dataSep;
                    string colHeader = urlData.Substring(0, urlData.IndexOf(dataSep));
                    string[] strColHeader = colHeader.Split(chrColSep);
                    // Only the leading header text is removed, so data rows keep their full text.
                    urlData = urlData.Substring(colHeader.Length).Trim();
                    string[] strData = urlData.Split(strDataSep, StringSplitOptions.RemoveEmptyEntries);
                    tbl = new DataTable();
                    // The first data row holds the sample values for typing. With no data rows,
                    // the samples are all null. Every type test then returns false and each column
                    // stays string, apart from the names TypeConverter forces.
                    string[] RcolHeaderValue = strData.Length > 0 ? strData[0].Split(new[] { chrColSep[0] }) : new string[strColHeader.Length];
                    int i = 0;
                    DataColumn dc = new DataColumn();
                    string ColName = string.Empty;
                    foreach (string strCol in strColHeader)
                    {
                        ColName = strCol.Replace("\"", "");

                        if (_CreateColumnsWithDataType)
                        {
                            // The text is searched anywhere for ",NCDEX,", so one matching row
                            // makes the trade ID column string for the whole file.
                            if (urlData.Contains(",NCDEX,") && ColName.ToUpper().Equals("EXCHANGETRADEID"))
                            {
                                dc = new DataColumn();
                                dc.DataType = typeof(string);
                            }
                            else
                                dc = TypeConverter(RcolHeaderValue[i], ColName);
                            dc.ColumnName = ColName;
                        }
                        else
                        {
                            dc = new DataColumn();
                            dc.ColumnName = ColName;
                        }

                        
                        tbl.Columns.Add(dc);
                        i++;
                    }

                    // Starts at 1 and is raised before each row, so the first data row is reported
                    // as record 2, counting the header as record 1.
                    int iRowIndex = 1;                    
                    foreach (string d in strData)
                    {   
                        // To Used for Logging the error...
                        iRowIndex = iRowIndex + 1; 
                        
                        // A row with fewer fields than columns makes tokens[c] throw for the
                        // missing cells; each throw is caught and logged, and those cells stay
                        // empty.
                        string[] tokens = d.Split(new[] { chrColSep[0] });                        
                        
                        DataRow row = tbl.NewRow();

                        for (int c = 0; c < tbl.Columns.Count; c++)
                        { 
                            if(tbl.Columns[c].DataType.Name.ToUpper().Equals("STRING"))
                            {
                                try
                                {
                                    // Good-till-days cells are filled only when the same row's
                                    // Validity field is VTD or GTD; otherwise they stay empty. A
                                    // table with no Validity column makes the lookup throw, and
                                    // the error is logged for each such cell.
                                    if (tbl.Columns[c].ColumnName.ToUpper().Equals("GOOD TILL DAYS"))
                                    {
                                        if (tokens[tbl.Columns["Validity"].Ordinal].Equals("VTD") || tokens[tbl.Columns["Validity"].Ordinal].Equals("GTD"))
                                        {
                                            DateTime dtTime;
                                            if (DateTime.TryParse(tokens[c].ToString(), out dtTime))
                                            {
                                                // A value that parses as a date is reformatted as
                                                // day, short month name and two-digit year; any
                                                // other value is stored as it is.
                                                row[c] = dtTime.ToString("dd-MMM-yy");
                                            }
                                            else
                                            {
                                                row[c] = tokens[c].ToString();
                                            }
                                        
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(tokens[c].ToString()))
                                    {
                                        // Double quotes are removed from string cells; both
                                        // remaining branches do the same.
                                        string strVal = tokens[c].ToString().Replace("\"", "");
                                        row[c] = strVal;
                                    }
                                    else
                                    {
                                        row[c] = tokens[c].Replace("\"", "");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLogger.HandleError("ParseCSVFile:: IncorrectValue Check the value in file at Record No. [" + iRowIndex.ToString() + "] of Column [" + tbl.Columns[c].ColumnName.ToString() + "]", ex, "");
                                }
                            }
                            else if (tbl.Columns[c].DataType.Name.ToUpper().Equals("DECIMAL"))
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(tokens[c].ToString()))
                                    {
                                        // A lone "-" marks a blank number and becomes 0, the same
                                        // as an empty cell.
                                        if (tokens[c].Equals("-"))
                                        {
                                            row[c] = 0;
                                        }
                                        else
                                        {
                                            double dValue = Convert.ToDouble(tokens[c]);
                                            row[c] = dValue;
                                        }
                                    }
                                    else
                                    {
                                        row[c] = 0;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLogger.HandleError("ParseCSVFile:: IncorrectValue Check the value in file at Record No. [" + iRowIndex.ToString() + "] of Column [" + tbl.Columns[c].ColumnName.ToString() + "]", ex, "");
                                }
                            }
                            else if (tbl.Columns[c].DataType.Name.ToUpper().Equals("DATETIME"))
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(tokens[c].ToString()))
                                    {
                                        // Convert.ToDateTime also uses the current culture; the
                                        // parsed value is stored as day, short month name and
                                        // two-digit year text, which the DateTime column converts
                                        // back.
                                        DateTime dt = Convert.ToDateTime(tokens[c]);       
                                        row[c] = dt.ToString("dd-MMM-yy");
                                    }
                                    else
                                    {
                                        row[c] = tokens[c].Replace("\"", "");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLogger.HandleError("ParseCSVFile:: IncorrectValue Check the value in file at Record No. [" + iRowIndex.ToString() + "] of Column [" + tbl.Columns[c].ColumnName.ToString() + "]", ex, "");
                                }
                            }
                        } // For c = end here
                        // The row is added even when some of its cells failed and were left empty.
                        tbl.Rows.Add(row);
                    
                    } // Foreach here
                
                } // url data empty check here
            
            } // end of try
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ParseCSVFile", ex, "");
            }
            finally
            {
                // Turning typing off here means a later call through the three-argument overload
                // builds untyped columns unless the four-argument overload is used again.
                _CreateColumnsWithDataType = false;
            }
            return tbl;
        }
    }
}
