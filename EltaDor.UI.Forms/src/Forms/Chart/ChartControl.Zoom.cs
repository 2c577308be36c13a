/*
 * Handles zooming, scrolling and display settings of the stock chart, and saves and loads chart
 * templates as text files. Mouse-wheel zooming halves or restores the x view and widens or narrows
 * the candles. Each zoom-in step pushes a Zoomdata snapshot onto listForZooming, so wheel-out can
 * step back and ResetZoom can drop the whole history. The blnZoomWithWheel flag links the wheel
 * handler to chart1_AxisViewChanged: while it is set, view changes keep the custom candle widths,
 * and only ResetZoom clears it. SaveAsDefaultTemplate_Click writes one '#'-separated record of
 * combo box texts, colours and TempIndicator settings, and LoadDefaultTemplate reads the same
 * record back from MSdefault.sct in the startup folder.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.CustomControls;
using EltaDor.Framework;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Chart
{   
    using File = System.IO.File;

    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {      
        #region Reset Zoom
        /// <summary>
        /// Returns every chart area to its unzoomed view, puts candle widths, cursor widths, axis
        /// intervals and x minimums back to their start values, and empties the wheel-zoom history.
        /// The reset menu and toolbar items call it, and so does wheel-out when fewer than two zoom
        /// steps are stored. Any exception is swallowed, so a failure part way keeps the steps
        /// already applied and skips the rest.
        /// </summary>
        private void ResetZoom()
        {
            try
            {
                // While blnLoad is false the call does nothing, so listForZooming, CandleWidth and
                // the views keep their values.
                if (blnLoad)
                {                
                    for (int i = 0; i < this.chart1.ChartAreas.Count; i++)
                    {
                        // ZoomReset(0) undoes every stored zoom level at once rather than one
                        // step. It does this for the x axis and for the secondary y axis that
                        // wheel zoom changes.
                        chart1.ChartAreas[i].AxisX.ScaleView.ZoomReset(0);
                        chart1.ChartAreas[i].AxisY2.ScaleView.ZoomReset(0);                        
                    }
                  
                    // The history is emptied together with the view, so the next wheel-out finds
                    // fewer than two entries and cannot restore a stale range.
                    listForZooming.Clear();

                    // The reset puts CandleWidth back to the candle size set under Scale Break, or
                    // to 2, the narrowest candle width used. Zooming out by the wheel also stops
                    // at 2.
                    CandleWidth = Math.Max(ConfigurationService.CandleSize, 2);

                    // Chart type "I" gets minute intervals on one x axis: the Volume area's axis
                    // when a Volume series is present, otherwise the Price area's axis. Other
                    // types get 180-day intervals on both areas and an automatic interval on the
                    // Price area's AxisY2.
                    if (_chartType == "I")
                    {
                        // FindByName gives null when no series has that name, and Contains(null)
                        // is then false. This pattern tests for the Volume series without
                        // throwing.
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);
                        }
                        else
                        {
                            SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);                            
                        }
                    }
                    else
                    {
                        SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, 180, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                        SetAxisInterval(chart1.ChartAreas["Price"].AxisX, 180, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Days);
                        SetAxisInterval(chart1.ChartAreas["Price"].AxisY2, 0, DateTimeIntervalType.Number, double.NaN, DateTimeIntervalType.Auto);

                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                           chart1.Series["Volume"]["PixelPointWidth"] = "3";                        
                        }                        
                    }

                    // Price candles, and Volume candles when present, are drawn CandleWidth pixels
                    // wide. This overrides any width set in the branch above.
                    chart1.Series["Price"]["PixelPointWidth"] = CandleWidth.ToString();
                    
                    if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                    {
                        chart1.Series["Volume"]["PixelPointWidth"] = CandleWidth.ToString();                        
                    }

                    // Each area's cursor line is made as wide as one candle, so the cursor covers
                    // the candle under it.
                    chart1.ChartAreas["Price"].CursorX.LineWidth = CandleWidth;

                    if(chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                      chart1.ChartAreas["Volume"].CursorX.LineWidth = CandleWidth;
                    
                    chart1.ChartAreas["chartArea3"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea4"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea5"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea6"].CursorX.LineWidth = CandleWidth;
                    chart1.ChartAreas["chartArea7"].CursorX.LineWidth = CandleWidth;                    

                    // Volume and the indicator areas chartArea3 to chartArea7 take the Price
                    // area's x minimum, so all areas start at the same x value after the reset.
                    chart1.ChartAreas["Volume"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                    chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                    chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                    // Clearing the flag lets chart1_AxisViewChanged act again on later view
                    // changes. Only a wheel zoom-in sets it.
                    blnZoomWithWheel = false;                    
                }                          
            }
            catch
            {
            }
        }
        
        #endregion

        #region Chart Zoom Level
        /// <summary>
        /// A negative Delta steps out by one stored level, and a positive Delta zooms in around the
        /// mouse position. Zoom-in stops at 12 levels on daily (_chartType "D") charts and at 6
        /// otherwise. Each zoom-in appends one Zoomdata entry to listForZooming, and each zoom-out
        /// restores the next-to-last entry and drops the last. Errors are swallowed, so a bad
        /// custom property value ends the step with the chart only partly updated.
        /// </summary>
        private void chart1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {   
                if (e.Delta < 0)
                {
                    // With 0 or 1 entries there is no earlier level to go back to, so the view is
                    // fully reset instead.
                    if (listForZooming.Count < 2)
                        ResetZoom();
                    else
                    {
                        // CandleWidth shrinks by the step zooming in added (1 on daily or gap-removed
                        // charts, else 2) for each step out but never below 2.
                        if (CandleWidth > 2)                        
                           CandleWidth -= (_chartType == "D" || this.RemoveGapCheckBox.Checked) ? 1 : 2;                        

                        if (CandleWidth < 2)
                        {
                          CandleWidth = 2;
                        }

                        // The next-to-last entry holds the state after the previous zoom-in, which
                        // is one level out from the current view. Example: with entries A, B, C
                        // the view returns to B and C is removed. With A, B it returns to A, then
                        // the list is emptied, so the next wheel-out runs ResetZoom.
                        double xMin = listForZooming[listForZooming.Count - 2].StartZoomPos;
                        double xMax = listForZooming[listForZooming.Count - 2].EndZoomPos;

                        this.chart1.ChartAreas[0].AxisX.ScaleView.Zoom(xMin, xMax);
                        chart1.Series["Price"]["PixelPointWidth"] = listForZooming[listForZooming.Count - 2].CandleWidth.ToString();

                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.Series["Volume"]["PixelPointWidth"] = listForZooming[listForZooming.Count - 2].CandleWidth.ToString();
                        }
                        

                        chart1.ChartAreas["Price"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;

                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.ChartAreas["Volume"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        }

                        double yMin = 0;
                        double yMax = 0;
                        // The stored y range is restored only when y-axis zoom is on; otherwise
                        // the current y view is kept.
                        if (this.YAxisZoomtoolStripCheckBox.Checked)
                        {
                            yMin = listForZooming[listForZooming.Count - 2].StartZoomPosY;
                            yMax = listForZooming[listForZooming.Count - 2].EndZoomPosY;

                            this.chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(yMin, yMax);
                        }
                        // The indicator area cursors take the stored line width as well, matching
                        // the Price cursor.
                        chart1.ChartAreas["chartArea3"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        chart1.ChartAreas["chartArea4"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        chart1.ChartAreas["chartArea5"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        chart1.ChartAreas["chartArea6"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        chart1.ChartAreas["chartArea7"].CursorX.LineWidth = listForZooming[listForZooming.Count - 2].LineWidth;
                        

                        listForZooming.RemoveAt(listForZooming.Count - 1);

                        if (listForZooming.Count == 1)
                            listForZooming.Clear();
                    }
                }

                if (e.Delta > 0)
                {
                    // The depth limit counts the stored levels. The wheel-in is ignored, before
                    // any state changes, once 12 (daily) or 6 (other types) entries exist.
                    if (_chartType == "D")
                    {
                        if (listForZooming.Count == 12)
                            return;
                    }
                    else
                    {
                        if (listForZooming.Count == 6)
                        {
                            return;
                        }
                    }

                    
                    // While this flag is set, chart1_AxisViewChanged returns at once, so later
                    // view changes keep the candle widths chosen here. Only ResetZoom clears it.
                    blnZoomWithWheel = true;
                    // The current view bounds are rounded to two decimals by formatting and
                    // parsing with the current culture.
                    double x = Convert.ToDouble(String.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum).ToString());
                    double y = Convert.ToDouble(String.Format("{0:0.00}", this.chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum).ToString());

                    // The new view is centred on the x value under the mouse and is half as wide
                    // as the old one, because each side is a quarter of the old width. Example: a
                    // view of 100 to 200 with the mouse at 130 gives 105 to 155.
                    double xMin = Convert.ToDouble(String.Format("{0:0.00}", (this.chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (y - x) / 4)).ToString());
                    double xMax = Convert.ToDouble(String.Format("{0:0.00}", (this.chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (y - x) / 4)).ToString());

                    this.chart1.ChartAreas[0].AxisX.ScaleView.Zoom(xMin, xMax);

                    double yMinimum = this.chart1.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                    double yMaximum = this.chart1.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;

                    double yMin = 0;
                    double yMax = 0;

                    // The y range is halved around the mouse in the same way. It is stored in the
                    // history even when y-axis zoom is off, but it is applied only when that zoom
                    // is on.
                    yMin = Convert.ToDouble(String.Format("{0:0.00}", (this.chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) - (yMaximum - yMinimum) / 4)).ToString());
                    yMax = Convert.ToDouble(String.Format("{0:0.00}", (this.chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) + (yMaximum - yMinimum) / 4)).ToString());

                    if (this.YAxisZoomtoolStripCheckBox.Checked)
                    {
                        this.chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(yMin, yMax);
                    }
                    // An interval of 0 lets each axis choose its own label interval for the
                    // narrower view.
                    chart1.ChartAreas["Price"].AxisX.Interval = 0;
                    chart1.ChartAreas["Volume"].AxisX.Interval = 0;
                        chart1.ChartAreas["chartArea3"].AxisX.Interval =0;
                        chart1.ChartAreas["chartArea4"].AxisX.Interval = 0;
                        chart1.ChartAreas["chartArea5"].AxisX.Interval = 0;
                        chart1.ChartAreas["chartArea6"].AxisX.Interval = 0;
                        chart1.ChartAreas["chartArea7"].AxisX.Interval = 0;


                    // Daily or gap-removed charts grow CandleWidth by 1 per step, other charts by
                    // 2. The branches below turn the new CandleWidth into a PixelPointWidth for
                    // the Price series and, when present, the Volume series.
                    if (_chartType == "D" || this.RemoveGapCheckBox.Checked)
                    {
                        CandleWidth++;

                        // For CandleWidth 1 to 4 the width is written back unchanged. In the bands
                        // 5 to 7, 8 to 9 and 10 to 15, each step adds 3, 10 or 40 pixels, and from
                        // 16 on the width equals CandleWidth. Example after a reset with
                        // CandleWidth 2: successive steps give 2, 2, 5, 8, 11, 21, 31, 71, 111.
                        if (CandleWidth >= 1 && CandleWidth < 5)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"])).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"])).ToString();
                            }
                        }
                        else if (CandleWidth >= 5 && CandleWidth < 8)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 3).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 3).ToString();
                            }
                            
                        }
                        else if (CandleWidth >= 8 && CandleWidth < 10)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 10).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 10).ToString();
                            }
                           
                        }
                        else if (CandleWidth >= 10 && CandleWidth < 16)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 40).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 40).ToString();
                            }
                          
                        }
                        else
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (CandleWidth).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (CandleWidth).ToString();
                            }
                            
                        }

                        // The cursor lines in Price and, when present, Volume follow the Price
                        // series' new PixelPointWidth.
                        chart1.ChartAreas["Price"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);

                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.ChartAreas["Volume"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                        }

                        
                    }
                    else
                    {
                        // Only the even widths 8, 10, 12 and 14 add 10, 15, 20 and 30 pixels; any
                        // other value, odd values included, sets the width to CandleWidth. Example
                        // after a reset with CandleWidth 2, over the six allowed steps: 4, 6, 16,
                        // 31, 51, 81. Starting from an odd CandleSize such as 3, every step takes
                        // the last branch: 5, 7, 9 and so on.
                        CandleWidth += 2;
                        if (CandleWidth == 8)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 10).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 10).ToString();
                            }
                           
                        }
                        else if (CandleWidth == 10)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 15).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 15).ToString();
                            }
                          
                        }
                        else if (CandleWidth == 12)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 20).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 20).ToString();
                            }
                            
                        }
                        else if (CandleWidth == 14)
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]) + 30).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (Convert.ToInt32(chart1.Series["Volume"]["PixelPointWidth"]) + 30).ToString();
                            }
                           
                        }
                        else
                        {
                            chart1.Series["Price"]["PixelPointWidth"] = (CandleWidth).ToString();
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                chart1.Series["Volume"]["PixelPointWidth"] = (CandleWidth).ToString();
                            }
                        }
                        chart1.ChartAreas["Price"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            chart1.ChartAreas["Volume"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                        }
                    }

                    // The indicator area cursors always follow the Price series width, whichever
                    // branch ran.
                    chart1.ChartAreas["chartArea3"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea4"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea5"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea6"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    chart1.ChartAreas["chartArea7"].CursorX.LineWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);

                    // These values record the view and widths after this step, and wheel-out later
                    // reads them back from the next-to-last entry. CandleHeight is taken from the
                    // Price series' PixelPointHeight property.
                    objZoomData.StartZoomPos = xMin;
                    objZoomData.EndZoomPos = xMax;                    
                    objZoomData.CandleWidth = Convert.ToInt32(chart1.Series["Price"]["PixelPointWidth"]);
                    objZoomData.LineWidth = chart1.ChartAreas["Price"].CursorX.LineWidth;
                    objZoomData.StartZoomPosY = yMin;
                    objZoomData.EndZoomPosY = yMax;
                    objZoomData.CandleHeight = Convert.ToInt32(chart1.Series["Price"]["PixelPointHeight"]);

                    listForZooming.Add(objZoomData);                   
                }
            }
            catch
            {
            }            
        }
        #endregion

        #region AxisView Changed
        /// <summary>
        /// Runs when the chart reports a changed axis view. Unless blnZoomWithWheel is set, it sets
        /// PixelPointWidth to null on the Price series and on the Volume series when present. It
        /// also sets every area's x interval to 0, so each axis picks its own.
        /// </summary>
        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            try
            {
                if (blnZoomWithWheel)
                    return;
                
                chart1.Series["Price"]["PixelPointWidth"] = null;

                if(chart1.Series.Contains(chart1.Series.FindByName("Volume")))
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
        #endregion

        #region Zoom
        private void ResetZoomtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ResetZoom();
        }       
        #endregion

        #region Chart Key Down

        /// <summary>
        /// Right and Left scroll the Price area's x view by one large increment. Home and End jump
        /// to the first and last positions.
        /// </summary>
        private void chart1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.LargeIncrement);
                return;
            }


            if (e.KeyCode == Keys.Left)
            {
                chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.LargeDecrement);
                return;
            }

            if (e.KeyCode == Keys.Home)
            {
                chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.First);
                return;
            }

            if (e.KeyCode == Keys.End)
            {
                chart1.ChartAreas["Price"].AxisX.ScaleView.Scroll(ScrollType.Last);
                return;
            }
        }

        /// <summary>
        /// Left and Right are reported as not handled here, so the form does not use them to move
        /// focus and they reach chart1_KeyDown. Other keys keep the base behaviour.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Left || keyData == Keys.Right)
                return false;

            return base.ProcessDialogKey(keyData);
            
        }

        /// <summary>
        /// OpenIndicator runs only while isEnterEventRaised is false. cboIndicatorList_Enter clears
        /// that flag, so closing the list after the box gains focus opens the chosen indicator.
        /// </summary>
        private void cboIndicatorList_DropDownClosed(object sender, EventArgs e)
        {
            if (isEnterEventRaised == false)
            {
                isEnterEventRaised = false;
                OpenIndicator();
            }            
        }

        /// <summary>
        /// Tab in the price style box drops open the indicator list.
        /// </summary>
        private void cboPriceStyle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.cboIndicatorList.DroppedDown = true;               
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
        #endregion

        private void btnScaleSet_Click(object sender, EventArgs e)
        {
            try
            {
            chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.Enabled = !chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.Enabled;
            chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Wave;
            chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.Spacing = 2;
            chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.LineWidth = 2;
            chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.LineColor = Color.Red;
            // A break is drawn only across an empty stretch of at least 25 percent of the axis.
            // StartFromZero.Auto leaves the choice of including zero to the chart.
            chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.CollapsibleSpaceThreshold = 25;
            chart1.ChartAreas[1].AxisY2.ScaleBreakStyle.StartFromZero = StartFromZero.Auto;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the current chart settings as one text record, both to a file the user picks and
        /// to MSdefault.sct in the application's startup folder. Every saved template therefore
        /// also becomes the default that LoadDefaultTemplate reads. Any error, such as a
        /// non-numeric time duration or five-day value or a file that cannot be written, is shown
        /// in a message box.
        /// </summary>
        private void SaveAsDefaultTemplate_Click(object sender, EventArgs e)
        {                 
            try
            {
                // The templates folder is created first so the dialog can open in it.
                string filePath = ConfigurationService.GetSavedTemplatesFolder();
                DirectoryInfo objDir = new DirectoryInfo(filePath);
                if (!objDir.Exists)
                {
                    objDir.Create();
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Stock Chart Files|*.sct";
                saveFileDialog.InitialDirectory = filePath;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Everything from the last '.' on is stripped and ".sct" is added back, so the
                    // written file always ends in .sct. Example: "x.txt" becomes "x.sct".
                    saveFileDialog.FileName = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.LastIndexOf('.'));
                    string AppPath = Application.StartupPath + "\\MSdefault.sct";
                    string pathOfFile = saveFileDialog.FileName + ".sct";
                    string time_period = cboIn.Text;
                    int interval_period = Convert.ToInt32(cboTimeDuration.Text);
                    string chartStyle = cboPriceStyle.Text;
                    string chart_Type = cboChartType.Text;
                    int clrback = clrBtnBack.Color.ToArgb();
                    int clrFore = clrBtnFore.Color.ToArgb();
                    string strLineinfo = "";
                    bool isVol = false;
                    int fiveday = Convert.ToInt32(cboFiveDayData.Text);
                    // Series 0 is skipped. Every other series whose Tag holds a TempIndicator adds
                    // "name,period,standard,colour", with the colour as an ARGB integer, and the
                    // entries are joined by '$'. Example: "A,14,,-65536$B,20,2,-16776961", where a
                    // null standard leaves an empty field.
                    for (int i = 1; i < chart1.Series.Count; i++)
                    {
                        TempIndicator objinfo = (TempIndicator)this.chart1.Series[i].Tag;
                        if (objinfo != null)
                        {
                            string strline = objinfo.IndicatorName + "," + objinfo.Period + "," + objinfo.Standrad + "," + objinfo.objColor.ToArgb();
                            if (strLineinfo != "")
                            {
                                strLineinfo = strLineinfo + "$" + strline;
                            }
                            else
                            {
                                strLineinfo = strline;
                            }
                        }
                        // Volume presence is recorded separately, so loading can remove the Volume
                        // series when it was absent.
                        if (chart1.Series[i].Name == "Volume")
                        {
                            isVol = true;
                        }
                    }
                    // Field order, separated by '#': 0 time period, 1 interval, 2 price style, 3
                    // chart type, 4 back colour, 5 fore colour, 6 indicators, 7 volume flag as
                    // True or False, 8 five-day value. LoadDefaultTemplate reads the fields by
                    // these positions, so the order must stay in step with it.
                    string strData = time_period + "#" + interval_period + "#" + chartStyle + "#" + chart_Type + "#" + clrback + "#" + clrFore +
                                     "#" + strLineinfo + "#" + isVol + "#" + fiveday;
                    using (StreamWriter writer = new StreamWriter(pathOfFile))
                    {
                        // WriteLine appends a line break after the record, and the loader strips
                        // it from the last field.
                        writer.WriteLine(strData);
                        writer.Close();
                        writer.Dispose();
                    }
                    using (StreamWriter writer = new StreamWriter(AppPath))
                    {                      
                        writer.WriteLine(strData);
                        writer.Close();
                        writer.Dispose();
                    }
                    saveFileDialog.Dispose();
                }

            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage("Template could not be saved: " + ex.Message, "Save Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies MSdefault.sct from the startup folder when it exists and enables the menu item
        /// that removes it; otherwise it disables that item. Errors are swallowed, so a damaged
        /// file leaves the chart with whatever was applied before the failing field.
        /// </summary>
        private void LoadDefaultTemplate()
        {            
            try
            {
                
                string strTemp = "";
                string AppPath = Application.StartupPath + "\\MSdefault.sct";
                if (File.Exists(AppPath))
                {
                    contextMenuStrip1.Items["RemoveDefaultTemplate"].Enabled = true;
                    using (StreamReader sr = new StreamReader(AppPath))
                    {
                        strTemp = sr.ReadToEnd();
                        sr.Close();
                        sr.Dispose();
                    }
                   
                        // The record is split back into the '#' fields written by
                        // SaveAsDefaultTemplate_Click.
                        string[] arrLst3 = strTemp.Split('#');
                       

                            bool isVol = false;
                            // Combo boxes and colours are set only when the record has more than
                            // six fields, but the indicator field at index 6 is read in any case.
                            if (arrLst3.Length > 6)
                            {
                                this.cboChartType.Text = arrLst3[3];
                                this.cboIn.Text = arrLst3[0];
                                // Field 8 is last in the record and still carries the line break
                                // from WriteLine, which is removed here.
                                this.cboFiveDayData.Text = arrLst3[8].Replace("\r\n", "");
                                this.cboTimeDuration.Text = arrLst3[1];
                                this.cboPriceStyle.Text = arrLst3[2];
                                this.clrBtnBack.Color = Color.FromArgb(Convert.ToInt32(arrLst3[4]));
                                this.chart1.BackColor = Color.FromArgb(Convert.ToInt32(arrLst3[4]));
                                this.objChartDetails.BackColor = this.clrBtnBack.Color;  

                                this.clrBtnFore.Color = Color.FromArgb(Convert.ToInt32(arrLst3[5]));                                
                                // Convert.ToBoolean accepts the "True" or "False" text that a bool
                                // produces when concatenated into the record.
                                isVol = Convert.ToBoolean(arrLst3[7]);
                                this.objChartDetails.ForColor = this.clrBtnFore.Color;
                            }

                            string lstIndicator = arrLst3[6];
                            string[] arrLstIndicator = lstIndicator.Split('$');


                            // Each '$' entry is split on ','. Entries with fewer than two parts
                            // are skipped, such as the single empty entry from a template with no
                            // indicators.
                            foreach (string indicatorEntry in arrLstIndicator)
                            {
                                string[] arrInd = indicatorEntry.Split(',');
                                if (arrInd.Length > 1)
                                {                                    
                                    Color clr = Color.FromArgb(Convert.ToInt32(arrInd[3]));                                    
                                    // The stored name loses its last character before it is passed
                                    // on. The fields go to AddIndicator in the order name, period,
                                    // colour, standard, 0.
                                    string strIndicatorName = arrInd[0].Substring(0, arrInd[0].Length - 1);
                                    int inc = 0;
                                    AddIndicator(strIndicatorName, arrInd[1], clr, arrInd[2], inc);
                                } 
                            }
                            // When the template had no Volume series, that series is removed. The
                            // remaining areas are then repositioned, given the series count after
                            // removal, less one, as text.
                            if (!isVol)
                            {
                                chart1.Series.Remove(chart1.Series.FindByName("Volume"));                                
                                ChartAreaPositionWithoutVolume((chart1.Series.Count - 1).ToString());
                            }

                            // The fore colour is applied, then t1_Tick is attached and t1 is
                            // started with a one-second interval.
                            fillForeColor(this.clrBtnFore.Color);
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
        /// One wheel zoom-in snapshot: the x and y view ranges, the Price PixelPointWidth, the
        /// Price cursor width and the Price PixelPointHeight. chart1_MouseWheel adds these on
        /// zoom-in and restores from them on zoom-out, and ResetZoom empties the list.
        /// </summary>
        public class Zoomdata
        {
            public double StartZoomPos { get; set; }
            public double EndZoomPos { get; set; }            
            public int CandleWidth { get; set; }
            public int LineWidth { get; set; }
            public double StartZoomPosY { get; set; }
            public double EndZoomPosY { get; set; }
            public int CandleHeight { get; set; }

        }
        /// <summary>
        /// Indicator settings kept in a series Tag. SaveAsDefaultTemplate_Click writes them to
        /// templates as name, period, standard and ARGB colour.
        /// </summary>
        public class TempIndicator
        {
            /// <summary>
            /// The parameterless form gives an empty name and period and Color.Empty.
            /// </summary>
            public TempIndicator() : this(string.Empty, Color.Empty, string.Empty)
            {
            }

            /// <summary>
            /// This form leaves Standrad null, which template saving writes as an empty field.
            /// </summary>
            public TempIndicator(string indicatorName, Color clr, string period)
            {
                this.IndicatorName = indicatorName;
                this.objColor = clr;
                this.Period = period;
            }

            public TempIndicator(string indicatorName, Color clr, string period, string standrad)
            {
                this.IndicatorName = indicatorName;
                this.objColor = clr;
                this.Period = period;
                this.Standrad = standrad;

            }

            public string IndicatorName { get; set; }
            public Color objColor { get; set; }
            public string Period { get; set; }
            public string Standrad { get; set; }
        }

        /// <summary>
        /// Background and foreground colours of a chart, handed to the chart opened from a
        /// workspace.
        /// </summary>
        public class ChartDetails
        {
            /// <summary>
            /// LoadDefaultTemplate copies the template's back and fore colours into these.
            /// </summary>
            public Color BackColor { get; set; }
            public Color ForColor { get; set; }
        }

        /// <summary>
        /// Deletes the default template from the startup folder and disables this menu item. When
        /// the file is already gone, nothing changes.
        /// </summary>
        private void RemoveDefaultTemplate_Click(object sender, EventArgs e)
        {
            string CurrentPath = Application.StartupPath;
            string xmlFileName = CurrentPath + "\\MSdefault.sct";
            if (File.Exists(xmlFileName))
            {
                File.Delete(xmlFileName);
                contextMenuStrip1.Items["RemoveDefaultTemplate"].Enabled = false;
            }            
        }

        /// <summary>
        /// 3D view affects only the Volume area, and only when the price style is "Standard", using
        /// rotation 0 and a 10-degree inclination. The price style box is locked while 3D is
        /// checked, whatever the style.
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
        /// A dash style chosen from the box goes to the Price series when the chart type is "Line".
        /// It also goes to the series named by lblindicatorDetails.Tag when that tag is set. Texts
        /// other than Solid, Dash dot and Dot change nothing, and errors such as no series with
        /// that name are swallowed.
        /// </summary>
        private void cboLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboChartType.Text == "Line")
                {
                    if (cboLineStyle.Text == "Solid")
                    {
                        this.chart1.Series["Price"].BorderDashStyle = ChartDashStyle.Solid;
                    }
                    else if (cboLineStyle.Text == "Dash dot")
                    {
                        this.chart1.Series["Price"].BorderDashStyle = ChartDashStyle.DashDot;
                    }
                    else if (cboLineStyle.Text == "Dot")
                    {
                        this.chart1.Series["Price"].BorderDashStyle = ChartDashStyle.Dot;
                    }
                }
                if (lblindicatorDetails.Tag != null && (lblindicatorDetails.Tag)!="")
                {
                    if (cboLineStyle.Text == "Solid")
                    {
                        this.chart1.Series[lblindicatorDetails.Tag.ToString()].BorderDashStyle = ChartDashStyle.Solid;
                    }
                    else if (cboLineStyle.Text == "Dash dot")
                    {
                        this.chart1.Series[lblindicatorDetails.Tag.ToString()].BorderDashStyle = ChartDashStyle.DashDot;
                    }
                    else if (cboLineStyle.Text == "Dot")
                    {
                        this.chart1.Series[lblindicatorDetails.Tag.ToString()].BorderDashStyle = ChartDashStyle.Dot;
                    }
                }       
            }
            catch
            {
            }
        }
    }
}
