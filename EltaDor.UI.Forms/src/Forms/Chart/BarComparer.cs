using System.Collections.Generic;
using EltaDor.UI.Controllers;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Orders bars by time, earliest first.
    /// </summary>
    public class BarComparer : IComparer<StockChartView.BarData>
    {
        public int Compare(StockChartView.BarData x, StockChartView.BarData y)
        {
            return x.Date.CompareTo(y.Date);
        }
    }
}
