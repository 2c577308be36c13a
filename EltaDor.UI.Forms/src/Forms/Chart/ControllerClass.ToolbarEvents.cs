/*
 * Handles the chart form's toolbar, combo box and chart-control events, and opens the counterpart
 * intraday or end-of-day form for the same symbol. Most handlers follow one rebuild path: clear
 * the chart's series, reset bar colours, ask the view to SplitData when data is available, then
 * reapply the chosen series style and weight and redraw. Chart type, interval unit and duration
 * are read from the form's combo boxes, and ConvertToTimeSpan turns the duration and unit into the
 * view's TimeSpanEOD. Drawing, dialog and click events share state on this controller: the
 * saveLineChart and saveOHLCChart flags, the list of horizontal lines replayed after a rebuild,
 * the image-stamping flag and file, and the trend line name used for channel lines.
 * chartStyleToolStripMenuItem_Click clears seriesname before calling EnumSeries, and the
 * EnumSeriesEvent handler is what adds the matching names that the style loop then reads.
 */
#region using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using STOCKCHARTXLib;
using EltaDor.Utility;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Controllers;
using EltaDor.UI.Utility;
using AxSTOCKCHARTXLib;

#endregion

namespace EltaDor.UI.Forms.Chart
{
    #region ControllerClass

    /// <summary>
    /// This class is act as controller class contains properties methods events to control the UI making chart UI on input from user.
    /// </summary>
    public partial class ControllerClass : IDisposable
    {
        #region Public Method
        /// <summary>
        /// this method is used to open intradaychart or eodchart
        /// </summary>
        public void OpenIntradayToEODChart()
        {
            // On an intraday form with a compare chart, no new form is opened. Compare mode is
            // cleared and the chart type is set to index 1 instead. Setting SelectedIndex raises
            // the combo's SelectedIndexChanged event when the index actually changes, so any
            // chart-type handler attached to it runs.
            if (_stockChartXForm.ChartCompare && _chartType == "I")
            {
                _stockChartXForm.ChartCompare = false;
                _stockChartXForm.cboChartType.SelectedIndex = 1;
                return;
            }

            // The current form's chart type, price style and colour indexes are captured here,
            // before the new form exists, so they can be copied onto it at the end.
            int selectedchart = _stockChartXForm.cboChartType.SelectedIndex;
            int selectedpricestyle = _stockChartXForm.cboPriceStyle.SelectedIndex;
            int backcolorIndex = _stockChartXForm.clrBtnBack.ColorIndex;
            int forecolorIndex = _stockChartXForm.clrBtnFore.ColorIndex;

            // chartForm is assigned only in the "D" and "I" branches below.
            string stockChartSymbol = "";
            StockChartXForm chartForm = null;
            if (_chartType.Equals("D"))
            {
                // Symbol keys carry a "D[" or "I[" prefix for the chart kind, so swapping the
                // prefix gives the key of the counterpart chart. For example, "D[ABC]" becomes
                // "I[ABC]".
                stockChartSymbol = _stockChartView._stockChartSymbol.Replace("D[", "I[");

                // If the counterpart key is already in dictInMemory, no new form is created. The
                // method looks for a matching MDI child to bring forward and then returns.
                if (StockChartView.dictInMemory.ContainsKey(stockChartSymbol))
                {
                    // IsSameScript is set on this path whether or not a matching child window is
                    // found.
                    CommonServiceUtility.IsSameScript = true;

                    if (_stockChartXForm.MdiParent != null && _stockChartXForm.MdiParent.MdiChildren != null)
                    {
                        // The key is turned into the expected window caption before comparing. For
                        // example, "I[ABC]" becomes "Intraday Chart For [ABC]", and the match is
                        // an exact comparison against each child's trimmed Text.
                        stockChartSymbol = stockChartSymbol.Replace("I[", "Intraday Chart For [").Trim();

                        foreach (Form frmChild in _stockChartXForm.MdiParent.MdiChildren)
                        {
                            if (frmChild.Text.Trim().Equals(stockChartSymbol))
                            {
                                frmChild.Activate();
                                return;
                            }
                        }
                    }
                    // Reached when there is no MDI parent or no child has the caption. Nothing is
                    // opened in that case.
                    return;
                }

                // The scrip details come from the static StockChartView field, not from this
                // form's own view instance.
                _scripDetails = StockChartView._scripDetails;

                // The new form gets the current quote packet and scrip details, with "I" as its
                // chart kind.
                chartForm = new StockChartXForm(_stockChartXForm._quotePacket, _scripDetails, true, "I", true);

                // Compare mode is carried over only in this intraday branch. The end-of-day branch
                // below does not copy it.
                if (_stockChartXForm.ChartCompare)
                {
                    chartForm.ChartCompare = true;
                }
                // The new form joins the same MDI parent and opens centred on the screen.
                chartForm.MdiParent = _stockChartXForm.MdiParent;
                chartForm.StartPosition = FormStartPosition.CenterScreen;
                chartForm.Show();
            }
            else if (_chartType.Equals("I"))
            {
                // Same prefix swap in the other direction. For example, "I[ABC]" becomes "D[ABC]".
                stockChartSymbol = _stockChartView._stockChartSymbol.Replace("I[", "D[");

                if (StockChartView.dictInMemory.ContainsKey(stockChartSymbol))
                {

                    // As in the intraday branch, an existing counterpart entry stops a second form
                    // from opening.
                    CommonServiceUtility.IsSameScript = true;
                    if (_stockChartXForm.MdiParent != null && _stockChartXForm.MdiParent.MdiChildren != null)
                    {
                        // The end-of-day caption form is used for the match. For example, "D[ABC]"
                        // becomes "EOD Chart For [ABC]".
                        stockChartSymbol = stockChartSymbol.Replace("D[", "EOD Chart For [").Trim();

                        foreach (Form frmChild in _stockChartXForm.MdiParent.MdiChildren)
                        {
                            if (frmChild.Text.Trim().Equals(stockChartSymbol))
                            {
                                frmChild.Activate();
                                return;
                            }
                        }
                    }
                    // Returns without opening anything when no caption matches.
                    return;
                }

                _scripDetails = StockChartView._scripDetails;
                
                chartForm = null;
                // The end-of-day form is built with the same arguments as the intraday one, except
                // for its chart kind "D".
                chartForm = new StockChartXForm(_stockChartXForm._quotePacket,_scripDetails, true, "D", true);
                chartForm.MdiParent = _stockChartXForm.MdiParent;
                chartForm.StartPosition = FormStartPosition.CenterScreen;
                chartForm.Show();
            }
            // Saved settings are copied only when the new form reports data. A DataCount of 0, or
            // exactly 10, leaves the new form with its own defaults.
            if (chartForm.DataCount > 0 && chartForm.DataCount != 10)
            {
                // The colour buttons are set by index, so the new form gets the same palette
                // entries as the source form.
                chartForm.clrBtnBack.SetColor(backcolorIndex);
                chartForm.clrBtnFore.SetColor(forecolorIndex);

                // Setting the chart type first may rebuild the new form's combos. The price style
                // is copied only afterwards, and only for chart type indexes 1 and 2.
                chartForm.cboChartType.SelectedIndex = selectedchart;
                if (selectedchart == 1 || selectedchart == 2)
                {
                    chartForm.cboPriceStyle.SelectedIndex = selectedpricestyle;
                }
                stockChartSymbol = "";
            }
        }

