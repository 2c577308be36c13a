/*
 * Supplies sample data and parsing helpers for the chart form. Two control handlers re-apply chart
 * settings, FillData fills the Price and Volume series with a random walk, and the other helpers
 * turn text into dates, numbers and percentage changes. Each helper swallows exceptions and falls
 * back to a default value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using DataPoint = System.Windows.Forms.DataVisualization.Charting.DataPoint;
using EltaDor.UI.Forms.Base;
namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        /// <summary>
        /// This handler and the combo-box handler below only re-apply the chart settings from the
        /// current control state.
        /// </summary>
        private void radioButtonCGI_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChartSettings();
        }

        private void comboBoxMarks_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateChartSettings();
        }

        private void FillData()
        {
            try
            {
                // Create data points and assign values to series points
                Random rnd = new Random();
                // Points 0 to n are added, so each series ends with 101 points; point 0 is seeded
                // first because every later close reads the previous point.
                int n = 100;
                double prevClose, close, low, high, volume;
                close = rnd.NextDouble() * 40 + 0;
                low = close - rnd.NextDouble();
                high = low - rnd.NextDouble();
                prevClose = ((close - high) * rnd.NextDouble()) + high;
                volume = 100 + (rnd.NextDouble() * 15);
                chart1.Series["Price"].Points.AddXY(DateTime.Parse("1/2/2002"), close);
                chart1.Series["Volume"].Points.AddXY(DateTime.Parse("1/2/2002"), volume);
                // Price points hold four Y values, with the close set by AddXY; if the series has
                // fewer Y values per point, this indexing throws and the empty catch silently
                // stops filling.
                chart1.Series["Price"].Points[0].YValues[1] = high;
                chart1.Series["Price"].Points[0].YValues[2] = prevClose;
                chart1.Series["Price"].Points[0].YValues[3] = low;
                for (int i = 1; i <= n; i++)
                {
                    // The close is the previous point's YValues[2] plus a random amount in [0, 1),
                    // so it is never below that value.
                    close = (chart1.Series["Price"].Points[i - 1].YValues[2] + rnd.NextDouble());
                    low = close - rnd.NextDouble();
                    high = low - rnd.NextDouble();
                    prevClose = ((close - high) * rnd.NextDouble()) + high;
                    volume = 100 + (rnd.NextDouble() * 50);

                    if (high > chart1.Series["Price"].Points[i - 1].YValues[2])
                        high = chart1.Series["Price"].Points[i - 1].YValues[2];

                    chart1.Series["Price"].Points.AddXY(i, close);
                    // This replaces the X passed to AddXY; the first X is stored as an OLE
                    // Automation date, so adding 1 puts each point one day after the last.
                    chart1.Series["Price"].Points[i].XValue = chart1.Series["Price"].Points[i - 1].XValue + 1;
                    chart1.Series["Price"].Points[i].YValues[1] = high;
                    chart1.Series["Price"].Points[i].YValues[2] = prevClose;
                    chart1.Series["Price"].Points[i].YValues[3] = low;
                    // Points 3, 6, 9 and so on are drawn red.
                    if (i % 3 == 0)
                        chart1.Series["Price"].Points[i].Color = Color.Red;
                    chart1.Series["Volume"].Points.AddXY(i, volume);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads yyyyMMddHHmm from the text before the first comma, plus seconds only when that
        /// field is over 13 characters; any bad input returns new DateTime(), since dtTest is
        /// assigned only after every part parses.
        /// </summary>
        private DateTime getDateTimeObject(string strData)
        {
            DateTime dtTest = new DateTime();
            try
            {
                int year = Convert.ToInt32(strData.Split(',')[0].Substring(0, 4));
                int month = Convert.ToInt32(strData.Split(',')[0].Substring(4, 2));
                int day = Convert.ToInt32(strData.Split(',')[0].Substring(6, 2));
                int hour = Convert.ToInt32(strData.Split(',')[0].Substring(8, 2));
                int minute = Convert.ToInt32(strData.Split(',')[0].Substring(10, 2));
                int second = 0;
                if (strData.Split(',')[0].Length > 13)
                    second = Convert.ToInt32(strData.Split(',')[0].Substring(12, 2));
                dtTest = new DateTime(year, month, day, hour, minute, second);
            }
            catch
            {

            }
            return dtTest;
        }

        private double ConvertDouble(string text)
        {
            try
            {
                if (!String.IsNullOrEmpty(text) && text.Length > 0)
                {
                    return Convert.ToDouble(text);
                }
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// For example, open 50 and CValue 55 give (55 - 50) * 100 / 50 = 10; a zero open price
        /// gives infinity or NaN, since double division does not throw.
        /// </summary>
        private double PercentageChange(double openPrice, double CValue)
        {
            try
            {
                return (CValue - openPrice) * 100 / openPrice;
            }
            catch
            {
                return 0;
            }
        }
    }
}
