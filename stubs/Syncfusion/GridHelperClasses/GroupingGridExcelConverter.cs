// Stands in for Syncfusion.GroupingGridExcelConverter and Syncfusion.GridExcelConverter: writes
// what a grouping grid shows to a CSV file or an Excel XML spreadsheet. Written from what the
// EltaDor export code calls; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.GridExcelConverter
{
    [Flags]
    public enum ConverterOptions { None = 0, Visible = 1, RowHeaders = 2, ColumnHeaders = 4, Default = ColumnHeaders }
}

namespace Syncfusion.GroupingGridExcelConverter
{
    public class GroupingGridExcelConverterControl : System.ComponentModel.Component
    {
        /// <summary>Kept for the export settings; cells are written as plain values.</summary>
        public bool ExportStyle { get; set; }
        /// <summary>Writes group caption rows too.</summary>
        public bool ExportGroupPlusMinus { get; set; }

        /// <summary>
        /// Writes the header, records, captions and summaries as the grid shows them (filtered,
        /// sorted and grouped): as comma separated values for a .csv file, else as an Excel XML
        /// spreadsheet.
        /// </summary>
        public void GroupingGridToExcel(GridGroupingControl grid, string fileName, Syncfusion.GridExcelConverter.ConverterOptions options)
        {
            List<string[]> lines = grid.DisplayedTexts(ExportGroupPlusMinus);
            StringBuilder sb = new StringBuilder();
            if (string.Equals(Path.GetExtension(fileName), ".csv", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string[] line in lines)
                    sb.AppendLine(string.Join(",", Array.ConvertAll(line, Csv)));
            }
            else
            {
                sb.AppendLine("<?xml version=\"1.0\"?>");
                sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                sb.AppendLine("<Worksheet ss:Name=\"Sheet1\"><Table>");
                foreach (string[] line in lines)
                {
                    sb.Append("<Row>");
                    foreach (string cell in line)
                    {
                        double d;
                        bool number = double.TryParse(cell, out d);
                        sb.Append("<Cell><Data ss:Type=\"").Append(number ? "Number" : "String").Append("\">").Append(SecurityElement.Escape(cell ?? "")).Append("</Data></Cell>");
                    }
                    sb.AppendLine("</Row>");
                }
                sb.AppendLine("</Table></Worksheet></Workbook>");
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }

        static string Csv(string s)
        {
            s = s ?? "";
            return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
    }
}