        /// <summary>
        /// Fill Indiacatot Combobox whith custom indicator
        /// </summary>
        public void FillIndicatorInComboBox()
        {
            
            // The list is cleared first, so repeated calls don't pile up duplicate entries.
            _stockChartXForm.cboIndicatorList.Items.Clear();
            
            // Every branch below adds the same CustomIndicaterList items, so the list content does
            // not depend on the chart type or the interval unit.
            if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                {
                if (string.IsNullOrEmpty(_stockChartXForm.cboIn.Text) || _stockChartXForm.cboIn.Text.Equals("Tick"))
                    {
                    _stockChartXForm.cboIndicatorList.Items.AddRange(CustomIndicaterList.ToArray());
                        }
                else
                {
                    _stockChartXForm.cboIndicatorList.Items.AddRange(CustomIndicaterList.ToArray());
                       
                       
                    }
             
                }
            else
            {
                _stockChartXForm.cboIndicatorList.Items.AddRange(CustomIndicaterList.ToArray());
            }
          

            // The first indicator is preselected. If CustomIndicaterList is empty, setting index 0
            // throws ArgumentOutOfRangeException.
            _stockChartXForm.cboIndicatorList.SelectedIndex = 0;
            }
        /// <summary>
        /// Remove all added comapare scrips.
        /// </summary>
        private void RemoveAllCompareScrips()
        {
            // Each compare entry is removed by passing its Value first and its Key second to
            // RemoveScrip.
            foreach (KeyValuePair<string, string> comparePair in _stockChartView.CompareScrips)
            {
                _stockChartView.RemoveScrip(comparePair.Value, comparePair.Key);
            }
        }

