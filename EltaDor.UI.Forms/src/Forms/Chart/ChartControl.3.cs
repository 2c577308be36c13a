#region NameSpaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using Syncfusion.Chart.Cartesian3D;
using Syncfusion.Chart.Windows;
using Syncfusion.Windows.Forms.Tools;

#endregion

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Chart Control
    /// </summary>
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        #region Events

        /// <summary>
        /// cboPriceStyle SelectedIndexChanged procedure
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">Event Argument</param>
        private void cboPriceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any failure below, including a missing "Price" series or "Volume" area, is
            // swallowed, so the chart can be left with only part of the style change applied.
            try
            {
                // "Standard" keeps the candle, line, bar or mountain look chosen in cboChartType
                // and keeps the volume area. Every other known style replaces the Price series
                // type and lays out the areas without volume. A style text that matches none of
                // the branches leaves the series type and layout unchanged but still runs the
                // reload below.
                if (cboPriceStyle.Text == "Standard")
                {
                    // If cboChartType holds none of the four texts, the Price series keeps its
                    // current type, but the volume area is still shown and repositioned.
                    if (cboChartType.Text == "Candle")
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Candlestick;
                    }
                    else if (cboChartType.Text == "Line")
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Line;
                    }
                    else if (cboChartType.Text == "Bar-OHLC")
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Stock;
                    }
                    else if (cboChartType.Text == "Mountain")
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Area;
                    }

                    // Coming back from a non-standard style, the volume area has to be made
                    // visible again, because ChartAreaPositionWithoutVolume left it out of the
                    // layout.
                    chart1.ChartAreas["Volume"].Visible = true;
                    this.ChartAreaPosition("0");
                }
                else if (cboPriceStyle.Text == "Kagi")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Kagi;
                    this.ChartAreaPositionWithoutVolume("0");
                }
                else if (cboPriceStyle.Text == "PointAndFigure")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.PointAndFigure;
                    this.ChartAreaPositionWithoutVolume("0");
                }
                else if (cboPriceStyle.Text == "Renko")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Renko;
                    this.ChartAreaPositionWithoutVolume("0");
                }
                else if (cboPriceStyle.Text == "ThreeLineBreak")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.ThreeLineBreak;
                    this.ChartAreaPositionWithoutVolume("0");
                }
                else if (cboPriceStyle.Text == "Range")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Range;
                    this.ChartAreaPositionWithoutVolume("0");
                }
                else if (cboPriceStyle.Text == "SplineRange")
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.SplineRange;
                    this.ChartAreaPositionWithoutVolume("0");
                }

                // The non-standard styles turn off indicator adding and the 3D view. Going back to
                // "Standard" always re-enables 3D, but re-enables indicators only when
                // cboFiveDayData reads "0". Otherwise those two controls keep the state they had.
                if (cboPriceStyle.Text != "Standard")
                {
                    this.cboIndicatorList.Enabled = false;
                    this.addIndicatorToolStripMenuItem.Enabled = false;

                    this.chart3DView.Enabled = false;
                }
                else
                {
                    this.chart3DView.Enabled = true;
                    if (this.cboFiveDayData.Text == "0")
                    {
                        this.cboIndicatorList.Enabled = true;
                        this.addIndicatorToolStripMenuItem.Enabled = true;
                    }
                }
                // blnRuntimeUpdate is cleared for the full reload of the first request and set
                // again afterwards, also when FillRunTimeData throws.
                blnRuntimeUpdate = false;
                try
                {
                    // Reloads the first request with the current duration so the new series type
                    // is drawn over a fresh data set.
                    FillRunTimeData(request[0], cboTimeDuration.Text);
                }
                finally
                {
                    blnRuntimeUpdate = true;
                }
                // Zoom is reset after the reload so the view is not left on an axis range taken
                // from the previous data.
                this.ResetZoom();
            }
            catch
            {
            }
        }

        /// <summary>
        /// To open Indicator screen
        /// </summary>
        private void OpenIndicator()
        {
            // Picks the dialog from the list that holds the selected indicator name and passes a
            // category number (1 to 5) to IndicatorProperties. A name found in none of the lists
            // does nothing.
            try
            {
                // blnAddIndicator is true while a dialog-driven add runs. The finally block resets
                // it, also after an exception.
                blnAddIndicator = true;
                // Index name and period are cleared first. objShow_FormClosing adds an indicator
                // only when the dialog has set a non-empty IndexName, so a dialog closed without a
                // choice adds nothing.
                if (cboIndicatorList.Text == "Show other Indicators")
                {
                    CommonUtility.IndexName = "";
                    CommonUtility.IndexPeriod = "";
                    ShowOtherIndicators objShow = new ShowOtherIndicators(ChartSymbol, this.cboChartType.Text);
                    // For this dialog the indicator is added inside the closing handler, not after
                    // ShowDialog returns. That handler sets blnAddIndicator to false itself,
                    // before this method's finally block runs.
                    objShow.FormClosing += new FormClosingEventHandler(this.objShow_FormClosing);
                    objShow.StartPosition = FormStartPosition.CenterScreen;
                    objShow.ShowDialog();
                    objShow.Dispose();
                }
                else if (listMovingAverage.Contains(cboIndicatorList.Text))
                {
                    IndicatorProperties objIndicator = new IndicatorProperties(1, cboIndicatorList.Text, ChartSymbol);
                    objIndicator.StartPosition = FormStartPosition.CenterScreen;
                    if (objIndicator.ShowDialog() == DialogResult.OK)
                    {
                        // With gaps removed, the period chosen in the dialog is overwritten with
                        // "1" before AddIndicator reads it. The volume and technical price
                        // branches below do not apply this override.
                        if (this.RemoveGapCheckBox.Checked == true)
                        {
                            CommonUtility.IndexPeriod = "1";
                        }
                        // Moving-average and price indicators get an empty standard-deviation
                        // argument. The range and later branches pass CommonUtility.IndexStandrad
                        // from the dialog.
                        this.AddIndicator(this.cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, "", 0);
                        this.ResetZoom();
                    }
                    objIndicator.Dispose();
                }
                else if (listPrice.Contains(cboIndicatorList.Text))
                {
                    IndicatorProperties objIndicator = new IndicatorProperties(2, cboIndicatorList.Text, ChartSymbol);
                    objIndicator.StartPosition = FormStartPosition.CenterScreen;
                    if (objIndicator.ShowDialog() == DialogResult.OK)
                    {
                        if (this.RemoveGapCheckBox.Checked == true)
                        {
                            CommonUtility.IndexPeriod = "1";
                        }
                        this.AddIndicator(this.cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, "", 0);
                        this.ResetZoom();
                    }
                    objIndicator.Dispose();
                }
                else if (listRangeIndicator.Contains(cboIndicatorList.Text))
                {
                    IndicatorProperties objIndicator = new IndicatorProperties(3, cboIndicatorList.Text, ChartSymbol);
                    objIndicator.StartPosition = FormStartPosition.CenterScreen;
                    if (objIndicator.ShowDialog() == DialogResult.OK)
                    {
                        if (this.RemoveGapCheckBox.Checked == true)
                        {
                            CommonUtility.IndexPeriod = "1";
                        }
                        // blnBollingerBands is cleared before every range indicator is added.
                        blnBollingerBands = false;
                        this.AddIndicator(this.cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, CommonUtility.IndexStandrad, 0);
                        this.ResetZoom();
                    }
                    objIndicator.Dispose();
                }
                else if (listVolume.Contains(cboIndicatorList.Text))
                {
                    IndicatorProperties objIndicator = new IndicatorProperties(4, cboIndicatorList.Text, ChartSymbol);
                    objIndicator.StartPosition = FormStartPosition.CenterScreen;
                    if (objIndicator.ShowDialog() == DialogResult.OK)
                    {
                        this.AddIndicator(this.cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, CommonUtility.IndexStandrad, 0);
                        this.ResetZoom();
                    }
                    objIndicator.Dispose();
                }
                else if (listTechnicalPrice.Contains(cboIndicatorList.Text))
                {
                    IndicatorProperties objIndicator = new IndicatorProperties(5, cboIndicatorList.Text, ChartSymbol);
                    objIndicator.StartPosition = FormStartPosition.CenterScreen;
                    // The same dialog instance is shown again while it returns OK but
                    // CommonUtility.IsIndicatorApply is false. Any result other than OK leaves the
                    // loop without adding anything.
                    while (true)
                    {
                        if (objIndicator.ShowDialog() == DialogResult.OK)
                        {
                            if (!CommonUtility.IsIndicatorApply)
                            {
                                continue;
                            }
                            this.AddIndicator(this.cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, CommonUtility.IndexStandrad, 0);
                            this.ResetZoom();
                        }
                        break;
                    }
                    objIndicator.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                blnAddIndicator = false;
            }
        }

        /// <summary>
        /// cboIndicatorList_KeyDown procedure
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">Event Argument</param>
        private void cboIndicatorList_KeyDown(object sender, KeyEventArgs e)
        {
            // isEnterEventRaised records whether the last key was Enter. It is set before
            // OpenIndicator runs, so code reached from the dialogs can read it as true.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    isEnterEventRaised = true;
                    this.OpenIndicator();
                }
                else
                {
                    isEnterEventRaised = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Event raised when Indicator window closed
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">Event Argument</param>
        private void objShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // An empty IndexName means the user closed the dialog without choosing an
                // indicator. OpenIndicator cleared the name before showing it.
                if (CommonUtility.IndexName != "")
                {                    
                    // The gap-removal period override of "1" skips volume, technical price and
                    // listCheckIn indicators, which keep the period the dialog set.
                    if (!listVolume.Contains(CommonUtility.IndexName) && !this.listTechnicalPrice.Contains(CommonUtility.IndexName) && !this.listCheckIn.Contains(CommonUtility.IndexName) && RemoveGapCheckBox.Checked)
                    {
                        CommonUtility.IndexPeriod = "1";
                    }
                    // The flag is raised only around this add. It ends up false even though
                    // OpenIndicator is still inside its ShowDialog call.
                    blnAddIndicator = true;
                    this.AddIndicator(CommonUtility.IndexName, CommonUtility.IndexPeriod, CommonUtility.IndexColor, CommonUtility.IndexStandrad, 0);
                    blnAddIndicator = false;
                }
            }
            catch
            {
            }
        }

       
        /// <summary>
        /// toolStripButton1_Click procedure
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">Event Argument</param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Turns on scale breaks for the Y axis of the second chart area, chosen by
                // position rather than by name. This handler never turns them off.
                this.chart1.ChartAreas[1].AxisY.ScaleBreakStyle.Enabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles Y-axis scale breaks on the "Volume" area. A missing area throws, and the
        /// exception is swallowed.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.Enabled)
                {
                    chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.Enabled = false;
                }
                else
                {
                    chart1.ChartAreas["Volume"].AxisY.ScaleBreakStyle.Enabled = true;
                }

            }
            catch
            {
            }
        }


        #endregion

        #region OtherEventsAndProcedure

        /// <summary>
        /// TimeDuration_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">Event Argument</param>
        private void cboTimeDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads only after the form has loaded, and not while blnIn or blnOpenChart is
                // set, so changes made to the combo by code during those phases do not start a
                // reload.
                if (blnLoad && !blnIn && !blnOpenChart)
                {
                    // Convert.ToDateTime on a time-only string gives that time on the current
                    // date. Hour interval with duration 5 before 14:30 today shows the message and
                    // skips the reload.
                    if (this.cboIn.Text == "Hour" && this.cboTimeDuration.Text == "5" && System.DateTime.Now < System.Convert.ToDateTime("14:30:00"))
                    {
                        CommonUtility.ShowMessage("There is no Data for this time slot.");
                    }
                    else
                    {
                        blnRuntimeUpdate = false;
                        try
                        {
                            // blnRuntimeUpdate is cleared for the full reload and restored in
                            // finally, as in cboPriceStyle_SelectedIndexChanged.
                            FillRunTimeData(request[0], cboTimeDuration.Text);
                        }
                        finally
                        {
                            blnRuntimeUpdate = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// btnDataWindow_Click procedure,button to show the tabular data
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">Event Argument</param>
        private void btnDataWindow_Click(object sender, EventArgs e)
        {
            DataPoints();
        }

        /// <summary>
        /// Opens the tabular data window on the same bar list that chart1_MouseMove uses for dates.
        /// Nothing is shown before the form has loaded.
        /// </summary>
        private void DataPoints()
        {
            try
            {
                if (blnLoad)
                {
                    List<BarData> listFilterData = new List<BarData>();
                    // Candle and Bar-OHLC read the candle list. Otherwise the Tick interval reads
                    // the main line list, and every other interval reads the line sub-list.
                    if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                    {
                        listFilterData = listFilterDataForCandleSub;
                    }
                    else if (cboIn.Text == "Tick")
                    {
                        listFilterData = listFilterDataForLineMain;
                    }
                    else
                    {
                        listFilterData = listFilterDataForLineSub;
                    }
                    ChartDataWindow objChartData = new ChartDataWindow(listFilterData, ChartSymbol, cboChartType.Text);
                    objChartData.StartPosition = FormStartPosition.CenterScreen;
                    objChartData.ShowDialog();
                    objChartData.Dispose();
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// To Get symbol info for title
        /// </summary>
        /// <param name="chartType">D for Day/I for intraday</param>
        /// <param name="qp">QuotePacket</param>
        /// <param name="scripDetails">ScripDetails for Market Depth</param>
        /// <returns>Title for Chart</returns>
        public string symbolInfo(string chartType, QuotePacket qp, ScripDetails scripDetails)
        {
            // Stores the previous and current OHLC and LTP values from the quote into the form's
            // fields as a side effect, then builds the title. Any exception returns the title
            // built so far, which is empty unless the failure came after it was assigned.
            string strTitle = string.Empty;
            try
            {
                // The quote packet takes priority over scripDetails. When both are null, or
                // chartType is neither "D" nor "I", the result is an empty string.
                if (qp != null)
                {
                    PClose = System.Convert.ToDouble(qp.getFieldValue("PreviousClose"));
                    PHigh = System.Convert.ToDouble(qp.getFieldValue("PreviousHigh"));
                    PLow = System.Convert.ToDouble(qp.getFieldValue("PreviousLow"));
                    CClose = System.Convert.ToDouble(qp.getFieldValue("Close"));
                    COpen = System.Convert.ToDouble(qp.getFieldValue("Open"));
                    CHigh = System.Convert.ToDouble(qp.getFieldValue("High"));
                    CLow = System.Convert.ToDouble(qp.getFieldValue("Low"));
                    CLTP = System.Convert.ToDouble(qp.getFieldValue("LTP"));
                    string strInstrument = string.Empty;
                    //External fields from Lookup Table
                    strInstrument = info(qp.SourceName, qp.ScripCode, qp.Umc, qp.ShortName, qp.LongName);
                    // Falls back to source name and scrip code when the lookup gives nothing. For
                    // example, source "S" and code "123" with chartType "D" give "D[S 123]". The
                    // scripDetails path has no fallback, so it can return "D[]".
                    if (strInstrument == "")
                    {
                        strInstrument = qp.SourceName + " " + qp.ScripCode;
                    }
                    if (chartType.Equals("D"))
                    {
                        strTitle = "D[" + strInstrument + "]";
                    }
                    else if (chartType.Equals("I"))
                    {
                        strTitle = "I[" + strInstrument + "]";
                    }
                }
                else if (scripDetails != null)
                {
                    if (chartType.Equals("D"))
                    {
                        strTitle = "D" + "[" + info(scripDetails.Exchange, scripDetails.ScripCode, scripDetails.Umc, scripDetails.ShortName, scripDetails.LongName) + "]";
                    }
                    else if (chartType.Equals("I"))
                    {
                        strTitle = "I" + "[" + info(scripDetails.Exchange, scripDetails.ScripCode, scripDetails.Umc, scripDetails.ShortName, scripDetails.LongName) + "]";
                    }
                }
                return strTitle;
            }
            catch
            {
                return strTitle;
            }
        }

        /// <summary>
        /// To Get Symbol Name  
        /// </summary>
        /// <param name="sourceName">Exchange</param>
        /// <param name="scripCode">ScripCode</param>
        /// <param name="Umc">Umc</param>
        /// <param name="shortName">Symbol</param>
        /// <param name="longName">Long name</param>
        /// <returns>Instrument name</returns>
        private string info(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // Builds the instrument label from the lookup table's external fields. When the lookup
            // returns null, the result is an empty string. An exception returns whatever was
            // assigned before the failure, so the option suffix can be missing.
            string strInstrument = string.Empty;
            try
            {
                string instrumentGroup;

                //External fields from Lookup Table
                ExternalFields fields = (ExternalFields)LookUpService.GetLookUpValue(sourceName, Umc, shortName, "", true);
                if (fields != null)
                {
                    instrumentGroup = fields.GetFieldValue("InstrumentGroup").ToString();
                    // Instrument groups "E" and "I" are shown as source, Umc and scrip code. Every
                    // other group takes the longer form with instrument name, Symbol field, expiry
                    // and, when present, option type and strike.
                    if (instrumentGroup.Equals("E") || instrumentGroup.Equals("I"))
                    {
                        strInstrument = sourceName + " " + Umc + " " + scripCode;
                    }
                    else
                    {
                        string InstrumentName = fields.GetFieldValue("InstrumentName").ToString();
                        DateTime ExpiryDate = Convert.ToDateTime(fields.GetFieldValue("ExpiryDate"));
                        // The "r" pattern is RFC1123, "ddd, dd MMM yyyy HH:mm:ss GMT". Starting
                        // after the 5-character "ddd, " prefix and taking 12 characters leaves "dd
                        // MMM yyyy" plus a trailing space, which is upper-cased here and trimmed
                        // when appended.
                        string Format = ExpiryDate.ToString("r");
                        string date = Format.Substring(5, 12).ToUpper();
                        string expiry = fields.GetFieldValue("Symbol").ToString();
                        strInstrument = sourceName + " " + shortName + " " + InstrumentName + " " + expiry + " " + date.Trim();
                        // The option type and strike price are appended only when OptionType is
                        // not empty.
                        if (!String.IsNullOrEmpty(fields.GetFieldValue("OptionType").ToString()))
                            strInstrument += " " + fields.GetFieldValue("OptionType").ToString() + " " + fields.GetFieldValue("strikeprice").ToString();
                    }
                }
                return strInstrument;
            }
            catch
            {
                return strInstrument;
            }
        }

        /// <summary>
        /// chart1 MouseMove
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">Event Argument</param>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // All six panels are blanked on every move, so leaving a point, or any exception
                // later on, never leaves stale values shown.
                statusBarShowOHLC.Panels[0].Text = "";
                statusBarShowOHLC.Panels[1].Text = "";
                statusBarShowOHLC.Panels[2].Text = "";
                statusBarShowOHLC.Panels[3].Text = "";
                statusBarShowOHLC.Panels[4].Text = "";
                statusBarShowOHLC.Panels[5].Text = "";

                // The vertical cursor is moved on the Price area, and on the Volume area when a
                // "Volume" series exists, so both areas show the line at the mouse position.
                HitTestResult h = chart1.HitTest(e.X, e.Y);
                Point hitPoint = new Point(e.X, e.Y);
                chart1.ChartAreas["Price"].CursorX.SetCursorPixelPosition(hitPoint, true);    ////Should be done for all areas
                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                {
                    chart1.ChartAreas["Volume"].CursorX.SetCursorPixelPosition(hitPoint, true); ////Should be done for all areas
                }
                int index = h.PointIndex;
                // PointIndex is -1 when no data point is under the mouse, and the cleared panels
                // stay blank then.
                if (index >= 0)
                {
                    // Indicator series are those whose name contains neither "Price" nor is
                    // exactly "Volume". They are described only while no series has been clicked
                    // (blnSeriesClicked). The TempIndicator is read from the Tag of the series
                    // named by the text before the first '-' in the hovered series text.
                    if (!blnSeriesClicked && !h.Series.Name.Contains("Price") && h.Series.Name != "Volume")
                    {
                        statusBarShowOHLC.Panels[0].Text = "Open: ";
                        statusBarShowOHLC.Panels[1].Text = "High: ";
                        statusBarShowOHLC.Panels[2].Text = "Low: ";
                        statusBarShowOHLC.Panels[3].Text = "Close: ";
                        statusBarShowOHLC.Panels[4].Text = "Volume: ";
                        statusBarShowOHLC.Panels[5].Text = "DateTime: ";
                        TempIndicator objIndicatorSeries = (TempIndicator)chart1.Series[h.Series.ToString().Split('-')[0]].Tag;

                        if (objIndicatorSeries != null)
                        {
                            lblindicatorDetails.Text = objIndicatorSeries.IndicatorName + " : " + objIndicatorSeries.Period + " Points: " + string.Format("{0:0.00}", h.Series.Points[index].YValues[0]);
                            lblindicatorDetails.Tag = objIndicatorSeries.IndicatorName;
                            lblindicatorDetails.BackColor = objIndicatorSeries.objColor;

                            // Indicator dates always come from the candle list, with seconds for
                            // intraday, whatever the chart type is. The same index is used for the
                            // indicator point and the bar.
                            if (_chartType == "I")
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[index].Date.ToString("dd/MM/yyyy (hh:mm:ss tt)", CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[index].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    // Line and Mountain series carry one Y value per point, so only close and
                    // volume can be shown for them.
                    if (cboChartType.Text == "Line" || cboChartType.Text == "Mountain")
                    {
                        try
                        {
                            if (isCompareChart)
                            {
                                statusBarShowOHLC.Panels[0].Text = "";
                                statusBarShowOHLC.Panels[1].Text = "";
                                statusBarShowOHLC.Panels[2].Text = "";
                                statusBarShowOHLC.Panels[3].Text = "";
                                statusBarShowOHLC.Panels[4].Text = "";
                                statusBarShowOHLC.Panels[5].Text = "";
                                // Compare mode shows each compared series as a percentage next to
                                // its label name. The name is the second-to-last '='-separated
                                // part, with the part count taken from lblPoints for every label.
                                // For example, a lblPoints text with three '=' parts selects part
                                // 1 of each label. Series 2 to 4 appear only when their label is
                                // not empty.
                                statusBarShowOHLC.Panels[0].Text = lblPoints.Text.Split('=')[lblPoints.Text.Split('=').Length - 2].ToString() + " = " + chart1.Series[0].Points[index].YValues[0].ToString() + "%";
                                statusBarShowOHLC.Panels[1].Text = lblPoints1.Text.Split('=')[lblPoints.Text.Split('=').Length - 2].ToString() + " = " + chart1.Series[1].Points[index].YValues[0].ToString() + "%";
                                if (!string.IsNullOrEmpty(lblPoints2.Text))
                                {
                                    statusBarShowOHLC.Panels[2].Text = lblPoints2.Text.Split('=')[lblPoints.Text.Split('=').Length - 2].ToString() + " = " + chart1.Series[2].Points[index].YValues[0].ToString() + "%";
                                }
                                if (!string.IsNullOrEmpty(lblPoints3.Text))
                                {
                                    statusBarShowOHLC.Panels[3].Text = lblPoints3.Text.Split('=')[lblPoints.Text.Split('=').Length - 2].ToString() + " = " + chart1.Series[3].Points[index].YValues[0].ToString() + "%";
                                }
                                if (!string.IsNullOrEmpty(lblPoints4.Text))
                                {
                                    statusBarShowOHLC.Panels[4].Text = lblPoints4.Text.Split('=')[lblPoints.Text.Split('=').Length - 2].ToString() + " = " + chart1.Series[4].Points[index].YValues[0].ToString() + "%";
                                }
                                // Compare mode stops here, so no close, volume or date is shown. A
                                // failure while filling the percentages also returns, leaving any
                                // panels already set.
                                return;
                            }
                        }
                        catch
                        {
                            return;
                        }
                        // On a line series the single Y value is the close.
                        statusBarShowOHLC.Panels[3].Text = "Close: " + chart1.Series["Price"].Points[index].YValues[0].ToString();
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: " + chart1.Series["Volume"].Points[index].YValues[0].ToString();
                        }
                        else
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: ";
                        }
                    }
                    else
                    {
                        // The Price series stores its Y values in the order high, low, open,
                        // close, so open is read from index 2 and close from index 3.
                        statusBarShowOHLC.Panels[0].Text = "Open: " + chart1.Series["Price"].Points[index].YValues[2].ToString();
                        statusBarShowOHLC.Panels[1].Text = "High: " + chart1.Series["Price"].Points[index].YValues[0].ToString();
                        statusBarShowOHLC.Panels[2].Text = "Low: " + chart1.Series["Price"].Points[index].YValues[1].ToString();
                        statusBarShowOHLC.Panels[3].Text = "Close: " + chart1.Series["Price"].Points[index].YValues[3].ToString();
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: " + chart1.Series["Volume"].Points[index].YValues[0].ToString();
                        }
                        else
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: ";
                        }
                    }
                    ////Time/date on the Statusbar
                    if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                    {
                        if (_chartType == "I")
                        {
                            if (listFilterDataForCandleSub.Count > index)
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[index].Date.ToString("dd/MM/yyyy (hh:mm tt)", CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            if (listFilterDataForCandleSub.Count > index)
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[index].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    else if (cboIn.Text == "Tick")
                    {
                        if (_chartType == "I")
                        {
                            if (listFilterDataForLineMain.Count > 0)
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineMain[index].Date.ToString("dd/MM/yyyy (hh:mm:ss tt)", CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            if (listFilterDataForLineMain.Count > 0) 
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineMain[index].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    else
                    {
                        if (_chartType == "I")
                        {
                            statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineSub[index].Date.ToString("dd/MM/yyyy (hh:mm:ss tt)", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineSub[index].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
