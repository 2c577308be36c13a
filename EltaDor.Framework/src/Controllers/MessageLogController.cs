/*
 * Rebuilds the admin and market message log from the text files in the configured messages folder.
 * It first clears the stored messages, then makes sure the folder exists, reading nothing if it
 * had to create it. Each file is read into the shared static line array and then walked line by
 * line, so ParseFile has to run before InsertAdminMarketMessages for every file. Both static
 * fields are overwritten on each pass and keep the values from the last file processed.
 */
using System;
using System.IO;
using EltaDor.DataFeed;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.DAL;

namespace EltaDor.Framework.Controllers
{
    public static class MessageLogController
    {
        static string[] splitString;
        static string fileName = null;

        /// <summary>
        /// One DAL instance is created with the class and used for every call.
        /// </summary>
        static MesssageLogDAL messageLogDal = new MesssageLogDAL();

        public static void InsertMessagesInMessageLog()
        {
            // Clearing runs before the folder check, so the stored messages are removed even when
            // the folder is empty or missing.
            messageLogDal.ClearMarketAdminMessages("'AdminMessages','MarketMessages'");
            
            string path = ConfigurationService.GetMessagesFolder();
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            else
            {
                if (dirInfo.GetFiles().Length > 0)
                {
                    for (int i = 0; i < dirInfo.GetFiles().Length; i++)
                    {
                        fileName = dirInfo.GetFiles()[i].ToString();
                        // The directory path and file name are joined with a backslash.
                        string filePath = path + "\\" + fileName;
                        ParseFile(filePath);
                        InsertAdminMarketMessages(splitString);
                    }
                }
            }
        }

        /// <summary>
        /// Works on the lines left in splitString by ParseFile and uses the static fileName to
        /// choose the layout. Lines split on commas. The time is the text after the first colon of
        /// the first field. If there is no colon, IndexOf gives -1 and the whole field is kept, so
        /// "Header:value" gives "value" and "value" stays "value".
        /// </summary>
        private static void InsertAdminMarketMessages(string[] adminMarketMessages)
        {
            string[] messages = null;

            // The last element is skipped; with a file that ends in a newline, this is the empty
            // text after the final '\n'.
            for (int i = 0; i < adminMarketMessages.Length - 1; i++)
            {
                  messages = adminMarketMessages[i].Split(',');

                  int indx = messages[0].IndexOf(":");
                  string messageTime = messages[0].Substring(indx + 1);
                  // The Intraday check comes first, so a name containing both "Intraday" and
                  // "Market" is handled as Intraday.
                  if (fileName.Contains("Intraday"))
                  {
                      if (messages.Length >= 2)
                      {
                          string msg = messages[1] ;
                      }
                  }
                  else if (fileName.Contains("Market") || fileName.Contains("NSE"))
                  {
                      if (messages.Length >= 3)
                      {
                          string msg = messages[1] + messages[2];
                      }
                  }  
            }
        }

        /// <summary>
        /// The parameter hides the static fileName field; the split lines go into the static
        /// splitString, which the caller reads next.
        /// </summary>
        private static void ParseFile(string fileName)
        {
            string data = string.Empty;
            
            FileInfo objFile = new FileInfo(fileName);
            
            using (StreamReader reader = new StreamReader(fileName))
            {
                data = reader.ReadToEnd();
            }
            
            // Splitting on '\n' only leaves any '\r' at the end of each line from CRLF files.
            splitString = data.Split('\n');
        }
    }
}
