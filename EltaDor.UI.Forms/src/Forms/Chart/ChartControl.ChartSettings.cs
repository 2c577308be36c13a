/*
 * Sets up and drives the chart areas of ChartControl: styling and default axis intervals, cursor
 * zoom on the seven chart areas, and per-axis interval choice that swaps in a value based on point
 * count for some combo selections. Duration and unit combo text turn into a TimeSpan, and two
 * grouping methods take a TimeSpan and merge raw bars into buckets keyed by each bucket's end. The
 * chart-type handler clears the series, switches the series style, rebinds data and refills the
 * unit combo. _chartType "I" picks minute and second handling throughout, any other value day
 * handling, and the blnLoad, blnChartType and blnRuntimeUpdate flags gate when changes take
 * effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Utility;
using BarData = EltaDor.UI.Controllers.StockChartView.BarData;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        #region Button Control and ChartSetting
        /// <summary>
        /// To Set any Default Chart Settings to the Control
        /// </summary>
        private void ChartSetting()
        {
            // Applies fixed styling first, then the branches that depend on _chartType, then
            // aligns every area's X minimum to the Price area. Any exception, such as a missing
            // area name, is swallowed and stops the remaining settings.
            try
            {
                chart1.DataManipulator.IsStartFromFirst = false;
                // The Volume Y axis scale break is drawn as a plain gray straight line with no gap
                // between the two broken segments.
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.Straight;
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.Spacing = 0;
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.LineWidth = 1;
                chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.LineColor = Color.Gray;
                // Both Price and Volume axis lines use the same orange, so the two areas read as
                // one framed chart.
                chart1.ChartAreas["Price"].AxisY.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas["Price"].AxisY.LineWidth = 1;
                chart1.ChartAreas["Volume"].AxisY.LineColor = Color.FromArgb(255, 102, 0); //Color the line Y axis of chart part
                chart1.ChartAreas["Volume"].AxisY.LineWidth = 1;
                chart1.ChartAreas["Volume"].AxisX.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas["Volume"].AxisX.LineWidth = 1;

                // Intraday charts use a plain numeric X interval of 15, while other charts switch
                // the X values to dates and use day-based intervals.
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Volume"].AxisX.Interval = 15;
                    chart1.ChartAreas["Price"].AxisX.Interval = 15;
                }
                else
                {
                    // The X value type must be Date for the day-based interval types set just
                    // below to mean calendar days.
                    chart1.Series["Price"].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
                    chart1.Series["Volume"].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
                   
                    // Asks for one label every 30 days, but SetAxisInterval may replace the 30
                    // depending on the combos and point count. For example, with duration "1",
                    // unit "Day" and 800 Volume points it becomes 90.
                    SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 30, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days);
                    SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 30, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days);

                    // Interval 0 leaves the Y2 price axis to pick its own step; this axis is not
                    // named "X axis", so SetAxisInterval keeps the passed values.
                    SetAxisInterval(chart1.ChartAreas["Price"].AxisY2, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number, double.NaN, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto);
                }

               
                // Styles the Y2 axis scrollbar: gray, no arrow buttons, dark gray line.
                chart1.ChartAreas["Price"].AxisY2.ScrollBar.ButtonColor = System.Drawing.Color.Gray;
                chart1.ChartAreas["Price"].AxisY2.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.None;
                chart1.ChartAreas["Price"].AxisY2.ScrollBar.LineColor = Color.FromArgb(64, 64, 64);

                // Minor ticks and solid grid lines on the Volume X axis give the time axis its
                // visible divisions.
                chart1.ChartAreas["Volume"].AxisX.MinorTickMark.Enabled = true; 
                chart1.ChartAreas["Volume"].AxisX.MinorGrid.LineWidth = 1;
                chart1.ChartAreas["Volume"].AxisX.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                chart1.ChartAreas["Volume"].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                chart1.ChartAreas["Volume"].AxisX.MinorGrid.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas["Volume"].AxisX.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                chart1.ChartAreas["Volume"].AxisX.MajorGrid.LineWidth = 1;

                // Margins keep the first and last points off the axis edges in both main areas.
                chart1.ChartAreas["Price"].AxisX.IsMarginVisible = true;
                chart1.ChartAreas["Volume"].AxisX.IsMarginVisible = true;

                // Every other area starts at the same X minimum as Price so their time axes line
                // up vertically. If Price has no explicit minimum (NaN, auto), the others become
                // auto too.
                chart1.ChartAreas["Volume"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                // The chained assignment blanks all five point labels at once.
                lblPoints.Text = lblPoints1.Text = lblPoints2.Text = lblPoints3.Text = lblPoints4.Text = "";
                // Sets the smallest scroll step unit on all seven areas: seconds for intraday,
                // days otherwise.
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds ;
                    chart1.ChartAreas["Price"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea3"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea4"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea5"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea6"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
                    chart1.ChartAreas["chartArea7"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
                }
                else
                {
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                    chart1.ChartAreas["Price"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea3"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea4"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea5"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea6"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                    chart1.ChartAreas["chartArea7"].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }

                // Lets the form scroll when the chart areas grow past its client area.
                this.AutoScroll = true;
            }
            catch { }
        }

        /// <summary>
        /// Zooming operations
        /// </summary>
        /// <param name="Enabled">Whether zooming is enabled</param>
        private void Zooming(bool Enabled)
        {
            // Applies the same cursor and zoom setup to each of the seven areas in turn, using
            // Minutes as the cursor step for intraday and Days otherwise. An exception on one
            // area, such as a missing name, skips the areas after it.
            try
            {
                Color cColor = Color.FromArgb(99, 99, 99);
                // Translucent gray for cursor and selection: alpha 100, and each channel is 99 *
                // 0.8 = 79.2, cut to 79 by the int cast.
                Color cPaleColor = Color.FromArgb(100, (int)(cColor.R * 0.8), (int)(cColor.G * 0.8), (int)(cColor.B * 0.8));
                chart1.ChartAreas["Volume"].CursorX.IsUserEnabled = Enabled;
                // Selection stays on whatever Enabled is; the flag only switches the cursor,
                // zooming and, for Volume alone, the scrollbar.
                chart1.ChartAreas["Volume"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["Volume"].CursorX.LineColor = cPaleColor;
                chart1.ChartAreas["Volume"].CursorX.SelectionColor = cPaleColor;
                chart1.ChartAreas["Volume"].CursorX.LineWidth = 2;
                // With Interval 1 and the IntervalType set below, the cursor snaps to whole
                // minutes or whole days.
                chart1.ChartAreas["Volume"].CursorX.Interval = 1;
                chart1.ChartAreas["Volume"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Volume"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["Volume"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }
                // Only the Volume area's X scrollbar follows Enabled; no other area's scrollbar is
                // changed here.
                chart1.ChartAreas["Volume"].AxisX.ScrollBar.Enabled = Enabled;
                chart1.ChartAreas["Price"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["Price"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["Price"].CursorX.LineColor = cPaleColor;
                chart1.ChartAreas["Price"].CursorX.SelectionColor = cPaleColor;
                chart1.ChartAreas["Price"].CursorX.LineWidth = 2;
                chart1.ChartAreas["Price"].CursorX.Interval = 1;
                chart1.ChartAreas["Price"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["Price"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["Price"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }

                // The remaining areas repeat the Volume and Price setup exactly, so all areas zoom
                // and select in step.
                chart1.ChartAreas["chartArea3"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea3"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea3"].CursorX.LineColor = cPaleColor;
                chart1.ChartAreas["chartArea3"].CursorX.SelectionColor = cPaleColor;
                chart1.ChartAreas["chartArea3"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea3"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea3"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea3"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea3"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }
                chart1.ChartAreas["chartArea4"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea4"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea4"].CursorX.LineColor = cPaleColor;
                chart1.ChartAreas["chartArea4"].CursorX.SelectionColor = cPaleColor;
                chart1.ChartAreas["chartArea4"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea4"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea4"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea4"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea4"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }
                chart1.ChartAreas["chartArea5"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea5"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea5"].CursorX.LineColor = cPaleColor;
                chart1.ChartAreas["chartArea5"].CursorX.SelectionColor = cPaleColor;
                chart1.ChartAreas["chartArea5"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea5"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea5"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea5"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea5"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }
                chart1.ChartAreas["chartArea6"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea6"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea6"].CursorX.LineColor = cPaleColor;
                chart1.ChartAreas["chartArea6"].CursorX.SelectionColor = cPaleColor;
                chart1.ChartAreas["chartArea6"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea6"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea6"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea6"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea6"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }
                chart1.ChartAreas["chartArea7"].CursorX.IsUserEnabled = Enabled;
                chart1.ChartAreas["chartArea7"].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas["chartArea7"].CursorX.LineColor = cPaleColor;
                chart1.ChartAreas["chartArea7"].CursorX.SelectionColor = cPaleColor;
                chart1.ChartAreas["chartArea7"].CursorX.LineWidth = 2;
                chart1.ChartAreas["chartArea7"].CursorX.Interval = 1;
                chart1.ChartAreas["chartArea7"].AxisX.ScaleView.Zoomable = Enabled;
                if (_chartType == "I")
                {
                    chart1.ChartAreas["chartArea7"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
                }
                else
                {
                    chart1.ChartAreas["chartArea7"].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
                }

            }
            catch
            { }
        }

        /// <summary>
        /// To Assign Time durartion and data In to TimeSpan
        /// </summary>
        /// <param name="_time">To Specify Balance Time durartion for chart</param>
        /// <param name="timeIn">Specify the TimeDurartion In E.g Min,Hour,Day,Month any</param>
        private TimeSpan ConvertToTimeSpan(string _time, string timeIn)
        {
            // Stays zero unless a unit case assigns it, so an empty _time, an unknown unit or a
            // parse failure all return TimeSpan.Zero.
            TimeSpan ts = new TimeSpan();
            Int32 Value = 0;
            try
            {
                // Units up to Hour parse _time as a double, so "1.5" Hour gives 90 minutes. Day
                // parses as a double too, while Week and longer units parse as an integer.
                if (!String.IsNullOrEmpty(_time))
                {
                    switch (timeIn)
                    {
                        // "Tick" falls through to "Min" and is read as a count of minutes.
                        case "Min":
                        case "Tick":
                        ts = TimeSpan.FromMinutes(Convert.ToDouble(_time));
                        // TimeSpanEOD is set only by the Min, Tick and Hour cases; the day-based
                        // units leave its earlier value in place.
                        TimeSpanEOD = ts;
                        // Minute axis intervals are reset only when blnLoad is true. Interval 0
                        // then lets SetAxisInterval pick 15, 30 or 45 for duration "1" and unit
                        // "Min". For example, 300 Volume points give 30-minute labels.
                        if (blnLoad)
                        {
                            SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes);
                            SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes);
                           
                        }
                        break;
                        // Unlike Min, Hour always resets both X axes to hour intervals, whatever
                        // blnLoad holds.
                        case "Hour":
                        ts = TimeSpan.FromHours(Convert.ToDouble(_time));
                        TimeSpanEOD = ts;                         
                        SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours);
                        SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours, 0, System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours);
                        break;
                        // Day and longer units change neither TimeSpanEOD nor the axes; they only
                        // build the span.
                        case "Day":
                        ts = TimeSpan.FromDays(Convert.ToDouble(_time));
                        break;
                        // Longer units use fixed day counts, not calendar lengths: Week 7, Month
                        // 30, Qtr 90, Half 180 and Year 360. For example, "2" Month gives 60 days.
                        case "Week":
                        // Convert.ToInt32 rejects "1.5", so fractional weeks or longer units throw
                        // and end in the catch.
                        Value = 7 * Convert.ToInt32(_time);
                        ts = TimeSpan.FromDays(Convert.ToDouble(Value));
                        break;
                        case "Month":
                        Value = 30 * Convert.ToInt32(_time);
                        ts = TimeSpan.FromDays(Convert.ToDouble(Value));
                        break;
                        case "Qtr":
                        Value = 90 * Convert.ToInt32(_time);
                        ts = TimeSpan.FromDays(Convert.ToDouble(Value));
                        break;
                        case "Half":
                        Value = 180 * Convert.ToInt32(_time);
                        ts = TimeSpan.FromDays(Convert.ToDouble(Value));
                        break;
                        case "Year":
                        Value = 360 * Convert.ToInt32(_time);
                        ts = TimeSpan.FromDays(Convert.ToDouble(Value));
                        break;
                    }

                }
                // Reached with the span in place, or with zero when no case matched or _time was
                // empty.
                return ts;
            }
            catch
            {
                // Parse and TimeSpan overflow errors are thrown before ts is assigned, so this
                // path returns zero.
                return ts;
            }
        }

        /// <summary>
        /// To Set maximum and minimum axis interval for price and volume area
        /// </summary>
        /// <param name="axis">Axis of the applicable area</param>
        /// <param name="interval">difference between one markpoint to another</param>
        /// <param name="intervalType">Date interval it should be such as hour,Min or any</param>
        /// <param name="intervalOffset">Offset of the first interval</param>
        /// <param name="intervalOffsetType">Interval type of the offset</param>
        public void SetAxisInterval(System.Windows.Forms.DataVisualization.Charting.Axis axis, double interval,System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType intervalType,double intervalOffset,System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType intervalOffsetType)
        {
            // Picks the interval and then writes all four axis properties. An exception is
            // swallowed, leaving the axis as it was if the failure came before the writes.
            try
            {

                // With scaleBreak set, no override happens and the caller's interval is used
                // unchanged.
                if (!scaleBreak)
                {
                    // When a Volume series exists, its point count chooses the interval; otherwise
                    // the Price series count is used for a smaller set of combo choices.
                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                    {
                        // Overrides apply only to an axis named "X axis" and to exact combo text.
                        // They replace the number only; the interval type passed in is kept.
                        if (axis.Name == "X axis" && cboTimeDuration.Text == "1" && cboIn.Text == "Min")
                        {
                            // Under 100 and under 200 both give 15, so in effect under 200 gives
                            // 15, under 400 gives 30, and more gives 45.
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
                            // Exactly 1000 points matches neither test here, so the caller's
                            // interval is kept.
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
                            // Durations "5" and "10" Day get the same 90/180 split, but only when
                            // a Volume series exists.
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
                    else if (axis.Name == "X axis" && cboTimeDuration.Text == "1" && cboIn.Text == "Min")
                    {

                        // Without a Volume series, only "1" Min and "1" Day are overridden, with
                        // the same thresholds applied to the Price point count.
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
                
                // The interval and offset values, possibly overridden, are written together so the
                // axis never mixes an old type with a new interval.
                axis.Interval = interval;
                axis.IntervalType = intervalType;
                axis.IntervalOffset = intervalOffset;
                axis.IntervalOffsetType = intervalOffsetType;
               
            }
            catch { }
        }

        /// <summary>
        /// To Sort the BarData list values for EOD
        /// </summary>
        /// <param name="bars">Specify BarData</param>
        /// <param name="ts">Specify TimeSpan data</param>
        /// <returns>Sorted Dictionary value</returns>
        public Dictionary<double, BarData> GroupBarListForEOD(List<BarData> bars, TimeSpan ts)
        {
            // Walks the bars once and merges each into a bucket whose key is the bucket's end time
            // as an OLE Automation date. An empty list throws on bars[0] and returns null rather
            // than an empty dictionary.
            try
            {
                // The first bar's own time starts the first bucket, so buckets are aligned to the
                // data, not to clock boundaries.
                DateTime _min = bars[0].Date;
                Dictionary<double, BarData> _outDict = new Dictionary<double, BarData>();
                // Holds the bucket being filled; it is replaced each time a new bucket opens.
                BarData NewBar = new BarData();
                foreach (BarData barData in bars)
                {
                    // A bar at or past the current end opens the next bucket. For example, with a
                    // 7-day ts and bars on days 0 to 6, day 0 sets the end to day 7 and days 1 to
                    // 6 join it. Day 7 then opens the bucket ending on day 14.
                    if (barData.Date.ToOADate() >= _min.ToOADate())
                    {
                        NewBar = new BarData();
                        // Moves the end forward one step before the loop below, so a bar exactly
                        // on the old end starts a fresh bucket. Buckets are therefore half-open,
                        // from start up to but not including end.
                        _min = _min.Add(ts);

                        // A zero ts never moves _min, so the loop is skipped and a bar later than
                        // _min is dropped by the test below.
                        while (barData.Date > _min && ts > TimeSpan.Zero)
                        {
                            _min = _min.Add(ts);
                        }
                    }
                    // Always true after the step above with ts > 0, since _min was moved past the
                    // bar. Bars earlier than the open bucket also land here and merge into it.
                    if (barData.Date.ToOADate() <= _min.ToOADate())
                    {
                        // The first bar placed in a bucket seeds its open, high and low prices and
                        // its date. The empty placeholder added here is overwritten at the end of
                        // this block.
                        if (!_outDict.ContainsKey(_min.ToOADate()))
                        {
                            _outDict.Add(_min.ToOADate(), new BarData());
                            NewBar.Date = barData.Date;
                            NewBar.OpenPrice = barData.OpenPrice;
                            NewBar.HighPrice = barData.HighPrice;
                            NewBar.LowPrice = barData.LowPrice;
                        }

                        // High and low widen with each bar's own high and low, unlike the candle
                        // grouping, which uses close prices.
                        if (NewBar.LowPrice > barData.LowPrice) NewBar.LowPrice = barData.LowPrice;
                        if (NewBar.HighPrice < barData.HighPrice) NewBar.HighPrice = barData.HighPrice;

                        // Close always comes from the latest bar, so in compare mode the
                        // percentage below is taken again from the raw close each time, not from
                        // the previous percentage.
                        NewBar.ClosePrice = barData.ClosePrice;

                        // In compare mode the close becomes the change from bucket open to latest
                        // close, via PercentageChange, rounded to four decimal places.
                        if (isCompareChart)
                        {
                            NewBar.ClosePrice = Math.Round(PercentageChange(NewBar.OpenPrice, NewBar.ClosePrice),4);
                        }

                        // NewBar starts at zero volume, so the first bar's volume is counted once
                        // here. The candle grouping does the same, seeding Volume at zero.
                        NewBar.Volume = NewBar.Volume + barData.Volume;
                        // The stored date is the latest merged bar's own time, not the bucket end
                        // used as the key.
                        NewBar.Date = barData.Date;
                        // Writing back on every bar keeps the entry current even when a bucket
                        // holds a single bar.
                        _outDict[_min.ToOADate()] = NewBar;
                    }

                }
                return _outDict;

            }
            catch (Exception)
            {
                // Any failure discards all grouped data and returns null, so callers must handle
                // null as well as an empty result.
                return null;
            }
        }

        /// <summary>
        /// To Sort the BarData list values for Candle
        /// </summary>
        /// <param name="bars">Specify BarData</param>
        /// <param name="ts">Specify TimeSpan data</param>
        /// <returns>Sorted Dictionary value</returns>
        public Dictionary<double, BarData> GroupBarListForCandle(List<BarData> bars, TimeSpan ts)
        {
            // Built before the try so that an exception, which is logged below, still returns the
            // buckets made so far.
            Dictionary<double, BarData> _outDict = new Dictionary<double, BarData>();
            BarData NewBar = new BarData();
            try
            {
                // An empty list gives an empty dictionary, not null as in the EOD grouping.
                if (bars.Count > 0)
                {
                    DateTime _min = bars[0].Date;
                    // Drops the seconds of the first bar's time so buckets begin on a whole
                    // minute; milliseconds are not removed. For example, with a 5-minute ts, a
                    // first bar at 10:15:30 gives a start of 10:15:00 and a first bucket ending at
                    // 10:20:00.
                    _min = _min.AddSeconds((-1) * (_min.Second));
                    foreach (var barData in bars)
                    {
                        // Same half-open buckets as the EOD grouping. A bar exactly at 10:20:00
                        // opens the bucket ending at 10:25:00.
                        if (barData.Date.ToOADate() >= _min.ToOADate())
                        {
                            NewBar = new BarData();
                            _min = _min.Add(ts);

                            // Skips empty intervals so a bar after a gap lands in the bucket that
                            // contains it.
                            while (barData.Date.ToOADate() > _min.ToOADate())
                            {
                                _min = _min.Add(ts);
                                // Only hours, minutes and seconds are checked. A zero span
                                // therefore stops after one step instead of looping forever, and a
                                // whole-day span also stops after one step per bar.
                                if (ts.Hours == 00 && ts.Minutes == 00 && ts.Seconds == 00)
                                    break;
                            }

                        }
                        // Bars earlier than the open bucket end also fall in here and merge into
                        // it.
                        if (barData.Date.ToOADate() <= _min.ToOADate())
                        {
                            // Keyed by DateTime.ToBinary of the bucket end, widened to double.
                            // These keys differ in kind from the EOD grouping's OLE Automation
                            // date keys.
                            if (!_outDict.ContainsKey(_min.ToBinary()))
                            {
                                _outDict.Add(_min.ToBinary(), new BarData());
                                // The candle is stamped with its bucket end, not with a bar's
                                // time.
                                NewBar.Date = _min;
                                NewBar.OpenPrice = barData.OpenPrice;
                                NewBar.HighPrice = barData.HighPrice;
                                NewBar.LowPrice = barData.LowPrice;
                                // Volume is seeded at zero here and added below, so the first
                                // bar's volume counts once in each candle.
                                NewBar.Volume = 0;
                            }
                            else
                            {
                                // Later bars update the candle from their close price only. Any
                                // price still zero is filled from the close rather than kept as
                                // zero.
                                if (NewBar.OpenPrice == 0) NewBar.OpenPrice = barData.ClosePrice;
                                if (NewBar.LowPrice == 0)
                                    NewBar.LowPrice = barData.ClosePrice;
                                else if (NewBar.LowPrice > barData.ClosePrice)
                                    NewBar.LowPrice = barData.ClosePrice;

                                if (NewBar.HighPrice == 0)
                                    NewBar.HighPrice = barData.ClosePrice;
                                else if (NewBar.HighPrice < barData.ClosePrice)
                                    NewBar.HighPrice = barData.ClosePrice;

                            }

                            // Close follows the latest bar; in compare mode it is replaced below
                            // by the percentage change from the candle open.
                            NewBar.ClosePrice = barData.ClosePrice;

                            if (isCompareChart)
                            {
                                NewBar.ClosePrice = Math.Round(PercentageChange(NewBar.OpenPrice, NewBar.ClosePrice),4);
                            }
                            // Volume adds up over all bars in the candle, starting from the zero
                            // set when the bucket opened.
                            NewBar.Volume = NewBar.Volume + barData.Volume;
                            // Written back after every bar so the dictionary always holds the
                            // candle's latest state.
                            _outDict[_min.ToBinary()] = NewBar;
                        }
                        // After the loop, pDateTime holds the end of the last bucket reached.
                        pDateTime = _min;
                    }
                }
            }

            catch (Exception ex)
            {
                // The error is logged and not rethrown, so callers get whatever buckets were built
                // before the failure.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("GroupBarListForCandle: " + ex.Message);
            }
            return _outDict;

        }
        #endregion

        #region Events
        /// <summary>
        /// To Trigger events when user change the drop down value
        /// </summary>
        private void cboChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the chart for the chosen style: clears points, sets the series type,
            // rebinds data, refills the unit combo and requests runtime data again. The flags are
            // restored at the end or in the catch.
            try
            {
                // Ignored until blnLoad is set, so changes made during setup do not rebuild the
                // chart.
                if (!blnLoad) return;
                // These flags mark a style switch in progress and pause live updates. Both are
                // reset at the end or on an exception, but an early return leaves them set.
                blnChartType = true;
                blnRuntimeUpdate = false;
                // Points are cleared by position: index 0, plus index 1 only when a series named
                // Volume exists.
                chart1.Series[0].Points.Clear();
                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                {
                    chart1.Series[1].Points.Clear();
                }
                // Markers on every series are hidden, whatever the chosen style.
                for (int i = 0; i < chart1.Series.Count; i++)
                {
                    chart1.Series[i].MarkerSize = 0;
                }
                // Candle and Bar-OHLC rebind through bindMainList; Line and Mountain rebind
                // through bindLineList. Any other text leaves the series cleared and not rebound.
                if (cboChartType.Text == "Candle")
                {
                    chart1.Series["Price"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Candlestick;
                    chart1.Series["Price"].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                    bindMainList();
                }
                else if (cboChartType.Text == "Line")
                {
                    chart1.Series["Price"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    bindLineList();
                }
                else if (cboChartType.Text == "Bar-OHLC")
                {
                    // Bar-OHLC uses the Stock chart type, drawn in green.
                    chart1.Series["Price"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Stock;
                    chart1.Series["Price"].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                    chart1.Series["Price"].Color = Color.Green;
                    bindMainList();
                }
                else if (cboChartType.Text == "Mountain")
                {
                    // Mountain is an Area series filled green.
                    chart1.Series["Price"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
                    chart1.Series["Price"].Color = Color.Green;
                    bindLineList();
                }
                
                // The unit choices depend on both the data kind and the style. Intraday Line and
                // Mountain also offer Tick; intraday Candle and Bar-OHLC offer only Min and Hour.
                // Intraday resets to "1" Min; other charts offer Day to Year and reset to Day.
                if (_chartType == "I")
                {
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
                    // The duration combo is left as it was for non-intraday charts; only the unit
                    // resets to Day.
                    cboIn.Items.Clear();
                    cboIn.Items.Add("Day");
                    cboIn.Items.Add("Week");
                    cboIn.Items.Add("Month");
                    cboIn.Items.Add("Qtr");
                    cboIn.Items.Add("Half");
                    cboIn.Items.Add("Year");
                    cboIn.Text = "Day";
                }
                // When blnOpenChart is set, runtime data is not requested again here.
                if (blnOpenChart) return;
                blnRuntimeUpdate = false;
                // Requests data again for the first request entry using the duration text set
                // above.
                FillRunTimeData(request[0], cboTimeDuration.Text);
                // Indicators can be added only when cboFiveDayData reads exactly "0".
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
                // Clearing blnChartType and setting blnRuntimeUpdate again resumes live updates
                // after the rebuild.
                blnChartType = false;
                blnRuntimeUpdate = true;
            }
            catch (Exception ex)
            {
                // The failure is logged and blnChartType cleared so later switches are not
                // blocked.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("cboChartType_SelectedIndexChanged: " + ex.Message);
                blnChartType = false;
                // Live updates restart only when the chart is not in the blnOpenChart state,
                // matching the normal path, which returns early in that state.
                if (!blnOpenChart) blnRuntimeUpdate = true;
            }
        }
        #endregion
    }

}
