/*
 * Lays out the chart's stacked panes with the volume pane hidden, given how many extra panes ("0"
 * to "5") should show below the price pane. One switch picks a fixed layout. Each layout sizes the
 * price area, hides the volume area, places each of chartArea3 to chartArea7 that is in use, and
 * copies the price area's x-axis minimum to the extra areas. It then sets which areas are visible
 * and calls afterVolumeDelete with one area's name. All sizes are literal percentages, and no case
 * computes another's values, so changing one pane means editing every case where that pane
 * appears.
 */
#region USING_DIRECTIVES

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Media;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using EltaDor.DataFeed;
using System.Runtime.Serialization.Json;
using EltaDor.TradeAPI;
using System.Windows.Threading;
using System.Speech.Synthesis;
using EltaDor.UI.CustomControls;
using EltaDor.DAL;
#endregion

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : EltaDor.UI.Forms.Base.BaseForm, IBaseView, IWorkspace
    {

        /// <summary>
        /// The count arrives as a string and is matched exactly against "0" to "5". Any other
        /// value, such as "6", " 1", "01" or null, matches no case, so nothing changes and
        /// afterVolumeDelete is not called.
        /// </summary>
        private void ChartAreaPositionWithoutVolume(string VolumeChartCount)
        {
            // The empty catch below swallows every exception thrown inside the switch. If a
            // setting fails partway, the settings before it stay applied, the rest are skipped,
            // and the caller gets no sign of it.
            try
            {
                switch (VolumeChartCount)
                {
                    case "0":
                        // With no extra panes the price area gets the most room: a 95 by 95 inner
                        // plot starting 3 percent down, inside an area 93 high and 98 wide.
                        // Position values are percentages of the whole chart. InnerPlotPosition
                        // values are percentages of the area itself. Price's own X and Y are never
                        // set here, so it keeps its earlier placement.
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Price"].Position.Height = 93; chart1.ChartAreas["Price"].Position.Width = 98;
                        // Volume and all five extra areas are hidden. Unlike the other cases, this
                        // one does not copy the x-axis minimum, since no other pane is shown.
                        chart1.ChartAreas["Volume"].Visible = false;
                        chart1.ChartAreas["chartArea3"].Visible = false;
                        chart1.ChartAreas["chartArea4"].Visible = false;
                        chart1.ChartAreas["chartArea5"].Visible = false;
                        chart1.ChartAreas["chartArea6"].Visible = false;
                        chart1.ChartAreas["chartArea7"].Visible = false;
                        // "Price" is passed because it is the only visible area in this layout.
                        // Every other case passes "chartArea3", which sits lowest on the chart in
                        // those layouts.
                        afterVolumeDelete("Price");
                        break;
                    case "1":
                        // The inner plot height is 90 here, against 95 in every other case. The
                        // outer height drops from 93 to 81 to leave room below for the single
                        // chartArea3 pane.
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 90; chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Price"].Position.Height = 81; chart1.ChartAreas["Price"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Visible = false;
                        // When chartArea3 is the only extra pane, its inner plot takes 70 percent
                        // of its 25-high area. Once other panes join, the area shrinks to 20 high
                        // and the inner plot to 60.
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 70; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        // chartArea3 starts at Y 75 with height 25 here, so its bottom edge lands
                        // at 100, the bottom of the chart. In the cases with more panes it moves
                        // to Y 80 with height 20, which still ends at 100. chartArea3 is the only
                        // area given an explicit X (the price pane's). The others keep their existing X.
                        chart1.ChartAreas["chartArea3"].Position.Height = 25; chart1.ChartAreas["chartArea3"].Position.Width = 98; chart1.ChartAreas["chartArea3"].Position.Y = 75; chart1.ChartAreas["chartArea3"].Position.X = chart1.ChartAreas["Price"].Position.X;
                        // Copying the price axis minimum lines up the x-axes of all five extra
                        // areas with the price pane's, hidden areas included. The value is read
                        // once, at this call, so a later change to the price minimum does not
                        // reach the other panes unless this method runs again.
                        chart1.ChartAreas["chartArea3"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea4"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea5"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea6"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["chartArea7"].AxisX.Minimum = chart1.ChartAreas["Price"].AxisX.Minimum;
                        chart1.ChartAreas["Volume"].Visible = false;
                        // Every case sets the visibility of all five extra areas, so the result
                        // does not depend on which layout was applied before.
                        chart1.ChartAreas["chartArea3"].Visible = true;
                        chart1.ChartAreas["chartArea4"].Visible = false;
                        chart1.ChartAreas["chartArea5"].Visible = false;
                        chart1.ChartAreas["chartArea6"].Visible = false;
                        chart1.ChartAreas["chartArea7"].Visible = false;
                        afterVolumeDelete("chartArea3");
                        break;

                    // Two panes: price drops to 73 high. chartArea3 moves to Y 80 with height 20,
                    // and chartArea4 is added above it at Y 71.
                    case "2":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Volume"].Visible = false;
                        chart1.ChartAreas["Price"].Position.Height = 73; chart1.ChartAreas["Price"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 60; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 20; chart1.ChartAreas["chartArea3"].Position.Width = 98; chart1.ChartAreas["chartArea3"].Position.Y = 80; chart1.ChartAreas["chartArea3"].Position.X = chart1.ChartAreas["Price"].Position.X;
                        // chartArea4 keeps the same settings in cases 2 to 5: inner plot 30,
                        // height 35, Y 71. Likewise chartArea3 keeps inner 60, height 20 and Y 80
                        // from here on. From one case to the next, only the price height and the
                        // newly added area change.
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 30; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 35; chart1.ChartAreas["chartArea4"].Position.Width = 98; chart1.ChartAreas["chartArea4"].Position.Y = 71;
                        // Same alignment step as in the one-pane case, repeated so this layout
                        // does not rely on an earlier call having set it.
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
                        // chartArea3 is still the lowest pane here (Y 80), so it is the area
                        // passed on.
                        afterVolumeDelete("chartArea3");
                        break;

                    // Three panes: chartArea5 is added at Y 61. Each added area starts higher than
                    // the one added before it: chartArea3 at 80, chartArea4 at 71, chartArea5 at
                    // 61, chartArea6 at 53 and chartArea7 at 43.5.
                    case "3":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Volume"].Visible = false;
                        // Across the six cases the price height runs 93, 81, 73, 63, 54.5 and 45.
                        // Each extra pane therefore takes between 8 and 12 percentage points from
                        // the price pane.
                        chart1.ChartAreas["Price"].Position.Height = 63; chart1.ChartAreas["Price"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 60; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 20; chart1.ChartAreas["chartArea3"].Position.Width = 98; chart1.ChartAreas["chartArea3"].Position.Y = 80; chart1.ChartAreas["chartArea3"].Position.X = chart1.ChartAreas["Price"].Position.X;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 30; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 35; chart1.ChartAreas["chartArea4"].Position.Width = 98; chart1.ChartAreas["chartArea4"].Position.Y = 71;
                        // chartArea5 uses a 28 percent inner plot inside a 35-high area, a little
                        // less than chartArea4's 30.
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Height = 28; chart1.ChartAreas["chartArea5"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea5"].InnerPlotPosition.Y = 2;
                        // chartArea5's settings here are the same in cases 3, 4 and 5.
                        chart1.ChartAreas["chartArea5"].Position.Height = 35; chart1.ChartAreas["chartArea5"].Position.Width = 98; chart1.ChartAreas["chartArea5"].Position.Y = 61;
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
                        afterVolumeDelete("chartArea3");
                        break;

                    // Four panes: chartArea6 is added at Y 53, and chartArea7 stays hidden.
                    case "4":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        chart1.ChartAreas["Volume"].Visible = false;
                        // The f suffix is needed because Position.Height is a float; the
                        // unsuffixed literal 54.5 is a double and would not convert implicitly.
                        chart1.ChartAreas["Price"].Position.Height = 54.5f; chart1.ChartAreas["Price"].Position.Width = 98;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 60; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 20; chart1.ChartAreas["chartArea3"].Position.Width = 98; chart1.ChartAreas["chartArea3"].Position.Y = 80; chart1.ChartAreas["chartArea3"].Position.X = chart1.ChartAreas["Price"].Position.X;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 30; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 35; chart1.ChartAreas["chartArea4"].Position.Width = 98; chart1.ChartAreas["chartArea4"].Position.Y = 71;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Height = 28; chart1.ChartAreas["chartArea5"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea5"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea5"].Position.Height = 35; chart1.ChartAreas["chartArea5"].Position.Width = 98; chart1.ChartAreas["chartArea5"].Position.Y = 61;
                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Height = 28; chart1.ChartAreas["chartArea6"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea6"].InnerPlotPosition.Y = 2;
                        // chartArea6's area is 29 high, shorter than the 35 given to chartArea4
                        // and chartArea5, with the same 28 percent inner plot as chartArea5.
                        chart1.ChartAreas["chartArea6"].Position.Height = 29; chart1.ChartAreas["chartArea6"].Position.Width = 98; chart1.ChartAreas["chartArea6"].Position.Y = 53;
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
                        afterVolumeDelete("chartArea3");
                        break;

                    // All five extra panes are shown in this case.
                    case "5":
                        chart1.ChartAreas["Price"].InnerPlotPosition.Height = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Width = 95; chart1.ChartAreas["Price"].InnerPlotPosition.Y = 3;
                        // The price pane gets its smallest height here, 45, to make room for five
                        // panes below it.
                        chart1.ChartAreas["Price"].Position.Height = 45; chart1.ChartAreas["Price"].Position.Width = 98;
                        chart1.ChartAreas["Volume"].Visible = false;
                        chart1.ChartAreas["chartArea3"].InnerPlotPosition.Height = 60; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea3"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea3"].Position.Height = 20; chart1.ChartAreas["chartArea3"].Position.Width = 98; chart1.ChartAreas["chartArea3"].Position.Y = 80; chart1.ChartAreas["chartArea3"].Position.X = chart1.ChartAreas["Price"].Position.X;
                        chart1.ChartAreas["chartArea4"].InnerPlotPosition.Height = 30; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea4"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea4"].Position.Height = 35; chart1.ChartAreas["chartArea4"].Position.Width = 98; chart1.ChartAreas["chartArea4"].Position.Y = 71;
                        chart1.ChartAreas["chartArea5"].InnerPlotPosition.Height = 28; chart1.ChartAreas["chartArea5"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea5"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea5"].Position.Height = 35; chart1.ChartAreas["chartArea5"].Position.Width = 98; chart1.ChartAreas["chartArea5"].Position.Y = 61;
                        chart1.ChartAreas["chartArea6"].InnerPlotPosition.Height = 28; chart1.ChartAreas["chartArea6"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea6"].InnerPlotPosition.Y = 2;
                        chart1.ChartAreas["chartArea6"].Position.Height = 29; chart1.ChartAreas["chartArea6"].Position.Width = 98; chart1.ChartAreas["chartArea6"].Position.Y = 53;
                        // chartArea7 gets a 28 percent inner plot like chartArea5 and chartArea6,
                        // inside an area 33 high.
                        chart1.ChartAreas["chartArea7"].InnerPlotPosition.Height = 28; chart1.ChartAreas["chartArea7"].InnerPlotPosition.Width = 95; chart1.ChartAreas["chartArea7"].InnerPlotPosition.Y = 2;
                        // Y 43.5 needs the f suffix for the same float reason. It is the highest
                        // start of any extra area, since each newer pane is stacked above the ones
                        // before it.
                        chart1.ChartAreas["chartArea7"].Position.Height = 33; chart1.ChartAreas["chartArea7"].Position.Width = 98; chart1.ChartAreas["chartArea7"].Position.Y = 43.5f;
                        // The alignment copy now covers five visible panes, so every extra pane's
                        // x-axis starts where the price pane's does.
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
                        // As in cases 1 to 4, chartArea3 is passed because it remains the lowest
                        // pane.
                        afterVolumeDelete("chartArea3");
                        break;
                }
            }
            catch { }

        }

    }
}
