/*
 * Lays out the chart's Price, Volume and five indicator panes for a given pane count, handles
 * mouse releases for drawing tools, and saves the chart's state for a workspace. Pending TextAnn
 * and HorizontalLine objects are placed and cleared on the next release over the chart; on other
 * releases the polyline, rectangle and ellipse are either finished or deselected according to
 * their bln* flags. In circle mode a release creates a transparent Panel on chart1, sized from the
 * RecX1 that a mouse-down handler recorded earlier, so a press must come before its release.
 * SaveWorkspaceDetails packs window geometry, colors, indicator strings and a '#'-joined settings
 * string into a Hashtable, under a file name built from the quote packet.
 */
namespace EltaDor.UI.Forms.Chart
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using EltaDor.CustomControls;
    using EltaDor.DataFeed;
    using EltaDor.DAL;
    using EltaDor.UI.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.UI.Forms.Base;
    using Syncfusion.Windows.Forms.Tools;
    using EltaDor.UI.Utility;
    using Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.ComponentModel.Design.Serialization;

    /// <summary>
    /// Summary description for ChartControl.
    /// </summary>
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        /// <summary>
        /// Chart Area Position for FiveDay chart..
        /// </summary>
        /// <param name="VolumeChartCount">No. of Volume Chart</param>
        private void ChartAreaPosition(string VolumeChartCount)
        {
            // An empty catch swallows any exception, such as a failed pane lookup or assignment.
            // The layout then stays half applied, with the earlier assignments kept and nothing
            // reported.
            try
            {
                // When the Volume pane is hidden, ChartAreaPositionWithoutVolume does the work and
                // the method returns at once, so none of the axis, position or visibility steps
                // below run.
                if (chart1.ChartAreas["Volume"].Visible == false)
                {
                    this.ChartAreaPositionWithoutVolume(VolumeChartCount);
                    return;
                }

                chart1.ChartAreas["Volume"].Visible = true;
                // Only the Volume pane shows X-axis labels, while Price and all five indicator
                // panes have theirs turned off. This runs before the switch, so it also applies to
                // a count that matches no case.
                chart1.ChartAreas["Volume"].AxisX.Enabled = AxisEnabled.True;
                chart1.ChartAreas["Price"].AxisX.Enabled = AxisEnabled.False;
                chart1.ChartAreas["chartArea3"].AxisX.Enabled = AxisEnabled.False;
                chart1.ChartAreas["chartArea4"].AxisX.Enabled = AxisEnabled.False;
                chart1.ChartAreas["chartArea5"].AxisX.Enabled = AxisEnabled.False;
                chart1.ChartAreas["chartArea6"].AxisX.Enabled = AxisEnabled.False;
                chart1.ChartAreas["chartArea7"].AxisX.Enabled = AxisEnabled.False;

                // The count is compared as an exact string, so only "0" through "5" change
                // positions or visibility. Any other text, such as "6" or " 1", reaches the
                // default branch, and only the axis settings above take effect.
                switch (VolumeChartCount)
                {
                    // With no indicator panes, Volume spans Y 63 to 91 (63 plus height 28), and
                    // Price's inner plot starts lower, at 6 rather than 3. All five indicator
                    // panes are hidden, and no AxisX.Minimum is copied in this branch.
                    case "0":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Y = 6;
                        chart1.ChartAreas["Price"].Position.Height = 65;
                        chart1.ChartAreas["Price"].Position.Width = 98;

                        chart1.ChartAreas["Volume"].InnerPlotPosition.Height = 94.75f;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["Volume"].Position.Height = 28;
                        chart1.ChartAreas["Volume"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Position.Y = 63;

                        chart1.ChartAreas["chartArea3"].Visible = false;
                        chart1.ChartAreas["chartArea4"].Visible = false;
                        chart1.ChartAreas["chartArea5"].Visible = false;
                        chart1.ChartAreas["chartArea6"].Visible = false;
                        chart1.ChartAreas["chartArea7"].Visible = false;
                        break;
                    // With one indicator pane, volume runs from 73 to 93 (Y 73 plus height 20).
                    // chartArea3 is the only pane in this method that is also given an X, the price pane's.
                    case "1":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Price"].Position.Height = 65;
                        chart1.ChartAreas["Price"].Position.Width = 98;

                        chart1.ChartAreas["Volume"].InnerPlotPosition.Height = 90;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["Volume"].Position.Height = 20;
                        chart1.ChartAreas["Volume"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Position.Y = 73;

                        // chartArea3 is given Y 63 and height 35, so it covers 63 to 98. This band
                        // contains the whole of the Volume pane's 73 to 93.
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 30;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 35;
                        chart1.ChartAreas["chartArea3"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].Position.Y = 63;
                        chart1.ChartAreas["chartArea3"].Position.X = chart1.ChartAreas["Price"].Position.X;

                        // Price's X-axis minimum is copied to all five indicator panes, including
                        // the ones this branch hides, so each starts at the same first X value as
                        // price. If Price's minimum is still automatic (NaN), the copies stay
                        // automatic too.
                        chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                        chart1.ChartAreas["chartArea3"].Visible = true;
                        chart1.ChartAreas["chartArea4"].Visible = false;
                        chart1.ChartAreas["chartArea5"].Visible = false;
                        chart1.ChartAreas["chartArea6"].Visible = false;
                        chart1.ChartAreas["chartArea7"].Visible = false;
                        break;
                    // With two panes, Price shrinks to height 58, and the panes step upward 10
                    // points apart: Volume at Y 76 (to 94), chartArea3 at 66 and chartArea4 at 56.
                    case "2":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Price"].Position.Height = 58;
                        chart1.ChartAreas["Price"].Position.Width = 98;

                        chart1.ChartAreas["Volume"].InnerPlotPosition.Height = 90;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["Volume"].Position.Height = 18;
                        chart1.ChartAreas["Volume"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Position.Y = 76;

                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 30;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 35;
                        chart1.ChartAreas["chartArea3"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].Position.Y = 66;
                        
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 35;
                        chart1.ChartAreas["chartArea4"].Position.Width = 98;
                        chart1.ChartAreas["chartArea4"].Position.Y = 56;

                        chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                        chart1.ChartAreas["chartArea3"].Visible = true;
                        chart1.ChartAreas["chartArea4"].Visible = true;
                        chart1.ChartAreas["chartArea5"].Visible = false;
                        chart1.ChartAreas["chartArea6"].Visible = false;
                        chart1.ChartAreas["chartArea7"].Visible = false;
                        break;
                    // Three panes keep the two-pane layout and add chartArea5 at Y 46, continuing
                    // the 10-point steps (76, 66, 56, 46). Price's height drops to 48.
                    case "3":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Price"].Position.Height = 48;
                        chart1.ChartAreas["Price"].Position.Width = 98;

                        chart1.ChartAreas["Volume"].InnerPlotPosition.Height = 90;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["Volume"].Position.Height = 18;
                        chart1.ChartAreas["Volume"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Position.Y = 76;

                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 30;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 35;
                        chart1.ChartAreas["chartArea3"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].Position.Y = 66;

                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 35;
                        chart1.ChartAreas["chartArea4"].Position.Width = 98;
                        chart1.ChartAreas["chartArea4"].Position.Y = 56;

                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea5"].Position.Height = 35;
                        chart1.ChartAreas["chartArea5"].Position.Width = 98;
                        chart1.ChartAreas["chartArea5"].Position.Y = 46;

                        chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                        chart1.ChartAreas["chartArea3"].Visible = true;
                        chart1.ChartAreas["chartArea4"].Visible = true;
                        chart1.ChartAreas["chartArea5"].Visible = true;
                        chart1.ChartAreas["chartArea6"].Visible = false;
                        chart1.ChartAreas["chartArea7"].Visible = false;
                        break;
                    // With four panes, Volume shrinks to height 13 at Y 80 (80 to 93). The
                    // indicator panes take height 29 and step about 8 points apart: 71.8, 63.6,
                    // 55.5 and 47.5. Price's height is 49.
                    case "4":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Price"].Position.Height = 49;
                        chart1.ChartAreas["Price"].Position.Width = 98;

                        chart1.ChartAreas["Volume"].InnerPlotPosition.Height = 90;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["Volume"].Position.Height = 13;
                        chart1.ChartAreas["Volume"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Position.Y = 80;

                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 30;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 29;
                        chart1.ChartAreas["chartArea3"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].Position.Y = 71.8f;

                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 29;
                        chart1.ChartAreas["chartArea4"].Position.Width = 98;
                        chart1.ChartAreas["chartArea4"].Position.Y = 63.6f;

                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea5"].Position.Height = 29;
                        chart1.ChartAreas["chartArea5"].Position.Width = 98;
                        chart1.ChartAreas["chartArea5"].Position.Y = 55.5f;

                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea6"].Position.Height = 29;
                        chart1.ChartAreas["chartArea6"].Position.Width = 98;
                        chart1.ChartAreas["chartArea6"].Position.Y = 47.5f;


                        chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                        chart1.ChartAreas["chartArea3"].Visible = true;
                        chart1.ChartAreas["chartArea4"].Visible = true;
                        chart1.ChartAreas["chartArea5"].Visible = true;
                        chart1.ChartAreas["chartArea6"].Visible = true;
                        chart1.ChartAreas["chartArea7"].Visible = false;
                        break;
                    // Five panes reuse the four-pane Y values and add chartArea7 at 39.3, about 8
                    // points above chartArea6. Volume grows to height 15 (80 to 95), and Price
                    // shrinks to 40.5.
                    case "5":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Price"].Position.Height = 40.5f;
                        chart1.ChartAreas["Price"].Position.Width = 98;

                        chart1.ChartAreas["Volume"].InnerPlotPosition.Height = 90;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["Volume"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["Volume"].Position.Height = 15;
                        chart1.ChartAreas["Volume"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Position.Y = 80;

                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 30;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 29;
                        chart1.ChartAreas["chartArea3"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].Position.Y = 71.8f;

                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 29;
                        chart1.ChartAreas["chartArea4"].Position.Width = 98;
                        chart1.ChartAreas["chartArea4"].Position.Y = 63.6f;

                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea5"].Position.Height = 29;
                        chart1.ChartAreas["chartArea5"].Position.Width = 98;
                        chart1.ChartAreas["chartArea5"].Position.Y = 55.5f;

                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea6"].Position.Height = 29;
                        chart1.ChartAreas["chartArea6"].Position.Width = 98;
                        chart1.ChartAreas["chartArea6"].Position.Y = 47.5f;

                        chart1.ChartAreas["chartArea7"].InnerPlotPosition.Height = 28;
                        chart1.ChartAreas["chartArea7"].InnerPlotPosition.Width = 95;
                        chart1.ChartAreas["chartArea7"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea7"].Position.Height = 29;
                        chart1.ChartAreas["chartArea7"].Position.Width = 98;
                        chart1.ChartAreas["chartArea7"].Position.Y = 39.3f;

                        chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;

                        chart1.ChartAreas["chartArea3"].Visible = true;
                        chart1.ChartAreas["chartArea4"].Visible = true;
                        chart1.ChartAreas["chartArea5"].Visible = true;
                        chart1.ChartAreas["chartArea6"].Visible = true;
                        chart1.ChartAreas["chartArea7"].Visible = true;
                        break;
                    // An unmatched count leaves every pane's position, inner plot and visibility
                    // as they were.
                    default:
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Key Down Event for FiveDay chart..
        /// </summary>
        /// <param name="sender">String value from which control object is triggered</param>
        /// <param name="e">Event description from System.Windows.Forms.KeyEventArgs</param>
        private void cboFiveDayData_KeyDown(object sender, KeyEventArgs e)
        {
        }   
      
        /// <summary>
        /// Draws a rectangle on the screen 
        /// </summary>
        /// <param name="sender">specifies the source object which invoked this method</param>
        /// <param name="e">specifies the event arguments</param>
        private void btnRectangleSL_Click(object sender, EventArgs e)
        {
            // Passes the "rectangle" keyword to DrawAnnotation, which does the drawing.
            this.DrawAnnotation("rectangle");            
        }

        /// <summary>
        /// draws circle on the chart with specified size 
        /// </summary>
        /// <param name="e">MouseEventAgrs</param>
        private void DrawPanel(MouseEventArgs e)
        {
            // chart1_MouseUp queues this onto the UI thread through chart1.BeginInvoke, so the
            // panel and chart1 are touched on the UI thread.
            try
            {
                pnlCircle = new Panel();
                pnlCircle.Location = new Point(100, 20);
                // The panel's size comes from the horizontal distance between the press recorded
                // in RecX1 by a mouse-down handler and this release. For example, a press at X 200
                // and a release at X 260 give CircleX 60, which makes a 160 by 160 panel whose
                // top-left corner is the release point. A leftward drag makes it smaller than 100.
                CircleX = e.X - RecX1;
                pnlCircle.Height = CircleX + 100;
                pnlCircle.Width = CircleX + 100;
                pnlCircle.Location = e.Location;
                pnlCircle.BackColor = System.Drawing.Color.Transparent;
                // Each new panel gets the same handlers as the one before, so pressing and
                // releasing on it can create further panels. Its moves go to chart1_MouseMove,
                // with coordinates relative to the panel.
                pnlCircle.Paint += new PaintEventHandler(pnlCircle_Paint);
                pnlCircle.MouseDown += new MouseEventHandler(pnlCircle_MouseDown);
                pnlCircle.MouseMove += new MouseEventHandler(chart1_MouseMove);
                pnlCircle.MouseUp += new MouseEventHandler(pnlCircle_MouseUp);

                if (chart1.InvokeRequired)
                {
                    // Off the UI thread, the add is marshalled to the chart's thread.
                    chart1.Invoke((MethodInvoker)delegate { chart1.Controls.Add(pnlCircle); });
                }
                else
                {
                    chart1.Controls.Add(pnlCircle);
                }

                // BringToFront puts the panel first in chart1's z-order, so it draws above the
                // chart and above any earlier circle panels.
                pnlCircle.BringToFront();
            }
            catch { }
        }        

        /// <summary>
        /// Mouse up Event of chart control.
        /// </summary>
        /// <param name="sender">String value from which control object is triggered</param>
        /// <param name="e">Event description from System.Windows.Forms.MouseEventArgs</param>
        private void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            // An empty catch ends the handler on any exception, leaving any annotation placements
            // already made in place.
            try
            {
                // The hit test at the release point decides which branch runs below: empty chart
                // space, an annotation, or a data point (for which nothing else happens).
                HitTestResult result = chart1.HitTest(e.X, e.Y);
                   
                Point location = new Point(e.X, e.Y);

                // A pending text annotation is placed at the release point. X comes from the first
                // chart area's X axis and Y from its secondary Y axis. Setting it to null
                // afterwards means the next release does not add it again.
                if (TextAnn != null)
                {
                    TextAnn.X = Convert.ToDouble(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X));
                    TextAnn.Y = Convert.ToDouble(chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y));
                    chart1.Annotations.Add(TextAnn);
                    TextAnn = null;
                }

                if (HorizontalLine != null)
                {
                    // A pending horizontal line is anchored at the X-axis minimum of the first
                    // chart area, with Y taken from the secondary Y axis at the release point. It
                    // is then cleared, so each line is added once.
                    HorizontalLine.X = chart1.ChartAreas[0].AxisX.Minimum;
                    HorizontalLine.Y = Convert.ToDouble(chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y));
                    chart1.Annotations.Add(HorizontalLine);

                    HorizontalLine = null;
                }

                // Drawing tools are only finished or deselected when the release lands on empty
                // chart space. A release on an annotation goes to the else branch, and a release
                // on a data point does nothing more.
                if (result.ChartElementType != ChartElementType.Annotation && result.ChartElementType != ChartElementType.DataPoint)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        // Circle mode comes first and returns at once, so no polyline, rectangle
                        // or ellipse is touched on that release. BeginInvoke queues DrawPanel to
                        // run after this handler returns.
                        if (blnCircle)
                        {
                            delPnlCircle del = new delPnlCircle(DrawPanel);
                            chart1.BeginInvoke(del, e);
                            return;
                        }
                        // A polyline still being drawn gets EndPlacement and is then dropped by
                        // setting the field to null. One already placed is only deselected, and
                        // the cursor is reset.
                        if (polyline != null)
                        {
                            if (blnDrawLine == true)
                            {
                                polyline.EndPlacement();
                                polyline = null;
                                blnDrawLine = false;
                            }
                            else
                            {
                                polyline.IsSelected = false;
                                Cursor = Cursors.Default;
                            }
                        }
                        int indx = result.PointIndex;
                        if (HorizontalLine != null && blnHorDrawLine == false)
                        {
                            HorizontalLine.IsSelected = false;
                            Cursor = Cursors.Default;
                        }
                        // Unlike the polyline, the rectangle reference is kept after EndPlacement.
                        // A later release on empty space then takes the else path and deselects
                        // it. The ellipse below follows the same pattern.
                        if (rectangle != null)
                        {
                            if (blnDrawRectangle == true)
                            {
                                rectangle.EndPlacement();
                                blnDrawRectangle = false;
                            }
                            else
                            {
                                rectangle.IsSelected = false;
                                Cursor = Cursors.Default;
                            }
                        }
                        if (Ellipse != null)
                        {
                            if (blnDrawEllipse == true)
                            {
                                Ellipse.EndPlacement();
                                blnDrawEllipse = false;
                            }
                            else
                            {
                                Ellipse.IsSelected = false;
                                Cursor = Cursors.Default;
                            }

                        }
                    }
                }
                else if (result.ChartElementType == ChartElementType.Annotation)
                {
                    // SelectedAnnotation picks the annotation from the raw pixel point. As a side
                    // effect it also stores that annotation's height and width in LineHeight and
                    // LineWidth.
                    Annotation pickedAnnotation = SelectedAnnotation(e.X,e.Y);
                    if (pickedAnnotation != null)
                    {
                        // For an annotation tagged "PolylineAnnotation", a new LineAnnotation
                        // copies its height, width, bottom and X/Y anchor. The copy is kept in the
                        // ChannelLineAnnotation field and is not added to chart1.Annotations here.
                        if (pickedAnnotation.Tag == (object)"PolylineAnnotation")
                        {

                            ChannelLineAnnotation = new LineAnnotation();
                            ChannelLineAnnotation.Height = pickedAnnotation.Height;
                            ChannelLineAnnotation.Width = pickedAnnotation.Width;
                            ChannelLineAnnotation.Bottom = pickedAnnotation.Bottom;
                            ChannelLineAnnotation.X = pickedAnnotation.X;
                            ChannelLineAnnotation.Y = pickedAnnotation.Y;
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Returns the first annotation, in collection order, whose X and Y are both below the
        /// given pixel point converted to the annotation's own units, or null if none match or
        /// enumeration throws. As a side effect, it stores
        /// the match's height and width in LineHeight and LineWidth.
        /// </summary>
        private Annotation SelectedAnnotation(double x, double y)
        {
            try
            {
                foreach (Annotation TempAnn in chart1.Annotations)
                {
                    // An annotation without an axis works in percent of the chart, so the pixel is
                    // scaled by the chart size. For example, x 300 on a 600-pixel-wide chart
                    // becomes 50.
                    double ax = TempAnn.AxisX != null ? TempAnn.AxisX.PixelPositionToValue(x) : x * 100 / chart1.Width;
                    double ay = TempAnn.AxisY != null ? TempAnn.AxisY.PixelPositionToValue(y) : y * 100 / chart1.Height;
                    // Only the anchor point is compared, with strict less-than. Width and Height
                    // are not checked, so any annotation anchored before the point on both axes
                    // can match.
                    if (TempAnn.X < ax && TempAnn.Y < ay)
                    {
                        LineHeight = TempAnn.Height;
                        LineWidth = TempAnn.Width;
                        return TempAnn;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Event occurs when a mouse button is pressed inside the chart
        /// </summary>
        /// <param name="sender">specifies the object which invoked this method</param>
        /// <param name="e">specifies the event arguments</param>
        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The press point is recorded only for the left button. DrawPanel later subtracts
                // RecX1 from the release X to size a circle panel.
                RecX1 = e.X;
                RecY1 = e.Y;
            }
        }

        /// <summary>
        /// Event occurs when a mouse button is pressed inside the panel
        /// </summary>
        /// <param name="sender">specifies the object which invoked this method</param>
        /// <param name="e">specifies the event arguments</param>
        private void pnlCircle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The press position is relative to the panel, so pnlCircle_MouseUp subtracts two
                // panel-relative values. The drag flag is set here and cleared on release.
                drag = true;
                RecX1 = e.X;
                RecY1 = e.Y;
            }
        }

        /// <summary>
        /// Event occurs when the left mouse button is released inside the panel
        /// </summary>
        /// <param name="sender">specifies the object which invoked this method</param>
        /// <param name="e">specifies the event arguments</param>
        private void pnlCircle_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // Outside circle mode, a left release on a panel only clears the drag flag.
                    drag = false;
                    if (blnCircle)
                    {
                        // A release on an existing panel in circle mode creates a new panel. Its
                        // size comes from the drag within the panel, and its location is the
                        // release point converted to chart coordinates.
                        pnlCircle = new Panel();
                        pnlCircle.Location = new Point(100, 20);
                        // For example, a press at panel X 10 and a release at panel X 50 give
                        // CircleX 40, which makes a 140 by 140 panel.
                        CircleX = e.X - RecX1;
                        pnlCircle.Height = CircleX + 100;
                        pnlCircle.Width = CircleX + 100;
                        // The panel-relative release point goes through screen coordinates into
                        // chart1's coordinates. For example, a release at (10, 5) on a panel
                        // placed at (50, 40) gives (60, 45) when the panel has no border.
                        pnlCircle.Location = chart1.PointToClient(((Control)sender).PointToScreen(e.Location));
                        pnlCircle.BackColor = System.Drawing.Color.Transparent;
                        pnlCircle.Paint += new PaintEventHandler(pnlCircle_Paint);
                        pnlCircle.MouseDown += new MouseEventHandler(pnlCircle_MouseDown);
                        pnlCircle.MouseMove += new MouseEventHandler(chart1_MouseMove);
                        pnlCircle.MouseUp += new MouseEventHandler(pnlCircle_MouseUp);
                        // No Invoke check is made here because this runs inside a mouse event
                        // handler on the control's own thread.
                        chart1.Controls.Add(pnlCircle);                        
                        pnlCircle.BringToFront();
                    }                  
                }
            }
            catch { }
        }
        

        /// <summary>
        /// Save details of chart.
        /// </summary>
        /// <returns>chart Details.</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // The table is created before the try, so a failure still returns a table, holding
            // only the keys added before the exception.
            Hashtable hashtable = new Hashtable();
            try
            {
                String strSourceName = string.Empty;
                string strShortName = string.Empty;
                // The exchange and short name come from MainquotePacket, else from scripDetails.

                #region Save Indicator in one file
                listColors.Clear();
                listTempIndicator.Clear();
                // listColors is cleared and refilled on each call in a fixed order: back color
                // first, then the chart details' ForColor.
                listColors.Add(this.clrBtnBack.Color);
                listColors.Add(this.objChartDetails.ForColor);
                for (int i = 0; i < SaveIndicator.Count; i++)
                {
                    TempIndicator objTempIndicator = (TempIndicator)SaveIndicator[i];
                    // Each saved indicator becomes name#ARGB#period#standard, in SaveIndicator
                    // order. For example, an indicator named "SMA" in red (ARGB -65536) with
                    // period 14 and standard 2 gives "SMA#-65536#14#2".
                    string strIndicatorname = objTempIndicator.IndicatorName + "#" + objTempIndicator.objColor.ToArgb() + "#" + objTempIndicator.Period + "#" + objTempIndicator.Standrad;
                    listTempIndicator.Add(strIndicatorname);
                }
                #endregion

                string interval = cboIn.Text.ToString();
                // The time duration must parse as an integer. Empty or non-numeric text throws,
                // and because no key has been added yet, an empty table is returned.
                int timeDuration = Convert.ToInt32(cboTimeDuration.Text.ToString());
                string priceStyle = this.cboPriceStyle.Text.ToString();
                string chartType = this.cboChartType.Text.ToString();
                int colorData = clrBtnBack.ColorIndex;
                int forColor = objChartDetails.ForColor.ToArgb();
                // indicatorData stays empty, so priceData always has an empty field between
                // forColor and the source name. Indicators are saved separately under
                // "SaveIndicator".
                string indicatorData = "";


                if (this.MainquotePacket != null)
                {
                    strSourceName = MainquotePacket.SourceName;
                    strShortName = MainquotePacket.ShortName;
                }
                else if (scripDetails != null)
                {
                    strSourceName = scripDetails.Exchange;
                    strShortName = scripDetails.ShortName;
                }
                // priceData joins ten fields with '#': interval, duration, price style, chart type
                // text, color index, ForColor ARGB, the empty indicator field, source, short name
                // and _chartType. For example: "1#5#Line#Day#3#-16777216##SRC#ABC#2".
                string priceData = interval + "#" + timeDuration + "#" + priceStyle + "#" + chartType + "#" + colorData + "#" + forColor + "#" + indicatorData + "#" + strSourceName + "#" + strShortName + "#" + _chartType;

                // The keys are all distinct string literals, so none of the Hashtable.Add calls
                // meets a duplicate key.
                hashtable.Add("Top", this.Top);
                hashtable.Add("Left", this.Left);
                hashtable.Add("Width", this.Size.Width);
                hashtable.Add("Height", this.Size.Height);
                hashtable.Add("TitleBar", this.FormBorderStyle);
                hashtable.Add("QuotePacket", this._quotePacket);
                // ScripDetails is not serializable, so the workspace file keeps this entry null; the
                // chart is opened again from its quote packet.
                hashtable.Add("ScripDetails", null);
                hashtable.Add("ChartType", this._chartType);
                hashtable.Add("IsAdvanceChart", this._isAdvanceChart);
                hashtable.Add("ChartDetails", this.listColors);
                hashtable.Add("SaveIndicator", this.listTempIndicator);
                hashtable.Add("data", priceData);

                string strType = "";
                // The type letter is "A" for an advance chart and "N" otherwise. It becomes part
                // of the workspace file name.
                if (_isAdvanceChart)
                {
                    strType = "A";
                }
                else
                {
                    strType = "N";
                }

                string name="";

                // The file name comes from _quotePacket, while the source and short name above
                // come from MainquotePacket or scripDetails. Without a _quotePacket,
                // "WorkSpaceChartFileName" is saved as an empty string.
                if (_quotePacket != null)
                {
                    // For example, ScripCode 123, an advance chart, a _chartType that renders as
                    // "T" and a Umc of 7 give "wksp_123_AT_7".
                    name = "wksp_" + _quotePacket.ScripCode + "_" + strType + _chartType + "_" + _quotePacket.Umc.ToString();
                }
                
                hashtable.Add("WorkSpaceChartFileName",name);
            }
            catch
            {
            }

            return hashtable;
        }
    }
}
