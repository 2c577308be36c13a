/*
 * Restores a chart window from a saved workspace table and handles the chart form's toolbar and
 * menu actions: annotations, zoom, scrolling, the scale-break panel and candle width. It also
 * downloads intraday or end-of-day price data from the feed API and redraws the chart with it.
 * Most handlers branch on _chartType, where "D" means daily axes and any other value means minute
 * axes. Every path that reloads data through FillRunTimeData clears blnRuntimeUpdate before the
 * call and sets it again afterwards. Navigation handlers read and write the "Price" and "Volume"
 * chart areas of chart1 together so that both X axes stay aligned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.DataFeed;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Interfaces;
using System.Web.Script.Serialization;
using System.Windows.Forms.VisualStyles;
using EltaDor.Framework.Globals;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Contain chart Details and function.
    /// </summary>
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        /// <summary>
        /// Load workspace
        /// </summary>
        /// <param name="wspTable">WorkSpace Hashtable</param>
        /// <param name="mainFormInstance">Mainform Instance</param>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            // Defaults to empty so that a table without a "data" key still gives WorkSpaceData one
            // empty element after the split below.
            string strData = "";
            // These reads sit outside the try block, so a value that Convert or a cast cannot
            // handle throws straight to the caller instead of being logged.
            if (wspTable.ContainsKey("Width"))
            {
                this.Width = Convert.ToInt32(wspTable["Width"]);
            }

            if (wspTable.ContainsKey("Height"))
            {
                this.Height = Convert.ToInt32(wspTable["Height"]);
            }

            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }

            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }

            // Direct casts throw InvalidCastException when the stored object has a different type.
            if (wspTable.ContainsKey("QuotePacket"))
            {
                this._quotePacket = (QuotePacket)wspTable["QuotePacket"];
            }

            if (wspTable.ContainsKey("ScripDetails"))
            {
                this.scripDetails = (ScripDetails)wspTable["ScripDetails"];
            }

            if (wspTable.ContainsKey("ChartType"))
            {
                this._chartType = wspTable["ChartType"].ToString();
            }

            if (wspTable.ContainsKey("IsAdvanceChart"))
            {
                this._isAdvanceChart = Convert.ToBoolean(wspTable["IsAdvanceChart"].ToString());
            }

            if (wspTable.ContainsKey("ChartDetails"))
            {
                // Index 0 is used as the back colour and index 1 as the fore colour further down,
                // so a list with fewer than two entries throws there.
                this.listColors = (List<Color>)wspTable["ChartDetails"];
            }

            if (wspTable.ContainsKey("SaveIndicator"))
            {
                this.listTempIndicator = (List<string>)wspTable["SaveIndicator"];
            }

            if (wspTable.ContainsKey("data"))
            {
                strData = wspTable["data"].ToString();
            }

            // Splitting an empty string on '#' gives a one-element array holding "".
            WorkSpaceData = strData.Split('#');

            ///Load indicators from work space
            for (int j = 0; j < this.listTempIndicator.Count; j++)
            {
                // Each saved entry must have at least four '#'-separated fields: name, ARGB
                // integer, period and standard; fewer fields throw IndexOutOfRangeException
                // outside the try. For example, "X#-16777216#14#2" gives opaque black, period "14"
                // and standard "2".
                string[] indicatorData = this.listTempIndicator[j].Split('#');
                TempIndicator tempIndicator = new TempIndicator();
                tempIndicator.IndicatorName = indicatorData[0];
                tempIndicator.objColor = Color.FromArgb(Convert.ToInt32(indicatorData[1]));
                tempIndicator.Period = indicatorData[2];
                tempIndicator.Standrad = indicatorData[3];
                // Appends to whatever SaveIndicator already holds; the list is not cleared first.
                this.SaveIndicator.Add(tempIndicator);
            }
            // This object and SaveIndicator are handed to the new chart's constructor below, so
            // both must be built before the try block.
            this.objChartDetails = new ChartDetails();
            this.objChartDetails.BackColor = this.listColors[0];
            this.objChartDetails.ForColor = this.listColors[1];
            string strWorkSpace = "";
            if (wspTable.ContainsKey("WorkSpaceChartFileName"))
            {
                strWorkSpace = Convert.ToString(wspTable["WorkSpaceChartFileName"].ToString());
            }
            try
            {
                // A user without charting permission gets only the message box; the fields above
                // are still restored on this instance.
                if (ConfigurationService.AllowedCharting)
                {
                    ChartControl objChart = null;
                    // A new chart window is built only when a chart file name was saved. Without
                    // one, objChart stays null and the method returns with nothing shown.
                    if (!string.IsNullOrEmpty(strWorkSpace))
                    {
                        // Any type starting with "D" opens a daily chart; every other value opens
                        // an "I" chart.
                        if (this._chartType.StartsWith("D"))
                        {
                            objChart = new ChartControl(_quotePacket, null, this.MainisSrip, "D", false, this.SaveIndicator, objChartDetails);
                        }
                        else
                        {
                            objChart = new ChartControl(_quotePacket, null, this.MainisSrip, "I", false, this.SaveIndicator, objChartDetails);
                        }
                    }

                    if (objChart == null)
                    {
                        return;
                    }

                    // These values are overwritten a few lines down by this form's Top, Left,
                    // Width and Height. Those came from the same keys at the start of the method,
                    // so the result matches whenever the keys exist.
                    if (wspTable.ContainsKey("Top"))
                    {
                        objChart.Top = Convert.ToInt32(wspTable["Top"]);
                    }

                    if (wspTable.ContainsKey("Left"))
                    {
                        objChart.Left = Convert.ToInt32(wspTable["Left"]);
                    }

                    if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
                    {
                        objChart.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
                    }

                    if (wspTable.ContainsKey("TitleBar"))
                    {
                        objChart.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
                    }

                    //For Recognising ADV/OLD Chart
                    objChart._chartType = this._chartType;
                    objChart._isAdvanceChart = this._isAdvanceChart;

                    // Replaces any border style restored from "TitleBar" above, so the restored
                    // chart always opens sizable.
                    objChart.FormBorderStyle = FormBorderStyle.Sizable;
                    // The new chart is shown as an MDI child of the given main form. It copies
                    // this instance's geometry, which was set from the table at the start.
                    objChart.MdiParent = mainFormInstance;
                    objChart.Height = this.Height;
                    objChart.Width = this.Width;
                    objChart.Top = this.Top;
                    objChart.Left = this.Left;
                    objChart.Show();
                }
                else
                {
                    MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                }
            }
            catch (Exception ex)
            {
                // Only failures inside the try block are logged here; the earlier reads throw to
                // the caller.
                ErrorLogger.Errorlog("LoadWorkspaceDetails" + ex.Message);
            }
        }




        private void btnEllipseSL_Click(object sender, EventArgs e)
        {
            // DrawAnnotation chooses the shape from this key; the horizontal-line and text buttons
            // below use it with other keys.
            DrawAnnotation("Ellipse");
        }

        private void scaleBreakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the day or minute label to match the chart type and fills the box with the
            // Volume area's current X interval. Any failure, such as a missing "Volume" area, is
            // swallowed and the panel stays hidden.
            try
            {
                txtScaleInterval.Text = "";
                if (this._chartType == "D")
                {
                    lblIntervalDay.Visible = true;
                    lblIntervalMin.Visible = false;
                }
                else
                {
                    lblIntervalDay.Visible = false;
                    lblIntervalMin.Visible = true;
                }
                txtScaleInterval.Text = chart1.ChartAreas["Volume"].AxisX.Interval.ToString();
                pnlScaleBreak.Visible = true;
                pnlScaleBreak.BringToFront();
            }
            catch { }

        }
        /// <summary>
        /// Order of checks: an empty interval closes the panel, and an empty candle size restores
        /// the current width and closes it. The candle size is then validated and saved, then the
        /// interval is validated and applied. A rejected interval leaves the new candle width
        /// saved; for example, size "5" with interval "600" keeps width 5 and shows the interval
        /// message.
        /// </summary>
        private void btnSetScaleInterval_Click(object sender, EventArgs e)
        {

            double IntervalScale = 0;
            if (txtScaleInterval.Text.Trim().Length == 0)
            {
                pnlScaleBreak.Visible = false;
                return;
            }
            if (txtCandleSize.Text.Trim().Length == 0)
            {
                pnlScaleBreak.Visible = false;
                txtCandleSize.Text = CandleWidth.ToString();
                return;
            }
            try
            {
                // The typed size is stored in configuration only after the range check. Only values
                // from 1 to 10 are applied to CandleWidth. Non-numeric input, or input outside the
                // Int16 range, makes Convert.ToInt16 throw and shows the same message.
                short typedCandleSize = Convert.ToInt16(txtCandleSize.Text);
                if (typedCandleSize > 0 && typedCandleSize <= 10)
                {
                    ConfigurationService.CandleSize = typedCandleSize;
                    this.CandleWidth = ConfigurationService.CandleSize;
                }
                else
                {
                    MessageBox.Show("CandleWidth should be between 1 to 10.", "Scale Break", MessageBoxButtons.OK);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("CandleWidth should be between 1 to 10.", "Scale Break", MessageBoxButtons.OK);
                return;
            }
            ///Set ScaleBreak value for Chart
            scaleBreak = true;

            // scaleBreak stays true only while the interval is parsed and applied; every exit path
            // after this point sets it back to false.
            try
            {
                IntervalScale = Convert.ToDouble(txtScaleInterval.Text);
            }
            catch
            {
                MessageBox.Show("Interval should be between 1 to 500.", "Scale Break", MessageBoxButtons.OK);
                scaleBreak = false;
                return;
            }
            // The range is inclusive and the value may be fractional: "1" and "500" pass, "0.5"
            // and "501" are refused.
            if (IntervalScale < 1 || IntervalScale > 500)
            {
                MessageBox.Show("Interval should be between 1 to 500.", "Scale Break", MessageBoxButtons.OK);
                scaleBreak = false;
                return;
            }


            // When the X-axis option is not checked, only the candle width changes and the panel
            // closes.
            if (rdXaxis.Checked)
            {
                ///<summary>
                ///To Set Scale interval for Volume
                ///</summary> 
                if (this._chartType == "D")
                {
                    // Reloads request[0] with the duration in cboTimeDuration while runtime
                    // updates are paused, then gives the Volume and Price X axes the same interval
                    // in days. For example, 15 gives a label and tick every 15 days on both axes.
                    blnRuntimeUpdate = false;
                    FillRunTimeData(request[0], cboTimeDuration.Text);
                    blnRuntimeUpdate = true;
                    this.SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, IntervalScale, DateTimeIntervalType.Days, IntervalScale, DateTimeIntervalType.Days);
                    this.SetAxisInterval(chart1.ChartAreas["Price"].AxisX, IntervalScale, DateTimeIntervalType.Days, IntervalScale, DateTimeIntervalType.Days);
                }
                else
                {
                    // Same reload as the daily branch, but the shared interval on both axes is
                    // counted in minutes.
                    blnRuntimeUpdate = false;
                    FillRunTimeData(request[0], cboTimeDuration.Text);
                    blnRuntimeUpdate = true;
                    this.SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, IntervalScale, DateTimeIntervalType.Minutes, IntervalScale, DateTimeIntervalType.Minutes);                    
                    this.SetAxisInterval(chart1.ChartAreas["Price"].AxisX, IntervalScale, DateTimeIntervalType.Minutes, IntervalScale, DateTimeIntervalType.Minutes);                    
                }
            }
            scaleBreak = false;
            pnlScaleBreak.Visible = false;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlScaleBreak.Visible = false;
        }
        private void txtScaleInterval_KeyDown(object sender, KeyEventArgs e)
        {

            // Return only moves focus here; the KeyPress handler further down applies the interval
            // when it sees '\r'.
            if (e.KeyCode == Keys.Return)
            {
                btnSetScaleInterval.Focus();
            }
        }
        /// <summary>
        /// To paint the pixel based on the location in the panel set
        /// </summary>
        /// <param name="g"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="c"></param>
        private void PutPixel(Graphics g, int x, int y, Color c)
        {

            using (Bitmap _bitMap = new Bitmap(1, 1))
            {
                _bitMap.SetPixel(0, 0, Color.White);
                g.DrawImageUnscaled(_bitMap, x, y);
            }
        }





        private void cboTimeDuration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ignored until the form has loaded, and while blnIn or blnOpenChart is set.
                if (!blnLoad || blnIn || blnOpenChart)
                {
                    return;
                }
                if (e.KeyCode == Keys.Return)
                {
                    if (cboIn.Text == "Hour")
                    {
                        // Convert.ToDateTime("14:30:00") gives today at 14:30, so a five-hour
                        // request made at 11:00 shows the message and loads nothing.
                        if (cboTimeDuration.Text == "5" && DateTime.Now < Convert.ToDateTime("14:30:00"))
                        {
                            CommonUtility.ShowMessage("There is no Data for this time slot.");
                            return;
                        }
                    }
                    blnRuntimeUpdate = false;
                    // The finally block turns runtime updates back on even if FillRunTimeData
                    // throws; the outer catch then swallows the error.
                    try
                    {
                        FillRunTimeData(request[0], cboTimeDuration.Text);
                    }
                    finally
                    {
                        blnRuntimeUpdate = true;
                    }
                }
            }
            catch
            { }
        }


        private void chart1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void pnlCircle_Paint(object sender, PaintEventArgs e)
        {
            DrawCircle(e);
        }
        /// <summary>
        /// Draws three concentric circles centred at (105, 105) with diameters 50, 90 and 130. For
        /// example, 40 + 130 / 2 = 105. Afterwards blnCircle is cleared, so the flag set by the
        /// Fibonacci-arcs button lasts for one paint.
        /// </summary>
        private void DrawCircle(PaintEventArgs e)
        {
            try
            {
                Pen p = new Pen(Color.White, 1.0f);
                Pen p1 = new Pen(Color.White, 1.0f);
                Pen p2 = new Pen(Color.White, 1.0f);
                Rectangle rect = new Rectangle(80, 80, 50, 50);
                System.GC.Collect(0);
                e.Graphics.DrawEllipse(p, rect);
                e.Graphics.DrawEllipse(p1, 60, 60, 90, 90);
                e.Graphics.DrawEllipse(p2, 40, 40, 130, 130);
                p.Dispose();
                p2.Dispose();
                p1.Dispose();
                blnCircle = false;
            }
            catch { }
        }
        private void btnFibonacciArcsSL_Click(object sender, EventArgs e)
        {
            blnCircle = true;
        }

        private void btnHorizonalLine_Click(object sender, EventArgs e)
        {
            DrawAnnotation("Horline");
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The window is reset when j is 0 or equal to the point count. With 400 points,
                // "Tick" gives j = 20; any other unit gives j = 400.
                if (j == 0 || j == chart1.Series["Price"].Points.Count)
                {
                    if (cboIn.Text == "Tick")
                    {
                        j = chart1.Series["Price"].Points.Count / 20;
                    }
                    else
                    {
                        j = chart1.Series["Price"].Points.Count / 1;
                    }
                    Zooming(true);
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                }
                // Each click while j is above 10 zooms the first two chart areas, by index, to the
                // i..j range, then narrows it by 2 on each side. For example, 5..20 becomes 7..18
                // for the next click.
                if (j > 10)
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                    chart1.ChartAreas[1].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                    i = i + 2;
                    j = j - 2;
                }
            }
            catch { }
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // When i is back at 5, zoom is reset on all six named areas. A missing area name
                // throws after the earlier resets and is swallowed.
                if (i == 5)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["chartArea3"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["chartArea4"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["chartArea5"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["chartArea6"].AxisX.ScaleView.ZoomReset(0);
                }
                else
                {
                    // While i is above 5, the first two areas zoom to the current i..j range,
                    // which is then widened by 2 on each side. For example, 7..18 becomes 5..20,
                    // and the next click resets.
                    if (i > 5)
                    {
                        chart1.ChartAreas[0].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                        chart1.ChartAreas[1].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                        i = i - 2;
                        j = j + 2;
                    }
                }
            }
            catch { }
        }

        private void btnScrollRightSmall_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves by 0.0001 per click and stops once the Price view is within 0.02 of the
                // axis maximum. Volume is moved by the same step from its own position rather than
                // copied from Price.
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position < chart1.ChartAreas["Price"].AxisX.Maximum - .02)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.ScaleView.Position + 0.0001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.ScaleView.Position + 0.0001;
                }
            }
            catch { }
        }

        private void btnScrollLeftSmall_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops once the Price view position is no longer above the axis minimum; Volume
                // moves by the same small step.
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position > chart1.ChartAreas["Price"].AxisX.Minimum)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.ScaleView.Position - 0.0001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.ScaleView.Position - 0.0001;
                }
            }
            catch { }
        }

        private void btnScrollRightLarge_Click(object sender, EventArgs e)
        {
            try
            {
                // Ten times the small step, with the same 0.02 margin from the Price maximum.
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position < chart1.ChartAreas["Price"].AxisX.Maximum - .02)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.ScaleView.Position + 0.001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.ScaleView.Position + 0.001;
                }
            }
            catch { }
        }

        private void btnScrollLeftLarge_Click(object sender, EventArgs e)
        {
            try
            {
                // Large left step of 0.001, bounded by the Price axis minimum.
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position > chart1.ChartAreas["Price"].AxisX.Minimum)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.ScaleView.Position - 0.001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.ScaleView.Position - 0.001;
                }
            }
            catch { }
        }

        private void btnScrollToRightLast_Click(object sender, EventArgs e)
        {
            try
            {
                // Each area jumps to its own axis maximum rather than to the Price value.
                chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.Maximum;
                chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.Maximum;
            }
            catch { }
        }

        private void btnScrollToLeftFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // Each area jumps to its own axis minimum.
                chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.Minimum;
            }
            catch { }
        }

        private void btnCrossHair_Click(object sender, EventArgs e)
        {

            // Only series index 0 is checked; another series with points does not enable the line.
            if (chart1.Series[0].Points.Count == 0)
            {
                return;
            }
            VerticalLine = new VerticalLineAnnotation();
            // The line is anchored to the middle point of the first series. A series with no
            // points adds no line.
            VerticalLine.AnchorDataPoint = chart1.Series[0].Points[((chart1.Series[0].Points.Count) / 2)];
            // Each click adds another annotation; VerticalLine keeps a reference only to the
            // newest one, and the user can select and drag it.
            VerticalLine.Height = 93.00;
            VerticalLine.LineWidth = 1;
            VerticalLine.LineColor = System.Drawing.Color.White;
            VerticalLine.AllowSelecting = true;
            VerticalLine.AllowMoving = true;
            chart1.Annotations.Add(VerticalLine);
        }

        private void btnAddText_Click(object sender, EventArgs e)
        {

            DrawAnnotation("Text");
        }

        private void removeIndicatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The true argument is passed on unchanged to RemoveIndicator.
            RemoveIndicator(true);
        }
        /// <summary>
        /// set propertise for the Axis after removal of volume
        /// </summary>
        /// <param name="chartArea">Volume Chart area</param>
        private void afterVolumeDelete(string chartArea)
        {

            try
            {
                for (int k = 0; k < chart1.ChartAreas.Count; k++)
                {
                    chart1.ChartAreas[k].AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False; ;


                }
                chart1.ChartAreas[chartArea].AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;

                chart1.ChartAreas[chartArea].AxisX.MajorGrid.LineWidth = 0;
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.Enabled = true;
                chart1.ChartAreas[chartArea].AxisX.IsLabelAutoFit = false;
                chart1.ChartAreas[chartArea].AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
                chart1.ChartAreas[chartArea].AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
                chart1.ChartAreas[chartArea].AxisX.LabelStyle.IsEndLabelVisible = false;
                chart1.ChartAreas[chartArea].AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
                chart1.ChartAreas[chartArea].AxisX.MajorGrid.LineColor = System.Drawing.Color.Transparent;
                chart1.ChartAreas[chartArea].AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.ButtonColor = System.Drawing.Color.Gray;
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.None;
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                if (_chartType == "D")
                {
                    // Daily charts pass Days as the first interval type and Minutes as the second;
                    // intraday charts pass Minutes for both. Both intervals are 0.
                    SetAxisInterval(chart1.ChartAreas[chartArea].AxisX, 0, DateTimeIntervalType.Days, 0, DateTimeIntervalType.Minutes);                  
                }
                else
                {
                    SetAxisInterval(chart1.ChartAreas[chartArea].AxisX, 0, DateTimeIntervalType.Minutes, 0, DateTimeIntervalType.Minutes);                    
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// To set scaleInterval on pressing Enter.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>      
        private void txtScaleInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    btnSetScaleInterval_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("txtScaleInterval_KeyPress" + ex.Message);
            }
        }

        private void cboFiveDayData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws only after validation, so Convert.ToInt32 here always receives a parsed 0 to
            // 30 value.
            if (IsValidEnteredDayFor30Days())
                DrawFiveDayChart(System.Convert.ToInt32(cboFiveDayData.Text));
        }

        private void cboFiveDayData_Leave(object sender, EventArgs e)
        {
        }

        private void cboFiveDayData_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter, so typed text is applied only when the user presses Enter.
            if (e.KeyValue.Equals(13) && IsValidEnteredDayFor30Days())
                DrawFiveDayChart(System.Convert.ToInt32(cboFiveDayData.Text));
        }

        /// <summary>
        /// Accepts whole numbers from 0 to 30 inclusive: "5" and "30" pass, while "31", "-1" and
        /// "abc" show the message. Moving the selection to index 0 can raise SelectedIndexChanged
        /// again, which then validates the first list item.
        /// </summary>
        private bool IsValidEnteredDayFor30Days()
        {
            try
            {
                string strDays = cboFiveDayData.Text;
                int intValue;
                bool valueParsed = Int32.TryParse(strDays, out intValue);

                if (!valueParsed)
                {
                    CommonUtility.ShowMessage("Invalid Days. Days should be between 0 to 30 ", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboFiveDayData.SelectedIndex = 0;
                    return false;
                }
                else
                {
                    if (intValue < 0 || intValue > 30)
                    {
                        CommonUtility.ShowMessage("Invalid Days. Days should be between 0 to 30 ", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cboFiveDayData.SelectedIndex = 0;
                        return false;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decompress file
        /// </summary>
        /// <param name="gzip"></param>
        /// <returns></returns>
        public byte[] Decompress(byte[] gzip)
        {
            try
            {
                // Create a GZIP stream with decompression mode.
                // ... Then create a buffer and write into while reading from the GZIP stream.
                using (GZipStream stream = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress))
                {
                    const int size = 4096;
                    byte[] buffer = new byte[size];
                    using (MemoryStream memory = new MemoryStream())
                    {
                        int count = 0;
                        do
                        {
                            count = stream.Read(buffer, 0, size);
                            if (count > 0)
                            {
                                memory.Write(buffer, 0, count);
                            }
                        }
                        while (count > 0);
                        return memory.ToArray();
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// An 8-character input is treated as yyyyMMdd and returned as "MM/dd/yyyy 00:00". Input
        /// containing '/' is returned unchanged. Any other input must hold at least 14 characters
        /// laid out as yyyyMMddHHmmss. For example, "12345678" becomes "56/78/1234 00:00". Input
        /// too short for the Substring calls returns an empty string.
        /// </summary>
        private string ConvertDate(string urlDate)
        {
            try
            {
                char[] c = urlDate.ToCharArray();
                string strData = string.Empty;
                if (urlDate.Length == 8)
                {
                    strData = urlDate.Substring(4, 2) + "/" + urlDate.Substring(6, 2) + "/" + urlDate.Substring(0, 4) + " 00:00";
                }
                else if (urlDate.Contains("/"))
                {
                    strData = urlDate;
                }
                else
                {
                    strData = urlDate.Substring(4, 2) + "/" + urlDate.Substring(6, 2) + "/" + urlDate.Substring(0, 4) + " " + urlDate.Substring(8, 2) + ":" + urlDate.Substring(10, 2) + ":" + urlDate.Substring(12, 2);
                }
                return strData;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a fixed block of newline-separated rows of six comma-separated fields, the same
        /// row shape DrawFiveDayChart builds: four rows when forFiveDay is true, five otherwise.
        /// </summary>
        private string GetDummyData(bool forFiveDay)
        {
            if (forFiveDay)
            {
                return "101010,0,0,0,0,0\n101010,0,0,0,0,0\n101010,0,0,0,0,0\n101010,0,0,0,0,0";
            }
            return "20260101103931,0.0,0,0,0,0\n20260101103931,0.0,0,0,0,0\n20260101103931,0.0,0,0,0,0\n20260101103931,0.0,0,0,0,0\n20260101103931,0.0,0,0,0,0";
        }

        /// <summary>
        /// Draw five day chart
        /// </summary>
        /// <param name="days"></param>
        public void DrawFiveDayChart(int days)
        {
            try
            {
                this.listFilterDataForCandleMain.Clear();
                this.listFilterDataForLineMain.Clear();
                this.listFilterDataForCandleSub.Clear();
                this.listFilterDataForLineSub.Clear();
                this.listIndicatorVolume.Clear();
                // blnRemoveGap is true only while this method changes the checkbox, and is cleared
                // right after.
                this.blnRemoveGap = true;

                // Unless blnRemoveGapChecked is set, any day count other than "0" checks and
                // enables the remove-gap option, and "0" clears and disables it.
                if (!blnRemoveGapChecked)
                {
                    if (cboFiveDayData.Text != "0")
                    {
                        RemoveGapCheckBox.Checked = true;
                        RemoveGapCheckBox.Enabled = true;
                    }
                    else
                    {
                        RemoveGapCheckBox.Checked = false;
                        RemoveGapCheckBox.Enabled = false;
                    }
                }
                this.blnRemoveGap = false;

                fiveDayChartTodayKeyDate = System.DateTime.Now;
                string exchange = MainquotePacket.SourceName;
                string symbol = Mainscrip;

                string strUrl = string.Empty;
                string urlParameterMain = string.Empty;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // Daily charts ignore days: they ask the EOD service for the last 250 days with
                // CountBack 500. Intraday charts go back the given number of days with CountBack
                // 250; for example, days = 5 starts five days before today at 090000. Both
                // requests end today at 235500.
                if (this._chartType.Equals("D")) //eod Data
                {
                    urlParameterMain = "Exchange=" + exchange + "&Scrip=" + System.Web.HttpUtility.UrlEncode(symbol) + "&FromDate=" + DateTime.Today.AddDays(-250).ToString("yyyyMMdd") + "090000&ToDate=" + DateTime.Today.ToString("yyyyMMdd") + "235500&CountBack=500 &FirstCall=true";
                    strUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetTVChartDataEOD?" + urlParameterMain;
                }
                else
                {
                    urlParameterMain = "Exchange=" + exchange + "&Scrip=" + System.Web.HttpUtility.UrlEncode(symbol) + "&FromDate=" + DateTime.Today.AddDays(-1 * days).ToString("yyyyMMdd") + "090000&ToDate=" + DateTime.Today.ToString("yyyyMMdd") + "235500&CountBack=250 &FirstCall=true";
                    strUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetTVChartData?" + urlParameterMain;
                }


                WebRequestProcessor webRequestProcessor = new WebRequestProcessor(strUrl);
                string response = webRequestProcessor.GetResponse();

                // A response that is not a JSON object gives null, and finalResponse then stays
                // empty. A missing "data" or "ErrorCode" key throws and reaches the catch.
                var jsonOutput = serializer.DeserializeObject(response) as Dictionary<string, object>;
                string finalResponse = "";
                StringBuilder strOut = new StringBuilder();
                strOut.Append(finalResponse);

                if (jsonOutput != null)
                {
                    if (jsonOutput["data"] != null)
                    {
                        int intErrorCde = Convert.ToInt32(jsonOutput["ErrorCode"].ToString());

                        if (intErrorCde.Equals(0))
                        {
                            // Serializing "data" and reading it back as a list of string
                            // dictionaries turns every field value into a string.
                            string respondedData = serializer.Serialize(jsonOutput["data"]);
                            var resultData = serializer.Deserialize<List<Dictionary<string, string>>>(respondedData);


                            if (resultData != null)
                            {
                                foreach (var items in resultData)
                                {
                                    // Rows whose first value is "t" are skipped. Other rows write
                                    // each value followed by a comma, except the "v" value, which
                                    // ends the line. For example, values a, b, c and v = 100 give
                                    // "a,b,c,100\n", so "v" must come last in each row.
                                    if (items.FirstOrDefault().Value.ToString() != "t")
                                    {
                                        foreach (KeyValuePair<string, string> pair in items)
                                        {
                                            if (pair.Key != "v")
                                            { strOut.AppendFormat(pair.Value + ","); }
                                            else
                                            {
                                                strOut.AppendFormat(pair.Value + "\n");
                                            }
                                        }
                                    }
                                }
                                finalResponse = strOut.ToString();
                                
                            }


                        }
                    }
                }
                
                // The text is stored even when empty; the chart is refreshed only when it is
                // non-empty and is none of the three server messages checked below.
                request[requestIndex] = finalResponse;
                UrlData = finalResponse;
                if (request[requestIndex].Length > 0 && request[requestIndex] != "No ChartType specified" && request[requestIndex] != "No data available." && request[requestIndex] != "No Exchange specified")
                {
                    request[requestIndex] = request[requestIndex].Trim();
                    // hashRequest keeps the untrimmed text under "Price" plus the scrip, replacing
                    // any earlier entry, while request holds the trimmed copy.
                    if (hashRequest.Contains("Price" + Mainscrip))
                    {
                        hashRequest["Price" + Mainscrip] = finalResponse;
                    }
                    else
                    {
                        hashRequest.Add("Price" + Mainscrip, finalResponse);
                    }
                    blnRuntimeUpdate = false;
                    // Compare charts store the data but skip the redraw; other charts redraw with
                    // duration "1" while runtime updates are paused.
                    if (!isCompareChart)
                    {
                        FillRunTimeData(request[requestIndex], "1");
                    }


                    blnRuntimeUpdate = true;

                }

                //HTTP response ends
            }
            catch (Exception ex)
            {
                // Both the logged error and the message box use the same path for network, JSON
                // and drawing failures.
                ErrorLogger.HandleError(this.strMessageString + "DrawFiveDayChart", ex, "1");
                CommonUtility.ShowMessage("Incorrect/No Data Available", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Event_Functions
        private void chart1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void chart1_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion //Event_Functions
    }
}
