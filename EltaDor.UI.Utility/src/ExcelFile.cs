using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using EltaDor.Utility;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Writes a report's grid (headings in the first row) to a comma-separated file under the temp
    /// folder and opens it with the program the system has for it (the spreadsheet).
    /// </summary>
    public class ExcelFile
    {
        public ExcelFile(string[][] data, string reportName, int colCount, int rowCount)
        {
            StringBuilder sb = new StringBuilder();
            for (int row = 0; row < data.Length && row <= rowCount; row++)
            {
                for (int col = 0; col < data[row].Length && col < colCount; col++)
                {
                    sb.Append(col == 0 ? "" : ",").Append('"').Append((data[row][col] ?? "").Replace("\"", "\"\"")).Append('"');
                }
                sb.AppendLine();
            }
            string path = Path.Combine(Path.GetTempPath(), reportName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
            File.WriteAllText(path, sb.ToString());
            Process.Start(path);
        }

        /// <summary>
        /// Runs the macro ExcelMacroName names in the Excel that has the live sheets open; with no
        /// Excel running there is nothing to run it in.
        /// </summary>
        public static void RunMacro()
        {
            dynamic excel;
            try
            {
                excel = Marshal.GetActiveObject("Excel.Application");
            }
            catch (COMException)
            {
                return;
            }
            excel.Run(ConfigurationService.GetExcelMacroName());
        }
    }
}
