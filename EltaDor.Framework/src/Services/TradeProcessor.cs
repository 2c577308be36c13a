/*
 * There are two handlers that share one processing interface. TradeProcessor ignores its message,
 * while FileProcessor appends the data values of each TradingObject as one tab-separated line to a
 * per-day text file under the configured order-log path. Missing input, an empty setting, an
 * absent directory or a failure to open the file ends the call without writing anything.
 */
using System;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using System.IO;
using EltaDor.Utility;

namespace EltaDor.Framework.Services
{
    class TradeProcessor : IProcessors, IFactory
    {
        public void Processor(object tradeMessage)
        {
            return;
        }
    }

    class FileProcessor : IProcessors, IFactory
    {
        public void Processor(object tradeMessage)
        {
            if (tradeMessage == null)
            {
                return;
            }
            TradingObject temp = tradeMessage as TradingObject;
            if (temp == null)
            {
                return;
            }


            FileStream fs = null;
            string sLogfolder = ConfigurationService.OrderLogFilePath;
            if (sLogfolder.Trim().Equals(""))
            {
                return;
            }
            if (Directory.Exists(Path.GetDirectoryName(sLogfolder)))
            {
                try
                {
                    string filePath;
                    DateTime dt = DateTime.Now;
                    filePath = dt.ToShortDateString();
                    filePath = filePath.Replace('/', '-');
                    // The file name is built from the folder, a separator, the literal
                    // LoginUserName, the short date with '/' replaced by '-', and .txt;
                    // FileMode.Append creates the file on the first write of the day and adds to
                    // it afterwards.
                    filePath = @sLogfolder + Path.DirectorySeparatorChar + "LoginUserName" + filePath + ".txt";
                    fs = File.Open(filePath, FileMode.Append);
                }
                catch
                {
                }

                if (fs == null)
                {
                    return;
                }
               
                StreamWriter sw = new StreamWriter(fs);
                foreach (int key in temp.Data.Keys)
                {
                    sw.Write(temp.Data[key] + "\t");
                }
                sw.Write("\r\n");

                sw.Close();

                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
