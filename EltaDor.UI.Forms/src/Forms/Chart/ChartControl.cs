/*
 * Turns newline-separated price rows into chart points, either by appending one live bar to the
 * chart already drawn or by rebuilding the whole chart from history. A full rebuild parses rows
 * into listFilterDataForLineMain, groups them into interval bars with GroupBarListForCandle or
 * GroupBarListForEOD, and fills the Price and Volume series from those bars. It then sets the axis
 * ranges from the bars' extremes, draws pivot-point strip lines on single-day intraday charts, and
 * re-adds every indicator kept in a series Tag. Form fields carry state between calls: bar holds
 * the last bar processed, MINPrice and MAXPrice hold the price range, and LastUpdatedIndex marks
 * where the next live bar's point goes. Compare charts send their points into a named series and
 * write one of five legend labels, chosen by reqIndex.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using System.Windows.Forms.DataVisualization.Charting;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Utility;
using System.Globalization;
using System.Configuration;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Controllers;
using System.IO.Compression;
using BarData = EltaDor.UI.Controllers.StockChartView.BarData;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// its a Cart Control where user can view the charts in different Styles 
    /// and also can change the type of the chart.
    /// </summary>
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        /// <summary>
        /// it is for all values in body run time run time values are inserted 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="duration"></param>

        #region FillRunTimeData
        private void FillRunTimeData(string data, string duration)
        {
            // The empty catch swallows every failure in this block, such as a malformed row, a
            // missing series or a bad point index. The label and axis code after it still runs
            // with whatever state was reached, except when a return inside the block has already
            // left the method.
            try
            {
                // Creates scripDetails the first time it is found null; later calls keep the same
                // instance.
                if (scripDetails == null)
                {
                    scripDetails = new EltaDor.UI.Controllers.ScripDetails();
                }
                // When data is null, dtArray stays null and length stays 0. The runtime branch
                // would then throw on dtArray[0], while the full path returns at the length check.
                string[] dtArray = null;
                int length = 0;
                // A compare payload carries the target series name in its second-to-last '$'
                // segment and the rows in its last. For example "A$B$rows" sets strCompareChart to
                // B and keeps only "rows" as data.
                if (isCompareChart && data.Contains("$"))
                {
                    strCompareChart = data.Split('$')[data.Split('$').Length - 2].ToString();
                    data = data.Split('$')[data.Split('$').Length - 1].ToString();
                }
                if (data != null)
                {
                    // A leading header row starting with PriceDate,OpenPrice is cut off at its
                    // first newline, so the row indexes below count from the first data line.
                    if (data.StartsWith("PriceDate,OpenPrice"))
                    {
                        data = data.Substring(data.IndexOf('\n') + 1);
                    }
                    // Rows are split on '\n' only, so a trailing newline leaves an empty last
                    // element. The history loops stop before that element. As the history parsing
                    // reads them, the columns are timestamp, open, high, low, close and volume.
                    dtArray = data.ToString().Split('\n');
                    length = dtArray.Length;
                }
                // Each branch resets these accumulators before using them. dt starts at the
                // current time and is overwritten from the first bar or row.
                double maxVol = 0;
                double maxClose = 0;
                double maxHigh = 0;
                double minLow = 0;
                double minVol = 0;
                double sumVol = 0;
                double sumClose = 0;
                double open = 0;
                double close = 0;
                double high = 0;
                double low = 0;
                double volume = 0;
                DateTime dt = DateTime.Now;

                // countBar ends up as the grouped bar count, or the row count for Tick data. Each
                // indicator's period is checked against it before the indicator is re-added.
                int countBar = 0;

                #region updating last candle
                // Live update path for intraday charts. The single row in dtArray[0] becomes one
                // point appended after the existing points, with no redraw. Compare charts leave
                // at once and take no live updates here.
                if (blnRuntimeUpdate && _chartType == "I")
                {
                    if (isCompareChart)
                        return;                   
                    // length is switched to LastUpdatedIndex, which the full redraw sets to the
                    // bar count it drew. Points[length] therefore addresses the point appended
                    // below only when the Price series held exactly that many points. Example:
                    // after 30 drawn bars the new point sits at index 30, and LastUpdatedIndex
                    // becomes 31 at the end of this branch.
                    length = LastUpdatedIndex;
                    Convert.ToInt16(duration);
                    // The local named open reads column 4 and close reads column 1. Below, column
                    // 1 is written to YValues[2] and column 4 to YValues[3], so the opening price
                    // lands in the open slot and the closing price in the close slot, the same
                    // layout the full redraw uses.
                    open = ConvertDouble(dtArray[0].Split(',')[4]);
                    close = ConvertDouble(dtArray[0].Split(',')[1]);
                    high = ConvertDouble(dtArray[0].Split(',')[2]);
                    low = ConvertDouble(dtArray[0].Split(',')[3]);
                    // Volume is converted straight from the text. An empty or non-numeric column
                    // throws and ends the update through the outer catch.
                    volume = Convert.ToDouble(dtArray[0].Split(',')[5]);

                    DateTime dtDate = getDateTimeObject(dtArray[0]);
                    // Outside Tick mode the timestamp is cut to the minute by printing it without
                    // seconds and parsing it back. For example 09:15:42 becomes 09:15:00, so the
                    // point lines up with minute bars.
                    if (cboIn.Text != "Tick")
                    {
                        dtDate = Convert.ToDateTime(dtDate.ToString("dd/MMM/yyyy hh:mm tt", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    }

                    // Line plots column 4 as its only value per point. A volume point is added
                    // only while a Volume series still exists.
                    if (cboChartType.Text == "Line")
                    {
                        DataPointCollection dtc1 = chart1.Series["Price"].Points;
                        dtc1.AddXY(dtDate, open);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            DataPointCollection dtcvol1 = chart1.Series["Volume"].Points;
                            dtcvol1.AddXY(dtDate, volume);
                        }
                    }
                    else if (cboChartType.Text == "Mountain")
                    {
                        // Mountain also plots column 4 as the first Y value and then fills YValues
                        // 1 to 3 of the new point.
                        DataPointCollection dtc2 = chart1.Series["Price"].Points;
                        dtc2.AddXY(dtDate, open);
                        chart1.Series["Price"].Points[length].YValues[1] = low;
                        chart1.Series["Price"].Points[length].YValues[2] = close;
                        chart1.Series["Price"].Points[length].YValues[3] = high;

                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            DataPointCollection dtcvol2 = chart1.Series["Volume"].Points;
                            dtcvol2.AddXY(dtDate, volume);
                        }
                    }
                    else
                    {
                        // All other types add the high first and then set low, open and close, the
                        // high-low-open-close order that stock and candlestick series use.
                        DataPointCollection dtc3 = chart1.Series["Price"].Points;
                        dtc3.AddXY(dtDate, high);
                        chart1.Series["Price"].Points[length].YValues[1] = low;
                        chart1.Series["Price"].Points[length].YValues[2] = close;
                        chart1.Series["Price"].Points[length].YValues[3] = open;

                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            DataPointCollection dtcvol3 = chart1.Series["Volume"].Points;
                            dtcvol3.AddXY(dtDate, volume);
                        }
                    }

                    // This compares the bar's opening price (column 1) with its closing price
                    // (column 4). A bar that opened higher is painted red and any other bar green,
                    // the same rule as the full redraw. In the red case Line and Mountain price
                    // points keep their color; in the green case every type is painted.
                    if (close > open)
                    {
                        if (cboChartType.Text != "Line" && cboChartType.Text != "Mountain")
                        {
                            chart1.Series["Price"].Points[length].Color = Color.Red;
                            chart1.Series["Price"].Points[length].BackSecondaryColor = Color.Red;
                        }
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            chart1.Series["Volume"].Points[length].Color = Color.Red;
                    }
                    else
                    {
                        chart1.Series["Price"].Points[length].Color = Color.Green;
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            chart1.Series["Volume"].Points[length].Color = Color.Green;
                        chart1.Series["Price"].Points[length].BackSecondaryColor = Color.Green;
                    }
                    // The live range only grows: the column-4 value can widen MINPrice or MAXPrice
                    // but never narrows them. When the two are equal the maximum is padded by 100
                    // so the axis has a span; both at 250 give an axis from 250 to 350.
                    if (open < MINPrice)
                    {
                        MINPrice = open;
                    }
                    if (open > MAXPrice)
                    {
                        MAXPrice = open;
                    }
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
                    // Invalidating the series makes the chart redraw the point and its changed Y
                    // values.
                    chart1.Series.Invalidate();

                    // The bar field is refilled from the same row, with the timestamp always cut
                    // to the minute, so the labels below and at the end of the method show this
                    // row's prices.
                    DateTime barDate = getDateTimeObject(dtArray[0]);
                    barDate = Convert.ToDateTime(barDate.ToString("dd/MMM/yyyy hh:mm tt", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    bar.Date = barDate;
                    bar.HighPrice = ConvertDouble(dtArray[0].Split(',')[2]);
                    bar.ClosePrice = ConvertDouble(dtArray[0].Split(',')[4]);
                    bar.LowPrice = ConvertDouble(dtArray[0].Split(',')[3]);
                    bar.OpenPrice = ConvertDouble(dtArray[0].Split(',')[1]);
                    bar.Volume = Convert.ToInt32(dtArray[0].Split(',')[5]);

                    // Both Sub lists get the live bar, so they keep growing with each update until
                    // the next full redraw rebuilds them.
                    listFilterDataForCandleSub.Add(bar);
                    listFilterDataForLineSub.Add(bar);

                    // Advancing LastUpdatedIndex makes the next live row append at the following
                    // point index.
                    LastUpdatedIndex = LastUpdatedIndex + 1;

                    // Candle and Bar-OHLC call the value an interval close. Other types call it a
                    // tick price, though both labels show the same close.
                    if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                    {
                        lblPoints.Text = ChartSymbol + " (Last interval close price) = " + bar.ClosePrice;
                    }
                    else
                    {
                        lblPoints.Text = ChartSymbol + " (Last interval tick price)= " + bar.ClosePrice;
                    }
                    stripLineVolume.Text = "      " + ChartSymbol + " = " + bar.Volume;
                    stripLineSr1.Text = "RSI";
                    if (_chartType == "I")
                    {
                        try
                        {
                            if (chart1.Series["Price"].Points.Count > 1)
                            {
                                if (chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label != "")
                                {
                                    chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label = "";

                                }
                            }
                        }
                        catch
                        { }
                    }
                    #region Indicator
                    // Indicators are rebuilt from scratch. Both indicator stores are emptied, and
                    // every series whose Tag holds a TempIndicator is passed back to AddIndicator
                    // with offset 0. The loop starts after Price, and after Volume when that
                    // series exists. If AddIndicator throws, the catch is reached first and
                    // blnCheckIndicator stays true.
                    listIndicatorVolume.Clear();
                    SaveIndicator.Clear();
                    blnCheckIndicator = true;
                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                    {
                        for (int i = 2; i < chart1.Series.Count; i++)
                        {
                            TempIndicator indicator = (TempIndicator)chart1.Series[i].Tag;
                            if (indicator != null)
                            {
                                AddIndicator(indicator.IndicatorName.ToString(), indicator.Period, indicator.objColor, indicator.Standrad, 0);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < chart1.Series.Count; i++)
                        {
                            TempIndicator indicator = (TempIndicator)chart1.Series[i].Tag;
                            if (indicator != null)
                            {
                                AddIndicator(indicator.IndicatorName.ToString(), indicator.Period, indicator.objColor, indicator.Standrad, 0);

                            }
                        }
                    }
                    #endregion
                    blnCheckIndicator = false;
                    return;
                }
                #endregion
                // Fewer than two rows leave nothing to draw. The method exits here, skipping the
                // label and axis code at its end as well.
                if (length < 2)
                {
                    return;
                }

                maxClose = Convert.ToDouble(dtArray[1].Split(',')[5]);

                // Rows are parsed only while listFilterDataForLineMain is empty, so later calls
                // group the parsed rows and ignore new rows in data. Parsing skips rows 0 and 1
                // and the last element, and leaves out any row whose close is zero.
                if (listFilterDataForLineMain.Count == 0)
                {
                    for (int i = 2; i <= length - 2; i++)
                    {
                        DateTime tempTime = getDateTimeObject(dtArray[i]);

                        if (!ConvertDouble(dtArray[i].Split(',')[4]).Equals(0))
                        {
                            lineBar.Date = tempTime;
                            lineBar.OpenPrice = ConvertDouble(dtArray[i].Split(',')[1]);
                            lineBar.HighPrice = ConvertDouble(dtArray[i].Split(',')[2]);
                            lineBar.LowPrice = ConvertDouble(dtArray[i].Split(',')[3]);
                            lineBar.ClosePrice = ConvertDouble(dtArray[i].Split(',')[4]);
                            // Daily volumes are stored in thousands using integer division, so
                            // 1,234,567 becomes 1234. A volume above the Int32 range throws during
                            // conversion.
                            if (_chartType == "D")
                            {
                                lineBar.Volume = (Convert.ToInt32(dtArray[i].Split(',')[5])) / 1000;
                            }
                            else
                            {
                                lineBar.Volume = Convert.ToInt32(dtArray[i].Split(',')[5]);
                            }
                            listFilterDataForLineMain.Add(lineBar);
                        }
                    }


                }
                // Both lists are sorted with BarComparer before grouping, so the bars are built
                // from ordered rows.
                var comparerBar = new BarComparer();

                listFilterDataForLineMain.Sort(comparerBar);
                listFilterDataForCandleMain.Sort(comparerBar);

                #region DayChart Interval

                /// check chart with Day interval or not
                if (_chartType == "D" && cboIn.Text == "")
                {

                    // A daily chart with no interval chosen defaults to Day.
                    cboIn.Text = "Day";

                }

                #endregion

                if (cboChartType.Text == "")
                {
                    // An empty chart type defaults to Candle, which sends this call down the
                    // grouped candle path.
                    cboChartType.Text = "Candle";
                }
                if (cboIn.Text == "")
                {
                    // A still-empty interval gets Min, which is added to the drop-down list first
                    // so the text has a matching item.
                    cboIn.Items.Add("Min");
                    cboIn.Text = "Min";
                }
                // Candle and Bar-OHLC redraw from grouped bars. Every series, indicators included,
                // is emptied first, then the parsed rows are grouped by the chosen interval and
                // the bars set the ranges, points and pivot lines.
                if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                {
                    //Working for Clear Series 
                    for (int i = 0; i < chart1.Series.Count; i++)
                    {
                        chart1.Series[i].Points.Clear();
                    }
                    Dictionary<double, BarData> barList = null;
                    //Get Time Span according to the Time drop down
                    TimeSpan interval = ConvertToTimeSpan(duration, cboIn.Text);
                    //group the Bars Acording to specified Time Span
                    if (_chartType == "I")
                    {
                        // Intraday rows are grouped by GroupBarListForCandle and daily rows by
                        // GroupBarListForEOD, each with the TimeSpan built from the duration and
                        // the interval text.
                        barList = GroupBarListForCandle(listFilterDataForLineMain, interval);
                    }
                    else
                    {
                        barList = GroupBarListForEOD(listFilterDataForLineMain, interval);
                    }
                    countBar = barList.Count;

                    // listFilterDataForCandleSub is rebuilt from the grouped bars below, so it
                    // holds one entry per bar after this redraw.
                    listFilterDataForCandleSub.Clear();
                    // One bar, or none, cannot form a chart. A message names the symbol and the
                    // method returns, leaving the series empty after the clear above.
                    if (barList.Count == 1)
                    {
                        CommonUtility.ShowMessage("There is only one Data for this time slot for " + ChartSymbol + " scrip. Hence chart cannot be draw.", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (barList.Count < 1)
                    {
                        CommonUtility.ShowMessage("There is no Data for this time slot for " + ChartSymbol + " scrip", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {

                        int j = 0;
                        maxVol = 0;
                        sumClose = 0;
                        maxHigh = 0;
                        minLow = 0;
                        maxClose = 0;
                        minVol = 0;
                        sumVol = 0;

                        foreach (KeyValuePair<double, BarData> tempBar in barList)
                        {
                            DateTime temptest = tempBar.Value.Date;
                            // Entries whose date prints as 1/1/0001, as DateTime.MinValue does
                            // under a month/day/year culture such as en-US, are kept out of the
                            // range. The Add after this block still runs for them and appends
                            // whatever bar held from the entry before.
                            if (!temptest.ToString().StartsWith("1/1/0001"))
                            {
                                try
                                {
                                    bar = tempBar.Value;
                                    int sec1 = bar.Date.Second;

                                    // The range is seeded from the first bar's high and low, and
                                    // later bars extend it by their own high and low.
                                    if (j == 0)
                                    {
                                        maxVol = bar.Volume;
                                        minVol = bar.Volume;
                                        minLow = bar.LowPrice;
                                        maxHigh = bar.HighPrice;
                                        dt = bar.Date;
                                    }
                                    if (bar.Volume > maxVol && j < length)
                                    {
                                        maxVol = bar.Volume;
                                    }
                                    if (bar.Volume < minVol && j < length)
                                    {
                                        minVol = bar.Volume;
                                    }

                                    if (bar.HighPrice > maxHigh && j < length)
                                    {
                                        maxHigh = bar.HighPrice;
                                    }
                                    if (bar.LowPrice < minLow && j < length)
                                    {
                                        minLow = bar.LowPrice;
                                    }
                                    sumVol += bar.Volume;
                                    sumClose += bar.ClosePrice;
                                }
                                catch
                                {
                                }
                            }
                            listFilterDataForCandleSub.Add(bar);
                            j++;
                        }
                        //calculation for average volume and average Close value
                        double avgVol = sumVol / barList.Count;
                        double avgClose = sumClose / barList.Count;
                        // MAXVolume gets the average volume, not the peak: sum divided by the bar
                        // count, so volumes 100, 200 and 0 give 100. It is tested against zero
                        // later. MAXPrice and MINPrice become the starting range for live updates.
                        MAXVolume = avgVol;
                        MAXPrice = maxHigh;
                        MINPrice = minLow;

                        #region Price Chart types ...............
                        // Kagi, Renko and ThreeLineBreak get a reversal amount of .6 and an
                        // indexed X axis, which spaces points evenly instead of by time.
                        // PointAndFigure drops any custom BoxSize and reverses at 1. Every other
                        // style calls RemoveGap with the checkbox state; both remaining branches
                        // make the same call.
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
                            RemoveGap(RemoveGapCheckBox.Checked);
                        }
                        else
                        {
                            RemoveGap(RemoveGapCheckBox.Checked);
                        }


                        #endregion

                        #region Max & Min Setting for Price & Volume

                        // Equal extremes would give a zero-height axis, so the price maximum is
                        // padded by 100 and the volume maximum by 10. Volume bounds go through
                        // Convert.ToInt32, which rounds to the nearest integer (ties to even) and
                        // throws beyond the Int32 range.
                        if (minLow == maxHigh)
                        {
                            chart1.ChartAreas["Price"].AxisY2.Minimum = minLow;
                            chart1.ChartAreas["Price"].AxisY2.Maximum = maxHigh + 100;
                        }
                        else
                        {
                            chart1.ChartAreas["Price"].AxisY2.Minimum = minLow;
                            chart1.ChartAreas["Price"].AxisY2.Maximum = maxHigh;
                        }
                        if (minVol == maxVol)
                        {
                            chart1.ChartAreas["Volume"].AxisY2.Minimum = Convert.ToInt32(minVol);
                            chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt32(maxVol + 10);
                        }
                        else
                        {
                            chart1.ChartAreas["Volume"].AxisY2.Minimum = Convert.ToInt32(minVol);
                            chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt32(maxVol);
                        }
                        #endregion

                        #region Filling Price and Volume ...
                        // classIndex counts only bars that reached the end of their block, so
                        // Points[classIndex] is the point just appended. Kagi plots the close
                        // alone. Other styles add the high and then set YValues 1 to 3 to low,
                        // open and close.
                        if (barList != null && barList.Count >= 1)
                        {
                            int classIndex = 0;
                            foreach (KeyValuePair<double, BarData> tempBar in barList)
                            {
                                DateTime dtTest = tempBar.Value.Date;
                                if (!dtTest.ToString().StartsWith("1/1/0001"))
                                {
                                    try
                                    {
                                        bar = tempBar.Value;
                                        DateTime barDate = bar.Date;
                                        int Mins = bar.Date.Minute;
                                        int mm = 0;
                                        // mm and Mins are read from the bar's date but nothing
                                        // here uses them.
                                        if (_chartType == "D")
                                        {
                                            mm = bar.Date.Day;
                                        }
                                        if (cboPriceStyle.Text == "Kagi")
                                        {
                                            DataPointCollection dtc = chart1.Series["Price"].Points;
                                            dtc.AddXY(barDate, bar.ClosePrice);
                                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                            {
                                                DataPointCollection dtvol = chart1.Series["Volume"].Points;
                                                dtvol.AddXY(barDate, bar.Volume);
                                            }

                                        }
                                        else
                                        {

                                            DataPointCollection dtc2 = chart1.Series["Price"].Points;
                                            dtc2.AddXY(barDate, bar.HighPrice);
                                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                            {
                                                DataPointCollection dtvol1 = chart1.Series["Volume"].Points;
                                                dtvol1.AddXY(barDate, bar.Volume);
                                            }
                                            chart1.Series["Price"].Points[classIndex].YValues[1] = bar.LowPrice;
                                            chart1.Series["Price"].Points[classIndex].YValues[2] = bar.OpenPrice;
                                            chart1.Series["Price"].Points[classIndex].YValues[3] = bar.ClosePrice;
                                        }

                                        // A bar that closed below its open is red and any other
                                        // bar, flat ones included, green. The color applies to the
                                        // price point, its secondary color and the matching volume
                                        // bar.
                                        if (bar.OpenPrice > bar.ClosePrice)
                                        {
                                            chart1.Series["Price"].Points[classIndex].BackSecondaryColor = Color.Red;
                                            chart1.Series["Price"].Points[classIndex].Color = Color.Red;
                                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                            {
                                                chart1.Series["Volume"].Points[classIndex].Color = Color.Red;
                                            }
                                        }
                                        else
                                        {
                                            chart1.Series["Price"].Points[classIndex].BackSecondaryColor = Color.Green;
                                            chart1.Series["Price"].Points[classIndex].Color = Color.Green;
                                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                            {
                                                chart1.Series["Volume"].Points[classIndex].Color = Color.Green;
                                            }
                                        }
                                        classIndex++;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        #endregion

                        #region plot PIVOT POINT
                        // Pivot lines are drawn only for intraday charts covering one day, that is
                        // when cboFiveDayData is empty or 0. Every other case blanks the pivot
                        // labels and removes all price strip lines.
                        try
                        {
                            if (_chartType == "I")
                            {
                                if (cboFiveDayData.Text.Equals("") || cboFiveDayData.Text.Equals("0"))
                                {
                                    // Classic floor pivots, built from the previous day's high,
                                    // low and close. Example: high 110, low 90 and close 100 give
                                    // PP 100, R1 110, S1 90, R2 120, S2 80, R3 140, S3 60, R4 160
                                    // and S4 40.
                                    if (!ConfigurationService.IsCurrentDayOHLCForPP)
                                    {
                                        //calculations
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
                                        //calculations
                                        PP = (CHigh + CLow + CClose) / 3;
                                        // With IsCurrentDayOHLCForPP set, the same formulas use
                                        // the current day's high, low and close. Only PP, R1, S1,
                                        // R2 and S2 are recomputed; R3, R4, S3 and S4 keep
                                        // whatever values they held.
                                        R1 = 2 * PP - CLow;
                                        S1 = 2 * PP - CHigh;
                                        R2 = PP + (CHigh - CLow);
                                        S2 = PP - (CHigh - CLow);
                                    }

                                    // A pivot of zero or below, for example when the source high,
                                    // low and close are all zero, blanks the labels and strip
                                    // lines instead of drawing them.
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

                                        // The trend hint needs previous-day pivots and a known
                                        // current open. An open above PP reads bullish and adds R2
                                        // as a buy target when the last traded price sits between
                                        // R1 and R2; an open below PP reads bearish and adds S2
                                        // when the price sits between S2 and S1. Example: PP 100,
                                        // R1 110, R2 120, open 105 and last 115 give "Bullish
                                        // bias, Buy ~ 120.00". An open equal to PP leaves the text
                                        // empty.
                                        if (!ConfigurationService.IsCurrentDayOHLCForPP)
                                        {
                                            if (PP > 0 && COpen > 0)
                                            {
                                                if (COpen > PP)
                                                {
                                                    lblPPIndicator.Text = "Trend~:Bullish bias";
                                                    lblPPIndicator.ForeColor = Color.Orange;
                                                    if (CLTP > R1 && CLTP < R2)
                                                    {
                                                        lblPPIndicator.Text += ", Buy ~ " + R2.ToString("0.00");
                                                    }
                                                    // This later assignment wins, so bullish text shows
                                                    // in RoyalBlue while bearish text stays Orange.
                                                    lblPPIndicator.ForeColor = Color.RoyalBlue;
                                                }
                                                if (COpen < PP)
                                                {
                                                    lblPPIndicator.Text = "Trend~:Bearish bias";
                                                    lblPPIndicator.ForeColor = Color.Orange;
                                                    if (CLTP < S1 && CLTP > S2)
                                                    {
                                                        lblPPIndicator.Text += ", Sell ~ " + S2.ToString("0.00");
                                                    }
                                                    lblPPIndicator.ForeColor = Color.Orange;
                                                }

                                            }
                                        }

                                        #region Scaling the Chart as per the Pivot Point Lines ............
                                        try
                                        {
                                            // With IsScaleResizeAsPerPivotPoint on, the price axis
                                            // widens so R2 and S2 stay visible with a margin of 3.
                                            // MINPrice and MAXPrice follow, so live updates start
                                            // from the wider range. Example: bars reaching 115
                                            // with R2 at 120 set the maximum to 123.
                                            if (ConfigurationService.IsScaleResizeAsPerPivotPoint)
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
                                            // Old strip lines are removed whether or not scaling
                                            // is on, so each redraw shows a single set of pivot
                                            // lines. The collection is copied with ToList first,
                                            // because removing items while enumerating the
                                            // collection itself would throw.
                                            foreach (StripLine stripLine in chart1.ChartAreas["Price"].AxisY2.StripLines.ToList())
                                            {
                                                chart1.ChartAreas["Price"].AxisY2.StripLines.Remove(stripLine);
                                            }
                                        }
                                        catch { }
                                        #endregion
                                        // add pivot points to charts :
                                        //PP
                                        StripLine ppStripLine = new StripLine();
                                        // Each level becomes a horizontal strip at IntervalOffset
                                        // on the secondary Y axis. Its tiny width makes it a thin
                                        // line in its border color, and with Interval left at zero
                                        // it appears once. Its text sits at the near end.
                                        ppStripLine.IntervalOffset = PP;
                                        ppStripLine.StripWidth = 0.0001;
                                        ppStripLine.Text = "  PP";
                                        ppStripLine.ForeColor = Color.GreenYellow;
                                        ppStripLine.BorderColor = Color.GreenYellow;
                                        ppStripLine.TextAlignment = StringAlignment.Near;
                                        ppStripLine.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(ppStripLine);
                                        // R1 and R2 use blues and S1 and S2 use orange and pink,
                                        // the same colors as their labels, so each line matches
                                        // its legend text.
                                        StripLine r1LinePoint = new StripLine();
                                        r1LinePoint.IntervalOffset = R1;
                                        r1LinePoint.StripWidth = 0.0001;
                                        r1LinePoint.BorderColor = Color.RoyalBlue;
                                        r1LinePoint.Text = "  R1";
                                        r1LinePoint.ForeColor = Color.RoyalBlue;
                                        r1LinePoint.TextAlignment = StringAlignment.Near;
                                        r1LinePoint.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(r1LinePoint);
                                        StripLine s1LinePoint = new StripLine();
                                        s1LinePoint.IntervalOffset = S1;
                                        s1LinePoint.StripWidth = 0.0001;
                                        s1LinePoint.BorderColor = Color.Orange;
                                        s1LinePoint.Text = "  S1";
                                        s1LinePoint.ForeColor = Color.Orange;
                                        s1LinePoint.TextAlignment = StringAlignment.Near;
                                        s1LinePoint.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(s1LinePoint);
                                        StripLine r2LinePoint = new StripLine();
                                        r2LinePoint.IntervalOffset = R2;
                                        r2LinePoint.StripWidth = 0.0001;
                                        r2LinePoint.BorderColor = Color.LightBlue;
                                        r2LinePoint.Text = "  R2";
                                        r2LinePoint.ForeColor = Color.LightBlue;
                                        r2LinePoint.TextAlignment = StringAlignment.Near;
                                        r2LinePoint.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(r2LinePoint);
                                        StripLine s2LinePoint = new StripLine();
                                        s2LinePoint.IntervalOffset = S2;
                                        s2LinePoint.StripWidth = 0.0001;
                                        s2LinePoint.BorderColor = Color.LightPink;
                                        s2LinePoint.Text = "  S2";
                                        s2LinePoint.ForeColor = Color.LightPink;
                                        s2LinePoint.TextAlignment = StringAlignment.Near;
                                        s2LinePoint.TextLineAlignment = StringAlignment.Far;
                                        chart1.ChartAreas["Price"].AxisY2.StripLines.Add(s2LinePoint);
                                    }
                                    else
                                    {
                                        // A non-positive pivot blanks every pivot label and
                                        // removes all price strip lines.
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
                                    // Multi-day intraday charts show no pivots, so the labels and
                                    // strip lines are cleared.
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
                                try
                                {
                                    // Daily charts never show pivots; this clearing has its own
                                    // catch, so a failure here cannot skip the rest of the redraw.
                                    lblPivotPoint.Text = "";
                                    lblR1.Text = "";
                                    lblR2.Text = "";
                                    lblS1.Text = "";
                                    lblS2.Text = "";
                                    lblPPIndicator.Text = "";
                                    chart1.ChartAreas["Price"].AxisY2.StripLines.Clear();
                                }
                                catch { }
                            }
                        }
                        catch { }
                        #endregion

                        #region remove Volume
                        // An average volume of zero removes the Volume series unless this is an
                        // index chart. ChartAreaPositionWithoutVolume runs in both cases. Once the
                        // series is gone, later Contains checks fail and volume points are
                        // skipped.
                        if (MAXVolume == 0)
                        {
                            if (!isIndexchart && chart1.Series.FindByName("Volume") != null)
                            {
                                chart1.Series.Remove(chart1.Series["Volume"]);
                            }
                            ChartAreaPositionWithoutVolume("0");
                        }
                        #endregion

                        // A later live update appends its point at this index.
                        LastUpdatedIndex = barList.Count;
                        #region time according
                        if (_chartType == "D")
                        {
                            // Daily charts step the X axis in days and intraday charts in minutes,
                            // both with interval 0 passed to SetAxisInterval.
                            SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Minutes);
                            SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Minutes);
                        }
                        else
                        {
                            SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                            SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                        }
                        #endregion
                    }
                }
                else
                {
                    #region Line chart
                    // Line and Mountain. A normal chart empties every series. A compare chart
                    // keeps its existing series, so the new symbol is drawn beside them, and drops
                    // the Volume series instead.
                    if (!isCompareChart)
                    {
                        for (int i = 0; i < chart1.Series.Count; i++)
                        {
                            chart1.Series[i].Points.Clear();
                        }
                    }
                    else
                    {
                        chart1.Series.Remove(chart1.Series.FindByName("Volume"));
                    }
                    //Getting max and min value of price 
                    maxHigh = 0;
                    // Extremes and sums start at zero here and are seeded from the first row or
                    // bar below.
                    sumClose = 0;
                    minLow = 0;
                    maxClose = 0;
                    minVol = 0;
                    sumVol = 0;
                    maxVol = 0;
                    // Tick mode plots raw rows without grouping. Rows 1 to length-2 are scanned
                    // for volume extremes and close extremes, seeded from row 1's volume, low and
                    // high. The seed at i == 1 runs before the empty-row check, so an empty row 1
                    // throws and ends the draw through the outer catch.
                    if (cboIn.Text == "Tick")
                    {
                        for (int i = 1; i < length - 1; i++)
                        {
                            if (i == 1)
                            {
                                maxVol = Convert.ToDouble(dtArray[i].Split(',')[5]);
                                minVol = Convert.ToDouble(dtArray[i].Split(',')[5]);
                                minLow = Convert.ToDouble(dtArray[i].Split(',')[3]); ;
                                maxHigh = Convert.ToDouble(dtArray[i].Split(',')[2]);
                            }
                            if (dtArray[i] != "")
                            {
                                if (Convert.ToDouble(dtArray[i].Split(',')[5]) > maxVol && i < length)
                                {
                                    maxVol = Convert.ToDouble(dtArray[i].Split(',')[5]);
                                }
                                if (Convert.ToDouble(dtArray[i].Split(',')[5]) < minVol && i < length)
                                {
                                    minVol = Convert.ToDouble(dtArray[i].Split(',')[5]);
                                }

                                if (Convert.ToDouble(dtArray[i].Split(',')[4]) > maxHigh && i < length)
                                {
                                    maxHigh = Convert.ToDouble(dtArray[i].Split(',')[4]);
                                }
                                if (Convert.ToDouble(dtArray[i].Split(',')[4]) < minLow && i < length)
                                {
                                    minLow = Convert.ToDouble(dtArray[i].Split(',')[4]);
                                }
                                sumVol += Convert.ToDouble(dtArray[i].Split(',')[5]);
                                sumClose += Convert.ToDouble(dtArray[i].Split(',')[4]);
                            }
                        }
                        MAXPrice = maxHigh;
                        MINPrice = minLow;
                        //calculation for average volume
                        double avgVol = sumVol / length;
                        // The average divides by the full row count, including skipped rows;
                        // volumes summing to 900 over 10 rows give 90.
                        MAXVolume = avgVol;

                        // The first column is read as a compact timestamp of at least 14
                        // characters: a four-digit year, then two digits each for month, day,
                        // hour, minute and second. A shorter value throws here. The X value itself
                        // comes from getDateTimeObject.
                        string d = dtArray[1].Split(',')[0].Substring(0, 4);
                        string mn = dtArray[1].Split(',')[0].Substring(4, 2);
                        string day = dtArray[1].Split(',')[0].Substring(6, 2);
                        string hr = dtArray[1].Split(',')[0].Substring(8, 2);
                        string m = dtArray[1].Split(',')[0].Substring(10, 2);
                        string sc = dtArray[1].Split(',')[0].Substring(12, 2);
                        dt = getDateTimeObject(dtArray[1]);
                        // An extra first point at row 1's time, holding the lowest close and
                        // volume, takes index 0. The loop's row i therefore lands at point i, and
                        // the YValues and colors below can index by i.
                        DataPointCollection dtc1 = chart1.Series["Price"].Points;
                        dtc1.AddXY(dt, minLow);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            DataPointCollection dtcvol2 = chart1.Series["Volume"].Points;
                            dtcvol2.AddXY(dt, minVol);
                        }

                        countBar = length;
                        // A row becomes a point only when it and the row before it are both
                        // non-empty.
                        for (int i = 1; i < length - 1; i++)
                        {
                            if (!(dtArray[i] == ""))
                            {
                                lineBar = new BarData();
                                if (!(dtArray[i] == "") && !(dtArray[i - 1] == ""))
                                {
                                    ConvertDouble(dtArray[i].Split(',')[0].Substring(12, 2));
                                    close = ConvertDouble(dtArray[i].Split(',')[4]);
                                    open = ConvertDouble(dtArray[i].Split(',')[1]);
                                    high = ConvertDouble(dtArray[i].Split(',')[2]);
                                    low = ConvertDouble(dtArray[i].Split(',')[3]);
                                    // Daily volumes are shown in thousands; this division is
                                    // floating-point, so 1,500 becomes 1.5, unlike the
                                    // whole-number cut in the cached bars.
                                    if (_chartType == "D")
                                    {
                                        volume = Convert.ToDouble(dtArray[i].Split(',')[5]) / 1000;
                                    }
                                    else
                                    {
                                        volume = Convert.ToDouble(dtArray[i].Split(',')[5]);
                                    }
                                    DateTime dtt = getDateTimeObject(dtArray[i]);
                                    DataPointCollection dtc = chart1.Series["Price"].Points;
                                    // The close is the first Y value, followed by low, open and
                                    // high in YValues 1 to 3.
                                    dtc.AddXY(dtt, close);

                                    chart1.Series["Price"].Points[i].YValues[1] = low;
                                    chart1.Series["Price"].Points[i].YValues[2] = open;
                                    chart1.Series["Price"].Points[i].YValues[3] = high;
                                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                    {
                                        DataPointCollection dtcvol = chart1.Series["Volume"].Points;
                                        dtcvol.AddXY(dtt, volume);
                                    }
                                    // Inside this branch the interval is always Tick, so the red
                                    // assignments never run; only points whose open is not above
                                    // their close get green.
                                    if (open > close)
                                    {
                                        if (cboChartType.Text == "Mountain" && cboIn.Text != "Tick")
                                        {
                                            chart1.Series["Price"].Points[i].BackSecondaryColor = Color.Red;
                                        }
                                        if (cboIn.Text != "Tick")
                                            chart1.Series["Volume"].Points[i].Color = Color.Red;

                                    }
                                    else
                                    {
                                        chart1.Series["Price"].Points[i].BackSecondaryColor = Color.Green;

                                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                            chart1.Series["Volume"].Points[i].Color = Color.Green;
                                    }
                                }
                            }
                        }
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            // Volume bars are narrowed to two pixels for the dense raw tick
                            // points.
                            chart1.Series["Volume"]["PixelPointWidth"] = "2";
                        }
                        // LastUpdatedIndex is one less than the row count.
                        LastUpdatedIndex = length - 1;
                    }
                    else
                    {
                        // Other intervals group the parsed rows into bars, as the candle path
                        // does, and plot each bar's close. Compare charts draw into the resolved
                        // compare series.
                        Dictionary<double, BarData> barList = null;
                        if (cboIn.Text == "")
                        {
                            cboIn.Text = "Min";
                        }
                        //Get Time Span according to the Time drop down
                        TimeSpan interval = ConvertToTimeSpan(duration, cboIn.Text);
                        var comparerBar1 = new BarComparer();

                        listFilterDataForLineMain.Sort(comparerBar1);
                        listFilterDataForCandleMain.Sort(comparerBar1);
                        //group the Bars Acording to specified Time Span
                        if (_chartType == "I")
                        {
                            barList = GroupBarListForCandle(listFilterDataForLineMain, interval);
                            // A compare chart empties the parsed rows after grouping, so the next
                            // call parses the rows it receives instead of reusing these.
                            if (isCompareChart)
                            {
                                listFilterDataForLineMain.Clear();
                            }
                        }
                        else
                        {
                            barList = GroupBarListForEOD(listFilterDataForLineMain, interval);
                        }

                        listFilterDataForLineSub.Clear();
                        // One bar or none ends the draw with a message that, unlike the candle
                        // path, does not name the symbol.
                        if (barList.Count <= 1)
                        {
                            CommonUtility.ShowMessage("There is no Data for this time slot.");
                            return;
                        }
                        countBar = barList.Count;
                        int j = 0;
                        foreach (KeyValuePair<double, BarData> tempBar in barList)
                        {
                            DateTime temptest = tempBar.Value.Date;
                            if (!temptest.ToString().StartsWith("1/1/0001"))
                            {
                                try
                                {
                                    bar = tempBar.Value;
                                    int sec1 = bar.Date.Second;

                                    // Seeded from the first bar's high and low, then extended by
                                    // closes only.
                                    if (j == 0)
                                    {
                                        maxVol = bar.Volume;
                                        minVol = bar.Volume;
                                        minLow = bar.LowPrice;
                                        maxHigh = bar.HighPrice;
                                        dt = bar.Date;
                                    }
                                    if (bar.Volume > maxVol && j < length)
                                    {
                                        maxVol = bar.Volume;
                                    }
                                    if (bar.Volume < minVol && j < length)
                                    {
                                        minVol = bar.Volume;
                                    }

                                    if (bar.ClosePrice > maxHigh && j < length)
                                    {
                                        maxHigh = bar.ClosePrice;
                                    }
                                    if (bar.ClosePrice < minLow && j < length)
                                    {
                                        minLow = bar.ClosePrice;
                                    }
                                    sumVol += bar.Volume;
                                    sumClose += bar.ClosePrice;
                                }
                                catch
                                {
                                }
                            }
                            // Every entry, skipped ones included, is appended to
                            // listFilterDataForLineSub.
                            listFilterDataForLineSub.Add(bar);
                            j++;
                        }
                        // Compare charts only widen MINPrice and MAXPrice, so each compared symbol
                        // fits on the shared axis; a normal chart takes this symbol's range
                        // outright. Example: an existing 90 to 120 range and a new symbol from 95
                        // to 130 give 90 to 130.
                        if (isCompareChart)
                        {
                            if (maxHigh > MAXPrice)//maxHigh is greater than comaperbar 
                            {
                                MAXPrice = maxHigh;
                            }
                            if (MINPrice > minLow)
                            {
                                MINPrice = minLow;
                            }
                        }
                        else
                        {
                            MAXPrice = maxHigh;
                            MINPrice = minLow;
                        }
                        //calculation for average volume
                        double avgVol = sumVol / barList.Count;

                        MAXVolume = avgVol;
                        // Equal price bounds are padded by 10 here, compared with 100 in the
                        // candle path.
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

                        // maxVol is rounded to Int64 both for this equality test and for the upper
                        // bound.
                        if (minVol == Convert.ToInt64(maxVol))
                        {
                            chart1.ChartAreas["Volume"].AxisY2.Minimum = minVol;
                            chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt64(maxVol + 10);
                        }
                        else
                        {
                            chart1.ChartAreas["Volume"].AxisY2.Minimum = minVol;
                            chart1.ChartAreas["Volume"].AxisY2.Maximum = Convert.ToInt64(maxVol);
                        }
                        #region Filling Price and Volume ...
                        if (barList != null && barList.Count >= 1)
                        {
                            int classIndex = 0;
                            DateTime barDate = DateTime.Now.Date;
                            #region Compare chart lines
                            // strCompareChart is matched to an existing series. It is kept when a
                            // series has that name; otherwise every "Price" in it is removed and
                            // the result tried, with Price as the fallback when that fails too or
                            // a lookup throws. Example: PriceABC becomes ABC if such a series
                            // exists, else Price. A name that matches nothing and does not start
                            // with Price is kept.
                            try
                            {
                                if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                                {
                                    Series series = chart1.Series[strCompareChart];
                                }
                                else if (strCompareChart.StartsWith("Price"))
                                {
                                    strCompareChart = strCompareChart.Replace("Price", "");
                                    if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                                    {
                                        Series series = chart1.Series[strCompareChart];
                                    }
                                    else
                                    {
                                        strCompareChart = "Price";
                                    }
                                }
                            }
                            catch
                            {
                                strCompareChart = "Price";
                            }
                            #endregion
                            foreach (KeyValuePair<double, BarData> tempBar in barList)
                            {
                                DateTime dtTest = tempBar.Value.Date;
                                if (!dtTest.ToString().StartsWith("1/1/0001"))
                                {
                                    try
                                    {
                                        bar = tempBar.Value;
                                        barDate = bar.Date;
                                        int Mins = bar.Date.Minute;
                                        int mm = 0;
                                        if (_chartType == "D")
                                        {
                                            mm = bar.Date.Day;
                                        }
                                        // Compare points go only to the resolved series; if that
                                        // name has no series, the bar adds no point.
                                        if (isCompareChart)
                                        {
                                            if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                                            {
                                                DataPointCollection dtc = chart1.Series[strCompareChart].Points;
                                                dtc.AddXY(barDate, bar.ClosePrice);
                                            }
                                        }
                                        else
                                        {
                                            DataPointCollection dtc = chart1.Series["Price"].Points;
                                            dtc.AddXY(barDate, bar.ClosePrice);
                                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                            {
                                                DataPointCollection dtcvol = chart1.Series["Volume"].Points;
                                                dtcvol.AddXY(barDate, bar.Volume);
                                            }
                                        }
                                        // A falling bar paints its volume bar red outside Tick
                                        // mode, and for Mountain also the price point's secondary
                                        // color. A rising or flat bar on a compare chart colors
                                        // only the compare series point.
                                        if (bar.OpenPrice > bar.ClosePrice)
                                        {
                                            if (cboChartType.Text == "Mountain" && cboIn.Text != "Tick")
                                            {
                                                chart1.Series["Price"].Points[classIndex].BackSecondaryColor = Color.Red;
                                            }
                                            if (cboIn.Text != "Tick")
                                                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                                    chart1.Series["Volume"].Points[classIndex].Color = Color.Red;

                                        }
                                        else
                                        {
                                            if (isCompareChart)
                                            {
                                                chart1.Series[strCompareChart].Points[classIndex].BackSecondaryColor = Color.Green;
                                            }
                                            else
                                            {
                                                chart1.Series["Price"].Points[classIndex].BackSecondaryColor = Color.Green;
                                                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                                    chart1.Series["Volume"].Points[classIndex].Color = Color.Green;
                                            }

                                        }
                                        classIndex++;
                                    }
                                    catch
                                    {
                                        // When a step fails on a compare chart, the bar's close is
                                        // added to the Price series in red instead. classIndex
                                        // does not advance in this case.
                                        if (isCompareChart)
                                        {
                                            DataPointCollection dtc = chart1.Series["Price"].Points;
                                            dtc.AddXY(barDate, bar.ClosePrice);
                                            chart1.Series["Price"].Points[classIndex].BackSecondaryColor = Color.Red;
                                        }
                                    }

                                }
                            }
                            // A later live update would append at this index, though live updates
                            // return early for compare charts.
                            LastUpdatedIndex = barList.Count;
                            #region time according interval
                            if (_chartType == "D")
                            {
                                // Daily line charts use days for both interval types, unlike the
                                // candle path, which passes minutes as the second.
                                SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                                SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                            }
                            else
                            {
                                SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                                SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                            }
                            #endregion
                        }
                        #endregion

                    }
                    #endregion
                }

                if (!blnTickType)
                {
                    // blnRemoveBuffer records whether any indicator was left out, so one message
                    // covers them all. No indicator is re-added when blnTickType is set.
                    bool blnRemoveBuffer = false;
                    listIndicatorVolume.Clear();
                    SaveIndicator.Clear();
                    // Indicators are re-added after each full redraw, skipping Price and Volume. An
                    // indicator whose period exceeds the number of bars is left out; for example,
                    // period 20 with 15 bars is skipped. An empty period is never skipped.
                    for (int i = (chart1.Series.FindByName("Volume") != null ? 2 : 1); i < chart1.Series.Count; i++)
                    {
                        if (chart1.Series[i].Tag != null)
                        {
                            TempIndicator indicator = ((TempIndicator)(chart1.Series[i].Tag));
                            // Convert.ToInt16 throws for a period that is not a whole number or
                            // exceeds 32767. That stops the remaining re-adds through the outer
                            // catch.
                            if (indicator.Period != "" && Convert.ToInt16(indicator.Period) > countBar)
                            {
                                blnRemoveBuffer = true;
                            }
                            else
                            {
                                AddIndicator(indicator.IndicatorName.ToString(), indicator.Period, indicator.objColor, indicator.Standrad, 0);
                            }
                        }
                    }
                    if (blnRemoveBuffer)
                    {
                        CommonUtility.ShowMessage("Some of Inditors are not displayed due to points are out of range.");
                    }
                }

                // Invalidating the whole chart repaints the areas, axes and strip lines changed
                // above.
                chart1.Invalidate();
            }
            catch
            {
            }
            #region Set Line Label for Line Chart
            // This section runs after the try block, even when the block failed partway, and uses
            // whatever bar holds at that point. A single-symbol chart also blanks the four extra
            // compare labels.
            if (!isCompareChart)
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
                    // The compare series name is matched again with the same rule, so a name
                    // changed by the draw above keeps its resolved form.
                    if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                    {
                        Series series = chart1.Series[strCompareChart];
                    }
                    else if (strCompareChart.StartsWith("Price"))
                    {
                        strCompareChart = strCompareChart.Replace("Price", "");
                        if (chart1.Series.Contains(chart1.Series.FindByName(strCompareChart)))
                        {
                            Series series = chart1.Series[strCompareChart];
                        }
                        else
                        {
                            strCompareChart = "Price";
                        }
                    }
                }
                catch
                {
                    strCompareChart = "Price";
                }
                // reqIndex picks the label: 1 is lblPoints and 2 to 5 are lblPoints1 to
                // lblPoints4. An empty extra label gets the symbol and close. A filled label keeps
                // its text before its last '=' and gets the new close, so "ABC = 101.5" with close
                // 102 becomes "ABC  = 102". A label with no '=' gives index -1 and throws out of
                // the method, since this part is outside the try.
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
            #endregion
            // The RSI and volume strip captions are refreshed after every draw, showing the last
            // bar's volume.
            stripLineSr1.Text = "RSI";
            stripLineVolume.Text = "      " + ChartSymbol + " = " + bar.Volume;
            // Only the newest intraday point keeps a label. With a single point the index is -1,
            // and the empty catch absorbs the error.
            if (_chartType == "I")
            {
                if (chart1.Series["Price"].Points.Count > 0)
                {
                    try
                    {
                        if (chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label != "")
                        {
                            chart1.Series["Price"].Points[chart1.Series["Price"].Points.Count - 2].Label = "";
                        }
                    }
                    catch
                    { }
                }
            }
            // Kagi, PointAndFigure, Renko and ThreeLineBreak plot against indexed X values, so
            // zoom is turned on and reset. Time-based styles return the X intervals of the first
            // two chart areas to automatic.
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
            #region Setting up the Intervals According to the Price and the Volume ...............
            {
                Int32 intervalVol;
                // Volume gridlines are a quarter of the axis maximum, using integer division: a
                // maximum of 1,000 gives 250, and a maximum below 4 gives 0, which leaves the
                // interval to the chart. Convert.ToInt32 throws for a maximum beyond Int32, and
                // this part is outside the try.
                intervalVol = Convert.ToInt32(chart1.ChartAreas["Volume"].AxisY2.Maximum);
                intervalVol = intervalVol / 4;
                chart1.ChartAreas["Volume"].AxisY2.Interval = intervalVol;

                {
                    System.Single tempMax;
                    System.Single tempMin;
                    System.Single difference;
                    // Price gridlines split the range into fifteen steps rounded to one decimal. A
                    // range from 90 to 120 gives 2. A range of 0.6 gives 0.04, which rounds to 0
                    // and leaves the interval to the chart.
                    tempMax = Convert.ToSingle(chart1.ChartAreas["Price"].AxisY2.Maximum);
                    tempMin = Convert.ToSingle(chart1.ChartAreas["Price"].AxisY2.Minimum);
                    difference = tempMax - tempMin;
                    if (difference > 0)
                        difference = difference / 15; ;
                    // An inverted range, minimum above maximum, is clamped to 0 rather than giving
                    // a negative interval.
                    if (difference < 0)
                        difference = 0;
                    chart1.ChartAreas["Price"].AxisY2.Interval = Math.Round(difference, 1);
                }
            }
            #endregion
        }
        #endregion
    }
}
