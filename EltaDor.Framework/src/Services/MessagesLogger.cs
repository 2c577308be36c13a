using System;
using System.Data;
using System.IO;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Appends timestamped lines to a per-day file, MessagesLog plus ddMMyyyy plus .Log, in the
    /// working directory, and can read the day's file back as a Time/Message table.
    /// </summary>
    public class MessagesLogger:IDisposable
    {
        TextWriter eventLogger;
        TextReader Logreader;
        DataTable dt;
        public MessagesLogger()
        {
            // The file name is taken from the date at construction. A logger kept open past
            // midnight keeps writing to the previous day's file.
            if (File.Exists("MessagesLog" + DateTime.Now.ToString("ddMMyyyy") + ".Log") == true)
            {
                // Appends to an existing file for the day, so messages survive a restart on the
                // same day.
                eventLogger = new StreamWriter("MessagesLog" + DateTime.Now.ToString("ddMMyyyy") + ".Log", true);
            }
            else
            {
                eventLogger = new StreamWriter("MessagesLog" + DateTime.Now.ToString("ddMMyyyy") + ".Log");
            }

        }
        public void logMessages(string message)
        {
            // Time is written in the long time pattern followed by "#". The reader splits on the
            // first "#" only, so a "#" inside a message is kept in the table.
            this.eventLogger.WriteLine(DateTime.Now.ToString("T") + "#" + message);
            // Flushed on every write so the file is complete if the process ends.
            eventLogger.Flush();
            
        }
        /// <summary>
        /// Closes the writer before reading and reopens it in append mode afterwards, so logMessages
        /// can still be used after this call. The file is looked up by the current date, which can differ from the date
        /// of the file the writer was using.
        /// </summary>
        public DataTable GetMessages()
        {
            try
            {
                eventLogger.Flush();
                eventLogger.Close();

            }
            catch { };
            // If the file is missing or a line has no "#", the exception is swallowed. The method
            // returns the rows read so far, or the previous table, which may be null, if none.
            try
            {
                Logreader = new StreamReader("MessagesLog" + DateTime.Now.ToString("ddMMyyyy") + ".Log");
                string TxtReader;
                dt = new DataTable();
                dt.Columns.Add("Time");
                dt.Columns.Add("Message");
                while ((TxtReader = Logreader.ReadLine()) != null)
                {
                    string[] splitstring;
                    splitstring = TxtReader.Split(new char[] { '#' }, 2);

                    DataRow dr = dt.NewRow();
                    dr[0] = Convert.ToString(splitstring[0]);
                    dr[1] = Convert.ToString(splitstring[1]);
                    dt.Rows.Add(dr);
                }
                return dt;
            }
            catch { return dt; }
            finally
            {
                if (Logreader != null)
                    Logreader.Close();
                eventLogger = new StreamWriter("MessagesLog" + DateTime.Now.ToString("ddMMyyyy") + ".Log", true);
            }
            
        }

        /// <summary>
        /// Closes only the writer. The reader opened by GetMessages is closed before it returns.
        /// </summary>
        public void Dispose()
        {
            eventLogger.Close();
        }

    }
}
