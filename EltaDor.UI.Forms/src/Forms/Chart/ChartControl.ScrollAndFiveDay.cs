/*
 * Restores a chart window from a saved workspace table and handles the scale-break panel, the zoom
 * and scroll buttons, the drawing-tool buttons and the multi-day chart download. Most handlers act
 * on the "Price" and "Volume" chart areas together so both X axes stay aligned, and many of them
 * swallow exceptions. The zoom-in and zoom-out handlers share the i and j fields, so their click
 * order decides the visible range. A day count from the combo box is checked by
 * IsValidEnteredDayFor30Days. DrawFiveDayChart then fetches JSON from the feed server, unpacks
 * base64 gzip blocks with Decompress and passes the joined rows to FillRunTimeData with
 * blnRuntimeUpdate cleared; a count of 0 re-requests the current scrip through GetScripData
 * instead.
 */
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Syncfusion.GridHelperClasses;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// ChartControl Class
    /// </summary>
    /// <seealso cref="EltaDor.UI.Forms.Base.BaseForm" />
    /// <seealso cref="EltaDor.Framework.Interfaces.IBaseView" />
    /// <seealso cref="EltaDor.UI.Utility.IWorkspace" />
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        #region Public method

        /// <summary>
        /// loadworkspace detail from workspacemanager form
        /// </summary>
        /// <param name="wspTable">Workspace Details</param>
        /// <param name="mainFormInstance">Main Form Instance</param>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, Form mainFormInstance)
        {

            // Starts empty so that, when the table has no "data" key, the split below still yields
            // a one-element array rather than failing on null.
            string WorkSpaceText = "";
            #region Screen Property

            // Each screen property is applied only when its key is present; a missing key leaves
            // this form's current value, which is copied onto the new chart further down.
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
            #endregion
            // These casts run outside the try block, so a table value of another type throws to
            // the caller instead of being logged.
            if (wspTable.ContainsKey("QuotePacket"))
            {
                _quotePacket = (QuotePacket)wspTable["QuotePacket"];
            }
            if (wspTable.ContainsKey("ScripDetails"))
            {
                scripDetails = (ScripDetails)wspTable["ScripDetails"];
            }

            if (wspTable.ContainsKey("ChartType"))
            {
                _chartType = wspTable["ChartType"].ToString();
            }

            if (wspTable.ContainsKey("IsAdvanceChart"))
            {
                _isAdvanceChart = Convert.ToBoolean(wspTable["IsAdvanceChart"].ToString());
            }
            if (wspTable.ContainsKey("ChartDetails"))
            {
                listColors = (List<Color>)wspTable["ChartDetails"];
            }
            if (wspTable.ContainsKey("SaveIndicator"))
            {
                listTempIndicator = (List<string>)wspTable["SaveIndicator"];
            }
            if (wspTable.ContainsKey("data"))
            {
                WorkSpaceText = wspTable["data"].ToString();
            }
            // WorkSpaceData holds the '#'-separated pieces of the saved text, for example "a#b"
            // gives two entries.
            WorkSpaceData = WorkSpaceText.Split('#');
            int i;
            // Each saved indicator string is read as name#argb#period#standard; for example
            // "SMA#-65536#14#2" gives name "SMA", colour from ARGB -65536 (opaque red), Period
            // "14" and Standrad "2". A string with fewer than four pieces throws
            // IndexOutOfRangeException here.
            for (i = 0; i < listTempIndicator.Count; i++)
            {
                string[] split = listTempIndicator[i].Split('#');
                TempIndicator _savetemp = new TempIndicator();
                _savetemp.IndicatorName = split[0];
                _savetemp.objColor = Color.FromArgb(Convert.ToInt32(split[1]));
                _savetemp.Period = split[2];
                _savetemp.Standrad = split[3];
                SaveIndicator.Add(_savetemp);
            }
            // The first two saved colours become the back and fore colours, so the "ChartDetails"
            // list needs at least two entries.
            objChartDetails = new ChartControl.ChartDetails();
            objChartDetails.BackColor = listColors[0];
            objChartDetails.ForColor = listColors[1];
            string WorkSpaceChartFileName = "";

            // The file name only decides whether a new chart is built below; its value is not
            // passed to the constructor.
            if (wspTable.ContainsKey("WorkSpaceChartFileName"))
            {
                WorkSpaceChartFileName = Convert.ToString(wspTable["WorkSpaceChartFileName"].ToString());
            }

            try
            {
                // Without the charting permission no chart is built and the user only sees a
                // message box.
                if (ConfigurationService.AllowedCharting)
                {
                    ChartControl objChartControl = null;
                    if (!string.IsNullOrEmpty(WorkSpaceChartFileName))
                    {
                        // Any chart type starting with "D" opens a daily chart ("D"), anything
                        // else an intraday one ("I"); the full saved type is copied onto the new
                        // instance afterwards.
                        if (_chartType.StartsWith("D"))
                        {
                            objChartControl = new ChartControl(_quotePacket, null, MainisSrip, "D", false, SaveIndicator, objChartDetails);
                        }
                        else
                        {
                            objChartControl = new ChartControl(_quotePacket, null, MainisSrip, "I", false, SaveIndicator, objChartDetails);
                        }

                    }
                    // With no saved chart file name nothing is created, and the method returns
                    // without showing any window.
                    if (objChartControl == null)
                    {
                        return;
                    }
                    // Position and size from the table are applied here and then set again from
                    // this form's values below, which came from the same keys at the top of the
                    // method.
                    if (wspTable.ContainsKey("Top"))
                    {
                        objChartControl.Top = Convert.ToInt32(wspTable["Top"]);
                    }
                    if (wspTable.ContainsKey("Left"))
                    {
                        objChartControl.Left = Convert.ToInt32(wspTable["Left"]);
                    }
                    if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
                    {
                        objChartControl.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
                    }
                    // The saved border style is applied, but the assignment of Sizable a few lines
                    // down replaces it, so the restored chart opens sizable.
                    if (wspTable.ContainsKey("TitleBar"))
                    {
                        objChartControl.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
                    }
                    // The constructor receives only "D" or "I", so the exact saved chart type and
                    // the advanced-chart flag are copied on after construction.
                    objChartControl._chartType = _chartType;
                    objChartControl._isAdvanceChart = _isAdvanceChart;
                    objChartControl.FormBorderStyle = FormBorderStyle.Sizable;
                    // The restored chart becomes an MDI child of the main form, so it must be set
                    // before Show.
                    objChartControl.MdiParent = mainFormInstance;
                    objChartControl.Height = this.Height;
                    objChartControl.Width = this.Width;
                    objChartControl.Top = this.Top;
                    objChartControl.Left = this.Left;

                    objChartControl.Show();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the chart is only logged; the user gets no
                // message.
                ErrorLogger.Errorlog("LoadWorkspaceDetails" + ex.Message);
            }
        }

        /// <summary>
        /// Enables the ellipse (circle) drawing
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnEllipseSL_Click(object sender, EventArgs e)
        {
            // The shape key passed to DrawAnnotation picks which annotation it draws; "Horline"
            // and "Text" are used the same way by the other tool buttons.
            DrawAnnotation("Ellipse");
        }

        /// <summary>
        /// Handles the Click event of the scaleBreakToolStripMenuItem control.
        /// scaleBreakToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void scaleBreakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The unit label follows an exact "D" match, so only daily charts show days; every
                // other type shows minutes.
                txtScaleInterval.Text = "";
                if (_chartType == "D")
                {
                    lblIntervalDay.Visible = true;
                    lblIntervalMin.Visible = false;
                }
                else
                {
                    lblIntervalDay.Visible = false;
                    lblIntervalMin.Visible = true;
                }
                // The box is prefilled with the Volume area's current X interval; if that area is
                // missing, the exception is swallowed before the panel is shown.
                txtScaleInterval.Text = chart1.ChartAreas["Volume"].AxisX.Interval.ToString();
                pnlScaleBreak.Visible = true;
                pnlScaleBreak.BringToFront();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSetScaleInterval control.
        /// btnSetScaleInterval_Click
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSetScaleInterval_Click(object sender, EventArgs e)
        {
            // Checks run in order: an empty interval just closes the panel; an empty candle size
            // restores the box from CandleWidth and closes; then candle size must be 1 to 10 and
            // the interval 1 to 500.
            double _userInput = 0;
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
                // Convert.ToInt16 throws on text such as "abc" or on values beyond the short
                // range, and both cases land in the catch with the same message; "12" parses but
                // fails the range check.
                short typedCandleSize = Convert.ToInt16(txtCandleSize.Text);
                if (typedCandleSize > 0 && typedCandleSize <= 10)
                {
                    // The candle size is saved to ConfigurationService before the interval is
                    // checked, so it stays changed even when the interval is rejected below.
                    ConfigurationService.CandleSize = typedCandleSize;
                    CandleWidth = ConfigurationService.CandleSize;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("CandleWidth should be between 1 to 10.", "Scale Break", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("CandleWidth should be between 1 to 10.", "Scale Break", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // scaleBreak is true only while the interval is parsed and the data reloaded, and each
            // exit path after this point sets it back to false.
            scaleBreak = true;
            try
            {
                _userInput = Convert.ToDouble(txtScaleInterval.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Interval should be between 1 to 500.", "Scale Break", System.Windows.Forms.MessageBoxButtons.OK);
                scaleBreak = false;
                return;
            }
            if (_userInput < 1 || _userInput > 500)
            {
                System.Windows.Forms.MessageBox.Show("Interval should be between 1 to 500.", "Scale Break", System.Windows.Forms.MessageBoxButtons.OK);
                scaleBreak = false;
                return;
            }
            // Only the X-axis option reloads data and applies the interval; with it unchecked, the
            // candle size is still stored and the panel simply closes.
            if (rdXaxis.Checked)
            {
                if (_chartType == "D")
                {
                    // blnRuntimeUpdate is cleared while FillRunTimeData reloads request[0] for the
                    // current duration, and is set again before the interval is applied.
                    blnRuntimeUpdate = false;
                    FillRunTimeData(request[0], cboTimeDuration.Text);
                    blnRuntimeUpdate = true;
                    // The same interval and unit are passed for both interval arguments, in days
                    // for a daily chart, and to both Volume and Price so their X axes keep
                    // matching ticks.
                    SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, _userInput, DateTimeIntervalType.Days, _userInput, DateTimeIntervalType.Days);
                    SetAxisInterval(chart1.ChartAreas["Price"].AxisX, _userInput, DateTimeIntervalType.Days, _userInput, DateTimeIntervalType.Days);
                }
                else
                {
                    blnRuntimeUpdate = false;
                    FillRunTimeData(request[0], cboTimeDuration.Text);
                    blnRuntimeUpdate = true;
                    SetAxisInterval(chart1.ChartAreas["Volume"].AxisX, _userInput, DateTimeIntervalType.Minutes, _userInput, DateTimeIntervalType.Minutes);
                    SetAxisInterval(chart1.ChartAreas["Price"].AxisX, _userInput, DateTimeIntervalType.Minutes, _userInput, DateTimeIntervalType.Minutes);
                }
            }
            scaleBreak = false;
            pnlScaleBreak.Visible = false;

        }

        /// <summary>
        /// Cancel and closes the scale Break window pane
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlScaleBreak.Visible = false;
        }

        /// <summary>
        /// Interval Key down event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">KeyEventArgs</param>
        private void txtScaleInterval_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the Set button; the KeyPress handler also reacts to the same
            // Enter by calling the Set handler directly.
            if (e.KeyCode == Keys.Return)
            {
                btnSetScaleInterval.Focus();
            }
        }

        /// <summary>
        /// Draws one pixel by painting a 1x1 bitmap unscaled at (x, y); the bitmap is created and
        /// disposed on every call.
        /// </summary>
        private void PutPixel(Graphics g, int x, int y, Color c)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                bmp.SetPixel(0, 0, c);
                g.DrawImageUnscaled(bmp, x, y);
            }
        }

        /// <summary>
        /// Timeduration available keydown event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">KeyEventArgs</param>
        private void cboTimeDuration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key presses are ignored until loading has finished and while blnIn or
                // blnOpenChart is set.
                if (!blnLoad || blnIn || blnOpenChart)
                {
                    return;
                }
                if (e.KeyCode == Keys.Return)
                {
                    if (cboIn.Text == "Hour")
                    {
                        // Convert.ToDateTime("14:30:00") gives today at 14:30, so for example a
                        // 5-hour request at 11:00 is refused with a message instead of loading.
                        if (cboTimeDuration.Text == "5" && DateTime.Now < Convert.ToDateTime("14:30:00"))
                        {
                            CommonUtility.ShowMessage("There is no Data for this time slot.");
                            return;
                        }
                    }
                    // The finally block restores blnRuntimeUpdate even when FillRunTimeData
                    // throws, before the outer catch swallows the error.
                    blnRuntimeUpdate = false;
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
            {
            }
        }

        /// <summary>
        /// Chart painting event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">PaintEventArgs</param>
        private void chart1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Circle painting event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">Paint EventArgs</param>
        private void pnlCircle_Paint(object sender, PaintEventArgs e)
        {
            // Paints the circles only through this panel's Paint event, so they appear when the
            // panel is repainted.
            DrawCircle(e);
        }

        /// <summary>
        /// Draws the circle.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void DrawCircle(PaintEventArgs e)
        {
            try
            {
                // All three ellipses share the centre (105, 105): 80+25, 60+45 and 40+65, with
                // diameters 50, 90 and 130 in fixed panel pixels.
                Pen myPen = new Pen(Color.White, 1);
                Pen myPen1 = new Pen(Color.White, 1);
                Pen myPen2 = new Pen(Color.White, 1);
                Rectangle rect = new Rectangle(80, 80, 50, 50);
                // Forces a generation-0 garbage collection on each paint, before drawing.
                GC.Collect(0);
                e.Graphics.DrawEllipse(myPen, rect);
                e.Graphics.DrawEllipse(myPen1, 60, 60, 90, 90);
                e.Graphics.DrawEllipse(myPen2, 40, 40, 130, 130);
                myPen.Dispose();
                myPen2.Dispose();
                myPen1.Dispose();
                // Clears the flag that the Fibonacci-arcs button sets, once the circles have been
                // drawn.
                blnCircle = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enable the fibbonaci lines drawing
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnFibonacciArcsSL_Click(object sender, EventArgs e)
        {
            // Only raises blnCircle; the circles themselves are drawn by the circle panel's paint
            // handler, which clears the flag again.
            blnCircle = true;
        }

        /// <summary>
        /// Enables the horizontal line drawing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">EventArgs</param>
        private void btnHorizonalLine_Click(object sender, EventArgs e)
        {
            DrawAnnotation("Horline");
        }

        /// <summary>
        /// Zooms the chart off the data in increments of 2
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // j is reset when it is 0 or has grown back to the full point count: tick charts
                // start from one twentieth of the points (400 points give 20), other charts from
                // the full count.
                if (j == 0 || j == chart1.Series["Price"].Points.Count)
                {
                    if (cboIn.Text == "Tick")
                    {
                        j = chart1.Series["Price"].Points.Count / 20;
                    }
                    else
                    {
                        j = chart1.Series["Price"].Points.Count;
                    }
                    // Zooming(true) runs only on this reset, and the Volume scroll step is then
                    // measured in seconds.
                    Zooming(true);
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
                }
                // Each click zooms the first two areas to [i, j] and narrows by 2 at each end; for
                // example i=5, j=20 shows 5 to 20 and leaves i=7, j=18. Once j is 10 or less,
                // clicks do nothing.
                if (j > 10)
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                    chart1.ChartAreas[1].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                    i += 2;
                    j -= 2;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zooms in the chart control off the data in decrement of 2
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // When i is 5, every named area's zoom is reset; above 5, the zoom is set to the
                // current [i, j] before i and j widen by 2, so after a zoom-in left i=7, j=18 the
                // next click shows 7 to 18 and the one after that resets.
                if (i == 5)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.ZoomReset(0);
                    // The extra areas are reset by name; if one is missing, the exception stops
                    // the remaining resets and is swallowed.
                    chart1.ChartAreas["chartArea3"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["chartArea4"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["chartArea5"].AxisX.ScaleView.ZoomReset(0);
                    chart1.ChartAreas["chartArea6"].AxisX.ScaleView.ZoomReset(0);

                }
                else if (i > 5)
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                    chart1.ChartAreas[1].AxisX.ScaleView.Zoom(i, j, DateTimeIntervalType.Minutes);
                    i -= 2;
                    j += 2;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chart scrolls to the right in small extent
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnScrollRightSmall_Click(object sender, EventArgs e)
        {
            try
            {

                // Moves only while the Price view is more than 0.02 below the axis maximum; Volume
                // is moved by the same step without its own bound check.
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position < chart1.ChartAreas["Price"].AxisX.Maximum - 0.02)
                {
                    // Steps are in X-axis units; when the X values are dates the chart counts in
                    // days, so 0.0001 is about 8.6 seconds.
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position += 0.0001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position += 0.0001;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chart scrolls to the left in small extent
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnScrollLeftSmall_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the Price axis minimum is checked, and Volume moves by the same amount so
                // the two views stay in step.
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position > chart1.ChartAreas["Price"].AxisX.Minimum)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position -= 0.0001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position -= 0.0001;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chart scroll to the right side in large extent
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnScrollRightLarge_Click(object sender, EventArgs e)
        {
            try
            {
                // Ten times the small step: 0.001 axis units, about 86 seconds when the X values
                // are dates.
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position < chart1.ChartAreas["Price"].AxisX.Maximum - 0.02)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position += 0.001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position += 0.001;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chart left scroll event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnScrollLeftLarge_Click(object sender, EventArgs e)
        {
            try
            {
                if (chart1.ChartAreas["Price"].AxisX.ScaleView.Position > chart1.ChartAreas["Price"].AxisX.Minimum)
                {
                    chart1.ChartAreas["Price"].AxisX.ScaleView.Position -= 0.001;
                    chart1.ChartAreas["Volume"].AxisX.ScaleView.Position -= 0.001;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chart scrolls to the right end
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnScrollToRightLast_Click(object sender, EventArgs e)
        {
            try
            {
                // Each area jumps to its own axis maximum, unlike the step buttons, which move
                // both by the same amount.
                chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.Maximum;
                chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.Maximum;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chart scrolls to the left end
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnScrollToLeftFirst_Click(object sender, EventArgs e)
        {
            try
            {
                chart1.ChartAreas["Price"].AxisX.ScaleView.Position = chart1.ChartAreas["Price"].AxisX.Minimum;
                chart1.ChartAreas["Volume"].AxisX.ScaleView.Position = chart1.ChartAreas["Volume"].AxisX.Minimum;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cross Hair will be enabled
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnCrossHair_Click(object sender, EventArgs e)
        {
            // With no points there is nothing to anchor to, so no line is added.
            if (chart1.Series[0].Points.Count == 0)
            {
                return;
            }
            VerticalLine = new VerticalLineAnnotation();
            // Anchors the line to the middle point of the first series; for example 101 points
            // give index 50.
            VerticalLine.AnchorDataPoint = chart1.Series[0].Points[chart1.Series[0].Points.Count / 2];
            // Annotation height is in the chart's relative units, so 93 spans most of the chart's
            // height.
            VerticalLine.Height = 93;
            VerticalLine.LineWidth = 1;
            VerticalLine.LineColor = Color.White;
            VerticalLine.AllowSelecting = true;
            // Each click adds another line; the VerticalLine field keeps only the most recent one.
            VerticalLine.AllowMoving = true; chart1.Annotations.Add(VerticalLine);
        }

        /// <summary>
        /// Enables the Text selection
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void btnAddText_Click(object sender, EventArgs e)
        {
            DrawAnnotation("Text");
        }

        /// <summary>
        /// Handles the Click event of the removeIndicatorToolStripMenuItem control.
        /// Removeindicators from the context menu
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void removeIndicatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing true to RemoveIndicator is the only input from this menu click.
            RemoveIndicator(true);
        }

        /// <summary>
        /// Afters the volume delete and realign the chart accourdingly
        /// </summary>
        /// <param name="chartArea">chartArea</param>
        private void afterVolumeDelete(string chartArea)
        {
            // Hides the X axis in every area first, so that after the volume area is removed only
            // the named area shows dates and the scroll bar.
            try
            {
                for (int i = 0; i < chart1.ChartAreas.Count; i++)
                {
                    chart1.ChartAreas[i].AxisX.Enabled = AxisEnabled.False;
                }
                // The remaining area takes over the X axis look: orange labels and axis line, no
                // visible major grid or end label, and a grey scroll bar.
                chart1.ChartAreas[chartArea].AxisX.Enabled = AxisEnabled.True;
                chart1.ChartAreas[chartArea].AxisX.MajorGrid.LineWidth = 0;
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.Enabled = true;
                chart1.ChartAreas[chartArea].AxisX.IsLabelAutoFit = false;
                chart1.ChartAreas[chartArea].AxisX.LabelStyle.Font = new Font("Trebuchet MS", 8.25f);
                chart1.ChartAreas[chartArea].AxisX.LabelStyle.ForeColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas[chartArea].AxisX.LabelStyle.IsEndLabelVisible = false;
                chart1.ChartAreas[chartArea].AxisX.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas[chartArea].AxisX.MajorGrid.LineColor = Color.Transparent;
                chart1.ChartAreas[chartArea].AxisX.MajorTickMark.LineColor = Color.FromArgb(255, 102, 0);
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.ButtonColor = Color.Gray;
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.None;
                chart1.ChartAreas[chartArea].AxisX.ScrollBar.LineColor = Color.FromArgb(64, 64, 64);
                // Daily charts use Days for the first interval type and Minutes for the second;
                // intraday charts use Minutes for both, with 0 passed as each interval.
                if (_chartType == "D")
                {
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
        /// Interval Key press event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">PressEventEvents</param>
        private void txtScaleInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter ('\r') runs the Set handler directly, so it validates and applies the
                // values just as a button click would.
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

        /// <summary>
        /// SelectIndex event to draw the chart is work only on certain values
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void cboFiveDayData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 runs only after validation has proved the text is an integer from 0
            // to 30.
            if (IsValidEnteredDayFor30Days())
                DrawFiveDayChart(Convert.ToInt32(cboFiveDayData.Text));
        }

        /// <summary>
        /// Historic data combobox leave event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void cboFiveDayData_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Combobox keyup event for selecting historic days
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void cboFiveDayData_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; typed days are only drawn on Enter and after the same
            // validation.
            if (e.KeyValue.Equals(13) && IsValidEnteredDayFor30Days())
            {
                DrawFiveDayChart(Convert.ToInt32(cboFiveDayData.Text));
            }
        }

        /// <summary>
        /// Validates the entered day for 30 days.
        /// </summary>
        private bool IsValidEnteredDayFor30Days()
        {
            try
            {
                // Accepts only whole numbers from 0 to 30 inclusive; "abc", "-1" and "31" all show
                // the message and return false.
                string input = cboFiveDayData.Text;
                int numericValue;
                bool isNumber = int.TryParse(input, out numericValue);
                if (!isNumber)
                {
                    CommonUtility.ShowMessage("Invalid Days. Days should be between 0 to 30 ", "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cboFiveDayData.SelectedIndex = 0;
                    return false;
                }

                // Setting SelectedIndex to 0 raises SelectedIndexChanged when the index actually
                // changes, so the first list item is then validated and drawn.
                if (numericValue < 0 || numericValue > 30)
                {
                    CommonUtility.ShowMessage("Invalid Days. Days should be between 0 to 30 ", "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cboFiveDayData.SelectedIndex = 0;
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as setting SelectedIndex on an empty list, also yields
                // false, with no message.
                return false;
            }
        }

        /// <summary>
        /// Decompress Data
        /// </summary>
        /// <param name="gzip">gzip</param>
        /// <returns>returns byte array data</returns>
        public byte[] Decompress(byte[] gzip)
        {
            // Create a GZIP stream with decompression mode.
            // ... Then create a buffer and write into while reading from the GZIP stream.
            try
            {
                // Decompresses the gzip bytes into a growing memory buffer, reading 4096 bytes at
                // a time.
                using (GZipStream stream = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress))
                {
                    const int size = 4096;
                    byte[] buffer = new byte[size];
                    using (MemoryStream memory = new MemoryStream())
                    {
                        int count = 0;
                        do
                        {
                            // Read returns 0 only at the end of the decompressed data, which ends
                            // the loop.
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
                // Invalid or truncated gzip input returns null; DrawFiveDayChart then throws in
                // GetString and reaches its own catch.
                return null;
            }
        }

        /// <summary>
        /// Converts yyyyMMddHHmmss to MM/dd/yyyy HH:mm:ss
        /// </summary>
        /// <param name="urlDate">The URL date.</param>
        /// <returns></returns>
        private string ConvertDate(string urlDate)
        {
            // Three input forms: "20151216" becomes "12/16/2015 00:00", any text with '/' is
            // returned as is, and "20151216110501" becomes "12/16/2015 11:05:01".
            try
            {
                //20151216110501.0,3.7,0,0,0,0
                char[] charDate = urlDate.ToCharArray();
                String downloadTickDate = String.Empty;
                if (urlDate.Length == 8)
                {
                    // The date-only form gets a time with no seconds part.
                    downloadTickDate = urlDate.Substring(4, 2) + "/" + urlDate.Substring(6, 2) + "/" + urlDate.Substring(0, 4) + " 00:00";
                }
                else if (urlDate.Contains("/"))
                {
                    downloadTickDate = urlDate;
                }
                else
                {
                    downloadTickDate = urlDate.Substring(4, 2) + "/" + urlDate.Substring(6, 2) + "/" + urlDate.Substring(0, 4) + " " + urlDate.Substring(8, 2) + ":" + urlDate.Substring(10, 2) + ":" + urlDate.Substring(12, 2);
                }
                return downloadTickDate;
            }
            catch
            {
                // Strings too short for the Substring calls return an empty string instead of
                // throwing.
                return string.Empty;
            }

        }
        /// <summary>
        /// Returns fixed lines in the six-field comma format, with zero in every field after the
        /// first: four lines when forFiveDay is true, five otherwise; DrawFiveDayChart passes
        /// false.
        /// </summary>
        private string GetDummyData(bool forFiveDay)
        {
            if(forFiveDay)
            {
                return "101010,0,0,0,0,0\n101010,0,0,0,0,0\n101010,0,0,0,0,0\n101010,0,0,0,0,0";
            }
            else
            {
                return "20160101103931,0.0,0,0,0,0\n20160101103931,0.0,0,0,0,0\n20160101103931,0.0,0,0,0,0\n20160101103931,0.0,0,0,0,0\n20160101103931,0.0,0,0,0,0";
            }
        }

        /// <summary>
        /// Draws the graph according to the no of Days selected as parameters
        /// </summary>
        public void DrawFiveDayChart(int days)
        {
            try
            {
                string exchangeval = string.Empty, strScrip = string.Empty;
                // The filter and volume lists are cleared first so data from the previous day
                // count does not mix with the new load.
                listFilterDataForCandleMain.Clear();
                listFilterDataForLineMain.Clear();
                listFilterDataForCandleSub.Clear();
                listFilterDataForLineSub.Clear();
                listIndicatorVolume.Clear();
                // blnRemoveGap is true only while the checkbox is changed below and is cleared
                // right after.
                blnRemoveGap = true;
                // Unless the user has set the option, the checkbox follows the combo text: any
                // count other than "0" checks and enables it, while "0" unchecks and disables it.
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
                blnRemoveGap = false;
                string DebugLogString = string.Empty;
                fiveDayChartTodayKeyDate = DateTime.Now;
                // The quote packet takes priority over the scrip details; with both null the
                // parameters reduce to "&&Days=n".
                if (_quotePacket != null)
                {
                    strScrip = "Scrip=" + HttpUtility.UrlEncode(_quotePacket.ScripCode);
                    exchangeval = "Exchange=" + _quotePacket.SourceName;
                }
                else if (scripDetails != null)
                {
                    strScrip = "Scrip=" + HttpUtility.UrlEncode(scripDetails.ScripCode);
                    exchangeval = "Exchange=" + scripDetails.Exchange;

                }

                // For example exchange "X", scrip "A&B" and 3 days give
                // "Exchange=X&Scrip=A%26B&Days=3", since UrlEncode escapes the ampersand.
                string parameter = exchangeval + "&" + strScrip + "&Days=" + days;
                string daywiseURL = string.Empty;
                JavaScriptSerializer json = new JavaScriptSerializer();
                // More than 5 days uses the historical-data service; 0 to 5 days uses the n-days
                // service on the same API server.
                if (days > 5)
                {
                    daywiseURL = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetHistoricalChartData?" + parameter;
                }
                else
                {
                    daywiseURL = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetnDaysChartData?" + parameter;
                }
                WebRequestProcessor wrprocessor = new WebRequestProcessor(daywiseURL);
                string valStream = wrprocessor.GetResponse();
                // The reply is a JSON object of strings whose "data" value is itself a JSON array
                // string; a reply without a "data" or "ErrorCode" key throws and reaches the
                // catch.
                Dictionary<string, string> _dictvalStream = json.Deserialize<Dictionary<string, string>>(valStream);
                UrlData = string.Empty;
                if (_dictvalStream != null)
                {
                    if (_dictvalStream["data"] != null)
                    {
                        // Only ErrorCode 0 is parsed; any other code leaves UrlData empty.
                        int code = Convert.ToInt32(_dictvalStream["ErrorCode"].ToString());
                        if (code.Equals(0))
                        {
                            List<Dictionary<string, string>> _dictResponseArrays = json.Deserialize<List<Dictionary<string, string>>>(_dictvalStream["data"].ToString());
                            if (_dictResponseArrays != null)
                            {
                                // Each item adds "date^" and then "chartdata" plus a newline,
                                // giving one line per day such as "20151216^<base64>"; an item
                                // missing either part leaves an uneven line.
                                foreach (Dictionary<string, string> item in _dictResponseArrays)
                                {
                                    string chardate = string.Empty;
                                    if (item.TryGetValue("date", out chardate))
                                    {
                                        if (!string.IsNullOrEmpty(chardate))
                                        {
                                            UrlData = UrlData + chardate + "^";
                                        }
                                    }
                                    string bytedata = string.Empty;
                                    if (item.TryGetValue("chartdata", out bytedata))
                                    {
                                        if (!string.IsNullOrEmpty(bytedata))
                                        {
                                            UrlData = UrlData + bytedata + "\n";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                DataCount = 10;
                // Only when the assembled text equals this exact message are the fixed rows
                // loaded, and the method stops there.
                if (UrlData.Equals("No data available."))
                {
                    UrlData = GetDummyData(false);
                    FillRunTimeData(UrlData, "1");
                    return;
                }
                // A count of 0 skips parsing the download and takes the current-data path at the
                // end.
                if (!days.Equals(0))
                {
                    String[] downloadedfile = UrlData.Split('\n');
                    if (downloadedfile != null && downloadedfile.Length > 0)
                    {
                        foreach (String datafile in downloadedfile)
                        {
                            if (!string.IsNullOrEmpty(datafile))
                            {
                                // Each line splits at '^' into the day's date and its base64 gzip
                                // block; a line without '^' throws at index 1.
                                String[] stringSeparators = datafile.Split('^');
                                String urlDate = stringSeparators[0].Trim();
                                // Each block is decoded from base64, decompressed and read as
                                // ASCII text before the rows are dated.
                                byte[] decompresseddata = Convert.FromBase64String(stringSeparators[1].Trim());
                                string decompressedresult = Encoding.ASCII.GetString(Decompress(decompresseddata));
                                decompressedresult = decompressedresult.Trim();
                                // Prefixes every row with the day's date; for example
                                // "h\n110501.0,3.7,0,0,0,0" with date "20151216" becomes
                                // "20151216h\n20151216110501.0,3.7,0,0,0,0".
                                decompressedresult = decompressedresult.Replace("\n", "\n" + urlDate);
                                decompressedresult = urlDate + decompressedresult;
                                try
                                {
                                    // Drops everything up to the first newline, so the first row
                                    // of each block is discarded; with no newline, IndexOf is -1
                                    // and the whole text is kept.
                                    decompressedresult = decompressedresult.Substring(decompressedresult.IndexOf('\n') + 1, decompressedresult.Length - decompressedresult.IndexOf('\n') - 1);
                                }
                                catch
                                {
                                }
                                // Rows from all days are joined with '\n' in download order into
                                // one block for FillRunTimeData.
                                if (string.IsNullOrEmpty(DebugLogString))
                                {
                                    DebugLogString += decompressedresult;
                                }
                                else
                                {
                                    DebugLogString = DebugLogString + "\n" + decompressedresult;
                                }
                            }
                        }
                    }
                }
                if (!days.Equals(0))
                {
                    // RemoveGap is applied before the data load, and with the gap option on the X
                    // value types are set to Auto.
                    if (RemoveGapCheckBox.Checked)
                    {
                        RemoveGap(true);
                        chart1.Series["Price"].XValueType = ChartValueType.Auto;
                        chart1.Series["Volume"].XValueType = ChartValueType.Auto;
                    }
                    else
                    {
                        RemoveGap(false);
                    }
                    blnRuntimeUpdate = false;
                    // Fewer than four lines in the joined rows are replaced with the five fixed
                    // rows; for example a single day block of three rows is replaced.
                    if(DebugLogString.Split('\n').Length<4)
                    {
                        DebugLogString = GetDummyData(false);
                    }
                    // The rows are loaded with "1" as the duration argument, while
                    // blnRuntimeUpdate is cleared.
                    FillRunTimeData(DebugLogString, "1");
                    blnRuntimeUpdate = true;
                }
                else
                {
                    // For today's data the X values are typed as Time and cached requests are
                    // cleared, so GetScripData sends a fresh request.
                    chart1.Series["Price"].XValueType = ChartValueType.Time;
                    chart1.Series["Volume"].XValueType = ChartValueType.Time;
                    RemoveGap(false);
                    blnRuntimeUpdate = false;
                    hashRequest.Clear();
                    GetScripData(_scripdetailExchange, Mainscrip, _chartType, 0);
                    blnRuntimeUpdate = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including parse, decode and key errors, is logged and shown as one
                // generic message.
                ErrorLogger.HandleError(strMessageString + "DrawFiveDayChart", ex, "1");
                CommonUtility.ShowMessage("Incorrect/No Data Available", "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Chart mouse enter event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventArgs</param>
        private void chart1_MouseEnter(object sender, EventArgs e)
        {
            bool blnTextAnnotation = blnDrawTextAnn;
        }

        /// <summary>
        /// Chart mouse left event
        /// </summary>
        /// <param name="sender">EventSender</param>
        /// <param name="e">EventAargs</param>
        private void chart1_MouseLeave(object sender, EventArgs e)
        {
            bool blnTextAnnotation = blnDrawTextAnn;
        }
        #endregion
    }
}
