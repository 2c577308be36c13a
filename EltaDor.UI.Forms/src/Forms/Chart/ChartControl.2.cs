/*
 * Sets up and reshapes the stock chart's seven chart areas and turns raw bar lists into grouped
 * bars for display. ChartSetting applies axis, grid and scroll styling and gives every area the
 * Price area's X minimum. Zooming switches cursor selection and zoom on or off in the same way for
 * each area. ConvertToTimeSpan turns the duration and unit combo values into a TimeSpan, and
 * SetAxisInterval picks an X label step from the point count and those same combo texts.
 * GroupBarListForEOD and GroupBarListForCandle merge bars into OADate-keyed or timestamp-keyed
 * dictionaries. cboChartType_SelectedIndexChanged ties these together by switching series type,
 * rebinding data, resetting the unit lists and refreshing the chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework.Instruments;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm, EltaDor.Framework.Interfaces.IBaseView, IWorkspace
    {
        //Attaching events and settings for the chart
        private void ChartSetting()
        {
            // Every area is looked up by name, so an area missing from chart1.ChartAreas throws.
            // The empty catch then ends the method silently and leaves all later settings
            // unapplied.
            try
            {
                chart1.DataManipulator.IsStartFromFirst = false;
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Straight;
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.Spacing = 0;
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.LineWidth = 1;
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.LineColor = Color.Gray;

                // The Price Y axis and the Volume X and Y axes all share the same orange line
                // colour at width 1.
                chart1.ChartAreas["Price"].AxisY.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas["Price"].AxisY.LineWidth = 1;

                chart1.ChartAreas["Volume"].AxisY.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas["Volume"].AxisY.LineWidth = 1;

                chart1.ChartAreas["Volume"].AxisX.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas["Volume"].AxisX.LineWidth = 1;

                // In "I" mode both X axes get a plain numeric step of 15 and no date value type.
                // Any other mode treats X values as dates.
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Volume"].AxisX.Interval = 15;
                    chart1.ChartAreas["Price"].AxisX.Interval = 15;
                }
                else {
                    // With Date as the X value type, the X values are read as OLE automation
                    // dates, which match the OADate keys built by GroupBarListForEOD.
                    chart1.Series["Price"].XValueType = ChartValueType.Date;
                    chart1.Series["Volume"].XValueType = ChartValueType.Date;

                    // SetAxisInterval can replace the 30-day step requested here. For example,
                    // with the combos at "1" and "Day" and 1500 Volume points, the axis ends up
                    // with a step of 180.
                    SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 30, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                    SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 30, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                    // An interval of 0 leaves the secondary Y step to the chart, and the NaN
                    // offset with Auto type keeps the default offset.
                    SetAxisInterval(chart1.ChartAreas["Price"].AxisY2, 0, DateTimeIntervalType.Number, double.NaN, DateTimeIntervalType.Auto);
                }

                chart1.ChartAreas["Price"].AxisY2.ScrollBar.ButtonColor = Color.Gray;
                chart1.ChartAreas["Price"].AxisY2.ScrollBar.ButtonStyle = ScrollBarButtonStyles.None;
                chart1.ChartAreas["Price"].AxisY2.ScrollBar.LineColor = Color.FromArgb(64, 64, 64);

                chart1.ChartAreas["Volume"].AxisX.MinorTickMark.Enabled = true;
                chart1.ChartAreas["Volume"].AxisX.MinorGrid.LineWidth = 1;
                chart1.ChartAreas["Volume"].AxisX.MinorGrid.LineDashStyle = ChartDashStyle.Solid;
                chart1.ChartAreas["Volume"].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                chart1.ChartAreas["Volume"].AxisX.MinorGrid.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas["Volume"].AxisX.MajorTickMark.LineDashStyle = ChartDashStyle.Solid;
                chart1.ChartAreas["Volume"].AxisX.MajorGrid.LineWidth = 1;

                chart1.ChartAreas["Price"].AxisX.IsMarginVisible = true;
                chart1.ChartAreas["Volume"].AxisX.IsMarginVisible = true;

                // The Price minimum is copied once, at setup, so all areas start at the same X
                // value. Later changes to Price's minimum are not passed on by this method.
                chart1.ChartAreas["Volume"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                // Clears the point read-out labels so values from earlier data are not left on
                // screen.
                lblPoints.Text = lblPoints1.Text = lblPoints2.Text = lblPoints3.Text = lblPoints4.Text = "";
                // SmallScrollMinSizeType sets the smallest scroll step: seconds in "I" mode and
                // days otherwise. It is applied to all seven areas so they scroll by the same
                // unit.
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["Price"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea3"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea4"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea5"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea6"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea7"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                }
                else
                {
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
                    chart1.ChartAreas["Price"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea3"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea4"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea5"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea6"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea7"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
                }
                // Lets the form itself scroll when the chart areas grow beyond the visible client
                // area.
                AutoScroll = true;
            }
            catch { }
        }

        //Allow to zoom axis x
        private void Zooming(bool Enabled)
        {
            // Applies the same cursor block to each of the seven areas in turn. The empty catch
            // means a missing area name stops the remaining areas from being configured.
            try
            {
                Color defaultBorder = Color.FromArgb(99, 99, 99);
                // The selection colour is the border grey darkened to 80% with alpha 100. For
                // example, (int)(99 * 0.8) = 79, giving ARGB(100, 79, 79, 79).
                Color defaultSelectionBorder = Color.FromArgb(100, (int)(defaultBorder.R * 0.8), (int)(defaultBorder.G * 0.8), (int)(defaultBorder.B * 0.8));

                chart1.ChartAreas["Volume"].CursorX.IsUserEnabled = Enabled;
                // Selection is always switched on here, while the cursor, zooming and the
                // scrollbar follow the Enabled flag.
                chart1.ChartAreas["Volume"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["Volume"].CursorX.LineColor = defaultSelectionBorder;
                chart1.ChartAreas["Volume"].CursorX.SelectionColor = defaultSelectionBorder;
                chart1.ChartAreas["Volume"].CursorX.LineWidth = 2;
                // A cursor interval of 1 snaps selection to whole units: minutes in "I" mode, days
                // otherwise.
                chart1.ChartAreas["Volume"].CursorX.Interval = 1;
                chart1.ChartAreas["Volume"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Volume"].CursorX.IntervalType = DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["Volume"].CursorX.IntervalType = DateTimeIntervalType.Days;
                }
                // Among the seven areas, only the Volume X axis has its scrollbar toggled by this
                // method.
                chart1.ChartAreas["Volume"].AxisX.ScrollBar.Enabled = Enabled;

                chart1.ChartAreas["Price"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["Price"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["Price"].CursorX.LineColor = defaultSelectionBorder;
                chart1.ChartAreas["Price"].CursorX.SelectionColor = defaultSelectionBorder;
                chart1.ChartAreas["Price"].CursorX.LineWidth = 2;
                chart1.ChartAreas["Price"].CursorX.Interval = 1;
                chart1.ChartAreas["Price"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Price"].CursorX.IntervalType = DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["Price"].CursorX.IntervalType = DateTimeIntervalType.Days;
                }

                // chartArea3 to chartArea7 repeat the Price settings so that a selection or zoom
                // behaves the same in every area.
                chart1.ChartAreas["chartArea3"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea3"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea3"].CursorX.LineColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea3"].CursorX.SelectionColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea3"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea3"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea3"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea3"].CursorX.IntervalType = DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea3"].CursorX.IntervalType = DateTimeIntervalType.Days;
                }

                chart1.ChartAreas["chartArea4"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea4"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea4"].CursorX.LineColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea4"].CursorX.SelectionColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea4"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea4"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea4"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea4"].CursorX.IntervalType = DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea4"].CursorX.IntervalType = DateTimeIntervalType.Days;
                }

                chart1.ChartAreas["chartArea5"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea5"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea5"].CursorX.LineColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea5"].CursorX.SelectionColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea5"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea5"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea5"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea5"].CursorX.IntervalType = DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea5"].CursorX.IntervalType = DateTimeIntervalType.Days;
                }

                chart1.ChartAreas["chartArea6"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea6"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea6"].CursorX.LineColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea6"].CursorX.SelectionColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea6"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea6"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea6"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea6"].CursorX.IntervalType = DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea6"].CursorX.IntervalType = DateTimeIntervalType.Days;
                }

                chart1.ChartAreas["chartArea7"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea7"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea7"].CursorX.LineColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea7"].CursorX.SelectionColor = defaultSelectionBorder;
                chart1.ChartAreas["chartArea7"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea7"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea7"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea7"].CursorX.IntervalType = DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea7"].CursorX.IntervalType = DateTimeIntervalType.Days;
                }
            }
            catch { }
        }

        /// <summary>
        /// Converts value to timespan
        /// </summary>
        /// <param name="_time">Should be convert to timespan</param>
        /// <param name="timeIn">indicates type of timespan(such as Min,Day..etc)</param>
        /// <returns>returns timespan</returns>
        private TimeSpan ConvertToTimeSpan(string _time, string timeIn)
        {
            // A zero span is returned when _time is null or empty, when the unit matches no case,
            // or when parsing throws.
            TimeSpan t = new TimeSpan();
            int days = 0;
            try
            {
                // For whole-number multiples, a fractional text such as "1.5" makes
                // Convert.ToInt32 throw FormatException. The catch then returns the still-zero
                // span.
                if (!string.IsNullOrEmpty(_time))
                {
                    string strTimeIn = timeIn;

                    switch (strTimeIn)
                    {
                        // "Tick" is handled exactly like "Min", so a duration of "1" gives one
                        // minute.
                        case "Tick":
                        case "Min":
                            t = TimeSpan.FromMinutes(Convert.ToDouble(_time));
                            // Only the Tick, Min and Hour cases update TimeSpanEOD and the X axes.
                            // Day and longer units leave both unchanged.
                            TimeSpanEOD = t; //Only for x-axis                            
                            // For minute units the axes are retyped only once blnLoad is set,
                            // while "Hour" always retypes them. Passing 0 as the interval lets
                            // SetAxisInterval choose the step.
                            if (blnLoad)
                            {
                                SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                                SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                            }
                            break;

                        case "Hour":
                            t = TimeSpan.FromHours(Convert.ToDouble(_time));
                            TimeSpanEOD = t; //Only for x-axis
                            SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Hours, 0, DateTimeIntervalType.Hours);
                            SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Hours, 0, DateTimeIntervalType.Hours);
                            break;

                        case "Day":
                            t = TimeSpan.FromDays(Convert.ToDouble(_time));
                            break;

                        // From here on, calendar units use fixed day counts: Week 7, Month 30, Qtr
                        // 90, Half 180 and Year 360. For example, "2" with "Month" gives 60 days.
                        case "Week":
                            days = 7 * Convert.ToInt32(_time);
                            t = TimeSpan.FromDays(Convert.ToDouble(days));
                            break;

                        case "Month":
                            days = 30 * Convert.ToInt32(_time);
                            t = TimeSpan.FromDays(Convert.ToDouble(days));
                            break;

                        case "Qtr":
                            days = 90 * Convert.ToInt32(_time);
                            t = TimeSpan.FromDays(Convert.ToDouble(days));
                            break;

                        case "Half":
                            days = 180 * Convert.ToInt32(_time);
                            t = TimeSpan.FromDays(Convert.ToDouble(days));
                            break;

                        case "Year":
                            days = 360 * Convert.ToInt32(_time);
                            t = TimeSpan.FromDays(Convert.ToDouble(days));
                            break;
                    }
                }
            }
            catch
            {
                return t;
            }
            return t;
        }

        /// <summary>
        /// Sets axix interval for the chart based on the parameters
        /// </summary>
        /// <param name="axis">axis(eg:y-axis)</param>
        /// <param name="interval">interval</param>
        /// <param name="intervalType">interval type(eg:minutes)</param>
        /// <param name="intervalOffset">Interval offset</param>
        /// <param name="intervalOffsetType">interval offset type(eg:minutes)</param>
        public void SetAxisInterval(Axis axis, double interval, DateTimeIntervalType intervalType, double intervalOffset, DateTimeIntervalType intervalOffsetType)
        {
            // The step choice reads cboTimeDuration and cboIn, so those combos must hold their
            // final text before this is called. While scaleBreak is set, the caller's interval is
            // used unchanged.
            try
            {
                if (!scaleBreak)
                {
                    // The point count comes from the Volume series when it exists, and from Price
                    // otherwise.
                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                    {
                        // Only an axis named "X axis" is adjusted, and any other axis keeps the
                        // passed interval. For 1 Min, fewer than 200 points give 15, fewer than
                        // 400 give 30, and more give 45. For example, 250 points gives 30.
                        if (axis.Name == "X axis" && cboTimeDuration.Text == "1" && cboIn.Text == "Min")
                        {
                            //Itime
                            if (chart1.Series["Volume"].Points.Count < 100)
                            {
                                interval = 15;
                            }
                            else if (chart1.Series["Volume"].Points.Count < 200)
                            {
                                interval = 15;
                            }
                            else if (chart1.Series["Volume"].Points.Count < 400)
                            {
                                interval = 30;
                            }
                            else
                            {
                                interval = 45;
                            }
                        }
                        else if (axis.Name == "X axis" && cboTimeDuration.Text == "1" && cboIn.Text == "Day")
                        {
                            //EOD Chart
                            if (chart1.Series["Volume"].Points.Count < 1000)
                            {
                                interval = 90;
                            }
                            else if (chart1.Series["Volume"].Points.Count > 1000)
                            {
                                interval = 180;
                            }
                        }
                        else if (axis.Name == "X axis" && cboTimeDuration.Text == "5" && cboIn.Text == "Day")
                        {
                            //EOD Chart
                            if (chart1.Series["Volume"].Points.Count < 1000)
                            {
                                interval = 90;
                            }
                            else if (chart1.Series["Volume"].Points.Count > 1000)
                            {
                                interval = 180;
                            }
                        }
                        else if (axis.Name == "X axis" && cboTimeDuration.Text == "10" && cboIn.Text == "Day")
                        {
                            //EOD Chart
                            if (chart1.Series["Volume"].Points.Count < 1000)
                            {
                                interval = 90;
                            }
                            else if (chart1.Series["Volume"].Points.Count > 1000)
                            {
                                interval = 180;
                            }
                        }
                    }
                    else
                    {
                        // Without a Volume series, only the 1 Min and 1 Day settings are adjusted.
                        // The 5 and 10 Day settings then keep the caller's interval.
                        if (axis.Name == "X axis" && cboTimeDuration.Text == "1" && cboIn.Text == "Min")
                        {
                            if (chart1.Series["Price"].Points.Count < 100)
                            {
                                interval = 15;
                            }
                            else if (chart1.Series["Price"].Points.Count < 200)
                            {
                                interval = 15;
                            }
                            else if (chart1.Series["Price"].Points.Count < 400)
                            {
                                interval = 30;
                            }
                            else
                            {
                                interval = 45;
                            }
                        }
                        else if (axis.Name == "X axis" && cboTimeDuration.Text == "1" && cboIn.Text == "Day")
                        {
                            if (chart1.Series["Price"].Points.Count < 1000)
                            {
                                interval = 90;
                            }
                            else if (chart1.Series["Price"].Points.Count > 1000)
                            {
                                interval = 180;
                            }
                        }
                    }
                }
                // All four values are written even when the interval was not changed above. An
                // exception, such as a missing "Price" series, skips all four writes.
                axis.Interval = interval;
                axis.IntervalType = intervalType;
                axis.IntervalOffset = intervalOffset;
                axis.IntervalOffsetType = intervalOffsetType;

            }
            catch { }
        }

        /// <summary>
        /// groups mulitple bars with similar timestamp as one bar
        /// </summary>
        /// <param name="bars">contains list of bars which should be grouped</param>
        /// <param name="ts">in which group should be done (i.e day,week,weak...,etc)</param>
        public Dictionary<double, BarData> GroupBarListForEOD(List<BarData> bars, TimeSpan ts)
        {
            // Each bucket is keyed by the OADate of its end, and the first bucket starts at the
            // first bar's date. Bars must come in ascending date order, because a bar earlier than
            // the current bucket end is merged into that bucket. An empty or null list throws
            // inside the try, so the method returns null.
            try
            {
                DateTime currentTimeSpanDate = bars[0].Date;   // first 
                //Initializes a new instance of the Dictionary<TKey, TValue> class 
                //that is empty, has the default initial capacity using the default equality comparer for the key type.
                Dictionary<double, BarData> newBarList = new Dictionary<double, BarData>();
                BarData newBar = new BarData();
                foreach (BarData data in bars)
                {
                    // A bar at or after the current bucket end starts a new bucket, so a bar lying
                    // exactly on the end value opens the next one. With a span of 7 days and first
                    // date D, a bar at D+7 is keyed D+14. A bar at D+30 that follows a D+14 bucket
                    // is keyed D+35.
                    if (data.Date.ToOADate() >= currentTimeSpanDate.ToOADate())
                    {
                        newBar = new BarData();
                        currentTimeSpanDate = currentTimeSpanDate.Add(ts);
                        // With a zero or negative span the bucket end never passes data.Date, so
                        // the loop is skipped and the bar is dropped by the test below.
                        // ConvertToTimeSpan returns a zero span on empty or unparsable input.
                        while (data.Date > currentTimeSpanDate && ts > TimeSpan.Zero)
                        {
                            currentTimeSpanDate = currentTimeSpanDate.Add(ts);
                        }
                    }
                    if (data.Date.ToOADate() <= currentTimeSpanDate.ToOADate())
                    {
                        if (!newBarList.ContainsKey(currentTimeSpanDate.ToOADate()))
                        {
                            // The placeholder stored here is replaced by newBar a few lines below.
                            // Open, high and low are seeded from the first bar that falls in the
                            // bucket.
                            newBarList.Add(currentTimeSpanDate.ToOADate(), new BarData());
                            newBar.Date = data.Date;
                            newBar.OpenPrice = data.OpenPrice;
                            newBar.HighPrice = data.HighPrice;
                            newBar.LowPrice = data.LowPrice;
                        }
                        if (newBar.LowPrice > data.LowPrice)
                        {
                            newBar.LowPrice = data.LowPrice;
                        }
                        if (newBar.HighPrice < data.HighPrice)
                        {
                            newBar.HighPrice = data.HighPrice;
                        }
                        // Close follows the latest bar in the bucket. In compare mode it becomes
                        // PercentageChange of the bucket open and that raw close, rounded to 4
                        // places.
                        newBar.ClosePrice = data.ClosePrice;
                        if (isCompareChart)
                        {
                            newBar.ClosePrice = Math.Round(PercentageChange(newBar.OpenPrice, newBar.ClosePrice), 4);
                        }
                        newBar.Volume += data.Volume;
                        // The bucket's Date ends up as the date of its last bar rather than its
                        // first, because this overwrites the value set when the bucket was
                        // created.
                        newBar.Date = data.Date;
                        newBarList[currentTimeSpanDate.ToOADate()] = newBar;
                    }
                }
                return newBarList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //Grouping the datasource before assigning it to candlestick
        public Dictionary<double, BarData> GroupBarListForCandle(List<BarData> bars, TimeSpan ts)
        {
            // Only bars with an identical DateTime.ToBinary value are merged, so equal times with
            // a different Kind stay separate. An empty list gives an empty dictionary. Exceptions
            // are logged and whatever was built so far is returned, so the result is never null.
            Dictionary<double, BarData> newBarList = new Dictionary<double, BarData>();
            BarData newBar = new BarData();
            try
            {
                if (bars.Count > 0)
                {
                    foreach (BarData data in bars)
                    {

                        // The first bar for a timestamp copies its open, high, low and volume.
                        newBar = new BarData();
                        if (!newBarList.ContainsKey(data.Date.ToBinary()))
                        {
                            newBarList.Add(data.Date.ToBinary(), new BarData());
                            newBar.Date = data.Date;
                            newBar.OpenPrice = data.OpenPrice;
                            newBar.HighPrice = data.HighPrice;
                            newBar.LowPrice = data.LowPrice;
                            newBar.Volume = data.Volume;
                        }
                        else
                        {
                            // Later bars with the same timestamp extend the stored bar using only
                            // their close. An open, low or high still at 0 is filled from that
                            // close. For example, a bar with all prices at 10 and volume 5,
                            // followed by a close of 12 with volume 3, ends with high 12, close 12
                            // and volume 8.
                            newBar = newBarList[data.Date.ToBinary()];
                            if (newBar.OpenPrice == 0)
                                newBar.OpenPrice = data.ClosePrice;
                            if (newBar.LowPrice == 0)
                                newBar.LowPrice = data.ClosePrice;
                            else if (newBar.LowPrice > data.ClosePrice)
                                newBar.LowPrice = data.ClosePrice;

                            if (newBar.HighPrice == 0)
                                newBar.HighPrice = data.ClosePrice;
                            else if (newBar.HighPrice < data.ClosePrice)
                                newBar.HighPrice = data.ClosePrice;
                            newBar.Volume += data.Volume;
                        }
                        // Close is always the latest raw close before the optional compare-mode
                        // percentage conversion. A stored, already-converted close is therefore
                        // never converted twice.
                        newBar.ClosePrice = data.ClosePrice;
                        if (isCompareChart)
                        {
                            newBar.ClosePrice = Math.Round(PercentageChange(newBar.OpenPrice, newBar.ClosePrice), 4);
                        }
                        newBarList[data.Date.ToBinary()] = newBar;
                        // pDateTime keeps the date of the last bar processed, which is the last in
                        // the list when no exception occurs.
                        pDateTime = data.Date;
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("GroupBarListForCandle: " + ex.Message);
            }
            return newBarList;
        }

        /// <summary>
        /// Event raises when we change the chart type
        /// </summary>        
        private void cboChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made before blnLoad is set are ignored, so the combo can be filled
                // during loading without triggering a rebuild.
                if (!blnLoad)
                    return;
                // blnChartType stays true and blnRuntimeUpdate stays false while the series are
                // rebuilt. Both are restored at the end or in the catch.
                blnChartType = true;
                blnRuntimeUpdate = false;
                // Points are cleared by position, index 0 and index 1, although the check above
                // looks up the Volume series by name.
                chart1.Series[0].Points.Clear();
                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                {
                    chart1.Series[1].Points.Clear();
                }
                for (int count = 0; count < chart1.Series.Count; ++count)
                {
                    chart1.Series[count].MarkerSize = 0;
                }

                // Candle and Bar-OHLC rebind through bindMainList, while Line and Mountain use
                // bindLineList. Any other text leaves the series type and data as they were.
                if (cboChartType.Text == "Candle")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Candlestick;
                    chart1.Series["Price"].BorderDashStyle = ChartDashStyle.Solid;
                    bindMainList();
                }
                else if (cboChartType.Text == "Line")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Line;
                    bindLineList();
                }
                else if (cboChartType.Text == "Bar-OHLC")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Stock;
                    chart1.Series["Price"].BorderDashStyle = ChartDashStyle.Solid;
                    chart1.Series["Price"].Color = Color.Green;
                    bindMainList();
                }
                else if (cboChartType.Text == "Mountain")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Area;
                    chart1.Series["Price"].Color = Color.Green;
                    bindLineList();
                }
                if (_chartType == "I")
                {
                    // In "I" mode, Line and Mountain also offer "Tick", while Candle and Bar-OHLC
                    // offer only Min and Hour. Both reset to 1 Min.
                    if (cboChartType.Text == "Mountain" || cboChartType.Text == "Line")
                    {
                        cboIn.Items.Clear();
                        cboIn.Items.Add("Tick");
                        cboIn.Items.Add("Min");
                        cboIn.Items.Add("Hour");
                        cboIn.Text = "Min";
                        cboTimeDuration.SelectedIndex = 0;
                        cboTimeDuration.Text = "1";
                    }
                    else
                    {
                        cboIn.Items.Clear();
                        cboIn.Items.Add("Min");
                        cboIn.Items.Add("Hour");
                        cboIn.Text = "Min";
                        cboTimeDuration.Text = "1";
                        cboTimeDuration.SelectedIndex = 0;
                    }
                }
                else
                {
                    // The other mode lists the calendar units that ConvertToTimeSpan handles and
                    // selects "Day". The duration combo is left as it was.
                    cboIn.Items.Clear();
                    cboIn.Items.Add("Day");
                    cboIn.Items.Add("Week");
                    cboIn.Items.Add("Month");
                    cboIn.Items.Add("Qtr");
                    cboIn.Items.Add("Half");
                    cboIn.Items.Add("Year");
                    cboIn.Text = "Day";
                }

                // Returning here while a chart is being opened skips the refresh. It also leaves
                // blnChartType true and blnRuntimeUpdate false.
                if (blnOpenChart)
                {
                    return; //It will make problem on Load.
                }
                blnRuntimeUpdate = false;
                FillRunTimeData(request[0], cboTimeDuration.Text);   // Make Chart ReFresh.,
                // The indicator list and its menu item are enabled only while cboFiveDayData reads
                // "0".
                if (cboFiveDayData.Text != "0")
                {
                    cboIndicatorList.Enabled = false;
                    addIndicatorToolStripMenuItem.Enabled = false;
                }
                else
                {
                    cboIndicatorList.Enabled = true;
                    addIndicatorToolStripMenuItem.Enabled = true;
                }
                blnChartType = false;
                blnRuntimeUpdate = true;
            }
            catch (Exception ex)
            {
                // On failure blnChartType is cleared. Runtime updates resume only when no chart is
                // being opened, matching the early return above.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("cboChartType_SelectedIndexChanged: " + ex.Message);
                blnChartType = false;
                if (!blnOpenChart)
                {
                    blnRuntimeUpdate = true;
                }
            }
        }
    }
}
