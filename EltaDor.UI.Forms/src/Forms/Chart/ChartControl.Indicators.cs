/*
 * Drives the chart form's interactive behaviour: switching price styles, adding indicators through
 * property dialogs, toggling the volume scale break, reloading data when the duration changes,
 * opening the data window, building symbol captions, and showing bar values in the status bar as
 * the mouse moves. Style and duration changes set chart1's "Price" series type or layout, then
 * reload data through FillRunTimeData while blnRuntimeUpdate is held false. Indicator dialogs
 * return their choices through static CommonUtility fields (IndexName, IndexPeriod, IndexColor,
 * IndexStandrad), which are then passed to AddIndicator. Mouse moves resolve the hovered bar
 * either from the point HitTest finds or from the X axis value matched against
 * listFilterDataForCandleSub. Nearly every method wraps its body in an empty catch, so failures
 * leave the display unchanged instead of raising.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices.ActiveDirectory;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using EltaDor.DataFeed;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.UI.CustomControls;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.UI.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Utility;
using BarData = EltaDor.UI.Controllers.StockChartView.BarData;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// This is Chart Control
    /// </summary>
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {

        #region "Methods"

        /// <summary>
        /// Standard style maps the chart type combo text onto the Price series type, and
        /// unrecognised text leaves the current type as it is. Every other listed style sets its
        /// own series type and uses the no-volume layout. Style text that matches no branch changes
        /// neither, but still goes through the enable and reload steps below.
        /// </summary>
        private void cboPriceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((cboPriceStyle.Text == "Standard"))
                {
                    if (cboChartType.Text == "Candle")
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Candlestick;
                    }
                    else if ((cboChartType.Text == "Line"))
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Line;
                    }
                    else if ((cboChartType.Text == "Bar-OHLC"))
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Stock;
                    }
                    else if ((cboChartType.Text == "Mountain"))
                    {
                        chart1.Series["Price"].ChartType = SeriesChartType.Area;
                    }
                    // Only the Standard branch makes the Volume area visible again; the other
                    // branches lay the areas out through ChartAreaPositionWithoutVolume instead.
                    chart1.ChartAreas["Volume"].Visible = true;

                    ChartAreaPosition("0");
                }
                else if ((cboPriceStyle.Text == "Kagi"))
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Kagi;
                    ChartAreaPositionWithoutVolume("0");
                }
                else if ((cboPriceStyle.Text == "PointAndFigure"))
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.PointAndFigure;
                    ChartAreaPositionWithoutVolume("0");
                }
                else if ((cboPriceStyle.Text == "Renko"))
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Renko;
                    ChartAreaPositionWithoutVolume("0");
                }
                else if ((cboPriceStyle.Text == "ThreeLineBreak"))
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.ThreeLineBreak;
                    ChartAreaPositionWithoutVolume("0");
                }
                else if ((cboPriceStyle.Text == "Range"))
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.Range;
                    ChartAreaPositionWithoutVolume("0");
                }
                else if ((cboPriceStyle.Text == "SplineRange"))
                {
                    chart1.Series["Price"].ChartType = SeriesChartType.SplineRange;
                    ChartAreaPositionWithoutVolume("0");
                }


                // Non-standard styles turn off indicator adding and the 3D view. Standard
                // re-enables the indicator controls only when cboFiveDayData reads "0"; otherwise
                // they keep whatever state they already had.
                if (cboPriceStyle.Text != "Standard")
                {
                    cboIndicatorList.Enabled = false;
                    addIndicatorToolStripMenuItem.Enabled = false;
                    chart3DView.Enabled = false;
                }
                else
                {
                    chart3DView.Enabled = true;
                    if (cboFiveDayData.Text == "0")
                    {
                        cboIndicatorList.Enabled = true;
                        addIndicatorToolStripMenuItem.Enabled = true;
                    }
                }

                // The finally block restores blnRuntimeUpdate to true even when FillRunTimeData
                // throws, so the flag cannot be left false after a failed reload.
                blnRuntimeUpdate = false;
                try
                {
                    FillRunTimeData(request[0], cboTimeDuration.Text);
                }
                finally
                {
                    blnRuntimeUpdate = true;
                }
                // Zoom is reset after the reload so the view covers the newly filled data.
                ResetZoom();
            }
            catch
            {

            }
        }

        /// <summary>
        /// blnAddIndicator stays true while any dialog runs and is cleared in finally, including
        /// after an exception. The list that contains the selected name sets the category number (1
        /// to 5) passed to IndicatorProperties. The lists are checked in a fixed order, so a name
        /// present in several lists goes to the first match.
        /// </summary>
        private void OpenIndicator()
        {
            try
            {
                blnAddIndicator = true;
                if (cboIndicatorList.Text == "Show other Indicators")
                {
                    // Both fields are cleared first so objShow_FormClosing finds an empty
                    // IndexName, and adds nothing, when the picker closes without a selection.
                    CommonUtility.IndexName = "";
                    CommonUtility.IndexPeriod = "";
                    ShowOtherIndicators objShow = new ShowOtherIndicators(ChartSymbol, cboChartType.Text);
                    objShow.FormClosing += new FormClosingEventHandler(objShow_FormClosing);
                    objShow.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    objShow.ShowDialog();
                    objShow.Dispose();
                }
                else
                {
                    // Each properties dialog writes the user's period, colour and standard value
                    // into the CommonUtility fields, and AddIndicator reads them back only after
                    // an OK result.
                    if (listMovingAverage.Contains(cboIndicatorList.Text))
                    {
                        using (IndicatorProperties objProp = new IndicatorProperties(1, cboIndicatorList.Text, ChartSymbol) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen })
                        if (objProp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // A checked RemoveGapCheckBox forces the period to "1" for
                            // moving-average, price and range indicators; the volume and
                            // technical-price branches keep the period from the dialog.
                            if (RemoveGapCheckBox.Checked)
                                CommonUtility.IndexPeriod = "1";

                            AddIndicator(cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, "", 0);
                            ResetZoom();
                        }
                    }
                    else if (listPrice.Contains(cboIndicatorList.Text))
                    {
                        using (IndicatorProperties objProp = new IndicatorProperties(2, cboIndicatorList.Text, ChartSymbol) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen })
                        if (objProp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (RemoveGapCheckBox.Checked)
                                CommonUtility.IndexPeriod = "1";

                            AddIndicator(cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, "", 0);
                            ResetZoom();
                        }

                    }
                    else if (listRangeIndicator.Contains(cboIndicatorList.Text))
                    {
                        using (IndicatorProperties objProp = new IndicatorProperties(3, cboIndicatorList.Text, ChartSymbol) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen })
                        if (objProp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (RemoveGapCheckBox.Checked)
                                CommonUtility.IndexPeriod = "1";

                            // blnBollingerBands is cleared before each range indicator is added
                            // through this path.
                            blnBollingerBands = false;

                            AddIndicator(cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor,
                                                                         CommonUtility.IndexStandrad, 0);
                            ResetZoom();
                        }
                    }
                    else if (listVolume.Contains(cboIndicatorList.Text))
                    {
                        // Volume indicators pass IndexStandrad through and never get the gap
                        // period override.
                        using (IndicatorProperties objProp = new IndicatorProperties(4, cboIndicatorList.Text, ChartSymbol) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen })
                        if (objProp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            AddIndicator(cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, CommonUtility.IndexStandrad, 0);
                            ResetZoom();
                        }

                    }
                    else if (listTechnicalPrice.Contains(cboIndicatorList.Text))
                    {
                        // The same dialog instance is shown again as long as the user presses OK
                        // while CommonUtility.IsIndicatorApply is false. Cancel, or an OK with
                        // apply set, leaves the loop, and the instance is disposed after the loop.
                        IndicatorProperties objIndi = new IndicatorProperties(5, cboIndicatorList.Text, ChartSymbol);
                        objIndi.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        while (true)
                        {
                            if (objIndi.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                if (CommonUtility.IsIndicatorApply)
                                {
                                    AddIndicator(cboIndicatorList.Text, CommonUtility.IndexPeriod, CommonUtility.IndexColor, CommonUtility.IndexStandrad, 0);
                                    ResetZoom();
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // Reached after any non-OK result or after the indicator is applied;
                            // only an OK without apply returns to the top through continue.
                            break;
                        }
                        objIndi.Dispose();
                    }

                }
            }
            catch
            {
            }
            finally
            {
                // blnAddIndicator is cleared on every exit, normal or failed.
                blnAddIndicator = false;
            }

        }

        /// <summary>
        /// Enter opens the indicator dialog for the current combo text. isEnterEventRaised records
        /// whether the last key pressed was Enter and becomes false on any other key.
        /// </summary>
        private void cboIndicatorList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    isEnterEventRaised = true;
                    OpenIndicator();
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
        /// Runs while the picker's ShowDialog is still open, so the indicator is added before
        /// OpenIndicator resumes. An empty IndexName means nothing was chosen. The gap rule skips
        /// volume, technical-price and listCheckIn names. blnAddIndicator is set around
        /// AddIndicator here, and OpenIndicator's finally clears it again afterwards.
        /// </summary>
        void objShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (CommonUtility.IndexName != "")
                {
                    if (!listVolume.Contains(CommonUtility.IndexName) &&
                        !listTechnicalPrice.Contains(CommonUtility.IndexName) &&
                        !listCheckIn.Contains(CommonUtility.IndexName) &&
                        RemoveGapCheckBox.Checked)
                        CommonUtility.IndexPeriod = "1";

                    blnAddIndicator = true;
                    AddIndicator(CommonUtility.IndexName, CommonUtility.IndexPeriod,
                            CommonUtility.IndexColor,
                                 CommonUtility.IndexStandrad, 0);
                    blnAddIndicator = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Turns on the scale break of the second chart area, found by index 1 rather than by name.
        /// It never turns it off.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                (chart1.ChartAreas[1].AxisY.ScaleBreakStyle).Enabled = true;
            }
            catch
            {
            }
        }



        /// <summary>
        /// Flips the Y-axis scale break of the Volume area on each click.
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
       

        /// <summary>
        /// Nothing happens before the form has loaded, or while blnIn or blnOpenChart is set.
        /// </summary>
        private void cboTimeDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!blnLoad || blnIn || blnOpenChart) return;

                // A time-only string such as "14:30:00" parses to today's date at that time. So at
                // 10:15 with "Hour" and "5" selected, the message is shown and no reload takes
                // place; from 14:30 onward the reload proceeds.
                if (cboIn.Text == "Hour" && cboTimeDuration.Text == "5" && Convert.ToDateTime(DateTime.Now) < Convert.ToDateTime("14:30:00"))
                {
                    CommonUtility.ShowMessage("There is no Data for this time slot.");
                    return;
                }
                
                // As in the price style handler, the finally block guarantees blnRuntimeUpdate
                // goes back to true after the reload attempt.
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
            catch
            {
            }




        }
        #region "ChartData Windows"
        /// <summary>
        /// This method for datawindow click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDataWindow_Click(object sender, EventArgs e)
        {
            // All checks and error handling are done inside DataPoints.
            DataPoints();
        }

        /// <summary>
        /// This method for showing chart data window
        /// </summary>
        private void DataPoints()
        {
            try
            {
                // Before load completes, the filtered bar lists are not used and the window is not
                // shown.
                if (!blnLoad)
                    return;

                // Candle and Bar-OHLC show candle bars; line types show the main line list for
                // Tick intervals and the sub list otherwise. This is the same list choice the
                // mouse-move date display uses.
                List<BarData> filterList = new List<BarData>();
                if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                {
                    filterList = listFilterDataForCandleSub;
                }
                else
                {
                    if (cboIn.Text == "Tick")
                    {
                        filterList = listFilterDataForLineMain;
                    }
                    else
                    {
                        filterList = listFilterDataForLineSub;
                    }
                }

                // The using block disposes the modal window once it closes.
                using (ChartDataWindow ChartDataWindow = new ChartDataWindow(filterList, ChartSymbol, cboChartType.Text) { StartPosition = FormStartPosition.CenterScreen })
                    ChartDataWindow.ShowDialog();
            }
            catch
            {
            }
        }

        #endregion


        #region SymbolInfo
        /// <summary>
        /// Returns "D[...]" or "I[...]" according to chartType, and an empty string for any other
        /// value. With a quote packet it also stores the previous and current prices into PClose,
        /// PHigh, PLow, CClose, COpen, CHigh, CLow and CLTP as a side effect. Only the quote path
        /// falls back to "source code" when info returns empty, so the scripDetails path can
        /// produce "D[]". If an exception is thrown, the method returns whatever caption was
        /// assigned before it, which is empty in the quote path.
        /// </summary>
        public string symbolInfo(string chartType, QuotePacket qp, ScripDetails scripDetails)
        {
            string symbolInfo = string.Empty;
            try
            {
                // A quote packet takes priority over scripDetails when both are given.
                if (qp != null)
                {
                    PClose = Convert.ToDouble(qp.getFieldValue("PreviousClose"));
                    PHigh = Convert.ToDouble(qp.getFieldValue("PreviousHigh"));
                    PLow = Convert.ToDouble(qp.getFieldValue("PreviousLow"));
                    CClose = Convert.ToDouble(qp.getFieldValue("Close"));
                    COpen = Convert.ToDouble(qp.getFieldValue("Open"));
                    CHigh = Convert.ToDouble(qp.getFieldValue("High"));
                    CLow = Convert.ToDouble(qp.getFieldValue("Low"));
                    CLTP = Convert.ToDouble(qp.getFieldValue("LTP"));
                    string symbolName = string.Empty;
                    symbolName = info(qp.SourceName, qp.ScripCode, qp.Umc, qp.ShortName, qp.LongName);

                    if (symbolName == "")
                    {
                        symbolName = qp.SourceName + " " + qp.ScripCode;
                    }
                    if (chartType.Equals("D"))
                    {
                        symbolInfo = "D["+ symbolName+"]";
                    }
                    else if (chartType.Equals("I"))
                    {
                        symbolInfo = "I[" + symbolName + "]";
                    }
                }
                else if (scripDetails != null)
                {
                    if (chartType.Equals("D"))
                    {
                        symbolInfo = "D[" + info(scripDetails.Exchange, scripDetails.ScripCode,
                            scripDetails.Umc, scripDetails.ShortName,
                           scripDetails.LongName) + "]";
                    }
                    else if (chartType.Equals("I"))
                    {
                        symbolInfo = "I[" + info(scripDetails.Exchange, scripDetails.ScripCode,
                            scripDetails.Umc, scripDetails.ShortName,
                            scripDetails.LongName) + "]";
                    }
                }
                return symbolInfo;
            }
            catch
            {
                return symbolInfo;
            }

        }
        /// <summary>
        /// Returns an empty string when the lookup finds nothing or any field read throws.
        /// Instrument groups "E" and "I" produce "source umc scripCode". All other groups produce
        /// "source shortName InstrumentName Symbol expiry", with OptionType and strikeprice
        /// appended only when OptionType is not empty.
        /// </summary>
        private string info(string sourceName, string scripCode,
                       string Umc, string shortName, string longName)
        {
            string strSymbol = string.Empty;
            try
            {
                string strInstrumentGroup;
                ExternalFields objField = LookUpService.GetLookUpValue(sourceName, Umc, shortName, "", true);

                if (objField != null)
                {
                    strInstrumentGroup = objField.GetFieldValue("InstrumentGroup").ToString();
                    if (strInstrumentGroup.Equals("E") || strInstrumentGroup.Equals("I"))
                    {
                        strSymbol = sourceName + " " + Umc + " " + scripCode;
                    }
                    else
                    {
                        string instrumentName = objField.GetFieldValue("InstrumentName").ToString();
                        DateTime objDateTime = Convert.ToDateTime(objField.GetFieldValue("ExpiryDate"));
                        string strExpDate;
                        string dateStrig;
                        // The "r" (RFC 1123) pattern is culture-invariant, with the day number at
                        // index 5. The 12 characters from there are "dd MMM yyyy" plus a trailing
                        // space. Upper-casing and Trim turn this into a day, a three-letter
                        // capital month and a four-digit year.
                        dateStrig = objDateTime.ToString("r");

                        strExpDate = dateStrig.Substring(5, 12).ToUpper();
                        // The lookup's "Symbol" field is placed right after the instrument name,
                        // and the "strikeprice" field is added separately for options.
                        string strikePrice = objField.GetFieldValue("Symbol").ToString();
                        strSymbol = sourceName + " " + shortName + " " + instrumentName + " " + strikePrice + " " + strExpDate.Trim();
                        if (!String.IsNullOrEmpty(objField.GetFieldValue("OptionType").ToString()))
                            strSymbol += " " + objField.GetFieldValue("OptionType").ToString() + " " + objField.GetFieldValue("strikeprice").ToString();
                    }
                }
                return strSymbol;
            }
            catch
            {
                return strSymbol;
            }


        }
        #endregion


        #endregion

        #region FastMoving DataPoints


        /// <summary>
        /// The X cursor in the Price area, and in the Volume area when a Volume series exists,
        /// follows the mouse pixel. The status bar panels are then filled either from the hovered
        /// series point or, when no point is hit, from the bar whose date matches the axis
        /// position.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Call HitTest
                HitTestResult result = chart1.HitTest(e.X, e.Y);
                Point point = new Point(e.X, e.Y);
                chart1.ChartAreas["Price"].CursorX.SetCursorPixelPosition(point, true);
                // FindByName returns null when no series is named "Volume", and Contains(null) is
                // false, so the Volume cursor is skipped for charts without volume.
                if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                {
                    chart1.ChartAreas["Volume"].CursorX.SetCursorPixelPosition(point, true);
                }
                int pointIndex = result.PointIndex;
                // HitTest returns -1 when no point is under the mouse, and the else branch then
                // reads the bar through the axis time lookup.
                if (pointIndex >= 0)
                {
                    // While no series is clicked and the hovered series is an indicator (its name
                    // lacks "Price" and is not "Volume"), the OHLC panels are blanked. The
                    // TempIndicator is then read from the Tag of the series named by the text
                    // before the first '-', so a series "X-2" reads the Tag of series "X". The
                    // date shown always comes from listFilterDataForCandleSub at the hit index.
                    if (!blnSeriesClicked)
                    {
                        if (!result.Series.Name.Contains("Price") && result.Series.Name != "Volume")
                        {
                            statusBarShowOHLC.Panels[0].Text = "Open: ";
                            statusBarShowOHLC.Panels[1].Text = "High: ";
                            statusBarShowOHLC.Panels[2].Text = "Low: ";
                            statusBarShowOHLC.Panels[3].Text = "Close: ";
                            statusBarShowOHLC.Panels[4].Text = "Volume: ";
                            TempIndicator objIndicator = (TempIndicator)chart1.Series[result.Series.ToString().Split(new char[] { '-' })[0]].Tag;
                            if (objIndicator != null)
                            {
                                lblindicatorDetails.Text = objIndicator.IndicatorName + " : " + objIndicator.Period + " Points: " + string.Format("{0:0.00}", result.Series.Points[pointIndex].YValues[0]);
                                lblindicatorDetails.Tag = objIndicator.IndicatorName;
                                lblindicatorDetails.BackColor = objIndicator.objColor;
                                if (_chartType == "I")
                                {
                                    statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[pointIndex].Date.ToString("dd/MM/yyyy (hh:mm:ss tt)", CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[pointIndex].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                }
                            }
                        }
                    }
                    // Line and Mountain points carry one Y value, the close, so only Close and
                    // Volume are shown.
                    if (cboChartType.Text == "Line" || cboChartType.Text == "Mountain")
                    {
                        try
                        {
                            // On a compare chart, series 0 to 4 pair with lblPoints to lblPoints4,
                            // and labels 2 to 4 are used only when not empty. Each panel takes the
                            // second-to-last '='-separated piece of its label, with the piece
                            // index computed from lblPoints for every label; "A=B=C" splits into 3
                            // pieces and gives "B". It returns early, so no date panel is written.
                            if (isCompareChart)
                            {
                                statusBarShowOHLC.Panels[0].Text = "";
                                statusBarShowOHLC.Panels[1].Text = "";
                                statusBarShowOHLC.Panels[2].Text = "";
                                statusBarShowOHLC.Panels[3].Text = "";
                                statusBarShowOHLC.Panels[4].Text = "";

                              statusBarShowOHLC.Panels[0].Text = lblPoints.Text.Split(new char[] { '=' })[(lblPoints.Text.Split(new char[] { '=' }).Length) - 2].ToString()+ " = " +chart1.Series[0].Points[pointIndex].YValues[0].ToString()+ "%";
                                statusBarShowOHLC.Panels[1].Text = lblPoints1.Text.Split(new char[] { '=' })[(lblPoints.Text.Split(new char[] { '=' }).Length) - 2].ToString() + " = " + chart1.Series[1].Points[pointIndex].YValues[0].ToString() + "%";
                                if (!string.IsNullOrEmpty(lblPoints2.Text))
                                    statusBarShowOHLC.Panels[2].Text = lblPoints2.Text.Split(new char[] { '=' })[(lblPoints.Text.Split(new char[] { '=' }).Length) - 2].ToString() + " = " + chart1.Series[2].Points[pointIndex].YValues[0].ToString() + "%";
                                if (!string.IsNullOrEmpty(lblPoints3.Text))
                                    statusBarShowOHLC.Panels[3].Text = lblPoints3.Text.Split(new char[] { '=' })[(lblPoints.Text.Split(new char[] { '=' }).Length) - 2].ToString() + " = " + chart1.Series[3].Points[pointIndex].YValues[0].ToString() + "%";
                                if (!string.IsNullOrEmpty(lblPoints4.Text))
                                    statusBarShowOHLC.Panels[4].Text = lblPoints4.Text.Split(new char[] { '=' })[(lblPoints.Text.Split(new char[] { '=' }).Length) - 2].ToString() + " = " + chart1.Series[4].Points[pointIndex].YValues[0].ToString() + "%";
                                return;
                            }
                        }
                        catch
                        {
                            // Any failure while building the compare readout ends the handler
                            // without showing the single-series Close.
                            return;
                        }
                        statusBarShowOHLC.Panels[3].Text = "Close: " + chart1.Series["Price"].Points[pointIndex].YValues[0].ToString();
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: " + chart1.Series["Volume"].Points[pointIndex].YValues[0].ToString();
                        }
                        else
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: ";
                        }
                    }
                    else
                    {
                        // Stock and candlestick points store Y values as high, low, open, close,
                        // so index 2 is Open and index 3 is Close.
                        statusBarShowOHLC.Panels[0].Text = "Open: " + chart1.Series["Price"].Points[pointIndex].YValues[2].ToString();
                        statusBarShowOHLC.Panels[1].Text = "High: " + chart1.Series["Price"].Points[pointIndex].YValues[0].ToString();
                        statusBarShowOHLC.Panels[2].Text = "Low: " + chart1.Series["Price"].Points[pointIndex].YValues[1].ToString();
                        statusBarShowOHLC.Panels[3].Text = "Close: " + chart1.Series["Price"].Points[pointIndex].YValues[3].ToString();
                        if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: " + chart1.Series["Volume"].Points[pointIndex].YValues[0].ToString();
                        }
                        else
                        {
                            statusBarShowOHLC.Panels[4].Text = "Volume: ";
                        }
                    }

                    // The date list is chosen as in DataPoints. Intraday ("I") charts include the
                    // time, with seconds for line lists and without seconds for candle bars; other
                    // charts show the date only.
                    if (cboChartType.Text == "Candle" || cboChartType.Text == "Bar-OHLC")
                    {
                        if (listFilterDataForCandleSub.Count > 0)
                        {
                            if (_chartType == "I")
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[pointIndex].Date.ToString("dd/MM/yyyy (hh:mm tt)", CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForCandleSub[pointIndex].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    else if (cboIn.Text == "Tick")
                    {
                        if (_chartType == "I")
                        {
                            if (listFilterDataForLineMain.Count > 0)
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineMain[pointIndex].Date.ToString("dd/MM/yyyy (hh:mm:ss tt)", CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineMain[pointIndex].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        if (_chartType == "I")
                        {
                            if (listFilterDataForLineSub.Count > 0)
                            {

                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineSub[pointIndex].Date.ToString("dd/MM/yyyy (hh:mm:ss tt)", CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            if (listFilterDataForLineSub.Count > 0)
                            {
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + listFilterDataForLineSub[pointIndex].Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                else
                {

                    // With no point under the mouse, a compare chart only clears the five value
                    // panels, because its bars cannot be matched by date.
                    if (isCompareChart)
                    {
                        statusBarShowOHLC.Panels[0].Text = "";
                        statusBarShowOHLC.Panels[1].Text = "";
                        statusBarShowOHLC.Panels[2].Text = "";
                        statusBarShowOHLC.Panels[3].Text = "";
                        statusBarShowOHLC.Panels[4].Text = "";
                        return;
                    }
                    // The X axis stores dates as OLE Automation values, so the pixel position
                    // converts back to a DateTime through FromOADate.
                    DateTime pointTime = DateTime.FromOADate(Convert.ToDouble(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X)));
                    if (_chartType == "I")
                    {
                        // Today's date is combined with the hovered time to the minute, so a
                        // position at 10:37:45 looks up the bar dated today at 10:37 with zero
                        // seconds. SingleOrDefault throws if two bars share that date, and the
                        // outer catch then skips the update.
                        DateTime MovingDateTime1 = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + " " + pointTime.ToString("hh:mm tt", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        var objBarData = listFilterDataForCandleSub.SingleOrDefault(x => x.Date.Equals(MovingDateTime1));
                        // Panels are updated only when the matched bar has a HighPrice above zero.
                        if (objBarData.HighPrice > 0)
                        {
                            statusBarShowOHLC.Panels[0].Text = "Open: " + objBarData.OpenPrice;
                            statusBarShowOHLC.Panels[1].Text = "High: " + objBarData.HighPrice;
                            statusBarShowOHLC.Panels[2].Text = "Low: " + objBarData.LowPrice;
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                statusBarShowOHLC.Panels[4].Text = "Volume: " + objBarData.Volume;
                            }
                            else
                            {
                                statusBarShowOHLC.Panels[4].Text = "Volume: ";
                            }
                            statusBarShowOHLC.Panels[3].Text = "Close: " + objBarData.ClosePrice;

                            // Tick intervals show the hovered time with seconds, even though the
                            // bar was matched only to the minute.
                            if (cboIn.Text == "Tick")
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + DateTime.Now.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " (" + pointTime.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + ")";
                            else
                                statusBarShowOHLC.Panels[5].Text = "DateTime: " + DateTime.Now.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " (" + pointTime.ToString("hh:mm tt", CultureInfo.InvariantCulture) + ")";
                        }
                    }
                    else
                    {
                        // Daily charts round-trip the axis value through "dd/MMM/yyyy" to drop the
                        // time, so only a bar dated at midnight of that day matches.
                        DateTime MovingEODDateTime = Convert.ToDateTime(DateTime.FromOADate(Convert.ToDouble(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X))).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        
                        var objBarData = listFilterDataForCandleSub.SingleOrDefault(x => x.Date.Equals(MovingEODDateTime));
                        if (objBarData.HighPrice > 0)
                        {
                            statusBarShowOHLC.Panels[0].Text = "Open: " + objBarData.OpenPrice;
                            statusBarShowOHLC.Panels[1].Text = "High: " + objBarData.HighPrice;
                            statusBarShowOHLC.Panels[2].Text = "Low: " + objBarData.LowPrice;
                            if (chart1.Series.Contains(chart1.Series.FindByName("Volume")))
                            {
                                statusBarShowOHLC.Panels[4].Text = "Volume: " + objBarData.Volume;
                            }
                            else
                            {
                                statusBarShowOHLC.Panels[4].Text = "Volume: ";
                            }
                            statusBarShowOHLC.Panels[3].Text = "Close: " + objBarData.ClosePrice;
                            // Unlike the intraday path, the date shown comes from the matched bar
                            // itself rather than from today's date.
                            statusBarShowOHLC.Panels[5].Text = "DateTime: " + objBarData.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        }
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
