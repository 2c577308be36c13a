/*
 * Writes per-day files into a Log folder under the process's current directory, and each file name
 * carries the day as ddMMyyyy. The login file is overwritten with the current user id, and the
 * chat file gets each message appended as a line. The report export pulls four tables from the
 * report cache and rebuilds one CSV per table, using the shared StringBuilder field and CsvField,
 * then prunes old CSV files. The logging and pruning methods catch every exception in an empty
 * block, so callers get no signal when a write fails.
 */
using System;
using System.IO;
using System.Linq;
using EltaDor.Framework.Services;
using System.Text;
using System.Data;

namespace  EltaDor.Framework.Services 
{
    public class EventLogger : IDisposable
    {
        
        #region Constructor

        public EventLogger()
        {
           
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Used to logg information that user has loggedIn
        /// </summary>
        public void CreateLoggedInLog()
        {
            try
            {
                // Gives one file per calendar day: every call on the same day targets the same
                // name, and the next day starts a new file.
                string fileName = Environment.CurrentDirectory + "\\Log\\LoggedIn_" + System.DateTime.Now.ToString("ddMMyyyy") + ".Log";
                TextWriter writer;
                if (!File.Exists(fileName))
                {
                    // The directory is checked under CurrentDirectory, the same folder the file
                    // path uses.
                    if (!Directory.Exists(Environment.CurrentDirectory + "\\Log"))
                    {
                        Directory.CreateDirectory(Environment.CurrentDirectory + "\\Log");
                    }

                    // The first call of the day creates the file after making sure the Log folder
                    // exists; writing without the folder would throw, and the catch would swallow
                    // it.
                    writer = new StreamWriter(fileName);
                    writer.WriteLine(EltaDorApplication.DealerInfo.UserID.ToString());
                    writer.Close();
                }
                else
                {
                    // Opening with append set to false truncates the file, so it holds only the
                    // user id from the most recent call that day.
                    TextWriter temp= new StreamWriter(fileName, false);
                    temp.WriteLine(EltaDorApplication.DealerInfo.UserID.ToString());
                    temp.Close();
                }
            }

            catch
            {
            }

        }
        /// <summary>
        /// Used to append a message to the live chat log of the day
        /// </summary>
        /// <param name="message"></param>
        public void CreateChatLog(string message)
        {
            try
            {
                // Uses the same daily naming as the login log but with an .html extension; the
                // message text is written as given, with no escaping.
                string fileName = Environment.CurrentDirectory + "\\Log\\LiveChat_" + System.DateTime.Now.ToString("ddMMyyyy") + ".html";
                TextWriter writer;
                if (!File.Exists(fileName))
                {
                    if (!Directory.Exists(Environment.CurrentDirectory + "\\Log"))
                    {
                        Directory.CreateDirectory(Environment.CurrentDirectory + "\\Log");
                    }

                    writer = new StreamWriter(fileName);
                    writer.WriteLine(message);
                    writer.Close();
                }
                else
                {
                    // Append mode keeps the earlier messages of the day, and each call adds the
                    // message followed by a line break.
                    TextWriter temp = new StreamWriter(fileName, true);
                    temp.WriteLine(message);
                    temp.Close();
                }
            }

            catch
            {
            }
        }
        /// <summary>
        /// Used to write the message log, net position, order book and trade details to csv files
        /// </summary>
        public void CreateLogForMessageLog()
        {
            try
            {
                DataTable dt = new DataTable();
                dt = null;
                dataText = new StringBuilder();
                // The cached table is tried first; only when it returns null is GetLogForReports
                // asked for the same report name.
                dt = EltaDorApplication.ReportDataCache.GetDataTable("MessageLog");
                if (dt == null)
                {
                    dt = EltaDorApplication.ReportDataCache.GetLogForReports("MessageLog");
                }

                // A missing or empty table skips the export entirely, so an earlier file of the
                // day with that name stays as it was.
                if (dt != null && dt.Rows.Count > 0)
                {
                    var columnNames = dt.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
                    string fileName = Environment.CurrentDirectory + @"\Log\MessageLog_" + DateTime.Now.ToString("ddMMyyyy") + ".csv";
                    // Removing the day's file first makes each export a full rewrite rather than
                    // an addition to earlier content.
                    File.Delete(fileName);
                    if (!File.Exists(fileName))
                    {
                        //append the headers first 
                        dataText.AppendLine(string.Join(",", columnNames)); 
                        //write sorted rows
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Fields are joined with commas; a value that contains a comma, a
                            // quote or a newline is wrapped in quotes.
                            var fields = dr.ItemArray.Select(CsvField);
                            // Each row becomes one CSV line, in the table's row order, after the
                            // header line of column names.
                            dataText.AppendLine(string.Join(",", fields));
                        }

                        // The whole text is written in one call, which creates the file.
                        File.WriteAllText(fileName, dataText.ToString());
                    }
                }

                dt = null;
                // The builder is replaced before each table so that rows from the previous export
                // do not carry into the next file.
                dataText = new StringBuilder();

                dt = EltaDorApplication.ReportDataCache.GetDataTable("NETPOSITIONQUERY");
                if (dt == null)
                {
                    dt = EltaDorApplication.ReportDataCache.GetLogForReports("NETPOSITIONQUERY");
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    var columnNames = dt.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
                    string fileName = Environment.CurrentDirectory + @"\Log\NetPosition_" + DateTime.Now.ToString("ddMMyyyy") + ".csv";
                    File.Delete(fileName);
                    if (!File.Exists(fileName))
                    {
                        //append the headers first
                        dataText.AppendLine(string.Join(",", columnNames));
                        //write sorted rows
                        foreach (DataRow dr in dt.Rows)
                        {
                            var fields = dr.ItemArray.Select(CsvField);
                            dataText.AppendLine(string.Join(",", fields));
                        }
                        File.WriteAllText(fileName, dataText.ToString());
                    }
                }

                dataText = new StringBuilder();

                dt = EltaDorApplication.ReportDataCache.GetDataTable("OrdersBookQuery");
                dt = null;
                if (dt == null)
                {
                    // The order book table comes from GetLogForReports, since dt is null at this
                    // point whatever the cache returned.
                    dt = EltaDorApplication.ReportDataCache.GetLogForReports("OrdersBookQuery");
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    var columnNames = dt.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
                    string fileName = Environment.CurrentDirectory + @"\Log\OrdersBook_" + DateTime.Now.ToString("ddMMyyyy") + ".csv";
                    File.Delete(fileName);
                    if (!File.Exists(fileName))
                    {
                        //append the headers first
                        dataText.AppendLine(string.Join(",", columnNames));
                        //write sorted rows
                        foreach (DataRow dr in dt.Rows)
                        {
                            var fields = dr.ItemArray.Select(CsvField);
                            dataText.AppendLine(string.Join(",", fields));
                        }
                        File.WriteAllText(fileName, dataText.ToString());
                    }
                }

                dt = null;
                dataText = new StringBuilder();
                dt = EltaDorApplication.ReportDataCache.GetDataTable("TradeDetails");
                if (dt == null)
                {
                    dt = EltaDorApplication.ReportDataCache.GetLogForReports("TradeDetails");
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    var columnNames = dt.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
                    string fileName = Environment.CurrentDirectory + @"\Log\TradeDetails_" + DateTime.Now.ToString("ddMMyyyy") + ".csv";
                    File.Delete(fileName);
                    if (!File.Exists(fileName))
                    {
                        //append the headers first 
                        dataText.AppendLine(string.Join(",", columnNames));
                        //write sorted rows
                        foreach (DataRow dr in dt.Rows)
                        {
                            var fields = dr.ItemArray.Select(CsvField);
                            dataText.AppendLine(string.Join(",", fields));
                        }

                        File.WriteAllText(fileName, dataText.ToString());

                       
                    }

                }
                // Pruning runs only when all four exports above finished without throwing; an
                // exception in any of them jumps to the empty catch and skips it.
                DeleteOldCSVFile();
               
               
            }
            catch
            { }
        }
        /// <summary>
        /// A field's text for a csv line: text holding a comma, a quote or a newline is wrapped in
        /// quotes, with its quotes doubled.
        /// </summary>
        public static string CsvField(object field)
        {
            // Example: the value a, "b" contains a comma and quotes, so it comes out as "a,
            // ""b"""; a plain 42 stays 42. A DBNull cell, which DataRow uses for missing values,
            // becomes an empty field.
            string s = field.ToString();
            return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
        #region Delete files
        private void DeleteOldCSVFile()
        {
            try
            {

                // Lists every file in the Log folder; a missing folder makes GetFiles throw, and
                // the catch absorbs it.
                string[] fileArray = System.IO.Directory.GetFiles(Environment.CurrentDirectory + @"\Log");

                foreach (var item in fileArray)
                {
                    // The test matches .csv anywhere in the full path, not only as the extension.
                    if (item.Contains(".csv"))
                    {
                        string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(item);
                        // The text after the first underscore is read as the date, so
                        // NetPosition_ddMMyyyy splits into NetPosition and the date part; names
                        // without an underscore are skipped.
                        string[] fileName = fileNameWithoutExtension.Split('_');

                        if (fileName.Length > 1)
                        {
                            DateTime Presentday = DateTime.Today;
                            string previousDates = Presentday.AddDays(-3).ToString("ddMMyyyy");

                            // A second part that is not an exact ddMMyyyy date makes ParseExact
                            // throw, which ends the whole loop in the catch and leaves later files
                            // unchecked.
                            DateTime tempDate = DateTime.ParseExact(fileName[1], "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                            // The cutoff is today minus three days as a midnight value; formatting
                            // it and parsing it back keeps just the date.
                            DateTime tempPreviousDate = DateTime.ParseExact(previousDates, "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);

                            int result = DateTime.Compare(tempDate, tempPreviousDate);

                           // Files dated on or before the cutoff are deleted, so the CSVs of today
                           // and the two previous days remain. For example, with today as day 10
                           // of a month, files of day 7 and earlier go, while those of days 8 and
                           // 9 stay.
                           if (result <= 0)
                            {
                                File.Delete(item);
                            }
                        }

                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Nothing is held between calls, because writers are opened and closed within each method,
        /// so disposal has no work to do.
        /// </summary>
        public void Dispose()
        { }

        /// <summary>
        /// Scratch buffer for CreateLogForMessageLog, reset before each table export.
        /// </summary>
        private StringBuilder dataText = new StringBuilder();
    }

    
}
