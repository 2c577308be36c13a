using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EltaDor.Utility.Logging
{
    /// <summary>
    /// Class to handle every error occuring 
    /// </summary>
    public class ErrorLogger : IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ErrorLogger()
        {
            try
            {
                logPath = System.AppDomain.CurrentDomain.BaseDirectory;
                // The writer is static and shared; only the first instance opens the file, later
                // instances reuse it.
                if (generalMsgWriter == null)
                {
                    if (!Directory.Exists(logPath + "\\Log"))
                    {
                        Directory.CreateDirectory(logPath + "\\Log");
                    }
                    // One file per day named by date, e.g. ErrorLog_05032024.Log, opened in append
                    // mode so restarts add to the same file.
                    generalSWWriter = new StreamWriter(logPath + "\\Log\\ErrorLog_" + System.DateTime.Now.ToString("ddMMyyyy") + ".Log", true, System.Text.Encoding.ASCII);
                    // Wrapped so calls from several threads do not interleave within a line.
                    generalMsgWriter = TextWriter.Synchronized(generalSWWriter);
                    // A trading source of "7" selects which product name is written in the header.
                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                    {
                        generalMsgWriter.WriteLine(System.DateTime.Now.ToString("hh:mm:ss.fff tt") + " ::  MarketPulse ProductVersion: " + EltaDor.Utility.ConfigurationService.ProductVersion);
                    }
                    else
                    {
                        generalMsgWriter.WriteLine(System.DateTime.Now.ToString("hh:mm:ss.fff tt") + " ::  EltaDor ProductVersion: " + EltaDor.Utility.ConfigurationService.ProductVersion);
                    }

                    generalMsgWriter.Flush();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to handle the error and log the same.
        /// </summary>
        /// <param name="MethodName">Method name in which the error occured.</param>
        /// <param name="e">Exception</param>
        /// <param name="MessageID">Word to indicate the current execution point</param>
        public static void HandleError(string MethodName, Exception e, string MessageID = "")
        {
            try
            {

                if (generalMsgWriter != null)
                {
                    // Each entry is flushed at once so it survives a crash.
                    generalMsgWriter.WriteLine(System.DateTime.Now.ToString("hh:mm:ss.fff tt") + " :: " + MethodName + " " + e.Message + " : " + e.StackTrace);
                    generalMsgWriter.Flush();
                }
            }
            catch
            {
            }
        }
        public static void Errorlog(string message)
        {
            // Before any ErrorLogger is constructed, messages are dropped.
            if (generalMsgWriter == null)
            {
                return;
            }
            generalMsgWriter.WriteLine(System.DateTime.Now.ToString("hh:mm:ss.fff tt") + " :: " + message);
            generalMsgWriter.Flush();
        }
        #region IDisposable Members

        /// <summary>
        /// Method to dispose the object
        /// </summary>
        public void Dispose()
        {
            // Closes the shared writer, if the constructor opened one, and clears the field, so
            // later messages are dropped until a new instance opens the file again.
            if (generalMsgWriter != null)
            {
                generalMsgWriter.Close();
            }
            generalMsgWriter = null;
        }

        #endregion

        static StreamWriter generalSWWriter = null;
        static TextWriter generalMsgWriter = null;
        static string logPath = string.Empty;

    }
}
