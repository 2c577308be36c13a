using System;
using System.IO;
using System.Windows.Forms;

namespace EltaDor.Utility.Logging
{
    /// <summary>
    /// Writes application messages to a daily log file in the Log folder beside the exe, and shows
    /// error and information messages to the user.
    /// </summary>
    public static class FileLogger
    {
        static readonly object logLock = new object();

        /// <summary>
        /// Appends one time-stamped line to Log\ApplicationLog_ddMMyyyy.Log. Failures to write are
        /// swallowed so logging never breaks the caller.
        /// </summary>
        public static void logMessage(string message)
        {
            try
            {
                string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (logLock)
                {
                    Directory.CreateDirectory(logPath);
                    File.AppendAllText(Path.Combine(logPath, "ApplicationLog_" + DateTime.Now.ToString("ddMMyyyy") + ".Log"), DateTime.Now.ToString("hh:mm:ss.fff tt") + " :: " + message + Environment.NewLine);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs the message and shows it as an error.
        /// </summary>
        public static void ShowError(string message)
        {
            logMessage(message);
            MessageBox.Show(message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfomartion(string message)
        {
            MessageBox.Show(message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
