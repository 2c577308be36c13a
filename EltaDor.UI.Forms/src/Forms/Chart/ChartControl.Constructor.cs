/*
 * Builds and reconfigures a stock chart window. The constructor seeds the control from a quote
 * packet or from scrip details. FilterForm lets the user pick a security, either to rebuild the
 * main chart or to add a compare line. SetSeriesAppearance puts an indicator series on the price
 * area or in its own pane and styles that pane's secondary Y axis. The category lists filled by
 * bindList decide that placement, so they must be filled before indicators are styled. hashRequest
 * keys name the compare series, and the count of listIndicatorVolume names the panes ("chartArea"
 * + (Count + 2)) and feeds ChartAreaPosition; most handlers swallow exceptions in empty catch
 * blocks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.UI.Forms.Base;
namespace EltaDor.UI.Forms.Chart
{
    partial class ChartControl
    {
        /// <summary>
        /// Shows the security picker and then works in one of two modes: a normal pick rebuilds the
        /// whole control for the chosen scrip, and a compare pick overlays one more price line on
        /// the Price area. OK, Cancel and failure each leave the control in a different state, and
        /// the dialog is disposed on every path.
        /// </summary>
        private void FilterForm(QuotePacket quotePacket, Controllers.ScripDetails scripDetails, string chartType, bool isCompare)
        {
            // Starts as null so the finally block disposes the dialog only if it was created. On
            // the early "more than 5 series" return it was never created.
            FilterForm frmFilterForm = null;
            // Saves the compare flag from before this call, because the compare branch sets
            // isCompareChart to true before data is fetched and any failure must put the old value
            // back.
            bool wasCompareChart = isCompareChart;
            try
            {
                // A non-null value in the last slot of the request collection means every compare
                // slot is taken. The method then shows the limit message and returns before any
                // dialog is opened.
                string request = this.request[this.request.Count() - 1];
                if (request != null)
                {
                    EltaDor.UI.Utility.CommonUtility.ShowMessage("Can not compare more than 5 series.");
                    return;
                }
                // The dialog title depends on the chart type and, for intraday, on the advance
                // flag. A chart type other than "I" or "D" keeps the form's default title.
                frmFilterForm = new FilterForm();
                if (chartType.Equals("I") && _isAdvanceChart)
                {
                    frmFilterForm.Text = "New Security - Advance Intraday";
                }
                else if (chartType.Equals("I") && !_isAdvanceChart)
                {
                    frmFilterForm.Text = "New Security - Basic Intraday";
                }
                else if (chartType.Equals("D"))
                {
                    frmFilterForm.Text = "New Security - EOD";
                }

                // Blocks until the user closes the picker. Only OK and Cancel are handled, so any
                // other result leaves the chart unchanged.
                DialogResult dialogResult = frmFilterForm.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // Not a compare pick: the designer controls are re-created and the chart is
                    // rebuilt from scratch for the selected scrip.
                    if (isCompare != true)
                    {
                        if (_isAdvanceChart)
                        {
                            // The advance chart also shows the price-style combo after the
                            // controls are re-created. The basic chart leaves it as the designer
                            // sets it.
                            InitializeComponent();

                            cboPriceStyle.Visible = true;
                        }
                        else
                        {
                            InitializeComponent();
                        }
                        _chartType = chartType;
                        // The context menu entry for the chart type already on screen is disabled,
                        // so the menu offers only a switch to the other type. "D" disables EOD;
                        // every other type disables Intraday.
                        if (chartType == "D")
                        {
                            contextMenuStrip1.Items["toolStripEOD"].Enabled = false;
                            contextMenuStrip1.Items["toolStripIntraday"].Enabled = true;
                        }
                        else
                        {
                            contextMenuStrip1.Items["toolStripIntraday"].Enabled = false;
                            contextMenuStrip1.Items["toolStripEOD"].Enabled = true;
                        }
                        // Re-created controls start empty, so the indicator lists and category
                        // lists are bound again and the first indicator is selected.
                        bindMainList();
                        bindList();
                        cboIndicatorList.SelectedIndex = 0;
                        // A fresh ChartDetails records the chart's current colors. The foreground
                        // color is taken from the line color of the Price area's secondary Y axis
                        // and is mirrored into the color button.
                        objChartDetails = new ChartControl.ChartDetails();
                        objChartDetails.BackColor = this.chart1.BackColor;
                        objChartDetails.ForColor = this.chart1.ChartAreas["Price"].AxisY2.LineColor;
                        clrBtnFore.Color = this.chart1.ChartAreas["Price"].AxisY2.LineColor;
                        ChartSymbol = symbolInfo(chartType, quotePacket, frmFilterForm.ScripDetails);
                        // A UMC that starts with "-" marks the chart as an index chart. When a
                        // quote packet was passed, its UMC is checked instead of the one from the
                        // dialog.
                        if (quotePacket != null)
                        {
                            if (quotePacket.Umc != null)
                            {
                                if (quotePacket.Umc.StartsWith("-"))
                                {
                                    isIndexchart = true;
                                }
                            }
                        }
                        else
                        {
                            if (frmFilterForm.ScripDetails.Umc.StartsWith("-"))
                            {
                                isIndexchart = true;
                            }
                        }
                        _chartType = chartType;
                        // Intraday data is fetched before the details. If GetScripData returns
                        // false the method returns at once, which skips ResetZoom and leaves
                        // blnRuntimeUpdate and blnOpenChart as they were. EOD charts skip this
                        // fetch.
                        if (!_chartType.Equals("D"))
                        {
                            if (!GetScripData(frmFilterForm.ScripDetails.Exchange, frmFilterForm.ScripDetails.ScripCode, _chartType, 0))
                            { return; }
                        }
                        GetDetails(frmFilterForm.ScripDetails.Exchange, frmFilterForm.ScripDetails.Umc, frmFilterForm.ScripDetails.ShortName, frmFilterForm.ScripDetails.Series);
                        if (frmFilterForm.ScripDetails != null)
                        {
                            // The chosen exchange and symbol become the main scrip. Later compare
                            // picks and order menus read these fields.
                            _scripdetailExchange = frmFilterForm.ScripDetails.Exchange;

                            Mainscrip = frmFilterForm.ScripDetails.ScriptSymbol;
                        }
                        // Lays out the areas as if no indicator panes exist, which matches the
                        // rebuilt control.
                        ChartAreaPosition("0");
                    }
                    else
                    {
                        // Compare series are keyed as "Price" + ScripCode, the same string used as
                        // the series name below, so a scrip already overlaid is refused.
                        if (hashRequest.Contains("Price" + frmFilterForm.ScripDetails.ScripCode))
                        {
                            MessageBox("Scrip is already added for comapre.");
                            return;
                        }
                        // Runtime updates are suspended while series are removed and refilled, and
                        // are turned back on once the refill finishes.
                        blnRuntimeUpdate = false;
                        try
                        {
                            // ToList takes a snapshot so series can be removed while looping.
                            // Series whose names contain "Price" and the one named "Volume" stay;
                            // every indicator series is dropped, because indicators do not apply
                            // to a compare view.
                            foreach (System.Windows.Forms.DataVisualization.Charting.Series objSeries in this.chart1.Series.ToList())
                            {
                                if (!objSeries.Name.Contains("Price") && objSeries.Name != "Volume")
                                {
                                    this.chart1.Series.Remove(objSeries);
                                }
                            }
                        }
                        catch { }
                        // The chart type is reset to its first entry, and the controls for style,
                        // duration, five-day data and indicators are locked while the chart is in
                        // compare mode.
                        cboChartType.SelectedIndex = 0;
                        cboChartType.Enabled = false;
                        cboFiveDayData.Enabled = false;
                        cboIn.Enabled = false;
                        cboIndicatorList.Enabled = false;
                        cboPriceStyle.Enabled = false;
                        cboTimeDuration.Enabled = false;
                        ChartSymbol = symbolInfo(chartType, quotePacket, null);
                        _chartType = chartType;
                        blnRuntimeUpdate = false;
                        // Compare mode is switched on before the fetch. The failure path at the
                        // next step sets it back to the saved value and calls
                        // RestoreAfterFailedCompare.
                        isCompareChart = true;

                        if (!GetScripData(frmFilterForm.ScripDetails.Exchange, frmFilterForm.ScripDetails.ScripCode, _chartType, 0))
                        {
                            isCompareChart = wasCompareChart;
                            RestoreAfterFailedCompare(wasCompareChart);
                            return;
                        }
                        GetDetails(frmFilterForm.ScripDetails.Exchange, frmFilterForm.ScripDetails.Umc, frmFilterForm.ScripDetails.ShortName, frmFilterForm.ScripDetails.Series);
                        // In compare mode the areas are laid out without the volume pane.
                        ChartAreaPositionWithoutVolume("0");


                        // Counts the keys in hashRequest. requestIndex is reset to 0 after the
                        // refill below, so on the next pick it again equals the number of keys.
                        foreach (string dr in this.hashRequest.Keys)
                        {
                            requestIndex++;
                        }
                        {

                            System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                            series.BorderColor = System.Drawing.Color.Transparent;
                            series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                            series.ChartArea = "Price";
                            // The line color follows the key count: 2 gives LightGoldenrodYellow,
                            // 3 Aqua, 4 PaleGreen and 5 Orange. Any other count keeps the chart's
                            // default palette color. For example, three keys in hashRequest draw
                            // the new line in Aqua.
                            if (requestIndex == 2)
                            {
                                series.Color = System.Drawing.Color.LightGoldenrodYellow;
                            }
                            else if (requestIndex == 3)
                            {
                                series.Color = System.Drawing.Color.Aqua;
                            }
                            else if (requestIndex == 4)
                            {
                                series.Color = System.Drawing.Color.PaleGreen;
                            }
                            else if (requestIndex == 5)
                            {
                                series.Color = System.Drawing.Color.Orange;
                            }
                            series.CustomProperties = "MinPixelPointWidth=1, PointWidth=0.6";
                            series.IsVisibleInLegend = false;
                            series.Legend = "Default";
                            // The name must equal the hashRequest key ("Price" + ScripCode). The
                            // refill loop below and the duplicate check above both match on this
                            // string.
                            series.Name = "Price" + frmFilterForm.ScripDetails.ScripCode;
                            // EOD series use date X values; every other chart type uses time of
                            // day.
                            if (_chartType == "D")
                            {
                                series.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
                            }
                            else
                            {
                                series.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
                            }
                            this.chart1.Series.Add(series);
                            // Every series is emptied so that all lines, the new one included, are
                            // replotted together from the requests held in hashRequest.
                            for (int i = 0; i < this.chart1.Series.Count; i++)
                            {
                                this.chart1.Series[i].Points.Clear();
                            }
                            // The price range and request counter are set to zero before the
                            // series are refilled, so values from the earlier set of lines are not
                            // carried over.
                            MAXPrice = 0;
                            MINPrice = 0;
                            reqIndex = 0;
                            foreach (string key in this.hashRequest.Keys)
                            {
                                reqIndex++;
                                listFilterDataForLineMain.Clear();
                                // FindByName gives null when no series has that name, so Contains
                                // is false. In that case only the first five characters of the key
                                // are sent, which for a key like "Price123" is "Price". A key
                                // shorter than five characters throws, and the outer catch shows
                                // the message.
                                if (!this.chart1.Series.Contains(this.chart1.Series.FindByName(key.ToString())))
                                {
                                    string aa = key.Substring(0, 5);
                                    // The request string is the series name, a "$", and the value
                                    // stored under that key in hashRequest.
                                    FillRunTimeData(aa.ToString() + "$" + this.hashRequest[key].ToString(), "1");
                                }
                                else
                                {
                                    // When the series exists, the full key names it; for example
                                    // "Price123" with stored value v is sent as "Price123$v".
                                    FillRunTimeData(key.ToString() + "$" + this.hashRequest[key].ToString(), "1");
                                }
                            }
                            reqIndex = 0;
                            requestIndex = 0;
                            blnRuntimeUpdate = true;
                        }
                    }
                    // Both the normal and the compare path end here: zoom is reset, runtime
                    // updates resume, and the chart is no longer flagged as opening.
                    ResetZoom();
                    blnRuntimeUpdate = true;
                    blnOpenChart = false;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    // Cancelling the picker closes it and disposes and closes this chart control,
                    // so a chart whose first pick was cancelled is discarded.
                    frmFilterForm.Close();
                    this.Dispose();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // A failed compare is rolled back to the compare state saved at entry. A failed
                // normal pick only shows the error.
                if (isCompare)
                {
                    RestoreAfterFailedCompare(wasCompareChart);
                }
                EltaDor.UI.Utility.CommonUtility.ShowMessage(ex.Message);
            }
            finally
            {
                // Disposes the modal dialog in every case that created it, including the early
                // returns inside the try.
                if (frmFilterForm != null)
                {
                    frmFilterForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Toggles between a maximized layout and a fixed-size window, using the menu item's
        /// Checked flag as the current state.
        /// </summary>
        private void mnuItemMaximize_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).Text.Equals("Maximize"))
                {
                    // Checked means the window is maximized. It moves back to the position saved
                    // in LocationXY and takes a fixed client size of 839 by 499.
                    if (((ToolStripMenuItem)sender).Checked == true)
                    {
                        Location = new Point(LocationXY[0], LocationXY[1]);
                        ((ToolStripMenuItem)sender).Checked = false;
                        ClientSize = new Size(839, 499);
                    }
                    else
                    {
                        // The current position is saved so the next toggle can restore it. The
                        // window then moves to the origin and is sized to the configured MDI_X by
                        // MDI_Y.
                        LocationXY[0] = Location.X;
                        LocationXY[1] = Location.Y;
                        Location = new Point(0, 0);
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor != 0)
                        {
                            ClientSize = new Size(EltaDor.Utility.ConfigurationService.MDI_X, EltaDor.Utility.ConfigurationService.MDI_Y);
                        }
                        else
                        {
                            ClientSize = new Size(EltaDor.Utility.ConfigurationService.MDI_X, EltaDor.Utility.ConfigurationService.MDI_Y);
                        }
                        ((ToolStripMenuItem)sender).Checked = true;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Builds a chart for one scrip from either a quote packet or scrip details. The quote
        /// packet wins for the opened-form key and the main symbol, and the scrip details win for
        /// the exchange. Any exception is swallowed, so a failure part way through leaves a partly
        /// set up control.
        /// </summary>
        public ChartControl(QuotePacket quotePacket, Controllers.ScripDetails scripDetails, bool isScrip, string chartType, bool bIsAdvanced, System.Collections.Generic.List<object> objIndicatorList, ChartDetails objChart)
        {
            try
            {
                // Records scrip code plus chart type in ListOpenedForm. For example, code 500325
                // with chart type "I" adds "500325I". Nothing is recorded when both sources are
                // null.
                if (quotePacket == null && scripDetails != null)
                    ListOpenedForm.Add(scripDetails.ScripCode + chartType);
                else if (quotePacket != null)
                    ListOpenedForm.Add(quotePacket.ScripCode + chartType);
                InitializeComponent();
                cboChartType.SelectedIndex = 0;
                _quotePacket = quotePacket;
                MainquotePacket = quotePacket;
                MainisSrip = isScrip;
                objSaveIndicatorList = objIndicatorList;
                if (scripDetails != null)
                {
                    _scripdetailExchange = scripDetails.Exchange;
                }
                else if (quotePacket != null)
                {
                    _scripdetailExchange = quotePacket.SourceName;
                }
                if (quotePacket != null)
                {
                    // The main symbol is the first '^'-separated field of the packet's string
                    // form.
                    Mainscrip = quotePacket.ToString().Split('^')[0];
                }
                else if (scripDetails != null)
                {
                    Mainscrip = scripDetails.ScripCode;
                }

                // The menu entry for the current chart type is disabled so only the switch to the
                // other type is offered.
                if (chartType == "D")
                {
                    contextMenuStrip1.Items["toolStripEOD"].Enabled = false;
                    contextMenuStrip1.Items["toolStripIntraday"].Enabled = true;
                }
                else
                {
                    contextMenuStrip1.Items["toolStripIntraday"].Enabled = false;
                    contextMenuStrip1.Items["toolStripEOD"].Enabled = true;
                }
                // The category lists must be filled before any indicator is styled, because
                // SetSeriesAppearance uses them to choose a pane.
                bindMainList();
                bindList();
                cboIndicatorList.SelectedIndex = 0;
                objChartDetails = new ChartControl.ChartDetails();
                // Colors are copied from the passed ChartDetails. A null objChart throws here, and
                // the empty catch skips the symbol, chart type, layout and title steps.
                objChartDetails.BackColor = objChart.BackColor;
                objChartDetails.ForColor = objChart.ForColor;
                ChartSymbol = symbolInfo(chartType, quotePacket, scripDetails);
                _chartType = chartType;
                // The layout is sized for the number of indicator panes already recorded in
                // listIndicatorVolume.
                ChartAreaPosition(listIndicatorVolume.Count.ToString());
                if (chartType == "I")
                {
                    // The title drops the first character of ChartSymbol. An empty symbol makes
                    // Substring throw, so the title is left as it was.
                    this.Text = "Intraday Chart for " + ChartSymbol.Substring(1, ChartSymbol.Length - 1);
                }
                else
                {
                    this.Text = "EOD Chart for " + ChartSymbol.Substring(1, ChartSymbol.Length - 1);
                }
            }
            catch { }
        }

        #region SetSeriesAppearance

        /// <summary>
        /// This function is for Setting up SeriesAppearance 
        /// </summary>
        /// <param name="seriesName">string.</param>
        /// <param name="objColor">Color.</param>
        /// <param name="objTempIndicator">TempIndicator.</param>
        /// <returns>void</returns>
        private void SetSeriesAppearance(string seriesName, System.Drawing.Color objColor, TempIndicator objTempIndicator)
        {
            // Every failure, such as a series name not present in chart1, ends the method
            // silently, and any styling after that point is skipped.
            try
            {
                bool blnMACDHisto = false;
                int MACDID;
                // Histogram names carry a one-digit suffix at index 14, right after the
                // 14-character "MACD Histogram". For example, "MACD Histogram2" gives MACDID 2 and
                // the series "MovingAverageConvergenceDivergence2". Only one digit is read.
                if (seriesName.Contains("MACD Histogram"))
                {
                    blnMACDHisto = true;
                    MACDID = Convert.ToInt32(seriesName.Substring(14, 1));
                    seriesName = "MovingAverageConvergenceDivergence" + MACDID;
                }
                // Indicators in the volume, technical or check-in categories get a pane of their
                // own. All others are drawn over the price series in the "Price" area.
                if (listVolume.Contains(VolumeIndicator) || listTechnicalPrice.Contains(VolumeIndicator) || listCheckIn.Contains(VolumeIndicator))
                {
                    // The loop runs Count + 1 times, so it runs once even on an empty list. Only
                    // its first pass can add the name, because after that Contains is true.
                    for (int i = -1; i < listIndicatorVolume.Count; i++)
                    {
                        if (!listIndicatorVolume.Contains(seriesName))
                        {
                            listIndicatorVolume.Add(seriesName);
                        }
                    }

                    // The pane name is based on the list count after the add. For example, the
                    // first indicator makes Count 1 and goes to "chartArea3". Vertical grid lines
                    // are then turned off in that pane.
                    this.chart1.Series[seriesName].ChartArea = "chartArea" + (listIndicatorVolume.Count + 2).ToString();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisX.MajorGrid.Enabled = false;
                }
                else
                {
                    this.chart1.Series[seriesName].ChartArea = "Price";
                }
                if (VolumeIndicator == "StochasticIndicator")
                {
                    // The number after "StochasticIndicator" selects the companion series. For
                    // example, "StochasticIndicator3" styles "SMA3" as an orange line in the same
                    // pane; a non-numeric suffix throws and ends the method.
                    int IterationTime = Convert.ToInt32(seriesName.Replace("StochasticIndicator", ""));
                    string SMASeriesName = "SMA" + IterationTime.ToString();
                    this.chart1.Series[SMASeriesName].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    this.chart1.Series[SMASeriesName].Color = System.Drawing.Color.FromArgb(252, 180, 65);
                    this.chart1.Series[SMASeriesName].ChartArea = "chartArea" + (listIndicatorVolume.Count + 2).ToString();
                    this.chart1.Series[SMASeriesName].BorderWidth = 1;
                    this.chart1.Series[SMASeriesName].IsVisibleInLegend = false;

                    // The companion is indexed by point position when a five-day value other than
                    // "0" is chosen or gap removal is checked, and is indexed by X value
                    // otherwise.
                    if ((cboFiveDayData.Text != "0") || (RemoveGapCheckBox.Checked == true))
                    {
                        this.chart1.Series[SMASeriesName].IsXValueIndexed = true;
                    }
                    else
                    {
                        this.chart1.Series[SMASeriesName].IsXValueIndexed = false;
                    }

                    // No interval is set on these strip lines, so each one marks the single Y
                    // value given by its IntervalOffset. The stochastic pane gets lines at 30 and
                    // 80 on a fixed 0 to 100 axis with steps of 25.
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine);
                    objStripLine.IntervalOffset = 30;
                    objStripLine.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLine.BackColor = System.Drawing.Color.Transparent;

                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLineColor = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLineColor);
                    objStripLineColor.IntervalOffset = 80;
                    objStripLineColor.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLineColor.BackColor = System.Drawing.Color.Brown;
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Minimum = 0;
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Maximum = 100;
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Interval = 25;
                }

                if (VolumeIndicator == "DetrendedPriceOscillator" || VolumeIndicator == "MovingAverageConvergenceDivergence")
                {
                    // The axis range comes from the series' lowest and highest Y values, rounded
                    // to two decimals by formatting and parsing in the current culture. For
                    // example, a minimum of -1.2345 becomes -1.23.
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Minimum = System.Convert.ToDouble((string.Format("{0:0.00}", this.chart1.Series[seriesName].Points.FindMinByValue().YValues[0])).ToString());
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Maximum = System.Convert.ToDouble((string.Format("{0:0.00}", this.chart1.Series[seriesName].Points.FindMaxByValue().YValues[0])).ToString());
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine);
                    objStripLine.BorderColor = Color.FromArgb(255, 102, 0);
                    objStripLine.BackColor = Color.Transparent;
                }
                if (VolumeIndicator == "VolatilityChaikins")
                {
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Minimum = System.Convert.ToDouble((string.Format("{0:0.00}", this.chart1.Series[seriesName].Points.FindMinByValue().YValues[0])).ToString());
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Maximum = System.Convert.ToDouble((string.Format("{0:0.00}", this.chart1.Series[seriesName].Points.FindMaxByValue().YValues[0])).ToString());
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine);
                    objStripLine.BorderColor = Color.FromArgb(255, 102, 0);
                    objStripLine.BackColor = Color.Transparent;
                    // The Y step is half the rounded maximum. For example, a maximum of 8.40 gives
                    // steps of 4.2.
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Interval = this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Maximum / 2;
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
                }

                // CCI gets reference lines at +200 and -200 and keeps automatic axis limits.
                if (VolumeIndicator == "CommodityChannelIndex")
                {
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine);
                    objStripLine.IntervalOffset = 200;
                    objStripLine.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLine.BackColor = System.Drawing.Color.Transparent;
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine1);
                    objStripLine1.IntervalOffset = -200;
                    objStripLine1.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLine1.BackColor = System.Drawing.Color.Transparent;
                }
                if (VolumeIndicator == "MoneyFlow")
                {
                    // The Y step is a third of the series maximum, rounded to a whole number. For
                    // example, a maximum of 90 gives steps of 30. Reference lines are drawn at 10
                    // and 100.
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Interval = System.Convert.ToDouble((string.Format("{0:0}", this.chart1.Series[seriesName].Points.FindMaxByValue().YValues[0] / 3)).ToString());
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine);
                    objStripLine.IntervalOffset = 10;
                    objStripLine.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLine.BackColor = System.Drawing.Color.Transparent;
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine1);
                    objStripLine1.IntervalOffset = 100;
                    objStripLine1.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLine1.BackColor = System.Drawing.Color.Transparent;
                }

                // RSI uses a fixed 0 to 100 axis with steps of 30 and reference lines at 30 and
                // 70.
                if (VolumeIndicator == "RelativeStrengthIndex")
                {
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Minimum = 0;
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Maximum = 100;
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Interval = 30;
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine);
                    objStripLine.IntervalOffset = 30;
                    objStripLine.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLine.BackColor = System.Drawing.Color.Transparent;
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLineColor = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLineColor);
                    objStripLineColor.IntervalOffset = 70;
                    objStripLineColor.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLineColor.BackColor = System.Drawing.Color.Brown;
                }
                if (VolumeIndicator == "WilliamsR")
                {
                    // Williams %R takes its range from the data, uses half the maximum as the
                    // step, and draws four reference lines at 20, 80, -20 and -80.
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Minimum = System.Convert.ToDouble((string.Format("{0:0.00}", this.chart1.Series[seriesName].Points.FindMinByValue().YValues[0])).ToString());
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Maximum = System.Convert.ToDouble((string.Format("{0:0.00}", this.chart1.Series[seriesName].Points.FindMaxByValue().YValues[0])).ToString());
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Interval = this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.Maximum / 2;
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLine);
                    objStripLine.IntervalOffset = 20;
                    objStripLine.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLine.BackColor = System.Drawing.Color.Transparent;
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLineColor = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLineColor);
                    objStripLineColor.IntervalOffset = 80;
                    objStripLineColor.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLineColor.BackColor = System.Drawing.Color.Transparent;
                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLineColor1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLineColor1);
                    objStripLineColor1.IntervalOffset = -20;
                    objStripLineColor1.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLineColor1.BackColor = System.Drawing.Color.Transparent;

                    System.Windows.Forms.DataVisualization.Charting.StripLine objStripLineColor2 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
                    this.chart1.ChartAreas["chartArea" + (listIndicatorVolume.Count + 2).ToString()].AxisY2.StripLines.Add(objStripLineColor2);
                    objStripLineColor2.IntervalOffset = -80;
                    objStripLineColor2.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                    objStripLineColor2.BackColor = System.Drawing.Color.Transparent;
                }
                // Band indicators are drawn as a range with a transparent fill, so only their
                // border in the chosen color shows. MACD histograms are drawn as columns, and
                // every other series is a fast line.
                if (seriesName.Contains("BollingerBands") || seriesName.Contains("Envelopes"))
                {
                    this.chart1.Series[seriesName].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Range;
                    this.chart1.Series[seriesName].Color = System.Drawing.Color.Transparent;
                    this.chart1.Series[seriesName].BorderColor = objColor;
                    this.chart1.Series[seriesName].MarkerStep = 10;
                }
                else if (blnMACDHisto)
                {
                    this.chart1.Series[seriesName].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    this.chart1.Series[seriesName].Color = objColor;
                }
                else
                {
                    this.chart1.Series[seriesName].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                    this.chart1.Series[seriesName].Color = objColor;
                }

                this.chart1.Series[seriesName].ShadowOffset = 1;
                // When Bollinger bands are active, a moving-average series whose indicator has a
                // non-empty Standrad value is hidden from the legend. Every other series is
                // listed.
                if (blnBollingerBands && seriesName.StartsWith("MovingAverage") && objTempIndicator.Standrad != "")
                {
                    this.chart1.Series[seriesName].IsVisibleInLegend = false;
                }
                else
                {
                    this.chart1.Series[seriesName].IsVisibleInLegend = true;
                }
                this.chart1.Series[seriesName].BorderWidth = 1;
                // Every indicator is plotted against the secondary Y axis, the axis whose range
                // and strip lines are set above.
                this.chart1.Series[seriesName].YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Auto;
                this.chart1.Series[seriesName].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                this.chart1.Series[seriesName].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                this.chart1.Legends["Default"].ForeColor = Color.Orange;
                // The indicator settings are kept on the series Tag so later code can read them
                // back from the chart.
                this.chart1.Series[seriesName].Tag = objTempIndicator;
                // Layout is recomputed because this call may have added a pane to
                // listIndicatorVolume.
                ChartAreaPosition(listIndicatorVolume.Count.ToString());

                // Both branches set the same value, so the indicator is indexed by position only
                // when gap removal is checked, whatever the five-day setting is.
                if ((cboFiveDayData.Text != "0") || (RemoveGapCheckBox.Checked == true))
                {
                    this.chart1.Series[seriesName].IsXValueIndexed = RemoveGapCheckBox.Checked;
                }
                else
                {
                    this.chart1.Series[seriesName].IsXValueIndexed = RemoveGapCheckBox.Checked;
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// This function is for order into BuyMode
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        /// <returns>void</returns>
        private void mnuItemBuyOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler acts only when the clicked item's text is "Buy Order". It publishes
                // this chart's quote packet as the selected packet and opens the buy order form.
                if (((ToolStripMenuItem)sender).Text.Equals("Buy Order"))
                {
                    Framework.EltaDorApplication.ApplicationController.SelectedPacket = (IPacket)this._quotePacket;
                    Framework.EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = (IPacket)this._quotePacket;
                    Controllers.MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                }
            }
            catch { }
        }

        /// <summary>
        /// This function is for order into SellMode
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        /// <returns>void</returns>
        private void mnuItemSellOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the buy handler, but the text must be "Sell Order" and the sell
                // order form is opened.
                if (((ToolStripMenuItem)sender).Text.Equals("Sell Order"))
                {
                    Framework.EltaDorApplication.ApplicationController.SelectedPacket = (IPacket)this._quotePacket;
                    Framework.EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = (IPacket)this._quotePacket;
                    Controllers.MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                }
            }
            catch { }
        }

        /// <summary>
        /// This function is for Attaching/Detaching the Chart control from/to Main Form
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        /// <returns>void</returns>
        private void mnuAttachDetachChart_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu text itself holds the state. Detaching clears MdiParent so the chart
                // becomes a top-level window, adds the "[OutSide] " prefix once, and sets
                // OpenOutSide.
                if (((ToolStripMenuItem)sender).Text.Equals("Detach Chart Outside"))
                {
                    MdiParent = null;
                    this.Focus();
                    ((ToolStripMenuItem)sender).Text = "Attach Chart Inside";
                    if (this.Text.ToString().StartsWith("[OutSide]") == false)
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                    OpenOutSide = true;
                }
                else
                {
                    ((ToolStripMenuItem)sender).Text = "Detach Chart Outside";
                    this.BringToFront();
                    // Attaching makes the main form the MDI parent again. The regex removes only
                    // the first "[OutSide]" and the title is trimmed.
                    MdiParent = Controllers.MainFormController._mainForm;
                    if (this.Text.ToString().StartsWith("[OutSide]") == true)
                    {
                        System.Text.RegularExpressions.Regex trimEnd = new System.Text.RegularExpressions.Regex(@"\[OutSide\]");
                        this.Text = trimEnd.Replace(this.Text, "", 1).Trim();
                    }
                    OpenOutSide = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// This function is for bindList
        /// </summary>
        /// <param></param>
        /// <returns>void</returns>
        private void bindList()
        {
            // Fills the category lists that SetSeriesAppearance checks to decide whether an
            // indicator gets its own pane. Nothing is cleared first, so each call, including the
            // one in the rebuild inside FilterForm, appends the names again; the Contains checks
            // give the same answer either way.
            try
            {
                listMovingAverage.Add("MovingAverage");
                listMovingAverage.Add("ExponentialMovingAverage");
                listMovingAverage.Add("TriangularMovingAverage");
                listMovingAverage.Add("WeightedMovingAverage");

                listPrice.Add("TypicalPrice");
                listPrice.Add("MedianPrice");
                listPrice.Add("WeightedClose");

                listRangeIndicator.Add("BollingerBands");
                listRangeIndicator.Add("Envelopes");

                listVolume.Add("AccumulationDistribution");
                listVolume.Add("EaseOfMovement");
                listVolume.Add("NegativeVolumeIndex");
                listVolume.Add("OnBalanceVolume");
                listVolume.Add("PositiveVolumeIndex");
                listVolume.Add("PriceVolumeTrend");

                listCheckIn.Add("ChaikinOscillator");
                listCheckIn.Add("MoneyFlow");

                listTechnicalPrice.Add("AverageTrueRange");
                listTechnicalPrice.Add("CommodityChannelIndex");
                listTechnicalPrice.Add("DetrendedPriceOscillator");
                listTechnicalPrice.Add("MovingAverageConvergenceDivergence");
                listTechnicalPrice.Add("Performance");
                listTechnicalPrice.Add("RateOfChange");
                listTechnicalPrice.Add("TripleExponentialMovingAverage");
                listTechnicalPrice.Add("RelativeStrengthIndex");
                listTechnicalPrice.Add("WilliamsR");
                listTechnicalPrice.Add("MassIndex");
                listTechnicalPrice.Add("VolatilityChaikins");
                listTechnicalPrice.Add("Performance");
                listTechnicalPrice.Add("StandardDeviation");
                listTechnicalPrice.Add("StochasticIndicator");

            }
            catch { }
        }
    }
}
