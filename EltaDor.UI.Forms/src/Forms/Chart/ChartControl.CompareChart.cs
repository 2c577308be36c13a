/*
 * Handles the chart form's toolbar, menu and drag events: it shows the volume area, toggles the
 * price Y-axis scrollbar, redraws with or without gaps, overlays other scrips as comparison lines,
 * keeps the active-indicator menu, edits pivot-point settings and filters candle-size keystrokes.
 * Most redraw paths set blnRuntimeUpdate to false, refill data through FillRunTimeData or
 * DrawFiveDayChart, and then set it back to true. The compare flow starts from the menu or from a
 * QuotePacket dragged onto the chart and ends in CompareChart. CompareChart refills every entry of
 * hashRequest, using requestIndex and reqIndex as counters, and resets both to zero when it ends.
 * Failures in these handlers are mostly caught and either logged or ignored.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.Controllers;
using EltaDor.DataFeed;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using System.Configuration;
using System.Linq;
using System.Web.Hosting;
using System.Web;

#endregion

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Market Pulse Control
    /// </summary>
    public partial class ChartControl : BaseForm, EltaDor.Framework.Interfaces.IBaseView,IWorkspace
    {
     
        #region Export Chart

        /// <summary>
        /// Shows the Volume area, then looks for the highest-numbered visible area from index 6
        /// down to 2 and passes one less than that index to ChartAreaPosition. For example, if
        /// areas 2 to 4 are visible and 5 and 6 are hidden, the call is ChartAreaPosition("3"). If
        /// none of them is visible, it passes "0".
        /// </summary>
        private void AddVolumetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.ChartAreas["Volume"].Visible = true;
            chart1.Series["Volume"].MarkerSize = 0;

            if (chart1.ChartAreas[6].Visible == true)
            {
                this.ChartAreaPosition("5");
            }
            else if (chart1.ChartAreas[5].Visible == true)
            {
                this.ChartAreaPosition("4");
            }
            else if (chart1.ChartAreas[4].Visible == true)
            {
                this.ChartAreaPosition("3");
            }
            else if (chart1.ChartAreas[3].Visible == true)
            {
                this.ChartAreaPosition("2");
            }
            else if (chart1.ChartAreas[2].Visible == true)
            {
                this.ChartAreaPosition("1");
            }
            else
            {
                this.ChartAreaPosition("0");
            }

        }

        #endregion

        #region Event Handling
        /// <summary>
        /// Shows or hides the the Y Axis Zoom
        /// </summary>
        /// <param name="sender">the calling object</param>
        /// <param name="e">aragument</param>
        private void YAxisZoomtoolStripCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The scrollbar used for zooming belongs to the secondary Y axis (AxisY2) of the Price
            // area, and it follows the checkbox state directly.
            chart1.ChartAreas["Price"].AxisY2.ScrollBar.Enabled = YAxisZoomtoolStripCheckBox.Checked;
        }

        /// <summary>
        /// occurs when Remove gap is applied
        /// </summary>
        /// <param name="sender">the calling object</param>
        /// <param name="e">arguments</param>
        private void RemoveGapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // blnRemoveGap works as a one-shot skip flag. When it is set, this change event
                // only clears the flag and returns without redrawing.
                if (this.blnRemoveGap == true)
                {
                    this.blnRemoveGap = false;
                    return;
                }
                blnRemoveGapChecked = true;
                blnRuntimeUpdate = false;
                // A five-day value other than "0" redraws through DrawFiveDayChart. Otherwise the
                // first request is refilled for the selected duration. Non-numeric text makes
                // Convert.ToInt32 throw, and the catch block below handles it.
                if (cboFiveDayData.Text != "0")
                {
                    this.DrawFiveDayChart(Convert.ToInt32(cboFiveDayData.Text));
                }
                else
                {
                    this.FillRunTimeData(request[0], cboTimeDuration.Text);
                }
                blnRuntimeUpdate = true;
                blnRemoveGapChecked = false;
                this.ResetZoom();
            }
            catch
            {
                // On failure both flags go back to their idle values, but the zoom is not reset.
                blnRuntimeUpdate = true;
                blnRemoveGapChecked = false;
            }
        }

        /// <summary>
        /// Selects wheteher to show or remove the gap in the chart
        /// </summary>
        /// <param name="isGap">true if show gap else false</param>
        private void RemoveGap(bool isGap)
        {
            // With IsXValueIndexed set to true, points are placed by their index rather than by
            // their X value. Empty X ranges between points then take up no space on the chart. The
            // same setting goes to every series.
            for (int ctr = 0; ctr < this.chart1.Series.Count; ctr++)
            {
                this.chart1.Series[ctr].IsXValueIndexed = isGap;
            }
        }

        /// <summary>
        /// Occur on compare click
        /// </summary>
        /// <param name="sender">calling object</param>
        /// <param name="e">arguments.</param>
        private void compareChartToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // hashRequest holds one entry per plotted scrip, and five entries is the limit. The
            // same check is repeated in CompareChart.
            if (hashRequest.Count == 5)
            {
                MessageBox("Can not compare more than 5 series.");
                return;
            }
  
            this.FilterForm(null, this.scripDetails, _chartType, true);
        }

        private void ChartControl_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Builds and shows a small modal form each time it is called. It is a class member named
        /// MessageBox, so unqualified MessageBox(string) calls in this class reach this method and
        /// not the WinForms one. The form is stored in the frm field so that btnOk_Click can close
        /// it.
        /// </summary>
        public void MessageBox(string Message)
        {
            try
            {
                frm = new System.Windows.Forms.Form();
                System.Windows.Forms.Label lblMessage = new System.Windows.Forms.Label();
                System.Windows.Forms.Button btnOk = new System.Windows.Forms.Button();
                // 
                // lblMessage
                // 
                lblMessage.AutoSize = true;
                lblMessage.Location = new System.Drawing.Point(12, 24);
                lblMessage.Name = "lblMessage";
                lblMessage.Size = new System.Drawing.Size(21, 13);
                lblMessage.TabIndex = 0;
                lblMessage.Text = Message;
                // 
                // btnOk
                // 
                btnOk.Location = new System.Drawing.Point(88, 62);
                btnOk.Name = "btnOk";
                btnOk.Size = new System.Drawing.Size(75, 23);
                btnOk.TabIndex = 1;
                btnOk.Text = "Ok";
                btnOk.UseVisualStyleBackColor = true;
                btnOk.Click += new System.EventHandler(this.btnOk_Click);
                // 
                // Form1
                // 
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.Name = "Form1";
                frm.Text = "Market Pulse";
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ClientSize = new System.Drawing.Size(272, 97);
                frm.ResumeLayout(false);
                frm.Controls.Add(lblMessage);
                frm.Controls.Add(btnOk);
                // ShowDialog blocks until the form is closed. Dispose then runs, and any exception
                // is swallowed by the empty catch.
                frm.ShowDialog();
                frm.Dispose();
            }
            catch
            {
                
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Closes whichever form was last stored in frm.
            frm.Close();
        }

        /// <summary>
        /// Re-enables the selector combos only when the chart was not already in compare mode
        /// before the failed attempt. If it was, they stay disabled as compare mode needs. It also
        /// clears both request counters and lets runtime updates resume.
        /// </summary>
        private void RestoreAfterFailedCompare(bool wasCompareChart)
        {
            cboChartType.Enabled = !wasCompareChart;
            cboFiveDayData.Enabled = !wasCompareChart;
            cboIn.Enabled = !wasCompareChart;
            cboIndicatorList.Enabled = !wasCompareChart;
            cboPriceStyle.Enabled = !wasCompareChart;
            cboTimeDuration.Enabled = !wasCompareChart;
            this.reqIndex = 0;
            this.requestIndex = 0;
            this.blnRuntimeUpdate = true;
        }
        #endregion

        #region  Compare Chart

        /// <summary>
        /// Compare the chart
        /// </summary>
        /// <param name="quotePacket">selected chart status</param>
        /// <param name="scripDetails">list of objects</param>
        /// <param name="chartType">intraday or daily</param>
        /// <param name="isCompare">true if compaitble</param>
        private void CompareChart(EltaDor.DataFeed.QuotePacket quotePacket, ScripDetails scripDetails, string chartType, bool isCompare)
        {
            // The compare mode from before the call is kept so that a failed attempt can put both
            // the mode and the selectors back.
            bool wasCompareChart = this.isCompareChart;
            try
            {
                // This check runs before any state changes, so hitting the limit leaves the chart
                // exactly as it was.
                if (hashRequest.Count == 5)
                {
                    MessageBox("Can not compare more than 5 series.");
                    return;
                }
             
                blnRuntimeUpdate = false;

                // ToList takes a snapshot so series can be removed while the loop runs. Any series
                // whose name contains "Price" survives, and that includes earlier comparison lines
                // named "Price" plus a scrip code. Volume also survives, and every other series,
                // such as indicators, is dropped.
                foreach (System.Windows.Forms.DataVisualization.Charting.Series series in this.chart1.Series.ToList())
                {
                    if (!series.Name.Contains("Price") && series.Name != "Volume")
                    {
                        this.chart1.Series.Remove(series);
                    }
                }

                // Forces the first chart type and locks every selector, so that settings cannot
                // change while several scrips share the Price area.
                cboChartType.SelectedIndex = 0;
                cboChartType.Enabled = false;
                cboFiveDayData.Enabled = false;
                cboIn.Enabled = false;
                cboIndicatorList.Enabled = false;
                cboPriceStyle.Enabled = false;
                cboTimeDuration.Enabled = false;

                this.ChartSymbol = this.symbolInfo(chartType, quotePacket, null);

                this._chartType = chartType;
                this.blnRuntimeUpdate = false;
                this.isCompareChart = true;
                // If the data request fails, updates resume and the selectors return to their
                // earlier state before the method returns.
                if (!this.GetScripData(quotePacket.SourceName,quotePacket.ScripCode, this._chartType, this.requestIndex))
                {
                    this.isCompareChart = wasCompareChart;
                    this.RestoreAfterFailedCompare(wasCompareChart);
                    return;
                }
                this.GetDetails(quotePacket.SourceName, quotePacket.Umc, quotePacket.ShortName, quotePacket.Series);
                this.ChartAreaPositionWithoutVolume("0");

                // Increments requestIndex once per entry in hashRequest. When requestIndex starts
                // at 0, as it does after the reset at the end of a previous run, it ends equal to
                // the entry count.
                foreach (object key in this.hashRequest.Keys)
                {
                    string strKey = (string)key;
                    this.requestIndex++;
                }


                System.Windows.Forms.DataVisualization.Charting.Series ps = new System.Windows.Forms.DataVisualization.Charting.Series();
                ps.BorderColor = System.Drawing.Color.Transparent;
                ps.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                ps.ChartArea = "Price";


                // The entry count picks the line colour: 2 gives LightGoldenrodYellow, 3 Aqua, 4
                // PaleGreen and 5 Orange. For any other count no colour is set here, and the
                // series keeps the chart's default.
                if (this.requestIndex == 2)
                {
                    ps.Color = System.Drawing.Color.LightGoldenrodYellow;
                }
                else if (this.requestIndex == 3)
                {
                    ps.Color = System.Drawing.Color.Aqua;
                }
                else if (this.requestIndex == 4)
                {
                    ps.Color = System.Drawing.Color.PaleGreen;
                }
                else if (this.requestIndex == 5)
                {
                    ps.Color = System.Drawing.Color.Orange;
                }
                ps.CustomProperties = "MinPixelPointWidth=1, PointWidth=0.6";
                ps.IsVisibleInLegend = false;
                ps.Legend = "Default";
                // A "Price" prefix keeps this series through the name filter on later compares.
                // Adding a second series with the same name throws in the chart's series
                // collection, and the catch block then restores the selectors.
                ps.Name = "Price" + quotePacket.ScripCode;
                // Only chart type "D" plots X values as dates; every other type is treated as time
                // of day.
                if (this._chartType == "D")
                {
                    ps.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
                }
                else
                {
                    ps.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
                }

                this.chart1.Series.Add(ps);
                // Clears the points of every series, and the price range is zeroed, so all scrips
                // are rebuilt from scratch by the loop below.
                for (int sp = 0; sp < this.chart1.Series.Count; sp++)
                {
                    this.chart1.Series[sp].Points.Clear();
                }
                this.MAXPrice = this.MINPrice = 0.0;
                this.reqIndex = 0;

                // reqIndex counts 1, 2, 3 and so on as each entry is refilled. The main line-data
                // list is cleared before each one. The request string joins the key and its value
                // with "$", so key "A" with value "B" becomes "A$B".
                foreach (string key in this.hashRequest.Keys)
                {
                    this.reqIndex++;
                    this.listFilterDataForLineMain.Clear();
                    this.FillRunTimeData(key.ToString()+"$"+this.hashRequest[key].ToString(), "1");
                }
                // After all entries are drawn, the zoom is reset, both counters go back to zero
                // and live updates resume.
                this.ResetZoom();
                this.reqIndex = 0;
                this.requestIndex = 0;
                this.blnRuntimeUpdate = true;
            }

            catch
            {
                this.RestoreAfterFailedCompare(wasCompareChart);
                
            }
        }
        private void chart1_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Runs on drag enter rather than on drop. As soon as a QuotePacket is dragged over
                // the chart, it is stored in _quotePacket and compared without waiting for the
                // drop.
                if (e.Data.GetDataPresent(typeof(EltaDor.DataFeed.QuotePacket)))
                {
                    e.Effect = DragDropEffects.Move;
                    _quotePacket = (EltaDor.DataFeed.QuotePacket)e.Data.GetData(typeof(EltaDor.DataFeed.QuotePacket));
                    if (_quotePacket != null)
                    {
                        // No ScripDetails comes with a dragged packet, so null is passed and the
                        // current chart type is kept.
                        CompareChart(_quotePacket, null, this._chartType, true);
                    }
                }
            }
            catch
            {
            }

        }
        
        #endregion

        #region Indicators List

        /// <summary>
        /// On Indicator list Button click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EvArgument</param>
        private void btnActiveIndicatorList_Click(object sender, EventArgs e)
        {
            try
            {
                ContextMenuStrip m_cMenu = menuStripIndicatorList;
                Button btnIndicatorsList = btnActiveIndicatorList;

                // Finds the screen point just below the button, where the menu would normally
                // open.
                Point pnt = btnIndicatorsList.PointToScreen(new Point(0, btnIndicatorsList.Height));

                // If the menu would run past the bottom of the primary screen's working area, it
                // opens above the button instead. For example, with the button's bottom at y 1000,
                // a menu 150 high and a working area 1040 high, 1150 is more than 1040, so the
                // menu is shown at offset -150.
                if ((pnt.Y + m_cMenu.Size.Height) > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    m_cMenu.Show(btnIndicatorsList, new Point(0, -m_cMenu.Size.Height));
                }
                else
                {
                    m_cMenu.Show(btnIndicatorsList, new Point(0, btnIndicatorsList.Height));
                }
            }
            catch (Exception ex)
            {
                // Exception Logger 
                ErrorLogger.HandleError("btnActiveIndicatorList_Click", ex, strMessageString + "2");
            }
        }

        /// <summary>
        ///  Create menu for selected indicators
        /// </summary>
        /// <param name="menuName">Menu Text</param>
        private void CreateIndicatorContextMenu(string menuName, Color color)
        {
            try
            {
                // Menu items are keyed by indicator name, so adding the same indicator again
                // creates no duplicate.
                if (!this.menuStripIndicatorList.Items.ContainsKey(menuName))
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartControl));
                    ToolStripMenuItem indicatorMenu = new ToolStripMenuItem(menuName);
                    indicatorMenu.MouseDown+=new MouseEventHandler(menuItemIndicatorList_MouseDown);
                    indicatorMenu.Name = menuName;

                    // The "close" image appears at the left of the item.
                    // menuItemIndicatorList_MouseDown treats a press in that region as a delete
                    // request.
                    indicatorMenu.Image = ((System.Drawing.Image)(resources.GetObject("close")));
                    indicatorMenu.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    indicatorMenu.ForeColor = color;
                    indicatorMenu.BackColor = Color.Black;
                    this.menuStripIndicatorList.Items.Add(indicatorMenu);
                    // The list button stays disabled until the first indicator item exists.
                    // RemovemenuItemIndicatorList disables it again when the list is empty.
                    this.btnActiveIndicatorList.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Exception Logger 
                ErrorLogger.HandleError("CreateIndicatorContextMenu", ex, strMessageString + "2");
            }
        }

        /// <summary>
        ///  On clicking of Emerged IndicatorList Menu
        /// </summary>
        /// <param name="sender">Current Object</param>
        /// <param name="e">Event Argument</param>
        private void menuItemIndicatorList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // position where the button clicked for remove
                int Endpoint = e.X;
                int StartPoint = e.Y;
                // user wants remove the emeged indicator.
                if (Endpoint < 23)
                {
                    // The item text is put in the details label's Tag before
                    // RemoveIndicator(false) runs.
                    ToolStripItem crtPressedItem = (ToolStripItem)sender;
                    lblindicatorDetails.Tag = crtPressedItem.Text;
                    if (CommonUtility.ShowMessage("Do you want to delete " + lblindicatorDetails.Tag.ToString() + " ?", "Market Pulse", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.menuStripIndicatorList.Items.Remove(crtPressedItem);
                        // Lets pending window messages run, so the menu reflects the removed item
                        // before the indicator is taken off the chart.
                        Application.DoEvents();
                        RemoveIndicator(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception Logger 
                ErrorLogger.HandleError("menuItemIndicatorList_MouseDown", ex, strMessageString + "2");
            }
        }

        /// <summary>
        /// Remove added Indicator from MenuList
        /// </summary>
        /// <param name="IndicatorName">indicator name</param>
        private void RemovemenuItemIndicatorList(string IndicatorName)
        {
            try
            {
                // check the indicator menu item present in menu 
                if (this.menuStripIndicatorList.Items.ContainsKey(IndicatorName))
                {
                    // if present need to remove from the emereged menu list.
                    this.menuStripIndicatorList.Items.RemoveByKey(IndicatorName);

                }
                // if top indicator is removing then need disable the add indicator.
                if (this.menuStripIndicatorList.Items.Count.Equals(0))
                {
                    btnActiveIndicatorList.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("RemovemenuItemIndicatorList", ex, strMessageString + "2");
            }
        }

        #endregion
        #region Chart Template Operations

        /// <summary>
        /// To show the save dialog box to save the template
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Argument</param>
        private void mnuSaveTemplate_Click(object sender, EventArgs e)
        {
            // Delegates to SaveTemplate.
            SaveTemplate();
        }

        /// <summary>
        /// To show the open dialog box to open the template
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Argument</param>
        private void mnuOpenTemplate_Click(object sender, EventArgs e)
        {
            // Delegates to OpenChartTemplate.
            OpenChartTemplate();
        }

        #endregion
        #region Open XMl

        private void mnuOpenChart_Click(object sender, EventArgs e)
        {
            // Delegates to OpenChart.
            OpenChart();
        }
        #endregion
        #region Pivote Point Configuration
        /// <summary>
        /// To Close the Pivot Point option panel
        /// </summary>
        /// <param name="sender">current object</param>
        /// <param name="e">current event</param>
        private void btnPivotPointCancel_Click(object sender, EventArgs e)
        {
            // Hides the panel without changing the stored settings.
            this.pnlPivotPoint.Visible = false;
        }
        private void pivotPointConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The radio buttons are loaded from the stored ConfigurationService flags each
                // time the panel opens, so edits that were cancelled earlier do not carry over.
                if (ConfigurationService.IsCurrentDayOHLCForPP)
                {
                    rbPDay.Checked = false;
                    rbCDay.Checked = true;
                }
                else
                {
                    rbPDay.Checked = true;
                    rbCDay.Checked = false;
                }
                if (ConfigurationService.IsScaleResizeAsPerPivotPoint)
                {
                    rbPivotPoint.Checked = true;
                    rbChartData.Checked = false;
                }
                else
                {
                    rbPivotPoint.Checked = false;
                    rbChartData.Checked = true;
                }
                this.pnlPivotPoint.Visible = true;
                this.pnlPivotPoint.BringToFront();
            }
            catch
            { }
        }

        /// <summary>
        ///  To have configuration of Y axis minimum and maximum value
        /// </summary>
        /// <param name="sender">current object</param>
        /// <param name="e">current event</param>
        private void btnApplyPivotPointSetting_Click(object sender, EventArgs e)
        {
            // If neither day option is checked, the OHLC setting keeps its value. The scale
            // setting is always written, and it is false unless the pivot-point option is checked.
            if (this.rbPDay.Checked)
            {
                EltaDor.Utility.ConfigurationService.IsCurrentDayOHLCForPP = false;
            }
            else if (this.rbCDay.Checked)
            {
                EltaDor.Utility.ConfigurationService.IsCurrentDayOHLCForPP = true;
            }

            if (this.rbPivotPoint.Checked)
            {
                EltaDor.Utility.ConfigurationService.IsScaleResizeAsPerPivotPoint = true;
            }
            else
            {
                EltaDor.Utility.ConfigurationService.IsScaleResizeAsPerPivotPoint = false;
            }
            // Redraws the first request with the new settings while live updates are paused, then
            // hides the panel.
            this.blnRuntimeUpdate = false;
            this.FillRunTimeData(request[0],this.cboTimeDuration.Text);
            this.blnRuntimeUpdate = true;
            this.pnlPivotPoint.Visible = false;
        }
        #endregion

        private void txtCandleSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects any key that is not a control key, a digit or a decimal point, so Backspace
            // still works.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }



    }
}
