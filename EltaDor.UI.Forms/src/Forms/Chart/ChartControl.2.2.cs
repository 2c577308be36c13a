/*
 * Turns a block of newline-separated, comma-separated price rows into points on chart1's Price and
 * Volume series, then rescales the axes and updates the pivot lines, captions and indicator
 * series. FillRunTimeData has two paths. When blnRuntimeUpdate is set on an "I" chart, it appends
 * the single row at position 0 at index LastUpdatedIndex. Otherwise it clears the series and
 * redraws from listFilterDataForLineMain, grouped into time buckets by GroupBarListForCandle or
 * GroupBarListForEOD. The fields LastUpdatedIndex, MINPrice, MAXPrice, bar and the filter lists
 * carry state from a full redraw into later appends, so the append path relies on a redraw having
 * set them first. In compare mode the same method overlays further securities on named series and
 * widens the shared price range instead of resetting it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

using System.Windows.Forms;

using EltaDor.UI.CustomControls;
using EltaDor.UI.DataHandlers;
using EltaDor.UI.Delegates;
using EltaDor.UI.FEV2.Forms.Watchlist;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Charts;
using EltaDor.UI.Forms.Dialogs;
using EltaDor.UI.Forms.Indicators;
using EltaDor.UI.Utility;
using EltaDor.UI.ValueObjects;
using Syncfusion.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.UI.Forms.Securities;
using EltaDor.Utility;


namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm, EltaDor.Framework.Interfaces.IBaseView, IWorkspace
    { 
        #region Private Methods

        /// <summary>
        /// Columns 1 to 5 of every row are read as open, high, low, close and volume, while
        /// getDateTimeObject receives the whole row to get its time. duration is combined with
        /// cboIn.Text by ConvertToTimeSpan to size the grouping buckets. Any exception inside the
        /// main try is swallowed, so a malformed row stops drawing at that point. The caption and
        /// axis-interval code after the try still runs in that case. The early return statements
        /// inside the try leave the method before that code.
        /// </summary>
        private void FillRunTimeData(string data, string duration)
        {
            string[] saDataList = null;
            int iRowCount = 0;
            double dOpen = 0, dClose = 0, dHigh = 0, dLow = 0, dMinVol = 0, dTotal = 0, dTotalVol = 0, dAverageVol = 0;
            DateTime datETime = DateTime.Now;
            int iLoopTime = 0;
            // These hold only the single row that the runtime-append path adds. The full-redraw
            // path works from BarData entries instead.
            double dOpenForChart = 0, dHighForChart = 0, dLowForChart = 0, dCloseForChart = 0, dVolumeForChart = 0;
            DateTime dtDateTimeForChart;
            try
            {
                // scripDetails is created on first use, so it is non-null once this method has
                // run.
                if (scripDetails == null)
                {
                    scripDetails = new Controllers.ScripDetails();
                }
                // The compare payload is "$"-separated. The second-to-last segment names the
                // series to draw into and the last segment is the row text. For example,
                // "x$ABC$rows" sets strCompareChart to "ABC" and data to "rows". Text before those
                // two segments is ignored here.
                if (isCompareChart && data.Contains("$"))
                {
                    strCompareChart = data.Split('$')[data.Split('$').Length - 2].ToString();
                    data = data.Split('$')[data.Split('$').Length - 1].ToString();
                }
                if (data != null)
                {
                    // A leading header line that starts with "PriceDate,OpenPrice" is cut off at
                    // its first newline, so element 0 of saDataList is a data row in both paths.
                    if (data.StartsWith("PriceDate,OpenPrice"))
                    {
                        data = data.Substring((data.IndexOf('\n') + 1));
                    }
                    // The loops below stop before the last element, which is empty whenever the
                    // text ends with a newline. With null data, iRowCount stays 0 and the
                    // full-redraw path returns at the row-count check.
                    saDataList = data.Split('\n');
                    iRowCount = saDataList.Length;
                }
                dOpen = 0;
                dClose = 0;
                dHigh = 0;
                dLow = 0;
                dMinVol = 0;
                dTotal = 0;
                dTotalVol = 0;
                dAverageVol = 0;
                datETime = DateTime.Now;
                iLoopTime = 0;
                dOpenForChart = dHighForChart = dLowForChart = dCloseForChart = dVolumeForChart = 0;
                // Runtime append. Only row 0 is used, and the method returns at the end of this
                // block without touching the grouped lists, the pivot lines or the axis-interval
                // code that follows the try. Compare charts never take this path.
                if (blnRuntimeUpdate && _chartType == "I")
                {

                    if (isCompareChart) return;

                    // iRowCount is reused as the index of the point about to be appended. It
                    // matches the new point only while LastUpdatedIndex equals the current
                    // Points.Count of Price, which the full redraws and the increment below keep
                    // in step.
                    iRowCount = LastUpdatedIndex;
                    int temp = Convert.ToInt16(duration);

                    dHighForChart = ConvertDouble(saDataList[0].Split(',')[2]);
                    dLowForChart = ConvertDouble(saDataList[0].Split(',')[3]);
                    dOpenForChart = ConvertDouble(saDataList[0].Split(',')[1]);
                    dCloseForChart = ConvertDouble(saDataList[0].Split(',')[4]);
                    dVolumeForChart = Convert.ToDouble(saDataList[0].Split(',')[5]);

                    dtDateTimeForChart = getDateTimeObject(saDataList[0]);

                    // Except in Tick mode, the time is cut to whole minutes by formatting it to
                    // "dd/MMM/yyyy hh:mm tt" and parsing it back. For example, 10:15:42 AM becomes
                    // 10:15 AM, so the new point sits on the same minute grid as the grouped bars.
                    if (cboIn.Text != "Tick")
                    {
                        dtDateTimeForChart = Convert.ToDateTime(dtDateTimeForChart.ToString("dd/MMM/yyyy hh:mm tt", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    }


                    // A Line chart stores only the close as the Y value. The Volume series is
                    // written only when it still exists, because it is removed when the total
                    // volume is zero.
                    if (cboChartType.Text == "Line")
                    {
                        chart1.Series["Price"].Points.AddXY(dtDateTimeForChart, dCloseForChart);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"].Points.AddXY(dtDateTimeForChart, dVolumeForChart);
                        }
                    }
                    else if (cboChartType.Text == "Mountain")
                    {
                        // Mountain points store the close first and then low, open and high in
                        // YValues[1..3]. Writing YValues[1..3] needs the Price series to carry at
                        // least four Y values per point.
                        chart1.Series["Price"].Points.AddXY(dtDateTimeForChart, dCloseForChart);
                        chart1.Series["Price"].Points[iRowCount].YValues[1] = dLowForChart;
                        chart1.Series["Price"].Points[iRowCount].YValues[2] = dOpenForChart;
                        chart1.Series["Price"].Points[iRowCount].YValues[3] = dHighForChart;
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"].Points.AddXY(dtDateTimeForChart, dVolumeForChart);
                        }
                    }
                    else
                    {
                        // Candle and bar styles use the high, low, open, close order for
                        // YValues[0..3]. For example, a row with open 100, high 105, low 98 and
                        // close 103 becomes YValues {105, 98, 100, 103}.
                        chart1.Series["Price"].Points.AddXY(dtDateTimeForChart, dHighForChart);
                        chart1.Series["Price"].Points[iRowCount].YValues[1] = dLowForChart;
                        chart1.Series["Price"].Points[iRowCount].YValues[2] = dOpenForChart;
                        chart1.Series["Price"].Points[iRowCount].YValues[3] = dCloseForChart;
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"].Points.AddXY(dtDateTimeForChart, dVolumeForChart);
                        }
                    }
                    // A down interval (open above close) is painted red: the price point only for
                    // candle and bar styles, and the volume bar whenever it exists. Every other
                    // interval paints the price point, its back secondary colour and the volume
                    // bar green, for every chart type.
                    if (dOpenForChart > dCloseForChart)
                    {
                        if (cboChartType.Text != "Line" && cboChartType.Text != "Mountain")
                        {
                            chart1.Series["Price"].Points[iRowCount].Color = Color.Red;
                            chart1.Series["Price"].Points[iRowCount].BackSecondaryColor = Color.Red;
                        }

                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"].Points[iRowCount].Color = Color.Red;
                        }
                    }
                    else
                    {
                        chart1.Series["Price"].Points[iRowCount].Color = Color.Green;
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"].Points[iRowCount].Color = Color.Green;
                        }
                        chart1.Series["Price"].Points[iRowCount].BackSecondaryColor = Color.Green;
                    }
                    // MINPrice and MAXPrice only grow outward with each appended close, so the
                    // axis never shrinks during runtime updates. For example, with a range of
                    // 95–110 a close of 112 sets the maximum to 112.
                    if (dCloseForChart < MINPrice)
                    {
                        MINPrice = dCloseForChart;
                    }

                    if (dCloseForChart > MAXPrice)
                    {
                        MAXPrice = dCloseForChart;
                    }

                    // A range of zero width would make Minimum equal Maximum, so the maximum is
                    // pushed up by 100.
                    if (MINPrice == MAXPrice)
                    {
                        chart1.ChartAreas["Price"].AxisY2.Minimum = MINPrice;
                        chart1.ChartAreas["Price"].AxisY2.Maximum = MAXPrice + 100;

                    }
                    else
                    {
                        chart1.ChartAreas["Price"].AxisY2.Minimum = MINPrice;
                        chart1.ChartAreas["Price"].AxisY2.Maximum = MAXPrice;
                    }

                    chart1.Series.Invalidate();

                    // Unlike the plotted point, the stored bar time is always cut to whole
                    // minutes, including in Tick mode. bar.Volume is parsed as Int32, so a
                    // fractional volume text throws here and the outer catch ends the update.
                    dtDateTimeForChart = getDateTimeObject(saDataList[0]);
                    dtDateTimeForChart = Convert.ToDateTime(dtDateTimeForChart.ToString("dd/MMM/yyyy hh:mm tt", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    bar.Date = dtDateTimeForChart;
                    bar.HighPrice = ConvertDouble(saDataList[0].Split(',')[2]);
                    bar.ClosePrice = ConvertDouble(saDataList[0].Split(',')[4]);
                    bar.LowPrice = ConvertDouble(saDataList[0].Split(',')[3]);
                    bar.OpenPrice = ConvertDouble(saDataList[0].Split(',')[1]);
                    bar.Volume = Convert.ToInt32(saDataList[0].Split(',')[5]);
                    // The appended bar goes to both sub lists so the candle-based and line-based
                    // consumers of those lists both see the new interval.
                    listFilterDataForCandleSub.Add(bar);
                    listFilterDataForLineSub.Add(bar);
                    // Advancing LastUpdatedIndex makes the next runtime append write its Y values
                    // and colours at the next point index.
                    LastUpdatedIndex = LastUpdatedIndex + 1;

                    // The caption wording depends on the chart type. Candle and Bar-OHLC report an
                    // interval close, and other types report a tick price. The number shown is the
                    // same close in both cases.
                    if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                    {
                        lblPoints.Text = ChartSymbol + " (Last interval close price) = " + bar.ClosePrice;
                    }
                    else
                    {
                        lblPoints.Text = ChartSymbol + " (Last interval tick price)= " + bar.ClosePrice;
                    }

                    stripLineVolume.Text = "      " + ChartSymbol + " = " + bar.Volume.ToString();

                    stripLineSr1.Text = "RSI";
                    if (_chartType == "I")
                    {
                        try
                        {
                            // Clears any label left on the point before the last one. With fewer
                            // than two points the index is -1, and the empty catch absorbs the
                            // resulting exception.
                            if (chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label != "")
                                chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label = "";
                        }
                        catch
                        {
                        }

                    }
                    // Indicator series are rebuilt after each append. Both indicator lists are
                    // cleared, and blnCheckIndicator is true only while AddIndicator runs for each
                    // series whose Tag holds a TempIndicator.
                    listIndicatorVolume.Clear();
                    SaveIndicator.Clear();
                    blnCheckIndicator = true;

                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                    {
                        // Indicator series are taken to start after Price and Volume, at index 2,
                        // or after Price alone, at index 1, once Volume has been removed.
                        for (int j = 2; j < chart1.Series.Count; j++)
                        {
                            TempIndicator objTemp = (TempIndicator)chart1.Series[j].Tag;
                            if (objTemp != null)
                                AddIndicator(objTemp.IndicatorName.ToString(), objTemp.Period, objTemp.objColor, objTemp.Standrad, 0);

                        }
                    }
                    else
                    {
                        for (int j = 1; j < chart1.Series.Count; j++)
                        {
                            TempIndicator objTemp = (TempIndicator)chart1.Series[j].Tag;
                            if (objTemp != null)
                                AddIndicator(objTemp.IndicatorName.ToString(), objTemp.Period, objTemp.objColor, objTemp.Standrad, 0);

                        }
                    }
                    blnCheckIndicator = false;
                    return;
                }

                // A full redraw needs at least two elements. Row 0 is skipped when the cache is
                // filled, and the other passes start at row 1.
                if (iRowCount < 2)
                    return;
                dClose = Convert.ToDouble(saDataList[1].Split(',')[5]);
                // listFilterDataForLineMain is filled only when it is empty, so later calls redraw
                // from the cached bars and ignore the new text. A caller that wants new data
                // parsed must clear the list first, as compare mode does after grouping.
                if (listFilterDataForLineMain.Count == 0)
                {
                    // Rows 2 through iRowCount - 2 are cached. Rows 0 and 1 and the last element
                    // are not cached.
                    for (int i = 2; i < iRowCount - 1; i++)
                    {
                        DateTime datDate = getDateTimeObject(saDataList[i]);

                        double _close = ConvertDouble(saDataList[i].Split(',')[4]);

                        // Rows with a zero close are dropped from the cache, so they never reach
                        // grouping or plotting.
                        if (!_close.Equals(0))
                        {
                            lineBar.Date = datDate;
                            lineBar.OpenPrice = ConvertDouble(saDataList[i].Split(',')[1]);
                            lineBar.HighPrice = ConvertDouble(saDataList[i].Split(',')[2]);
                            lineBar.LowPrice = ConvertDouble(saDataList[i].Split(',')[3]);
                            lineBar.ClosePrice = ConvertDouble(saDataList[i].Split(',')[4]);
                            if (_chartType == "D")
                            {
                                // Daily volumes are stored in thousands with integer division. For
                                // example, 12,345 becomes 12, and any volume below 1,000 becomes
                                // 0.
                                lineBar.Volume = Convert.ToInt32(saDataList[i].Split(',')[5]) / 1000;
                            }
                            else
                            {
                                lineBar.Volume = Convert.ToInt32(saDataList[i].Split(',')[5]);
                            }
                            listFilterDataForLineMain.Add(lineBar);
                        }
                    }
                }
                if (_chartType == "D")
                {
                    // Daily bars are sorted with BarComparer before grouping, and the interval box
                    // defaults to "Day" when it is empty.
                    IComparer<BarData> comparer = new BarComparer();
                    listFilterDataForLineMain.Sort(comparer);
                    if (cboIn.Text == "")
                    {
                        cboIn.Text = "Day";
                    }
                }
                if (cboChartType.Text == "")
                {
                    cboChartType.Text = "Candle";
                }
                // An intraday chart with no interval selected gets a "Min" item added and
                // selected. This runs only while the box is empty, so the item is added once per
                // empty state.
                if (cboIn.Text == "")
                {
                    {
                        cboIn.Items.Add("Min");
                        cboIn.Text = "Min";
                    }
                }
                DateTime datITiming;
                if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                {
                    // Every series, including indicator series, is emptied. That makes
                    // Points[count] below refer to the point just added for bucket count.
                    for (int j = 0; j < chart1.Series.Count; j++)
                    {
                        chart1.Series[j].Points.Clear();
                    }
                    Dictionary<double, BarData> hashBarData = null;
                    TimeSpan t1 = ConvertToTimeSpan(duration, cboIn.Text);
                    // GroupBarListForCandle is used only for "I" charts with cboFiveDayData at
                    // "0". Daily charts and multi-day intraday charts use GroupBarListForEOD. Both
                    // return a dictionary of grouped bars keyed by a double.
                    if (_chartType == "I" && cboFiveDayData.Text.Equals("0"))
                    {
                        hashBarData = GroupBarListForCandle(listFilterDataForLineMain, t1);
                    }
                    else
                    {
                        hashBarData = GroupBarListForEOD(listFilterDataForLineMain, t1);
                    }
                    iLoopTime = hashBarData.Count;
                    listFilterDataForCandleSub.Clear();
                    // At least two grouped bars are needed. For one or zero bars the user gets a
                    // message and the method returns before the axes, captions or indicators
                    // change.
                    if (hashBarData.Count == 1)
                    {
                        CommonUtility.ShowMessage("There is only one Data for this time slot for " + ChartSymbol + " scrip. Hence chart cannot be draw.", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (hashBarData.Count < 1)
                    {
                        CommonUtility.ShowMessage("There is no Data for this time slot for " + ChartSymbol + " scrip", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    int count = 0;
                    dTotal = 0.0;
                    dTotalVol = 0.0;
                    dLow = 0.0;
                    dHigh = 0.0;
                    dMinVol = 0.0;
                    dClose = 0.0;
                    dAverageVol = 0.0;
                    // The first pass finds the ranges. dMinVol holds the highest volume and dClose
                    // holds the lowest volume, despite their names. dHigh and dLow track the bar
                    // highs and lows.
                    foreach (KeyValuePair<Double, BarData> entry in hashBarData)
                    {
                        datITiming = entry.Value.Date;
                        // Entries whose date prints starting with "1/1/0001" are left out of the
                        // ranges and totals. The list still receives bar, which then holds the
                        // previous entry.
                        if (!datITiming.ToString().StartsWith("1/1/0001"))
                        {
                            try
                            {
                                bar = entry.Value;
                                Int16 iTiming = (Int16)bar.Date.Second;
                                if (count == 0)
                                {
                                    dMinVol = bar.Volume;
                                    dClose = bar.Volume;
                                    dLow = bar.LowPrice;
                                    dHigh = bar.HighPrice;
                                    datETime = bar.Date;
                                }
                                if (bar.Volume > dMinVol && count < iRowCount)
                                {
                                    dMinVol = bar.Volume;
                                }
                                if (bar.Volume < dClose && count < iRowCount)
                                {
                                    dClose = bar.Volume;
                                }
                                if (bar.HighPrice > dHigh && count < iRowCount)
                                {
                                    dHigh = bar.HighPrice;
                                }
                                if (bar.LowPrice < dLow && count < iRowCount)
                                {
                                    dLow = bar.LowPrice;
                                }
                                dTotalVol += bar.Volume;
                                dTotal += bar.ClosePrice;
                            }
                            catch
                            {
                            }
                        }
                        listFilterDataForCandleSub.Add(bar);
                        count++;
                    }
                    // MAXVolume is the average volume per bucket, not the peak. For example, 3
                    // buckets with volumes 100, 200 and 300 give 200. A zero average later removes
                    // the volume pane. The price axis takes its range from the bucket highs and
                    // lows.
                    dAverageVol = dTotalVol / hashBarData.Count;
                    double _averagePrice = dTotal / hashBarData.Count;
                    MAXVolume = dAverageVol;
                    MAXPrice = dHigh;
                    MINPrice = dLow;
                    // Kagi, Renko and ThreeLineBreak get a ReversalAmount of ".6" and an indexed X
                    // axis, so points sit evenly instead of at their times. PointAndFigure drops
                    // any BoxSize and uses a ReversalAmount of 1.
                    if (cboPriceStyle.Text == "Kagi" || cboPriceStyle.Text == "Renko" || cboPriceStyle.Text == "ThreeLineBreak")
                    {
                        chart1.Series["Price"]["ReversalAmount"] = ".6";
                        chart1.Series["Price"].IsXValueIndexed = true;
                    }
                    else if (cboPriceStyle.Text == "PointAndFigure")
                    {
                        chart1.Series["Price"].DeleteCustomProperty("BoxSize");
                        chart1.Series["Price"]["ReversalAmount"] = "1";
                    }
                    else if (cboFiveDayData.Text != "0" || RemoveGapCheckBox.Checked)
                    {
                        // Every other style calls RemoveGap with the checkbox state. The last two
                        // branches make the same call.
                        RemoveGap(RemoveGapCheckBox.Checked);
                    }
                    else
                    {
                        RemoveGap(RemoveGapCheckBox.Checked);
                    }
                    #region min/max price and volume
                    // When every price is equal, the axis range is widened by 100 (price) or by 10
                    // (volume). That keeps Minimum below Maximum.
                    if (dLow == dHigh)
                    {
                        chart1.ChartAreas["Price"].AxisY2.Minimum = dLow;
                        chart1.ChartAreas["Price"].AxisY2.Maximum = dHigh + 100;
                    }
                    else
                    {
                        chart1.ChartAreas["Price"].AxisY2.Minimum = dLow;
                        chart1.ChartAreas["Price"].AxisY2.Maximum = dHigh;
                    }

                    // The volume axis spans the lowest to the highest bucket volume, cut to Int32.
                    // Equal values widen the maximum by 10. For example, 500 and 500 give an axis
                    // of 500–510.
                    if (dClose == dMinVol)
                    {
                        chart1.ChartAreas["Volume"].AxisY2.Minimum = Convert.ToInt32(dClose);
                        chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt32(dMinVol + 10);
                    }
                    else
                    {
                        chart1.ChartAreas["Volume"].AxisY2.Minimum = Convert.ToInt32(dClose);
                        chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt32(dMinVol);
                    }
                    #endregion
                    // Second pass: each valid bucket becomes one price point and one volume point.
                    // count advances only when a point was fully written, so it stays equal to the
                    // index of the next point.
                    if (hashBarData != null && hashBarData.Count >= 1)
                    {
                        count = 0;
                        foreach (KeyValuePair<Double, BarData> entry in hashBarData)
                        {
                            datITiming = entry.Value.Date;
                            if (!datITiming.ToString().StartsWith("1/1/0001"))
                            {
                                try
                                {
                                    bar = entry.Value;
                                    datETime = bar.Date;
                                    Int16 iMinute = (Int16)bar.Date.Minute;
                                    if (_chartType == "D")
                                    {
                                        Int16 idd = (Int16)bar.Date.Day;
                                    }

                                    // Kagi plots only the close. Every other style here stores
                                    // high, low, open and close for candle or bar rendering.
                                    if (cboPriceStyle.Text == "Kagi")
                                    {
                                        chart1.Series["Price"].Points.AddXY(datETime, bar.ClosePrice);
                                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                        {
                                            chart1.Series["Volume"].Points.AddXY(datETime, bar.Volume);
                                        }

                                    }
                                    else
                                    {
                                        chart1.Series["Price"].Points.AddXY(datETime, bar.HighPrice);
                                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                        {
                                            chart1.Series["Volume"].Points.AddXY(datETime, bar.Volume);
                                        }
                                        chart1.Series["Price"].Points[count].YValues[1] = bar.LowPrice;
                                        chart1.Series["Price"].Points[count].YValues[2] = bar.OpenPrice;
                                        chart1.Series["Price"].Points[count].YValues[3] = bar.ClosePrice;
                                    }
                                    int inull = count;
                                    int inumber = hashBarData.Count;
                                    // Down buckets (open above close) are red on the price point,
                                    // its back secondary colour and the volume bar. All other
                                    // buckets are green.
                                    if (bar.OpenPrice > bar.ClosePrice)
                                    {

                                        chart1.Series["Price"].Points[count].BackSecondaryColor = Color.Red;
                                        chart1.Series["Price"].Points[count].Color = Color.Red;
                                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                        {
                                            chart1.Series["Volume"].Points[count].Color = Color.Red;
                                        }
                                    }
                                    else
                                    {
                                        chart1.Series["Price"].Points[count].BackSecondaryColor = Color.Green;
                                        chart1.Series["Price"].Points[count].Color = Color.Green;
                                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                        {
                                            chart1.Series["Volume"].Points[count].Color = Color.Green;
                                        }
                                    }
                                    count++;
                                }
                                catch
                                {
                                }
                            }

                        }
                        try
                        {
                            // Pivot levels are drawn only on intraday charts showing a single day,
                            // that is, when cboFiveDayData is empty or "0". Every other case
                            // clears the labels and strip lines.
                            if (_chartType == "I")
                            {
                                if (cboFiveDayData.Text.Equals("") || cboFiveDayData.Text.Equals("0"))
                                {
                                    if (EltaDor.Utility.ConfigurationService.IsCurrentDayOHLCForPP == false)
                                    {
                                        // Classic pivot formula over PHigh, PLow and PClose. For
                                        // example, H=110, L=90 and C=100 give PP=100, R1=110,
                                        // S1=90, R2=120, S2=80, R3=140, S3=60, R4=160 and S4=40.
                                        // Only PP, R1, R2, S1 and S2 are shown.
                                        PP = (PHigh + PLow + PClose) / 3;
                                        R1 = 2 * PP - PLow;
                                        S1 = 2 * PP - PHigh;

                                        R2 = PP + (PHigh - PLow);
                                        S2 = PP - (PHigh - PLow);

                                        R3 = PP + 2 * (PHigh - PLow);
                                        S3 = PP - 2 * (PHigh - PLow);

                                        R4 = PP + 3 * (PHigh - PLow);
                                        S4 = PP - 3 * (PHigh - PLow);
                                    }
                                    else
                                    {
                                        // The same formula over CHigh, CLow and CClose. Only PP,
                                        // R1, S1, R2 and S2 are recomputed here, so R3, S3, R4 and
                                        // S4 keep whatever values they had.
                                        PP = (CHigh + CLow + CClose) / 3;
                                        R1 = 2 * PP - CLow;
                                        S1 = 2 * PP - CHigh;

                                        R2 = PP + (CHigh - CLow);
                                        S2 = PP - (CHigh - CLow);
                                    }

                                    // A pivot of zero or less is treated as no data: the else
                                    // branch clears the labels and every strip line on the price
                                    // axis.
                                    if (PP > 0)
                                    {
                                        lblPivotPoint.Text = "Pivot Point : " + PP.ToString("0.00");
                                        lblR1.Text = "R1 : " + R1.ToString("0.00");
                                        lblR2.Text = "R2 : " + R2.ToString("0.00");
                                        lblS1.Text = "S1 : " + S1.ToString("0.00");
                                        lblS2.Text = "S2 : " + S2.ToString("0.00");
                                        lblPivotPoint.ForeColor = Color.GreenYellow;
                                        lblR1.ForeColor = Color.RoyalBlue;
                                        lblR2.ForeColor = Color.LightBlue;
                                        lblS1.ForeColor = Color.Orange;
                                        lblS2.ForeColor = Color.LightPink;
                                        lblPPIndicator.Text = "";
                                        // The trend text is produced only with the P-based pivot
                                        // and a positive COpen. An open above PP ends in RoyalBlue
                                        // "Bullish bias", and an open below PP ends in Orange
                                        // "Bearish bias". An open exactly at PP leaves the text
                                        // empty.
                                        if (EltaDor.Utility.ConfigurationService.IsCurrentDayOHLCForPP == false && (PP > 0 && COpen > 0))
                                        {
                                            if (COpen > PP)
                                            {
                                                lblPPIndicator.Text = "Trend~:Bullish bias";
                                                lblPPIndicator.ForeColor = Color.Orange;
                                                // The buy hint needs CLTP strictly between R1 and
                                                // R2, and it names R2. The sell hint below needs
                                                // CLTP strictly between S2 and S1, and it names S2.
                                                if (CLTP > R1 && CLTP < R2)
                                                {
                                                    lblPPIndicator.Text = lblPPIndicator.Text + ", Buy ~ " + R2.ToString("0.00");
                                                }
                                                lblPPIndicator.ForeColor = Color.RoyalBlue;
                                            }
                                            if (COpen < PP)
                                            {
                                                lblPPIndicator.Text = "Trend~:Bearish bias";
                                                lblPPIndicator.ForeColor = Color.Orange;
                                                if (CLTP < S1 && CLTP > S2)
                                                {
                                                    lblPPIndicator.Text = lblPPIndicator.Text + ", Sell ~ " + S2.ToString("0.00");
                                                }
                                                lblPPIndicator.ForeColor = Color.Orange;
                                            }
                                        }

                                        #region [Scale Resize]
                                        try
                                        {
                                            // When enabled, the price axis is stretched 3 units
                                            // past R2 and S2, and MINPrice and MAXPrice are
                                            // updated too, so runtime appends keep the stretched
                                            // range. For example, R2=120 with MAXPrice=115 sets
                                            // the maximum to 123.
                                            if (EltaDor.Utility.ConfigurationService.IsScaleResizeAsPerPivotPoint)
                                            {
                                                if (R2 > MAXPrice)
                                                {
                                                    chart1.ChartAreas["Price"].AxisY2.Maximum = R2 + 3;
                                                    MAXPrice = R2 + 3;
                                                }
                                                if (S2 < MINPrice)
                                                {
                                                    chart1.ChartAreas["Price"].AxisY2.Minimum = S2 - 3;
                                                    MINPrice = S2 - 3;
                                                }
                                            }
                                            {
                                                // The collection is copied with ToList before
                                                // removal, because removing items while enumerating
                                                // the live collection would throw. The old pivot
                                                // lines are removed whatever the resize setting is.
                                                foreach (var item in chart1.ChartAreas["Price"].AxisY2.StripLines.ToList())
                                                {
                                                    chart1.ChartAreas["Price"].AxisY2.StripLines.Remove(item);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        #endregion
                                        // Each level is drawn as a strip of width 0.0001 placed at
                                        // IntervalOffset on the right-hand price axis, which
                                        // renders as a thin line labelled at its near end.
                                        StripLine PLine = new StripLine();
                                        PLine.IntervalOffset = PP; PLine.StripWidth = 0.0001;
                                        PLine.Text = "  PP";
                                        PLine.ForeColor = Color.GreenYellow;
                                        PLine.BorderColor = Color.GreenYellow;
                                        PLine.TextAlignment = StringAlignment.Near;
                                        PLine.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(PLine);

                                        StripLine R1Line = new StripLine();
                                        R1Line.IntervalOffset = R1; R1Line.StripWidth = 0.0001;
                                        R1Line.BorderColor = Color.RoyalBlue;
                                        R1Line.Text = "  R1";
                                        R1Line.ForeColor = Color.RoyalBlue;
                                        R1Line.TextAlignment = StringAlignment.Near;
                                        R1Line.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(R1Line);

                                        StripLine S1Line = new StripLine();
                                        S1Line.IntervalOffset = S1; S1Line.StripWidth = 0.0001;
                                        S1Line.BorderColor = Color.Orange;
                                        S1Line.Text = "  S1";
                                        S1Line.ForeColor = Color.Orange;
                                        S1Line.TextAlignment = StringAlignment.Near;
                                        S1Line.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(S1Line);

                                        StripLine R2Line = new StripLine();
                                        R2Line.IntervalOffset = R2; R2Line.StripWidth = 0.0001;
                                        R2Line.BorderColor = Color.LightBlue;
                                        R2Line.Text = "  R2";
                                        R2Line.ForeColor = Color.LightBlue;
                                        R2Line.TextAlignment = StringAlignment.Near;
                                        R2Line.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(R2Line);

                                        StripLine S2Line = new StripLine();
                                        S2Line.IntervalOffset = S2; S2Line.StripWidth = 0.0001;
                                        S2Line.BorderColor = Color.LightPink;
                                        S2Line.Text = "  S2";
                                        S2Line.ForeColor = Color.LightPink;
                                        S2Line.TextAlignment = StringAlignment.Near;
                                        S2Line.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(S2Line);
                                    }
                                    else
                                    {
                                        lblPivotPoint.Text = "";
                                        lblR1.Text = "";
                                        lblR2.Text = "";
                                        lblS1.Text = "";
                                        lblS2.Text = "";
                                        lblPPIndicator.Text = "";
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Clear();
                                    }
                                }
                                else
                                {
                                    lblPivotPoint.Text = "";
                                    lblR1.Text = "";
                                    lblR2.Text = "";
                                    lblS1.Text = "";
                                    lblS2.Text = "";
                                    lblPPIndicator.Text = "";
                                    chart1.ChartAreas["Price"].AxisY2.StripLines.Clear();
                                }

                            }
                            else
                            {
                                lblPivotPoint.Text = "";
                                lblR1.Text = "";
                                lblR2.Text = "";
                                lblS1.Text = "";
                                lblS2.Text = "";
                                lblPPIndicator.Text = "";
                                chart1.ChartAreas["Price"].AxisY2.StripLines.Clear();
                            }
                        }
                        catch
                        {
                        }

                    }
                    // A zero average volume means the data has no volume. The Volume series is
                    // removed, except on index charts, and the chart areas are laid out without
                    // the volume pane.
                    if (MAXVolume == 0)
                    {
                        if (!isIndexchart && chart1.Series.FindByName("Volume") != null)
                        {
                            chart1.Series.Remove(chart1.Series["Volume"]);
                        }
                        ChartAreaPositionWithoutVolume("0");
                    }
                    // The next runtime append lands at the index after the last bucket.
                    LastUpdatedIndex = hashBarData.Count;
                    if (_chartType == "D")
                    {
                        SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Minutes);
                        SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Minutes);
                    }
                    else
                    {
                        SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                        SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                    }
                }
                else
                {
                    // Compare mode keeps the existing series so each security is overlaid, and
                    // drops the Volume series. Other charts start from empty series.
                    if (!isCompareChart)
                    {
                        for (int j = 0; j < chart1.Series.Count; j++)
                        {
                            chart1.Series[j].Points.Clear();
                        }
                    }
                    else
                    {
                        chart1.Series.Remove(chart1.Series.FindByName("Volume"));
                    }
                    dTotalVol = 0.0;
                    dLow = 0.0;
                    dHigh = 0.0;
                    dMinVol = 0.0;
                    dClose = 0.0;
                    dOpen = 0.0;
                    dAverageVol = 0.0;
                    // Tick mode plots raw rows without grouping. The first pass finds the close
                    // range in dLow and dHigh, and the volume range in dClose (lowest) and dMinVol
                    // (highest), seeded from row 1.
                    if (cboIn.Text == "Tick")
                    {
                        for (int i = 1; i < iRowCount - 1; i++)
                        {
                            if (i == 1)
                            {
                                dMinVol = Convert.ToDouble(saDataList[i].Split(',')[5]);
                                dClose = Convert.ToDouble(saDataList[i].Split(',')[5]);
                                dLow = Convert.ToDouble(saDataList[i].Split(',')[4]);
                                dHigh = Convert.ToDouble(saDataList[i].Split(',')[4]);
                            }
                            if (saDataList[i] != "")
                            {
                                if (Convert.ToDouble(saDataList[i].Split(',')[5]) > dMinVol && i < iRowCount)
                                    dMinVol = Convert.ToDouble(saDataList[i].Split(',')[5]);
                                if (Convert.ToDouble(saDataList[i].Split(',')[5]) < dClose && i < iRowCount)
                                    dClose = Convert.ToDouble(saDataList[i].Split(',')[5]);
                                if (Convert.ToDouble(saDataList[i].Split(',')[4]) > dHigh && i < iRowCount)
                                    dHigh = Convert.ToDouble(saDataList[i].Split(',')[4]);
                                if (Convert.ToDouble(saDataList[i].Split(',')[4]) < dLow && i < iRowCount)
                                    dLow = Convert.ToDouble(saDataList[i].Split(',')[4]);
                                dTotalVol += Convert.ToDouble(saDataList[i].Split(',')[5]);
                                dTotal += Convert.ToDouble(saDataList[i].Split(',')[4]);
                            }
                        }
                        MAXPrice = dHigh;
                        MINPrice = dLow;
                        // The average divides by iRowCount, which counts every element, including
                        // row 0 and the trailing element, not only the rows summed.
                        dAverageVol = dTotalVol / iRowCount;
                        double _averagePrice = dTotal / iRowCount;
                        MAXVolume = dAverageVol;
                        string strMFromPoints = saDataList[1].Split(',')[0].Substring(0, 4);
                        string strTo = saDataList[1].Split(',')[0].Substring(4, 2);
                        string strHFromPoints = saDataList[1].Split(',')[0].Substring(6, 2);
                        string strSFromPoints = saDataList[1].Split(',')[0].Substring(8, 2);
                        string strMfrom = saDataList[1].Split(',')[0].Substring(10, 2);
                        string strYTo = saDataList[1].Split(',')[0].Substring(12, 2);
                        // An anchor point at row 1's time is added first, with the lowest close on
                        // Price and the lowest volume on Volume. Row i then lands at point index
                        // i.
                        datETime = getDateTimeObject(saDataList[1]);
                        chart1.Series["Price"].Points.AddXY(datETime, dLow);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"].Points.AddXY(datETime, dClose);
                        }
                        iLoopTime = iRowCount;
                        // Points[i] matches row i only while each row from 1 on is non-empty. A
                        // skipped empty row would shift later indexes by one.
                        for (int i = 1; i < iRowCount - 1; i++)
                        {
                            if (saDataList[i] != "")
                            {
                                lineBar = new BarData();
                                if (saDataList[i] != "" && saDataList[i - 1] != "")
                                {
                                    double iMinute = ConvertDouble(saDataList[i].Split(',')[0].Substring(12, 2));
                                    dClose = ConvertDouble(saDataList[i].Split(',')[4]);
                                    dOpen = ConvertDouble(saDataList[i].Split(',')[1]);
                                    dHigh = ConvertDouble(saDataList[i].Split(',')[2]);
                                    dLow = ConvertDouble(saDataList[i].Split(',')[3]);
                                    if (_chartType == "D")
                                    {
                                        dTotalVol = Convert.ToDouble(saDataList[i].Split(',')[5]) / 1000;
                                    }
                                    else
                                    {
                                        dTotalVol = Convert.ToDouble(saDataList[i].Split(',')[5]);
                                    }
                                    datETime = getDateTimeObject(saDataList[i]);
                                    chart1.Series["Price"].Points.AddXY(datETime, dClose);
                                    // In Tick mode the close is the first Y value, followed by
                                    // low, open and high. This is the same order as the runtime
                                    // Mountain path.
                                    chart1.Series["Price"].Points[i].YValues[1] = dLow;
                                    chart1.Series["Price"].Points[i].YValues[2] = dOpen;
                                    chart1.Series["Price"].Points[i].YValues[3] = dHigh;

                                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                    {
                                        chart1.Series["Volume"].Points.AddXY(datETime, dTotalVol);
                                    }

                                    if (dOpen > dClose)
                                    {
                                        if (cboChartType.Text == "Mountain" && cboIn.Text != "Tick")
                                        {
                                            chart1.Series["Price"].Points[i].BackSecondaryColor = Color.Red;
                                        }


                                        if (cboIn.Text != "Tick")
                                        {
                                            chart1.Series["Volume"].Points[i].Color = Color.Red;
                                        }


                                    }
                                    else
                                    {
                                        chart1.Series["Price"].Points[i].BackSecondaryColor = Color.Green;
                                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                        {
                                            chart1.Series["Volume"].Points[i].Color = Color.Green;
                                        }

                                    }

                                }
                            }
                        }
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"]["PixelPointWidth"] = "2";
                        }
                        // Anchor plus rows 1 to iRowCount - 2 gives iRowCount - 1 points. For
                        // example, 10 elements give 9 points and LastUpdatedIndex 9.
                        LastUpdatedIndex = iRowCount - 1;
                    }
                    else
                    {
                        Dictionary<double, BarData> hashBarData = null;
                        if (cboIn.Text == "")
                        {
                            cboIn.Text = "Min";
                        }
                        TimeSpan t1 = ConvertToTimeSpan(duration, cboIn.Text);
                        // Non-tick line charts group intraday data with GroupBarListForCandle
                        // whatever cboFiveDayData holds. In compare mode the cache is emptied
                        // after grouping, so the next security's rows are parsed fresh.
                        if (_chartType == "I")
                        {
                            hashBarData = GroupBarListForCandle(listFilterDataForLineMain, t1);
                            if (isCompareChart)
                            {
                                listFilterDataForLineMain.Clear();
                            }
                        }
                        else
                        {
                            hashBarData = GroupBarListForEOD(listFilterDataForLineMain, t1);
                        }
                        listFilterDataForLineSub.Clear();
                        // Fewer than two buckets show a message and return before any point is
                        // drawn.
                        if (hashBarData.Count <= 1)
                        {
                            CommonUtility.ShowMessage("There is no Data for this time slot.");
                            return;
                        }
                        iLoopTime = hashBarData.Count;
                        int count = 0;
                        foreach (KeyValuePair<Double, BarData> entry in hashBarData)
                        {

                            datITiming = entry.Value.Date;
                            if (!datITiming.ToString().StartsWith("1/1/0001"))
                            {
                                try
                                {
                                    bar = entry.Value;
                                    if (count == 0)
                                    {
                                        dMinVol = bar.Volume;
                                        dClose = bar.Volume;
                                        // Line charts take the price range from closes, not highs
                                        // and lows, because closes are the only plotted value.
                                        dLow = bar.ClosePrice;
                                        dHigh = bar.ClosePrice;
                                        datETime = bar.Date;
                                    }
                                    if (bar.Volume > dMinVol && count < iRowCount)
                                    {
                                        dMinVol = bar.Volume;
                                    }
                                    if (bar.Volume < dClose && count < iRowCount)
                                    {
                                        dClose = bar.Volume;
                                    }
                                    if (bar.ClosePrice > dHigh && count < iRowCount)
                                    {
                                        dHigh = bar.ClosePrice;
                                    }
                                    if (bar.ClosePrice < dLow && count < iRowCount)
                                    {
                                        dLow = bar.ClosePrice;
                                    }
                                    dTotalVol += bar.Volume;
                                    dTotal += bar.ClosePrice;
                                }
                                catch
                                {
                                }
                            }
                            listFilterDataForLineSub.Add(bar);
                            count++;
                        }
                        // Compare mode only widens the shared range, so every overlaid security
                        // fits. Other charts replace it with this security's range.
                        if (isCompareChart)
                        {
                            if (dHigh > MAXPrice)
                            {
                                MAXPrice = dHigh;
                            }
                            if (MINPrice > dLow)
                            {
                                MINPrice = dLow;
                            }
                        }
                        else
                        {
                            MAXPrice = dHigh;
                            MINPrice = dLow;
                        }
                        dAverageVol = dTotalVol / hashBarData.Count;
                        double _averagePrice = dTotal / hashBarData.Count;
                        MAXVolume = dAverageVol;
                        // The axis minimum uses the merged MINPrice, so in compare mode every
                        // overlaid series stays inside the axis.
                        if (MINPrice == MAXPrice)
                        {

                            chart1.ChartAreas["Price"].AxisY2.Minimum = MINPrice;
                            chart1.ChartAreas["Price"].AxisY2.Maximum = MAXPrice + 10;
                        }
                        else
                        {
                            chart1.ChartAreas["Price"].AxisY2.Minimum = MINPrice;
                            chart1.ChartAreas["Price"].AxisY2.Maximum = MAXPrice;
                        }
                        // The volume range is compared after rounding the highest volume to Int64.
                        // Equal values widen the axis by 10.
                        if (dClose == Convert.ToInt64(dMinVol))
                        {


                            chart1.ChartAreas["Volume"].AxisY2.Minimum = dClose;
                            chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt64(dMinVol) + 10;
                        }
                        else
                        {
                            chart1.ChartAreas["Volume"].AxisY2.Minimum = dClose;
                            chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt64(dMinVol);
                        }

                        if (hashBarData != null && hashBarData.Count >= 1)
                        {
                            count = 0;
                            DateTime curDate = DateTime.Now.Date;
                            try
                            {
                                // Resolves which series receives compare points. An existing name
                                // is used as is. A name starting with "Price" has every "Price"
                                // removed and is tried again, so "PriceABC" becomes "ABC". If that
                                // fails, or the lookup throws, the name becomes "Price".
                                if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                                {
                                    var series1 = chart1.Series[strCompareChart];
                                }
                                else
                                {
                                    if (strCompareChart.StartsWith("Price"))
                                    {
                                        strCompareChart = strCompareChart.Replace("Price", "");
                                        if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                                        {
                                            var series1 = chart1.Series[strCompareChart];
                                        }
                                        else
                                        {
                                            strCompareChart = "Price";
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                strCompareChart = "Price";
                            }
                            foreach (KeyValuePair<Double, BarData> entry in hashBarData)
                            {
                                datITiming = entry.Value.Date;
                                if (!datITiming.ToString().StartsWith("1/1/0001"))
                                {
                                    try
                                    {
                                        bar = entry.Value;
                                        curDate = (DateTime)bar.Date;
                                        Int16 iMinute = (Int16)bar.Date.Minute;
                                        if (_chartType == "D")
                                        {
                                            Int16 idd = (Int16)bar.Date.Day;
                                        }
                                        // A compare bucket adds only its close, and only to a
                                        // series that exists under the resolved name. Otherwise
                                        // the close goes to Price and the volume to Volume.
                                        if (isCompareChart)
                                        {
                                            if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                                                chart1.Series[strCompareChart].Points.AddXY(curDate, bar.ClosePrice);
                                        }
                                        else
                                        {
                                            chart1.Series["Price"].Points.AddXY(curDate, bar.ClosePrice);
                                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                            {
                                                chart1.Series["Volume"].Points.AddXY(curDate, bar.Volume);
                                            }
                                        }

                                        if (bar.OpenPrice > bar.ClosePrice)
                                        {
                                            if (cboChartType.Text == "Mountain" && cboIn.Text != "Tick")
                                            {
                                                chart1.Series["Price"].Points[count].BackSecondaryColor = Color.Red;
                                            }
                                            if (cboIn.Text != "Tick")
                                            {
                                                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                                    chart1.Series["Volume"].Points[count].Color = Color.Red;
                                            }
                                        }
                                        else
                                        {
                                            // In compare mode an up bar recolours the compare
                                            // series point green. A down bar recolours "Price" point
                                            // count, which belongs to the first security's series.
                                            if (isCompareChart)
                                            {
                                                chart1.Series[strCompareChart].Points[count].BackSecondaryColor = Color.Green;
                                            }
                                            else
                                            {
                                                chart1.Series["Price"].Points[count].BackSecondaryColor = Color.Green;
                                                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                                {
                                                    chart1.Series["Volume"].Points[count].Color = Color.Green;
                                                }
                                            }
                                        }
                                        count++;
                                    }
                                    catch
                                    {
                                        // If writing a compare bucket throws, its close is added
                                        // to Price instead, coloured red, and count does not
                                        // advance.
                                        if (isCompareChart)
                                        {
                                            chart1.Series["Price"].Points.AddXY(curDate, bar.ClosePrice);
                                            chart1.Series["Price"].Points[count].BackSecondaryColor = Color.Red;
                                        }
                                    }
                                }

                            }
                            // As in the candle branch, the next runtime append goes after the last
                            // bucket. Daily charts use Days for both SetAxisInterval interval
                            // types here.
                            LastUpdatedIndex = hashBarData.Count;
                            if (_chartType == "D")
                            {
                                SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                                SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                            }
                            else
                            {
                                SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                                SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                            }
                        }
                    }
                }
                // Indicators are re-added after a full redraw unless blnTickType is true.
                // iLoopTime holds the number of buckets, or the element count in Tick mode.
                if (blnTickType != true)
                {
                    bool indexbulk = false;
                    listIndicatorVolume.Clear();
                    SaveIndicator.Clear();
                    for (int indicator = (chart1.Series.FindByName("Volume") != null ? 2 : 1); indicator < chart1.Series.Count; indicator++)
                    {
                        if (chart1.Series[indicator].Tag != null)
                        {
                            TempIndicator objTemp = (TempIndicator)chart1.Series[indicator].Tag;
                            // An indicator whose period exceeds the number of points is skipped
                            // and reported once. For example, a 20-period indicator on 15 buckets
                            // is not drawn. A non-numeric period throws here and ends the loop
                            // through the outer catch.
                            if (objTemp.Period != "" && (Convert.ToInt16(objTemp.Period) > iLoopTime))
                            {
                                indexbulk = true;
                            }
                            else
                            {
                                AddIndicator(objTemp.IndicatorName.ToString(), objTemp.Period, objTemp.objColor, objTemp.Standrad, 0);
                            }
                        }
                    }
                    if (indexbulk)
                    {
                        CommonUtility.ShowMessage("Some of Inditors are not displayed due to points are out of range.");
                    }
                }
                chart1.Invalidate();
            }
            catch
            {
            }
            // Updates the price captions from the last bar handled. A normal chart shows its close
            // on lblPoints and clears the four compare captions.
            if (isCompareChart == false)
            {
                if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                {
                    lblPoints.Text = ChartSymbol + " (Last interval close price) = " + bar.ClosePrice;
                }
                else
                {
                    lblPoints.Text = ChartSymbol + " (Last interval tick price)= " + bar.ClosePrice;
                }
                lblPoints1.Text = lblPoints2.Text = lblPoints3.Text = lblPoints4.Text = "";
            }
            else
            {
                try
                {
                    if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                    {
                        var series1 = chart1.Series[strCompareChart];
                    }
                    else
                    {
                        if (strCompareChart.StartsWith("Price"))
                        {
                            strCompareChart = strCompareChart.Replace("Price", "");
                            if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                            {
                                var series1 = chart1.Series[strCompareChart];
                            }
                            else
                            {
                                strCompareChart = "Price";
                            }
                        }

                    }
                }
                catch
                {
                    strCompareChart = "Price";
                }
                // reqIndex picks which caption belongs to this compare security: 1 is lblPoints
                // and 2 to 5 are lblPoints1 to lblPoints4. An empty caption gets "symbol = close".
                // A filled one keeps its text before the last '=' and gets the new close. Each
                // caption takes the colour of its series.
                if (reqIndex == 1 && isCompareChart)
                {
                    lblPoints.Text = lblPoints.Text.Split('=')[lblPoints.Text.Split('=').Length - 2].ToString() + " = " + bar.ClosePrice;
                    lblPoints.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 2 && lblPoints1.Text == "")
                {
                    lblPoints1.Text = ChartSymbol + " = " + bar.ClosePrice;
                    lblPoints1.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 2 && lblPoints1.Text != "")
                {
                    lblPoints1.Text = lblPoints1.Text.Split('=')[lblPoints1.Text.Split('=').Length - 2].ToString() + " = " + bar.ClosePrice;
                    lblPoints1.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 3 && lblPoints2.Text == "")
                {
                    lblPoints2.Text = ChartSymbol + " = " + bar.ClosePrice;
                    lblPoints2.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 3 && lblPoints2.Text != "")
                {
                    lblPoints2.Text = lblPoints2.Text.Split('=')[lblPoints2.Text.Split('=').Length - 2].ToString() + " = " + bar.ClosePrice;
                    lblPoints2.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 4 && lblPoints3.Text == "")
                {
                    lblPoints3.Text = ChartSymbol + " = " + bar.ClosePrice;
                    lblPoints3.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 4 && lblPoints3.Text != "")
                {
                    lblPoints3.Text = lblPoints3.Text.Split('=')[lblPoints3.Text.Split('=').Length - 2].ToString() + " = " + bar.ClosePrice;
                    lblPoints3.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 5 && lblPoints4.Text == "")
                {
                    lblPoints4.Text = ChartSymbol + " = " + bar.ClosePrice;
                    lblPoints4.ForeColor = chart1.Series[strCompareChart].Color;
                }
                else if (reqIndex == 5 && lblPoints4.Text != "")
                {
                    lblPoints4.Text = lblPoints4.Text.Split('=')[lblPoints4.Text.Split('=').Length - 2].ToString() + " = " + bar.ClosePrice;
                    lblPoints4.ForeColor = chart1.Series[strCompareChart].Color;
                }
            }

            // Resets the RSI and volume strip captions, and clears the label on the second-to-last
            // price point on intraday charts.
            stripLineSr1.Text = "RSI";
            stripLineVolume.Text = "      " + ChartSymbol + " = " + bar.Volume.ToString();
            if (_chartType == "I" && chart1.Series["Price"].Points.Count > 0)
            {
                try
                {
                    if (chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label != "")
                        chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label = "";
                }
                catch
                {
                }
            }

            // The reversal styles reset zoom through Zooming and ResetZoom. Other styles return
            // both chart areas' X intervals to 0 with Auto type, so the chart picks its own
            // spacing.
            if (cboPriceStyle.Text == "Kagi" || cboPriceStyle.Text == "PointAndFigure" || cboPriceStyle.Text == "Renko" || cboPriceStyle.Text == "ThreeLineBreak")
            {
                Zooming(true);
                ResetZoom();
            }
            else
            {
                chart1.ChartAreas[0].AxisX.Interval = 0;
                chart1.ChartAreas[1].AxisX.Interval = 0;
                chart1.ChartAreas[1].AxisX.IntervalType = DateTimeIntervalType.Auto;
                chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Auto;
            }
            {

                // The volume axis is split into roughly four steps. For example, a maximum of
                // 10,000 gives an interval of 2,500. A maximum below 4 gives 0.
                int iVolInt = (Convert.ToInt32(chart1.ChartAreas["Volume"].AxisY2.Maximum) / 4);

                chart1.ChartAreas["Volume"].AxisY2.Interval = Convert.ToInt32(iVolInt);

                // The price axis is split into fifteen steps rounded to one decimal. For example,
                // 80–123 spans 43, and 43 / 15 ≈ 2.87 gives 2.9. A negative span is clamped to 0.
                float max = Convert.ToSingle(chart1.ChartAreas["Price"].AxisY2.Maximum);
                float min = Convert.ToSingle(chart1.ChartAreas["Price"].AxisY2.Minimum);
                float _muliple = max - min;
                if (_muliple > 0)
                {
                    _muliple = _muliple / 15;
                }
                if (_muliple < 0)
                {
                    _muliple = 0;
                }
                chart1.ChartAreas["Price"].AxisY2.Interval = Math.Round(_muliple, 1);
            }
        }
        #endregion
    }
}
