/*
 * Handles zooming, scrolling and display settings of the stock chart, and saves, loads or deletes
 * a default template. Each mouse-wheel zoom-in pushes a snapshot of the X and Y ranges and candle
 * widths onto listForZooming. Wheel-out steps back to the previous snapshot, and ResetZoom clears
 * the list and restores the full view. The blnZoomWithWheel flag tells chart1_AxisViewChanged
 * whether a view change came from the wheel. Candle widths live in the PixelPointWidth attribute
 * of the Price and Volume series, and cursor line widths are kept equal to them. A template is one
 * '#'-separated line that SaveAsDefaultTemplate_Click writes to a chosen file and to
 * MSdefault.sct, which LoadDefaultTemplate reads back and RemoveDefaultTemplate_Click deletes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.Framework.BusinessLayer;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.Framework.BusinessLayer.Interfaces;
using EltaDor.Framework.Interfaces;
using Microsoft.Win32;
using System.IO;
using System.Collections.Generic;
using EltaDor.UI.Forms.Base;
using System.Windows.Forms.DataVisualization.Charting;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        #region UI Events..

        #region Zooming

        /// <summary>
        /// Resets Zoom
        /// </summary>
        private void ResetZoom()
        {
            // Any exception ends the reset silently in the empty catch, and the steps already done
            // stay in place.
            try
            {
                // Nothing changes until blnLoad is set, so a reset before the chart is loaded
                // leaves every axis and width as it is.
                if (blnLoad)
                {
                    for (int iIndex = 0; iIndex < chart1.ChartAreas.Count; iIndex++)
                    {
                        // ZoomReset(0) drops every stored view of the axis, which returns the X
                        // axis and the Y2 axis of each area to their full range.
                        chart1.ChartAreas[iIndex].AxisX.ScaleView.ZoomReset(0);
                        chart1.ChartAreas[iIndex].AxisY2.ScaleView.ZoomReset(0);

                    }
                    // With the snapshot list empty, the next wheel-out finds fewer than two
                    // entries and calls this method again instead of stepping back.
                    listForZooming.Clear();
                    // The reset puts CandleWidth back to the candle size set under Scale Break, or
                    // to 2, the same floor that wheel-out keeps.
                    CandleWidth = Math.Max(ConfigurationService.CandleSize, 2);
                    // Intraday ("I") charts pass a zero interval in minutes for one X axis: the
                    // Volume area's when the Volume series exists, otherwise the Price area's.
                    // Other chart types pass a 180-day interval for both X axes and NaN with Auto
                    // for the price Y2 axis.
                    if (_chartType == "I")
                    {
                        // The Volume check relies on FindByName returning null for a missing
                        // series, and Contains rejects null, so these lines run only while the
                        // Volume series is present.
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            SetAxisInterval(this.chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                        else
                            SetAxisInterval(this.chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);

                    }
                    else
                    {
                        SetAxisInterval(this.chart1.ChartAreas["Volume"].AxisX, 180, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                        SetAxisInterval(this.chart1.ChartAreas["Price"].AxisX, 180, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                        SetAxisInterval(this.chart1.ChartAreas["Price"].AxisY2, 0, DateTimeIntervalType.Number, double.NaN, DateTimeIntervalType.Auto);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            this.chart1.Series["Volume"]["PixelPointWidth"] = "3";
                    }


                    // Widths are written as strings into the series attribute. The wheel handler
                    // later reads them back with Convert.ToInt32.
                    chart1.Series["Price"]["PixelPointWidth"] = CandleWidth.ToString();
                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        chart1.Series["Volume"]["PixelPointWidth"] = CandleWidth.ToString();

                    // Each area's cursor line width is set to the candle width, the same pairing
                    // the wheel handler keeps.
                    chart1.ChartAreas["Price"].CursorX.LineWidth = CandleWidth;
                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        chart1.ChartAreas["Volume"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea3"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea4"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea5"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea6"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea7"].CursorX.LineWidth = CandleWidth;

                    // The Price area's X minimum is copied to the Volume area and to chartArea3
                    // through chartArea7, so all stacked areas start at the same X value after the
                    // reset.
                    chart1.ChartAreas["Volume"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                    chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                    // Clearing the flag lets chart1_AxisViewChanged again clear widths and
                    // intervals when the user changes the view.
                    blnZoomWithWheel = false;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// A negative Delta steps back one zoom level, a positive Delta zooms in around the mouse,
        /// and zero does neither. Any exception is swallowed by the empty catch.
        /// </summary>
        private void chart1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                double ViewMinimum;
                double ViewMaximum;
                double StartZoomPos = 0;
                double EndZoomPos = 0;
                double StartZoomPosY = 0;
                double EndZoomPosY = 0;

                // With fewer than two snapshots there is no earlier level to return to, so the
                // whole view resets.
                if (e.Delta < 0)
                {
                    if (listForZooming.Count < 2)
                    {
                        ResetZoom();
                    }
                    else
                    {

                        // CandleWidth drops by 1 for daily or gap-free charts and by 2 otherwise,
                        // and never goes below 2. This only moves the counter used by the next
                        // zoom-in. The widths drawn here come from the snapshot.
                        if (CandleWidth > 2)
                        {
                            CandleWidth = CandleWidth - ((_chartType == "D" || RemoveGapCheckBox.Checked) ? 1 : 2);
                        }
                        if (CandleWidth < 2)
                        {
                            CandleWidth = 2;
                        }
                        // The second-last snapshot is the level before the current one, and only
                        // the first area's X view is zoomed to it. Example: with snapshots [A, B,
                        // C], this shows B's range and widths, then removes C.
                        StartZoomPos = listForZooming[listForZooming.Count - 2].StartZoomPos;
                        EndZoomPos = listForZooming[listForZooming.Count - 2].EndZoomPos;
                        this.chart1.ChartAreas[0].AxisX.ScaleView.Zoom(StartZoomPos, EndZoomPos);

                        this.chart1.Series["Price"]["PixelPointWidth"] = listForZooming[listForZooming.Count - 2].CandleWidth.ToString();
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            this.chart1.Series["Volume"]["PixelPointWidth"] = listForZooming[listForZooming.Count - 2].CandleWidth.ToString();

                        this.chart1.ChartAreas["Price"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            this.chart1.ChartAreas["Volume"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        // Y2 is restored only when Y-axis zoom is checked, even though every
                        // snapshot holds a Y range.
                        if (YAxisZoomtoolStripCheckBox.Checked)
                        {
                            StartZoomPosY = listForZooming[listForZooming.Count - 2].StartZoomPosY;
                            EndZoomPosY = listForZooming[listForZooming.Count - 2].EndZoomPosY;
                            this.chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(StartZoomPosY, EndZoomPosY);
                        }
                        this.chart1.ChartAreas["chartArea3"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        this.chart1.ChartAreas["chartArea4"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        this.chart1.ChartAreas["chartArea5"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        this.chart1.ChartAreas["chartArea6"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        this.chart1.ChartAreas["chartArea7"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;

                        // Popping leaves the restored level on top. When only one snapshot would
                        // remain it is dropped too. From [A, B] the view goes to A and the list
                        // empties, so the next wheel-out runs ResetZoom.
                        listForZooming.RemoveAt(listForZooming.Count - 1);
                        if (listForZooming.Count == 1)
                        {
                            listForZooming.Clear();
                        }
                    }
                }
                // Zoom-in is capped at 12 stored levels for daily ("D") charts and 6 for all
                // others. At the cap the wheel does nothing.
                if (e.Delta > 0)
                {
                    if (_chartType == "D")
                    {
                        if(listForZooming.Count ==  12)
                            return;
                    }
                    else if (listForZooming.Count == 6)
                        return;
                    // Set before zooming so chart1_AxisViewChanged returns early and does not
                    // clear the widths set below.
                    blnZoomWithWheel = true;
                    ViewMinimum = Convert.ToDouble(string.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString());
                    ViewMaximum = Convert.ToDouble(string.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum).ToString());

                    // The new X window is half the current width, centred on the value under the
                    // mouse. Example: a view of 0 to 100 with the mouse at 40 gives 40 - 25 = 15
                    // to 40 + 25 = 65. Each bound is rounded to two decimals by formatting and
                    // parsing it again.
                    StartZoomPos = Convert.ToDouble(string.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (ViewMaximum - ViewMinimum) / 4).ToString());
                    EndZoomPos = Convert.ToDouble(string.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (ViewMaximum - ViewMinimum) / 4).ToString());
                    this.chart1.ChartAreas[0].AxisX.ScaleView.Zoom(StartZoomPos, EndZoomPos);

                    // The Y2 window is worked out the same way from the mouse Y position. It is
                    // stored in the snapshot even when Y zoom is off, so a later wheel-out can
                    // apply it if the box is checked by then.
                    double ViewMinimum2 = this.chart1.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                    double ViewMaximum2 = this.chart1.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;

                    StartZoomPosY = Convert.ToDouble(string.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) - (ViewMaximum2 - ViewMinimum2) / 4).ToString());
                    EndZoomPosY = Convert.ToDouble(string.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) + (ViewMaximum2 - ViewMinimum2) / 4).ToString());
                    if (YAxisZoomtoolStripCheckBox.Checked)
                    {
                        this.chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(StartZoomPosY , EndZoomPosY );
                    }

                    // An interval of 0 lets the chart pick X-axis label spacing in each area for
                    // the narrower view.
                    chart1.ChartAreas["Price"].AxisX.Interval = 0;
                    chart1.ChartAreas["Volume"].AxisX.Interval = 0;
                    chart1.ChartAreas["chartArea3"].AxisX.Interval = 0;
                    chart1.ChartAreas["chartArea4"].AxisX.Interval = 0;
                    chart1.ChartAreas["chartArea5"].AxisX.Interval = 0;
                    chart1.ChartAreas["chartArea6"].AxisX.Interval = 0;
                    chart1.ChartAreas["chartArea7"].AxisX.Interval = 0;

                    // Daily and gap-free charts grow CandleWidth by 1 per step, and the drawn
                    // width grows by an amount that depends on the band CandleWidth falls in.
                    // Example, from a reset at 2 with drawn width 2: steps to 3 and 4 keep 2, then
                    // 5 gives 5, 6 gives 8, 7 gives 11, 8 gives 21, 9 gives 31 and 10 gives 71.
                    if (_chartType == "D" || RemoveGapCheckBox.Checked)
                    {
                        CandleWidth = CandleWidth + 1;
                        if (CandleWidth >= 1 && CandleWidth < 5)
                        {
                            // Below 5 the width is only rewritten as a whole number. An attribute
                            // that was set to null reads as 0 through Convert.ToInt32.
                            chart1.Series["Price"]["PixelPointWidth"] = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]).ToString();
                        }
                        else if (CandleWidth >= 5 && CandleWidth < 8)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 3).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 3).ToString();
                        }
                        else if (CandleWidth >= 8 && CandleWidth < 10)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 10).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 10).ToString();
                            
                        }
                        else if (CandleWidth >= 10 && CandleWidth < 16)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 40).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 40).ToString();

                        }
                        else
                        {
                            // From 16 upward the drawn width is CandleWidth itself rather than a
                            // step added to the current width.
                            chart1.Series["Price"]["PixelPointWidth"] = CandleWidth.ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = CandleWidth.ToString();
                        }

                        // The Price and Volume cursor widths both follow the Price series width.
                        // The Volume area takes the Price value, not its own.
                        chart1.ChartAreas["Price"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            chart1.ChartAreas["Volume"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);

                    }
                   
                    else
                    {
                        // Intraday charts with gaps grow CandleWidth by 2, and only the values 8,
                        // 10, 12 and 14 add a step; any other value sets the width to CandleWidth.
                        // Example from 2: 4 gives 4, 6 gives 6, 8 gives 16, 10 gives 31, 12 gives
                        // 51 and 14 gives 81, the sixth and last allowed level. An odd starting
                        // CandleWidth never matches a step.
                        CandleWidth = CandleWidth + 2;
                        if (CandleWidth == 8)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 10).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 10).ToString();
                            
                        }

                        else if (CandleWidth == 10)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 15).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 15).ToString();

                        }
                        else if (CandleWidth == 12)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 20).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 20).ToString();

                        }
                        else if (CandleWidth == 14)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 30).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 30).ToString();
                            
                        }

                        else
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = CandleWidth.ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                                chart1.Series["Volume"]["PixelPointWidth"] = CandleWidth.ToString();
                        }

                        chart1.ChartAreas["Price"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            chart1.ChartAreas["Volume"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    }
                    
                    // The remaining areas take the final Price width, so every cursor line matches
                    // it.
                    chart1.ChartAreas["chartArea3"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea4"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea5"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea6"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea7"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);

                    // The snapshot stores the drawn pixel width (not CandleWidth), the cursor
                    // width and both ranges, and wheel-out restores from these fields.
                    // CandleHeight reads PixelPointHeight, which gives 0 when that attribute is
                    // unset.
                    objZoomData.StartZoomPos = StartZoomPos;
                    objZoomData.EndZoomPos = EndZoomPos;
                    objZoomData.CandleWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    objZoomData.LineWidth = chart1.ChartAreas["Price"].CursorX.LineWidth;
                    objZoomData.StartZoomPosY = StartZoomPosY;
                    objZoomData.EndZoomPosY = EndZoomPosY;
                    objZoomData.CandleHeight = Convert.ToInt32(chart1.Series["Price"]["PixelPointHeight"]);

                    // The added entry becomes the top level that the next wheel-out pops.
                    listForZooming.Add(objZoomData);

                }
            }
            catch
            {
            }
        }

        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            try
            {

                // Wheel zooms keep the widths they chose. Any other view change, such as a scroll
                // or a selection zoom, falls through.
                if (blnZoomWithWheel)
                {
                    return;
                }
                // Nulling the attribute drops the fixed candle width for the new view, and later
                // Convert.ToInt32 reads of it give 0. Label intervals return to automatic in every
                // area.
                chart1.Series["Price"]["PixelPointWidth"] = null;
                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                    chart1.Series["Volume"]["PixelPointWidth"] = null;
                chart1.ChartAreas["Price"].AxisX.Interval = 0;
                chart1.ChartAreas["Volume"].AxisX.Interval = 0;
                chart1.ChartAreas["chartArea3"].AxisX.Interval = 0;
                chart1.ChartAreas["chartArea4"].AxisX.Interval = 0;
                chart1.ChartAreas["chartArea5"].AxisX.Interval = 0;
                chart1.ChartAreas["chartArea6"].AxisX.Interval = 0;
                chart1.ChartAreas["chartArea7"].AxisX.Interval = 0;

            }
            catch
            {
            }

        }

        /// <summary>
        /// The menu entry and the toolbar button both route to ResetZoom, which does nothing until
        /// blnLoad is set.
        /// </summary>
        private void ResetZoomtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ResetZoom();
        }

        #endregion

        /// <summary>
        /// Left and Right scroll the Price area's X view by a large step, and Home and End jump to
        /// the first and last part of the data. No other area is scrolled here.
        /// </summary>
        private void chart1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                this.chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.LargeIncrement);
            }
            if (e.KeyCode == Keys.Left)
            {
                this.chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.LargeDecrement);
            }
            if (e.KeyCode == Keys.Home)
            {
                this.chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.First);
            }
            if (e.KeyCode == Keys.End)
            {
                this.chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.Last);
            }
        }

        /// <summary>
        /// Returning false for Left and Right keeps the form from using them to move focus, so they
        /// reach the control's KeyDown handling. Every other key gets the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                return false;
            }
                
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// OpenIndicator runs when the drop-down closes only while isEnterEventRaised is false, and
        /// cboIndicatorList_Enter sets it to false.
        /// </summary>
        private void cboIndicatorList_DropDownClosed(object sender, EventArgs e)
        {
            if (!isEnterEventRaised)
            {
                isEnterEventRaised = false;
                OpenIndicator();
            }
        }

        /// <summary>
        /// Pressing Tab in the price-style box opens the indicator list.
        /// </summary>
        private void cboPriceStyle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                cboIndicatorList.DroppedDown = true;
            }
        }

        private void toolStripResetZoom_Click(object sender, EventArgs e)
        {
            ResetZoom();
        }

        private void cboIndicatorList_Enter(object sender, EventArgs e)
        {
            isEnterEventRaised = false;
        }

        private void MoveCursor()
        {
        }

        /// <summary>
        /// Each click toggles the scale break on the Y2 axis of the area at index 1. The wave
        /// style, red line, spacing, width and threshold are reapplied whether the break is turning
        /// on or off.
        /// </summary>
        private void btnScaleSet_Click(object sender, EventArgs e)
        {
            try
            {
                this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.Enabled = !this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.Enabled;
                this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Wave;
                this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.Spacing = 2;
                this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.LineWidth = 2;
                this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.LineColor = Color.Red;
                this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.CollapsibleSpaceThreshold = 25;
                this.chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.StartFromZero = StartFromZero.Auto;    
            }
            catch
            {
            }
        }

        private void SaveAsDefaultTemplate_Click(object sender, EventArgs e)
        {
            try
            {

                // The templates folder is created if it is missing, so the dialog can open there.
                string SAVED_CHARTFILESLOCATION = ConfigurationService.GetSavedTemplatesFolder();
                DirectoryInfo dirInfo = new DirectoryInfo(SAVED_CHARTFILESLOCATION);
                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                }
                
                SaveFileDialog objWindow = new SaveFileDialog();

                objWindow.Filter = "Stock Chart Files|*.sct";
                objWindow.InitialDirectory = SAVED_CHARTFILESLOCATION;
                objWindow.RestoreDirectory = true;

                if (objWindow.ShowDialog() == DialogResult.OK)
                {
                    // Text after the last dot is cut and .sct is appended again, so the written
                    // name always ends in .sct.
                    objWindow.FileName = objWindow.FileName.Substring(0, objWindow.FileName.LastIndexOf('.'));
                    // The same record is also written to MSdefault.sct beside the executable,
                    // which LoadDefaultTemplate reads.
                    string strPathforMSDef = System.Windows.Forms.Application.StartupPath + "\\MSdefault.sct";
                    string strPathAndFile = objWindow.FileName + ".sct";
                    string strIn = cboIn.Text;
                    // A non-numeric duration or offset throws here, and the catch below ends the
                    // save with no file written and a message.
                    int intDuration = Convert.ToInt32(cboTimeDuration.Text);
                    string stStyle = cboPriceStyle.Text;
                    string strChartType = cboChartType.Text;

                    int intBackColor = this.clrBtnBack.Color.ToArgb();
                    int intForeColor = this.clrBtnFore.Color.ToArgb();

                    string strIndicators = "";
                    bool volume = false;
                    int iOffSet = Convert.ToInt32(this.cboFiveDayData.Text);
                    // Series 0 is skipped. Each later series carrying a TempIndicator tag adds its
                    // name, period, standard and ARGB colour joined by commas, and entries are
                    // joined with '$'. Example: two tagged series give
                    // "name1,20,2,-65536$name2,50,2,-16776961".
                    for (int iIndx = 1; iIndx < chart1.Series.Count; iIndx++)
                    {

                        // A tag of another type makes the cast throw, and the catch reports a
                        // failed save.
                        TempIndicator info = (TempIndicator)chart1.Series[iIndx].Tag;
                        if (info != null)
                        {
                            string strKey = info.IndicatorName + "," + info.Period + "," + info.Standrad + "," + info.objColor.ToArgb();
                            if (strIndicators != "")
                            {
                                strIndicators = strIndicators + "$" + strKey;
                            }
                            else
                            {
                                strIndicators = strKey;
                            }
                        }
                        // The volume flag becomes True when any series after the first is named
                        // Volume.
                        if (chart1.Series[iIndx].Name == "Volume")
                            volume = true;
                    }
                    // The record has nine '#'-separated fields in this order: interval text,
                    // duration, price style, chart type, back ARGB, fore ARGB, indicators, volume
                    // flag and offset. LoadDefaultTemplate reads them back by these indexes.
                    string strTipContent = strIn + "#" + intDuration + "#" + stStyle + "#" + strChartType + "#" + intBackColor + "#" + intForeColor + "#" + strIndicators + "#" + volume + "#" + iOffSet;
                    using (StreamWriter objWriter = new StreamWriter(strPathAndFile))
                    {

                        // WriteLine ends the record with a newline, which lands on the offset
                        // field, and the loader strips "\r\n" from it.
                        objWriter.WriteLine(strTipContent);
                        objWriter.Close();
                        objWriter.Dispose();
                    }
                    using (StreamWriter objWriter = new StreamWriter(strPathforMSDef))
                    {

                        objWriter.WriteLine(strTipContent);
                        objWriter.Close();
                        objWriter.Dispose();
                    }
                    objWindow.Dispose();

                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage("Template could not be saved: " + ex.Message, "Save Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadDefaultTemplate()
        {
            try
            {
                string strFileContent = "";
                string strPath = System.Windows.Forms.Application.StartupPath + "\\MSdefault.sct";
                // The remove-template menu item is enabled only when MSdefault.sct exists and
                // disabled otherwise.
                if (File.Exists(strPath))
                {
                    contextMenuStrip1.Items["RemoveDefaultTemplate"].Enabled = true;
                 
                    //Apply back color  and fore color
                    using (StreamReader objReader = new StreamReader(strPath))
                    {
                        strFileContent = objReader.ReadToEnd();
                        objReader.Close();
                        objReader.Dispose();
                    }
                    // Splitting on '#' recovers the nine fields written by
                    // SaveAsDefaultTemplate_Click.
                    String[] parts = strFileContent.Split(new Char[] { '#' });
                    bool vol = false;

                    // More than six fields applies the settings, but index 8 is read here too. A
                    // record of seven or eight fields therefore throws into the empty catch after
                    // the chart type and interval are set, and no indicators load.
                    if (parts.Length > 6)
                    {
                        this.cboChartType.Text = parts[3];
                        this.cboIn.Text = parts[0];
                        this.cboFiveDayData.Text = parts[8].Replace("\r\n", "");
                        this.cboTimeDuration.Text = parts[1];
                        this.cboPriceStyle.Text = parts[2];
                        // The back colour goes to its button, the chart and the details panel. The
                        // fore colour goes to its button and the details panel, and to other
                        // controls through fillForeColor below.
                        this.clrBtnBack.Color = Color.FromArgb(Convert.ToInt32(parts[4]));
                        this.chart1.BackColor = Color.FromArgb(Convert.ToInt32(parts[4]));
                        this.objChartDetails.BackColor = this.clrBtnBack.Color;
                        this.clrBtnFore.Color = Color.FromArgb(Convert.ToInt32(parts[5]));
                        vol = Convert.ToBoolean(parts[7]);
                        this.objChartDetails.ForColor = this.clrBtnFore.Color;
                    }
                    // Each '$' entry with at least two comma fields becomes an indicator, though
                    // index 3 is read, so it needs four. An empty indicator field splits into one
                    // empty entry and is skipped. The stored name loses its last character before
                    // it is passed to AddIndicator.
                    string Indicators = parts[6];
                    foreach (string str in Indicators.Split(new Char[] { '$' }))
                    {
                        string[] strIndi = str.Split(new Char[] { ',' });
                        if (strIndi.Length > 1)
                        {
                            Color selColor = Color.FromArgb(Convert.ToInt32(strIndi[3]));
                            string Indicator = strIndi[0].Substring(0, strIndi[0].Length - 1);
                            AddIndicator(Indicator, strIndi[1], selColor, strIndi[2],0);
                        }
                    }

                    // A template saved without volume removes the Volume series and lays out the
                    // areas through ChartAreaPositionWithoutVolume. That method receives the
                    // remaining series count minus one, as text.
                    if (!vol)
                    {
                        chart1.Series.Remove(chart1.Series.FindByName("Volume"));
                        ChartAreaPositionWithoutVolume((chart1.Series.Count - 1).ToString());    
                    }
                    fillForeColor(this.clrBtnFore.Color);
                    // Timer t1 gets a one-second interval and the t1_Tick handler, then starts, on
                    // each load that finds the template file.
                    t1.Interval = 1000;
                    t1.Tick += new EventHandler(t1_Tick);
                    t1.Start();
                }
                else
                {
                    contextMenuStrip1.Items["RemoveDefaultTemplate"].Enabled = false;
                }
            }
            catch
            {
            }
        }

      
        /// <summary>
        /// Deleting MSdefault.sct makes later loads skip the template, and its menu item is
        /// disabled. With no file present nothing happens.
        /// </summary>
        private void RemoveDefaultTemplate_Click(object sender, EventArgs e)
        {
            string strPath = System.Windows.Forms.Application.StartupPath;
            string strFile = strPath +"\\MSdefault.sct";
            if (File.Exists(strFile))
            {
                File.Delete(strFile);
                contextMenuStrip1.Items["RemoveDefaultTemplate"].Enabled = false;
            }
        }

        /// <summary>
        /// The 3D view applies only to the Volume area and only for the Standard price style, with
        /// no rotation and a 10 degree tilt. The style box is locked while 3D is on and unlocked
        /// when it goes off, whatever the style.
        /// </summary>
        private void chart3DView_CheckStateChanged(object sender, EventArgs e)
        {
            if (cboPriceStyle.Text == "Standard")
            {
                chart1.ChartAreas["Volume"].Area3DStyle.Enable3D = chart3DView.Checked;
                chart1.ChartAreas["Volume"].Area3DStyle.Rotation = 0;
                chart1.ChartAreas["Volume"].Area3DStyle.Inclination = 10;
            }
            cboPriceStyle.Enabled = !chart3DView.Checked;
        }

        /// <summary>
        /// Solid, Dash dot and Dot apply to the Price series when the chart type is Line, and to
        /// the series named by lblindicatorDetails.Tag when that tag is set. Any other text changes
        /// nothing, and an unknown series name ends in the empty catch.
        /// </summary>
        private void cboLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboChartType.Text == "Line")
                {
                    if (cboLineStyle.Text == "Solid")
                    {
                        chart1.Series["Price"].BorderDashStyle = ChartDashStyle.Solid;
                    }
                    else if (cboLineStyle.Text == "Dash dot")
                    {
                        chart1.Series["Price"].BorderDashStyle = ChartDashStyle.DashDot;
                    }
                    else if (cboLineStyle.Text == "Dot")
                    {
                        chart1.Series["Price"].BorderDashStyle = ChartDashStyle.Dot;
                    }
                }
                if (lblindicatorDetails.Tag != null && lblindicatorDetails.Tag != (object)"")
                {
                    if (cboLineStyle.Text == "Solid")
                    {
                        chart1.Series[lblindicatorDetails.Tag.ToString()].BorderDashStyle = ChartDashStyle.Solid;
                    }
                    else if (cboLineStyle.Text == "Dash dot")
                    {
                        chart1.Series[lblindicatorDetails.Tag.ToString()].BorderDashStyle = ChartDashStyle.DashDot;
                    }
                    else if (cboLineStyle.Text == "Dot")
                    {
                        chart1.Series[lblindicatorDetails.Tag.ToString()].BorderDashStyle = ChartDashStyle.Dot;
                    }
                }
            }
            catch
            {
            }
        }
      
        #endregion
    }
}