        /// <summary>
        /// Rebuilds the chart after a chart-type change. It resets the interval combo to fit
        /// Line/Mountain or OHLC-style charts, clears and refills the series through the view,
        /// reapplies style settings and loads the chart template.
        /// </summary>
        private void cboChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // blnLoadDefault suppresses the rebuild while defaults are being loaded into the
            // combos.
            if (blnLoadDefault) return;
            // blnChatType stays true while the rebuild runs and is cleared at the end of the try
            // block or in the catch.
            _stockChartXForm.blnChatType = true;
            RemoveAllCompareScrips();
            // The compare dictionary is emptied only when neither single nor multiple compare mode
            // is active. Otherwise its entries stay for later use.
            if (!_stockChartView.isCompare && !_stockChartView.isCompareMultiple)
            {
                _stockChartView.CompareScrips.Clear();               
            }
            try
            {
                //this varibale used for setting stockchart control chart type.
                string chartTyp = "OHLC";
                // Line and Mountain both map to the "Line" template kind. Every other chart type
                // uses "OHLC".
                if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                {
                    chartTyp = "Line";
                }

                //remove all indicators from the list and add business and custom indicators
                FillIndicatorInComboBox();

                // b is set when an intraday Tick interval has to be switched to Min. In that case
                // the series rebuild block below is skipped for this pass.
                bool b = false;
                //priceStyle comboBox visible or not.
                if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                {
                    // Line and Mountain charts hide the price style and reset it to the first
                    // entry. They also rebuild the interval list: Tick/Min/Hour defaulting to Min
                    // for intraday, or Day through Year defaulting to Day for end-of-day.
                    _stockChartXForm.cboPriceStyle.Visible = false;
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 0;

                    _stockChartXForm.cboIn.Items.Clear();
                    if (_chartType == "I")
                    {
                        _stockChartXForm.cboIn.Items.Add("Tick");
                        _stockChartXForm.cboIn.Items.Add("Min");
                        _stockChartXForm.cboIn.Items.Add("Hour");
                        _stockChartXForm.cboIn.Text = "Min";
                    }
                    else
                    {
                        _stockChartXForm.cboIn.Items.Add("Day");
                        _stockChartXForm.cboIn.Items.Add("Week");
                        _stockChartXForm.cboIn.Items.Add("Month");
                        _stockChartXForm.cboIn.Items.Add("Qtr");
                        _stockChartXForm.cboIn.Items.Add("Half");
                        _stockChartXForm.cboIn.Items.Add("Year");
                        _stockChartXForm.cboIn.Text = "Day";
                    }
                }
                else
                {
                    // OHLC-style charts show the price style combo and offer no Tick interval.
                    _stockChartXForm.cboPriceStyle.Visible = true;
                    _stockChartXForm.cboIn.Items.Clear();
                    if (_chartType == "I")
                    {
                        // A chart that was on Tick is moved to one minute. The duration index is
                        // cleared before its text is set to "1", so the text is not an item
                        // selection.
                        if (_stockChartXForm.cboIn.Text.Equals("Tick"))
                        {
                            b = true;
                            _stockChartXForm.cboIn.Text = "Min";
                            _stockChartXForm.cboTimeDuration.SelectedIndex = -1;
                            _stockChartXForm.cboTimeDuration.Text = "1";
                        }

                        _stockChartXForm.cboIn.Items.Add("Min");
                        _stockChartXForm.cboIn.Items.Add("Hour");
                        _stockChartXForm.cboIn.Text = "Min";
                    }
                    else
                    {
                        // The end-of-day list is refilled, but its Text is not set here, unlike
                        // the Line/Mountain branch.
                        _stockChartXForm.cboIn.Items.Add("Day");
                        _stockChartXForm.cboIn.Items.Add("Week");
                        _stockChartXForm.cboIn.Items.Add("Month");
                        _stockChartXForm.cboIn.Items.Add("Qtr");
                        _stockChartXForm.cboIn.Items.Add("Half");
                        _stockChartXForm.cboIn.Items.Add("Year");
                    }
                }
                //if the time span is 0 set it to 1.
                if (!b)
                {
                    // A zero TimeSpanEOD is replaced with one minute, so the view never splits
                    // data with a zero interval. This applies to end-of-day charts as well.
                    if (_stockChartView != null && _stockChartView.TimeSpanEOD == TimeSpan.FromMinutes(Convert.ToDouble(0)))
                    {
                        _stockChartView.TimeSpanEOD = TimeSpan.FromMinutes(Convert.ToDouble(1));
                    }

                    //Remove all series added to the stock chart.
                    _stockChartControl.RemoveAllSeries();
                    // After RemoveAllSeries, the symbol's own open, high, low, close and volume
                    // series are also removed by name, for example "ABC.close".
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");

                    // Bar colours are reset and the chart is redrawn empty before the view
                    // repopulates it.
                    _stockChartControl.ResetBarColors();
                    _stockChartControl.Update();

                    //check if any data availabale
                    if (_stockChartView != null)
                    {
                        // SplitData runs only when the view reports data. With no data the handler
                        // returns here, which also skips the template load, colour reset and
                        // SetIndicatorDetails at the end.
                        if (_stockChartView.IsDataAvailable)
                        {
                            _stockChartView.SplitData();
                        }
                        else
                        {
                            return;
                        }
                    }

                    //if the user has selecetd any series and bar weight then appl;y that style
                    if (_stockChartXForm.cboSeriesWieght.SelectedIndex != 0)
                    {
                        _stockChartControl.set_SeriesStyle(_seriesName, _stockChartXForm.cboSeriesWieght.SelectedIndex);
                    }
                    if (_stockChartXForm.cboObjectWieght.SelectedIndex != 0)
                    {
                        _stockChartControl.set_SeriesWeight(_seriesName, _stockChartXForm.cboObjectWieght.SelectedIndex + 1);
                    }

                    //call refresh on the stock chart
                    _stockChartXForm.cboIn.SelectedIndex = 0;
                    _stockChartXForm.cboTimeDuration.SelectedIndex = 0;
                    _stockChartControl.Update();
                }
                b = false;

                //load the chart templates.
                RetainChartTemplateLoad(chartTyp);

                // The fore colour is forced to palette index 9 on every chart-type change.
                _stockChartXForm.clrBtnFore.SetColor(9);
                // For chart types 0 and 3, the interval moves to its second entry unless
                // _isChangeChart is set. This gives Min in the intraday Line list, Week in the
                // end-of-day list, and Hour in the intraday OHLC list.
                if (_stockChartXForm.cboChartType.SelectedIndex == 0 || _stockChartXForm.cboChartType.SelectedIndex == 3)
                {
                    if (!_stockChartXForm._isChangeChart)
                    {
                        _stockChartXForm.cboIn.SelectedIndex = 1;
                    }
                }
                
                _stockChartXForm.blnChatType = false;
            }
            catch (Exception ex)
            {
                _stockChartXForm.blnChatType = false;
                // Any failure clears the busy flag and shows the exception message as a warning,
                // instead of propagating.
                CommonUtility.ShowMessage(ex.Message, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Indicator details are refreshed even when the block above fails, because the catch
            // does not rethrow.
            SetIndicatorDetails( 1);
        }

        /// <summary>
        /// This method is used to enable the face and button and combobox
        /// </summary>
        private void EnableToolBar()
        {
            try
            {
                // Every context menu item is enabled.
                for (int menuindex = 0; menuindex < _stockChartXForm.ContextMenu.MenuItems.Count; menuindex++)
                {
                    _stockChartXForm.ContextMenu.MenuItems[menuindex].Enabled = true;
                }
                // The loop stops one short of the count, so the last toolbar item keeps whatever
                // enabled state it had.
                for (int toolbarIndex = 0; toolbarIndex < (_stockChartXForm.toolStripHeader.Items.Count - 1); toolbarIndex++)
                {
                    _stockChartXForm.toolStripHeader.Items[toolbarIndex].Enabled = true;
                }
            }
            catch
            {
            }
            // The footer is enabled outside the try, so it is re-enabled even if the menu or
            // toolbar loops throw.
            _stockChartXForm.pnlFooter.Enabled = true;
        }

        /// <summary>
        /// Handles the UserDrawingComplete event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AxSTOCKCHARTXLib._DStockChartXEvents_UserDrawingCompleteEvent"/> instance containing the event data.</param>
        private void _stockChartControl_UserDrawingComplete(object sender, _DStockChartXEvents_UserDrawingCompleteEvent e)
        {
            // A finished drawing re-enables the UI and marks the current chart kind's layout for
            // saving: saveLineChart for Line/Mountain, saveOHLCChart otherwise.
            EnableToolBar();
            if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
            {
                saveLineChart = true;
            }
            else
            {
                saveOHLCChart = true;
            }

            // countStudyObjects goes up by one per completed user drawing.
            countStudyObjects++;
            _stockChartXForm.IsUserEditing = false;

            // Clearing IsDrawingIndicator means later clicks no longer mark the form as editing
            // unless a trend line is selected.
            IsDrawingIndicator = false;
        }

        /// <summary>
        /// Handles the Click event of the btnChartHelp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnChartHelp_Click(object sender, EventArgs e)
        {
            // The help file path is relative, so where it resolves depends on the process's
            // current directory.
            Help.ShowHelp(_stockChartXForm, @"..\..\..\ApplicationData\TA.chm");

        }

        /// <summary>
        /// Handles the DoubleClickEvent event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _stockChartControl_DoubleClickEvent(object sender, EventArgs e)
        {
            // The MDI children are tiled only when tiling is enabled and IsLastSavedLytTitle is
            // false.
            if (ChartAttributes.IsTileForms && !ChartAttributes.IsLastSavedLytTitle)
            {
                _stockChartXForm.ParentForm.LayoutMdi(MdiLayout.TileHorizontal);
            }

        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboTimeDuration control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboTimeDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Suppressed while defaults are being loaded.
            if (blnLoadDefault) return;
            string chartTyp = "OHLC";

            // Decides whether the chart template is reloaded after the rebuild.
            bool blnFlgSaveChartTemplate = false;

            try
            {
                // Runs only when a list item is selected. Typed values with index -1 are handled
                // by the Leave and KeyUp handlers.
                if (_stockChartXForm.cboTimeDuration.SelectedIndex >= 0)
                {
                    // An empty or "0" duration stops the handler only when the interval unit is
                    // also empty. With a unit present it continues.
                    if (string.IsNullOrEmpty(_stockChartXForm.cboTimeDuration.Text) || _stockChartXForm.cboTimeDuration.Text.Equals("0"))
                    {
                        if (string.IsNullOrEmpty(_stockChartXForm.cboIn.Text))
                        {
                            return;
                        }
                    }

                    string strTimeDuration = _stockChartXForm.cboTimeDuration.Text;

                    // The TimeSpan depends on the unit in cboIn. For example, "5" with Min gives
                    // five minutes.
                    TimeSpan timeSpn = ConvertToTimeSpan(strTimeDuration);

                    if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                    {
                        chartTyp = "Line";
                    }

                    if (_stockChartView != null)
                    {
                        // TimeSpanEOD is updated before any rebuild, even when the rebuild below
                        // is skipped.
                        _stockChartView.TimeSpanEOD = timeSpn;
                        int objCount = _stockChartControl.GetObjectCount(ObjectType.BUSINESSPARSER);
                        // The template is reloaded only when the view holds more than 5 data
                        // entries, at least one BUSINESSPARSER object is on the chart, and the
                        // unit is not Hour.
                        if (_stockChartView.dictCurrentChartData != null && _stockChartView.dictCurrentChartData.Count > 5 && objCount != 0 && _stockChartXForm.cboIn.Text != "Hour")
                        {
                            blnFlgSaveChartTemplate = true;
                        }
                    }

                    // The rebuild is skipped for Tick or a "0" duration. Only the interval stored
                    // on the view changes in that case.
                    if (!_stockChartXForm.cboIn.Text.Equals("Tick") && !_stockChartXForm.cboTimeDuration.Text.Equals("0"))
                    {

                        _stockChartControl.RemoveAllSeries();
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");

                        _stockChartControl.ResetBarColors();
                        _stockChartControl.Update();

                        // With no data the handler returns before the template reload and before
                        // the horizontal lines are replayed.
                        if (_stockChartView.IsDataAvailable)
                        {
                            _stockChartView.SplitData();
                        }
                        else
                        {                            
                            return;
                        }

                        // Same style and weight rule as in the chart-type handler: the style index
                        // is used directly, and the weight is the index plus one.
                        if (_stockChartXForm.cboSeriesWieght.SelectedIndex != 0)
                        {
                            _stockChartControl.set_SeriesStyle(_seriesName, _stockChartXForm.cboSeriesWieght.SelectedIndex);
                        }

                        if (_stockChartXForm.cboObjectWieght.SelectedIndex != 0)
                        {
                            _stockChartControl.set_SeriesWeight(_seriesName, _stockChartXForm.cboObjectWieght.SelectedIndex + 1);
                        }

                        _stockChartControl.Update();
                    }

                    // Focus moves to the status bar, away from the duration combo.
                    _stockChartXForm.statusBarShowOHLC.Focus();

                    if (blnFlgSaveChartTemplate)
                    {
                        RetainChartTemplateLoad(chartTyp);
                    }

                    try
                    {
                        // Each stored entry is an object array of panel number and y value,
                        // recorded by the click handler. They are re-added because the rebuild
                        // removed everything from the chart.
                        if (arHorizontalLine.Count > 0)
                        {
                            for (int i = 0; i < arHorizontalLine.Count; i++)
                            {
                                object[] horLine = (object[])arHorizontalLine[i];
                                _stockChartControl.AddHorizontalLine(Convert.ToInt32(horLine[0]), Convert.ToDouble(horLine[1]));
                            }
                        }
                    }
                    catch { }

                    _stockChartControl.Update();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Handles the ShowInfoPanel event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _stockChartControl_ShowInfoPanel(object sender, EventArgs e)
        {
            _stockChartControl.DisplayInfoText = true;
        }

        /// <summary>
        /// Handles the Leave event of the cboTimeDuration control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboTimeDuration_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same early-exit rule as the selection handler: empty or "0" stops only when
                // the unit is empty too.
                if (string.IsNullOrEmpty(_stockChartXForm.cboTimeDuration.Text) || _stockChartXForm.cboTimeDuration.Text.Equals("0"))
                {
                    if (string.IsNullOrEmpty(_stockChartXForm.cboIn.Text))
                    {
                        return;
                    }
                }

                // Values from 1 to 99 pass, while 0 and 100 show a warning and return. Non-numeric
                // text makes int.Parse throw a FormatException, which the outer catch swallows
                // without a message.
                if (int.Parse(_stockChartXForm.cboTimeDuration.Text) <= 0 || int.Parse(_stockChartXForm.cboTimeDuration.Text) > 99)
                {
                    CommonUtility.ShowMessage("Time duration is grater than 0 and less than 99", "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string strTimeDuration = _stockChartXForm.cboTimeDuration.Text;

                TimeSpan timeSpn = ConvertToTimeSpan(strTimeDuration);
                // _stockChartView is used without a null check here.
                _stockChartView.TimeSpanEOD = timeSpn;

                // Tick units skip the rebuild, even though TimeSpanEOD has already been updated.
                if (!_stockChartXForm.cboIn.Text.Equals("Tick") && !_stockChartXForm.cboTimeDuration.Text.Equals("0"))
                {
                    _stockChartControl.RemoveAllSeries();
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");

                    _stockChartControl.ResetBarColors();
                    _stockChartControl.Update();

                    // No data means the handler returns before restoring styles and focus.
                    if (_stockChartView.IsDataAvailable)
                    {
                        _stockChartView.SplitData();
                    }
                    else
                    {                        
                        return;
                    }


                    // Index 0 means no change. Otherwise the style index is used directly and the
                    // weight is the index plus one.
                    if (_stockChartXForm.cboSeriesWieght.SelectedIndex != 0)
                    {
                        _stockChartControl.set_SeriesStyle(_seriesName, _stockChartXForm.cboSeriesWieght.SelectedIndex);
                    }

                    if (_stockChartXForm.cboObjectWieght.SelectedIndex != 0)
                    {
                        _stockChartControl.set_SeriesWeight(_seriesName, _stockChartXForm.cboObjectWieght.SelectedIndex + 1);
                    }

                    _stockChartControl.Update();
                }
                // Focus moves off the combo after a successful apply.
                _stockChartXForm.statusBarShowOHLC.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the cboTimeDuration control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void cboTimeDuration_KeyUp(object sender, KeyEventArgs e)
        {
            // Applies a typed duration when Enter is released, using the same validation and
            // rebuild steps as the Leave handler.
            try
            {
                // Key value 13 is Enter. Other keys do nothing.
                if (e.KeyValue.Equals(13))
                {
                    if (string.IsNullOrEmpty(_stockChartXForm.cboTimeDuration.Text) || _stockChartXForm.cboTimeDuration.Text.Equals("0"))
                    {
                        if (string.IsNullOrEmpty(_stockChartXForm.cboIn.Text))
                        {
                            return;
                        }
                    }

                    // The accepted range is 1 to 99. Non-numeric text throws a FormatException
                    // inside int.Parse, which the catch swallows.
                    if (int.Parse(_stockChartXForm.cboTimeDuration.Text) <= 0 || int.Parse(_stockChartXForm.cboTimeDuration.Text) > 99)
                    {
                        CommonUtility.ShowMessage("Time duration is grater than 0 and less than 99", "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    string strTimeDuration = _stockChartXForm.cboTimeDuration.Text;

                    TimeSpan timeSpn = ConvertToTimeSpan(strTimeDuration);
                    // The view's interval changes before the Tick check, so a Tick unit still
                    // updates TimeSpanEOD.
                    _stockChartView.TimeSpanEOD = timeSpn;
                    if (!_stockChartXForm.cboIn.Text.Equals("Tick") && !_stockChartXForm.cboTimeDuration.Text.Equals("0"))
                    {
                        _stockChartControl.RemoveAllSeries();
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");

                        _stockChartControl.ResetBarColors();
                        _stockChartControl.Update();

                        // Without data the handler returns here, so focus stays in the combo.
                        if (_stockChartView.IsDataAvailable)
                        {
                            _stockChartView.SplitData();
                        }
                        else
                        {                            
                            return;
                        }

                        if (_stockChartXForm.cboSeriesWieght.SelectedIndex != 0)
                        {
                            _stockChartControl.set_SeriesStyle(_seriesName, _stockChartXForm.cboSeriesWieght.SelectedIndex);
                        }

                        if (_stockChartXForm.cboObjectWieght.SelectedIndex != 0)
                        {
                            _stockChartControl.set_SeriesWeight(_seriesName, _stockChartXForm.cboObjectWieght.SelectedIndex + 1);
                        }

                        _stockChartControl.Update();
                    }
                    // Moving focus away raises the combo's Leave event, so a Leave handler
                    // attached to it runs with the same value.
                    _stockChartXForm.statusBarShowOHLC.Focus();
                }
            }
            catch
            {
            }
        }

       

        /// <summary>
        /// Converts the given duration into a time span using the selected interval unit.
        /// </summary>
        /// <param name="_time"></param>
        /// <returns></returns>
        private TimeSpan ConvertToTimeSpan(string _time)
        {
            // Stays TimeSpan.Zero when the text is empty or the unit matches no case, for example
            // an empty cboIn.
            TimeSpan timeSpn = new TimeSpan();
            string intervalUnit = _stockChartXForm.cboIn.Text.Trim();

            int timeduration = 0;

            if (!string.IsNullOrEmpty(_time))
            {
                switch (intervalUnit)
                {
                    // Tick and Min both treat the number as minutes. For example, "3" gives three
                    // minutes.
                    case "Tick":
                        timeSpn = TimeSpan.FromMinutes(Convert.ToDouble(_time));
                        break;

                    case "Min":
                        timeSpn = TimeSpan.FromMinutes(Convert.ToDouble(_time));
                        break;

                    case "Hour":
                        timeSpn = TimeSpan.FromHours(Convert.ToDouble(_time));
                        break;

                    case "Day":
                        timeSpn = TimeSpan.FromDays(Convert.ToDouble(_time));
                        break;

                    // Week and the longer units parse the text as a whole number with
                    // Convert.ToInt32, so "1.5" throws a FormatException here. Week multiplies by
                    // 7 days, so "2" gives 14 days.
                    case "Week":
                        timeduration = 7 * Convert.ToInt32(_time);
                        timeSpn = TimeSpan.FromDays(Convert.ToDouble(timeduration));
                        break;

                    // Months count as 30 days. For example, "3" gives 90 days.
                    case "Month":
                        timeduration = 30 * Convert.ToInt32(_time);
                        timeSpn = TimeSpan.FromDays(Convert.ToDouble(timeduration));
                        break;

                    // Quarters count as 90 days. For example, "2" gives 180 days.
                    case "Qtr":
                        timeduration = 90 * Convert.ToInt32(_time);
                        timeSpn = TimeSpan.FromDays(Convert.ToDouble(timeduration));
                        break;

                    // Halves count as 180 days.
                    case "Half":
                        timeduration = 180 * Convert.ToInt32(_time);
                        timeSpn = TimeSpan.FromDays(Convert.ToDouble(timeduration));
                        break;

                    // Years count as 360 days, not 365. For example, "1" gives 360 days.
                    case "Year":
                        timeduration = 360 * Convert.ToInt32(_time);
                        timeSpn = TimeSpan.FromDays(Convert.ToDouble(timeduration));
                        break;
                }
            }

            return timeSpn;
        }

        /// <summary>
        /// Handles the HideDialog event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _stockChartControl_HideDialog(object sender, EventArgs e)
        {
            // Closing a chart dialog re-enables the toolbar and footer that were disabled while it
            // was open.
            _stockChartXForm.toolStripHeader.Enabled = true;
            _stockChartXForm.pnlFooter.Enabled = true;
            try
            {
                _stockChartXForm.IsUserEditing = false;
            }
            catch
            {
            }

            // A dialog that closes normally counts as a layout change, so the current chart kind's
            // save flag is set.
            if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
            {
                saveLineChart = true;
            }
            else
            {
                saveOHLCChart = true;
            }
        }

        /// <summary>
        /// Handles the DialogCancel event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _stockChartControl_DialogCancel(object sender, EventArgs e)
        {
            // Cancelling restores the UI like HideDialog but leaves the save flags untouched.
            _stockChartXForm.toolStripHeader.Enabled = true;
            _stockChartXForm.pnlFooter.Enabled = true;
            try
            {
                _stockChartXForm.IsUserEditing = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Zoom event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _stockChartControl_Zoom(object sender, EventArgs e)
        {
            // Zooming only records the visible range and rescales prices. It does not rebuild
            // series.
            ResizeZoomPanels();
        }

        /// <summary>
        /// Resize all available panels with specified width
        /// </summary>
        private void ResizeZoomPanels()
        {
            try
            {
                // The first visible record is always recorded.
                _firstVisibleRecord = _stockChartControl.FirstVisibleRecord;
                if (_toRetainState)
                {
                    // The last visible record is kept only when _toRetainState is set. Otherwise
                    // it is stored as 0.
                    _lastVisibleRecord = _stockChartControl.LastVisibleRecord;
                }
                else
                {
                    _lastVisibleRecord = 0;
                }

                // SetPriceScale is called on the static StockChartView.
                StockChartView.SetPriceScale(true);
            }
            catch
            { }
        }

        /// <summary>
        /// Handles the Click event of the chartStyleToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chartStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Bar style is the default, so any menu text other than the two known ones applies
                // bar style.
                SeriesType barOrCandle = SeriesType.BarCHart;
                // The list is cleared first so only names gathered by this EnumSeries call get
                // restyled.
                seriesname.Clear();
                _stockChartControl.EnumSeries();
                if ((((ToolStripDropDownItem)sender).Text).Equals("Bar Style"))
                {
                    barOrCandle = SeriesType.BarCHart;
                }
                else if ((((ToolStripDropDownItem)sender).Text).Equals("Candle Style"))
                {
                    barOrCandle = SeriesType.CandleStick;
                }
                // Receives the names added by the EnumSeriesEvent handler: open, high, low and
                // close series on end-of-day charts, and only close series on intraday charts.
                foreach (string s in seriesname)
                {
                    _stockChartControl.set_SeriesType(s, barOrCandle);
                }
                _stockChartControl.Update();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Handles the EnumSeriesEvent event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEvent"/> instance containing the event data.</param>
        private void _stockChartControl_EnumSeriesEvent(object sender, _DStockChartXEvents_EnumSeriesEvent e)
        {
            // Runs once per series listed by EnumSeries. The last series' name, panel and type
            // stay in the _enum fields afterwards.
            try
            {
                _enumSeriesName = e.name;
                _enumPanel = e.panel;
                _enumSeriesType = e.typeOfSeries;
                if (_chartType.Equals("D"))
                {
                    // Matching uses Contains, so any series whose name includes ".open", ".high",
                    // ".low" or ".close" is collected, not just the main symbol's.
                    if (_enumSeriesName.Contains(".open") || _enumSeriesName.Contains(".high") || _enumSeriesName.Contains(".low") || _enumSeriesName.Contains(".close"))
                    {
                        seriesname.Add(_enumSeriesName);
                    }
                }
                else
                {
                    if (_enumSeriesName.Contains(".close"))
                    {
                        seriesname.Add(_enumSeriesName);
                    }
                }

                // While _onSave is set, every enumerated series except the symbol's exact open,
                // high, low, close and volume names is removed from the chart.
                if (_onSave && (!e.name.Equals(_stockChartControl.Symbol + ".open")) && (!e.name.Equals(_stockChartControl.Symbol + ".high")) && (!e.name.Equals(_stockChartControl.Symbol + ".low"))
                        && (!e.name.Equals(_stockChartControl.Symbol + ".close")) && (!e.name.Equals(_stockChartControl.Symbol + ".volume")))
                {
                    _stockChartControl.RemoveSeries(e.name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the listViewImages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void listViewImages_Click(object sender, EventArgs e)
        {
            try
            {
                // The clicked item's image key is the bitmap file name. If no item has focus, the
                // resulting exception is swallowed and nothing changes.
                string strFirstWord = ((ListView)sender).FocusedItem.ImageKey.ToString();
                // The "None.bmp" entry turns image stamping off.
                if (strFirstWord.Equals("None.bmp"))
                {
                    _showImage = false;
                }
                else
                {
                    _showImage = true;
                    string appPaht = ConfigurationService.GetStockChartXImages();
                    DirectoryInfo directoryinfo = new DirectoryInfo(appPaht);

                    // The file path is built only when the configured image folder exists.
                    // Otherwise _bmpfilename keeps its previous value while _showImage is still
                    // set to true.
                    if (directoryinfo.Exists)
                    {
                        _bmpfilename = appPaht + @"\" + strFirstWord;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Handles the Click event of the btnImages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnImages_Click(object sender, EventArgs e)
        {
            try
            {
                // A new image box is created only when none exists or the previous one was
                // disposed. Otherwise the existing one is hidden and shown again.
                if (_imageBox == null || _imageBox.IsDisposed)
                {
                    _imageBox = new imageBox();
                    isImageOpen = true;
                    _imageBox.Show(_stockChartXForm);
                }
                else
                {
                    
                    _imageBox.Visible = false;
                    isImageOpen = true;
                    _imageBox.Show(_stockChartXForm);
                }
                // Each handler is removed before it is added, so reusing the same box never
                // attaches it twice. Removing a handler that was never attached does nothing.
                _imageBox.listViewImages.Click -= new EventHandler(listViewImages_Click);
                _imageBox.listViewImages.Click += new EventHandler(listViewImages_Click);
                _imageBox.FormClosed -= new FormClosedEventHandler(_imageBox_FormClosed);
                _imageBox.FormClosed += new FormClosedEventHandler(_imageBox_FormClosed);
                _imageBox.Focus();
            }
            catch
            { }
        }

        /// <summary>
        /// Handles the FormClosed event of the _imageBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void _imageBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Closing the image box stops any further image stamping on chart clicks.
                _showImage = false;
                isImageOpen = false;
            }
            catch
            { }
        }
        /// <summary>
        /// Handles the cboIndicatorList KeyDown event of the cboIndicatorList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void cboIndicatorList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // AddIndicator runs on Enter only while the combo's Selected property is true.
                if (_stockChartXForm.cboIndicatorList.Selected)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        AddIndicator();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fore color change event used to change the fore color of forecontrol.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void clrBtnFore_Changed(object sender, EventArgs e)
        {
            try
            {
                // The new colour goes to the chart and into _chartAttribute, so the stored
                // attributes follow the button.
                _stockChartControl.ChartForeColor = _stockChartXForm.clrBtnFore.Color;
                _chartAttribute.clrButtonForeColor.Color = _stockChartXForm.clrBtnFore.Color;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Back color change event used to change the back color of backcontrol.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void clrBtnBack_Changed(object sender, EventArgs e)
        {
            try
            {
                // The background colour is mirrored the same way into _chartAttribute.
                _stockChartControl.ChartBackColor = _stockChartXForm.clrBtnBack.Color;
                _chartAttribute.clrbuttonBackColor.Color = _stockChartXForm.clrBtnBack.Color;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Button series color change event used to change the series color.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClrSeries_Changed(object sender, EventArgs e)
        {
            try
            {
                // The colour is converted to an OLE colour value. It is applied to the current
                // series and to the current object, which takes it as an unsigned value. Both
                // calls share one try, so if the first throws the second is skipped.
                _stockChartControl.set_SeriesColor(_seriesName, System.Drawing.ColorTranslator.ToOle(_stockChartXForm.btnClrSeries.Color));
                _stockChartControl.set_ObjectColor(_objectName, _objectKey, Convert.ToUInt32(System.Drawing.ColorTranslator.ToOle(_stockChartXForm.btnClrSeries.Color)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the btnTrendLine control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnTrendLine_Click(object sender, EventArgs e)
        {
            try
            {
                // The image form is closed before drawing starts, and the trend line is keyed by
                // the current time's text.
                CloseImageForm();
                _stockChartControl.AddUserTrendLine(DateTime.Now.ToString());
            }
            catch
            { }
        }

        /// <summary>
        /// Handles the EnumPriceStyle event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEvent"/> instance containing the event data.</param>
        private void _stockChartControl_EnumPriceStyle(object sender, _DStockChartXEvents_EnumPriceStyleEvent e)
        {
            try
            {
                // A price style name is added only if it isn't already listed, so repeated
                // enumeration doesn't create duplicates.
                if (_stockChartXForm.cboPriceStyle.Items.Count > 0)
                {
                    if (!_stockChartXForm.cboPriceStyle.Items.Contains(e.priceStyleName))
                    {
                        _stockChartXForm.cboPriceStyle.Items.Add(e.priceStyleName);
                    }
                }
                else
                {
                    _stockChartXForm.cboPriceStyle.Items.Add(e.priceStyleName); 
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Handles the ClickEvent event of the _stockChartControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _stockChartControl_ClickEvent(object sender, EventArgs e)
        {
            _stockChartControl.GetObjectCount(ObjectType.USERTEXT);
            // The editing flag follows the click: true when a user trend line is selected or an
            // indicator is being drawn, false otherwise.
            AxStockChartX axStockChart = (AxStockChartX)sender;

            if (axStockChart.SelectedType == ObjectType.USERTRENDLINE || IsDrawingIndicator == true)
            {
                _stockChartXForm.IsUserEditing = true;
            }
            else
            {
                _stockChartXForm.IsUserEditing = false;
            }

            try
            {
                // yValueOnMouseMove holds the last mouse y pixel, which is converted here to a
                // chart value used by all three actions below.
                horizontalLinePixes = _stockChartControl.GetYValueByPixel(yValueOnMouseMove);

                // A channel line is a one-shot action. It copies the trend line named by
                // TrendLineName, shifted vertically so that it starts at the clicked value.
                if (drawChannelLine)
                {
                    drawChannelLine = false;

                    int endRecordTrendline = _stockChartControl.GetObjectEndRecord(ObjectType.USERTRENDLINE, TrendLineName);
                    int startRecordTrendline = _stockChartControl.GetObjectStartRecord(ObjectType.USERTRENDLINE, TrendLineName);

                    double startValueTrendline = _stockChartControl.GetObjectStartValue(ObjectType.USERTRENDLINE, TrendLineName);
                    // The offset between the click and the trend line's start is added to its end.
                    // For example, a line from 100 to 120 clicked at 110 gives an offset of 10 and
                    // a new line from 110 to 130.
                    double val = horizontalLinePixes - startValueTrendline;

                    startValueTrendline = horizontalLinePixes;

                    double endValueTrendline = _stockChartControl.GetObjectEndValue(ObjectType.USERTRENDLINE, TrendLineName);
                    endValueTrendline = endValueTrendline + val;

                    DateTime x = DateTime.Now;
                    x.ToString();

                    // The parallel line is drawn on panel 0, across the same start and end records
                    // as the original.
                    _stockChartControl.DrawTrendLine(0, startValueTrendline, startRecordTrendline, endValueTrendline, endRecordTrendline, DateTime.Now.ToString());
                    _stockChartXForm.IsUserEditing = false;
                    // Drawing a channel line marks the current chart kind's layout for saving.
                    if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                    {
                        saveLineChart = true;
                    }
                    else
                    {
                        saveOHLCChart = true;
                    }

                    try
                    {
                        // Menus and toolbar are re-enabled the same way as EnableToolBar,
                        // including leaving the last toolbar item alone.
                        for (int menuIndex = 0; menuIndex < _stockChartXForm.ContextMenu.MenuItems.Count; menuIndex++)
                        {
                            _stockChartXForm.ContextMenu.MenuItems[menuIndex].Enabled = true;
                        }
                        for (int toolbarIndex = 0; toolbarIndex < (_stockChartXForm.toolStripHeader.Items.Count - 1); toolbarIndex++)
                        {
                            _stockChartXForm.toolStripHeader.Items[toolbarIndex].Enabled = true;
                        }
                    }
                    catch
                    { }
                }
                // The footer is re-enabled on every click that reaches this point.
                _stockChartXForm.pnlFooter.Enabled = true;

                // Whenever an object is selected, its key becomes the trend line used by the next
                // channel line.
                if (((AxStockChartX)sender).SelectedKey != "")
                {
                    TrendLineName = ((AxStockChartX)sender).SelectedKey;
                }

                // While image stamping is on, each click places the chosen bitmap at the clicked
                // value and record recCount. _cntImage gives each stamp its own key: "1", "2" and
                // so on.
                if (_showImage)
                {
                    _cntImage += 1;

                    _currentPanel = _stockChartControl.CurrentPanel;
                    double yValueUserText = _stockChartControl.GetYValueByPixel(yValueOnMouseMove);
                    horizontalLinePixes = yValueUserText;

                    _stockChartControl.AddSymbolObjectFromFile(_currentPanel, yValueUserText, recCount, _bmpfilename, _cntImage.ToString(), null);
                    // IgnoreSeriesLengthErrors is turned on after the symbol object is added.
                    _stockChartControl.IgnoreSeriesLengthErrors = true;
                    _stockChartControl.Update();
                }

                // A horizontal line is a one-shot action. It is added at the clicked value, and
                // its panel and value are stored in arHorizontalLine so the duration handler can
                // replay it after a rebuild.
                if (_horizontalLineSelected)
                {
                    _currentPanel = _stockChartControl.CurrentPanel;
                    double yValueHorizontalLine = _stockChartControl.GetYValueByPixel(yValueOnMouseMove);
                    horizontalLinePixes = yValueHorizontalLine;

                    _stockChartControl.AddHorizontalLine(_currentPanel, yValueHorizontalLine);
                    object[] horziontalLine = new object[2];
                    horziontalLine[0] = _currentPanel;
                    horziontalLine[1] = yValueHorizontalLine;
                    arHorizontalLine.Add(horziontalLine);
                    _stockChartControl.Update();

                    _horizontalLineSelected = false;
                }


            }
            catch
            {
            }
        }

        #endregion

    }
    #endregion
}
