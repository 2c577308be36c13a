/*
 * Writes timestamped error lines to a per-day file in a Log subfolder, through one synchronized
 * writer shared by every instance. A constructor call made while no writer exists creates the
 * folder, opens the day's file for appending in ASCII, and prunes old files; later instances reuse
 * that writer. Errorlog is static and silently does nothing until a writer exists. A static
 * instance count keeps the writer open until the last instance is disposed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace EltaDor.UI.Forms.Base
{
    /// <summary>
    /// Class useful for writing ErrorLog messages
    /// </summary>
    public class ErrorLoggerForAutoUpdate :IDisposable
    {
        #region Private Variables

        private static StreamWriter generalSWWriter = null;
        private static TextWriter generalMsgWriter = null;
        private static string logPath = string.Empty;
        /// <summary>
        /// Number of undisposed instances; the shared writers are closed only when this drops to
        /// zero.
        /// </summary>
        private static int instanceCount = 0;
        private bool disposed = false;
        #endregion

        #region Constructor

        public ErrorLoggerForAutoUpdate(string logPath)
        {
            // Counted before the try, so even an instance whose file failed to open must still be
            // disposed.
            Interlocked.Increment(ref instanceCount);
            // Any failure is swallowed, leaving the writer null so later messages are dropped.
            try
            {
                if (generalMsgWriter == null)
                {
                    if (!Directory.Exists(logPath + "\\Log"))
                    {
                        Directory.CreateDirectory(logPath + "\\Log");
                    }

                    generalSWWriter = new StreamWriter(logPath + "\\Log\\ErrorLog_" + DateTime.Now.ToString("ddMMyyyy") + ".Log", true, Encoding.ASCII);
                    generalMsgWriter = TextWriter.Synchronized(generalSWWriter);
                    DeleteOldLogFile(logPath);
                }
            }
            catch { }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Error logger
        /// </summary>
        /// <param name="message">message to log</param>
        public static void Errorlog(string message)
        {
            // Reading the field once means the null check and the write use the same writer even
            // if Dispose clears the field meanwhile.
            TextWriter writer = generalMsgWriter;
            if (writer == null)
            {
                return;
            }
            writer.WriteLine(DateTime.Now.ToString("hh:mm:ss.fff tt") + " :: " + message);
            // Flushing per line puts each entry on disk immediately.
            writer.Flush();
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Method to delete old log files. Deletes files dated three or more days ago.
        /// </summary>
        /// <param name="logPath">log path</param>
        private static void DeleteOldLogFile(string logPath)
        {
            try
            {
                string[] files = Directory.GetFiles(logPath + "\\Log");
                foreach (string file in files)
                {
                    string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(file);
                    string[] splitedFileName = fileNameWithoutExtension.Split('_');

                    // The cutoff is three days before today, inclusive.
                    string nDaysBeforeDate = DateTime.Today.AddDays(-3).ToString("ddMMyyyy");

                    // The date is taken from the text after the first underscore; a name without
                    // one or with an unparsable date throws, and the outer catch then stops
                    // checking the remaining files.
                    if (DateTime.ParseExact(splitedFileName[1], "ddMMyyyy", CultureInfo.InvariantCulture) <= DateTime.ParseExact(nDaysBeforeDate, "ddMMyyyy", CultureInfo.InvariantCulture))
                    {
                        System.IO.File.Delete(file);
                    }
                }
            }
            catch { }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            // Only the last instance to be disposed closes the shared writers.
            if (Interlocked.Decrement(ref instanceCount) > 0)
            {
                return;
            }
            if (generalMsgWriter != null)
            {
                generalMsgWriter.Close();
            }
            generalMsgWriter = null;
            if (generalSWWriter != null)
            {
                generalSWWriter.Close();
                generalSWWriter.Dispose();
                generalSWWriter = null;
            }
        }
        #endregion
    }
}
