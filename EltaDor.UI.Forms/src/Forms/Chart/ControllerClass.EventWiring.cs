/*
 * Connects the chart form's buttons, combo boxes and menus, and the charting control's own events,
 * to handlers on this controller, and holds a number of those handlers. Changing the interval sets
 * a new TimeSpanEOD on the view, clears the control's series and asks the view to split its data
 * again. It then reapplies series style and weight, the chart template and the stored horizontal
 * lines. The replay button uses its text as a three-state switch and starts chart building or
 * continuation on thread-pool threads through delegate BeginInvoke, with the view's StopFlow flag
 * shared between them. DataAnalysis computes means, variances and a correlation over primary close
 * prices and comparison open prices, then shows them in a modal dialog.
 */
using System;
using System.Windows.Forms;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ControllerClass : IDisposable
    {
        /// <summary>
        /// Each += adds a subscription without replacing earlier ones. Calling this method a second
        /// time would make every event run its handler twice.
        /// </summary>
        private void RegisterEvents()
        {
            // The image box is created before the listViewImages.Click subscription at the end of
            // this method, which depends on it.
            _imageBox = new imageBox();
            // Both weight combos get their first item here, before their SelectedIndexChanged
            // handlers are attached further down, so this initial selection does not run those
            // handlers.
            _stockChartXForm.cboObjectWieght.SelectedIndex = 0;
            _stockChartXForm.cboSeriesWieght.SelectedIndex = 0;

            _stockChartXForm.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            _stockChartXForm.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            _stockChartXForm.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
            _stockChartXForm.btnResumeZoom.Click += new System.EventHandler(this.btnResumeZoom_Click);
            _stockChartXForm.btnScrollLeftLarge.Click += new System.EventHandler(this.btnScrollLeftLarge_Click);
            _stockChartXForm.btnScrollLeftSmall.Click += new System.EventHandler(this.btnScrollLeftSmall_Click);
            _stockChartXForm.btnScrollRightLarge.Click += new System.EventHandler(this.btnScrollRightLarge_Click);
            _stockChartXForm.btnScrollRightSmall.Click += new System.EventHandler(this.btnScrollRightSmall_Click);
            _stockChartXForm.btnScrollToRightLast.Click += new System.EventHandler(this.btnScrollToRightLast_Click);
            _stockChartXForm.btnScrollToLeftFirst.Click += new System.EventHandler(this.btnScrollToLeftFirst_Click);
            // The series colour button and the two chart colour buttons raise Changed rather than
            // Click.
            _stockChartXForm.btnClrSeries.Changed += new System.EventHandler(this.btnClrSeries_Changed);
            _stockChartXForm.btnImages.Click += new System.EventHandler(this.btnImages_Click);
            _stockChartXForm.clrBtnBack.Changed += new System.EventHandler(this.clrBtnBack_Changed);
            _stockChartXForm.clrBtnFore.Changed += new System.EventHandler(this.clrBtnFore_Changed);
            _stockChartXForm.btnDataWindow.Click += new System.EventHandler(this.btnDataWindow_Click);
            _stockChartXForm.btnReplay.Click += new System.EventHandler(this.btnReplay_Click);
            _stockChartXForm.cboIn.SelectedIndexChanged += new System.EventHandler(this.cboIn_SelectedIndexChanged);
            _stockChartXForm.btnActiveIndicatorList.Click += new System.EventHandler(this.btnActiveIndicatorList_Click);
            // Typing in the duration combo goes through the shared numeric key filter in
            // CommonUtility. Leaving the box, a key release and a selection change each go to
            // their own handler.
            _stockChartXForm.cboTimeDuration.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            _stockChartXForm.cboTimeDuration.Leave += new System.EventHandler(this.cboTimeDuration_Leave);
            _stockChartXForm.cboTimeDuration.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboTimeDuration_KeyUp);
            _stockChartXForm.cboTimeDuration.SelectedIndexChanged += new System.EventHandler(this.cboTimeDuration_SelectedIndexChanged);
            _stockChartXForm.btnCrossHair.Click += new System.EventHandler(this.btnCrossHair_Click);
            _stockChartXForm.btnHorizonalLine.Click += new System.EventHandler(this.btnHorizonalLine_Click);
            // Every drawing-tool button from here to btnChannelLine shares btnIndicator_Click, so
            // that handler has to tell the tools apart from its sender.
            _stockChartXForm.btnTrendLine.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnEllipseSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnErrorChannelsSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnFibonacciArcsSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnFibonacciFanSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnFibonacciRetracementSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnFibonacciTimeZoneSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnGannFanSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnQuandrantLinesSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnRaffRegressionChannelSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnRectangleSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnSpeedFibonacciLines.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnTironneLevelsSL.Click += new System.EventHandler(this.btnIndicator_Click);
            _stockChartXForm.btnChannelLine.Click += new System.EventHandler(this.btnIndicator_Click);

            // From here on, most subscriptions are to events raised by the charting control itself
            // rather than by the form.
            _stockChartControl.UserDrawingComplete += new AxSTOCKCHARTXLib._DStockChartXEvents_UserDrawingCompleteEventHandler(this._stockChartControl_UserDrawingComplete);
            _stockChartControl.DeleteSeries += new AxSTOCKCHARTXLib._DStockChartXEvents_DeleteSeriesEventHandler(this._stockChartControl_DeleteSeries);

            _stockChartXForm.cboSeriesWieght.SelectedIndexChanged += new System.EventHandler(this.cboSeriesWieght_SelectedIndexChanged);
            _stockChartXForm.cboObjectWieght.SelectedIndexChanged += new System.EventHandler(this.cboObjectWieght_SelectedIndexChanged);
            _stockChartXForm.cboPriceStyle.SelectedIndexChanged += new System.EventHandler(this.cboPriceStyle_SelectedIndexChanged);
            _stockChartXForm.cboChartType.SelectedIndexChanged += new System.EventHandler(this.cboChartType_SelectedIndexChanged);
            _stockChartXForm.btnAddText.Click += new System.EventHandler(this.btnAddText_Click);
            _stockChartXForm.saveChartMenuItem.Click += new System.EventHandler(this.saveChartMenuItem_Click);
            _stockChartXForm.saveChartAsMenuItem.Click += new System.EventHandler(this.saveChartAsMenuItem_Click);
            _stockChartXForm.btnPrintchart.Click += new System.EventHandler(this.btnPrintchart_Click);
            _stockChartXForm.btnLoadChart.Click += new System.EventHandler(this.btnLoadChart_Click);

            _stockChartXForm.cboIndicatorList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboIndicatorList_KeyDown);
            _stockChartXForm.cboIndicatorList.Enter += new System.EventHandler(this.cboIndicatorList_Enter);
            _stockChartXForm.cboIndicatorList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboIndicatorList_KeyPress);
            _stockChartXForm.cboIndicatorList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboIndicatorList_KeyUp);

            _stockChartXForm.cboFiveDayData.Leave += new System.EventHandler(this.cboFiveDayData_Leave);
            _stockChartXForm.cboFiveDayData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFiveDayData_KeyUp);
            _stockChartXForm.cboFiveDayData.SelectedIndexChanged += new System.EventHandler(this.cboFiveDayData_SelectedIndexChanged);
            // The wheel is hooked on the form, not the control. Each notch zooms by a fixed 10 in
            // _stockChartXForm_MouseWheel.
            _stockChartXForm.MouseWheel += new MouseEventHandler(_stockChartXForm_MouseWheel);

            _stockChartControl.ShowInfoPanel += new System.EventHandler(this._stockChartControl_ShowInfoPanel);
            _stockChartControl.ItemLeftClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemLeftClickEventHandler(this._stockChartControl_ItemLeftClick);
            _stockChartControl.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(this._stockChartControl_MouseMoveEvent);
            _stockChartControl.SelectSeries += new AxSTOCKCHARTXLib._DStockChartXEvents_SelectSeriesEventHandler(this._stockChartControl_SelectSeries);
            _stockChartControl.ItemRightClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEventHandler(this._stockChartControl_ItemRightClick);
            _stockChartControl.ClickEvent += new EventHandler(this._stockChartControl_ClickEvent);
            ((Control)_stockChartControl).PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._stockChartControl_PreviewKeyDown);
            // EnumPriceStyle is subscribed before EnumPriceStyles is called below, so any events
            // the control raises during that call reach the handler.
            _stockChartControl.EnumPriceStyle += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEventHandler(this._stockChartControl_EnumPriceStyle);
            _stockChartControl.PaintEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_PaintEventHandler(this._stockChartControl_PaintEvent);
            _stockChartControl.ItemMouseMove += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemMouseMoveEventHandler(this._stockChartControl_ItemMouseMove);
            _stockChartControl.EnumSeriesEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEventHandler(this._stockChartControl_EnumSeriesEvent);
            _stockChartControl.Zoom += new System.EventHandler(this._stockChartControl_Zoom);
            _stockChartControl.DialogCancel += new EventHandler(this._stockChartControl_DialogCancel);
            _stockChartControl.HideDialog += new EventHandler(this._stockChartControl_HideDialog);
            _stockChartControl.DoubleClickEvent += new EventHandler(this._stockChartControl_DoubleClickEvent);

            // The price style list is emptied first, so enumerating the styles again does not pile
            // entries onto old ones.
            _stockChartXForm.cboPriceStyle.Items.Clear();
            _stockChartControl.EnumPriceStyles();


            _stockChartControl.OnKeyUp += new AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEventHandler(this._stockChartControl_OnKeyUp);

            // The colour buttons start with the control's current background and foreground
            // colours.
            _stockChartXForm.clrBtnBack.Color = _stockChartControl.ChartBackColor;
            _stockChartXForm.clrBtnFore.Color = _stockChartControl.ChartForeColor;

            _imageBox.listViewImages.Click += new EventHandler(this.listViewImages_Click);
        }

        /// <summary>
        /// Builds a correlation and two spread figures for the primary series (close prices)
        /// against the comparison series (open prices), then shows them with the primary data in
        /// IndicatorDetails.
        /// </summary>
        private void DataAnalysis()
        {
            try
            {
                // count is the smaller of the two list lengths, so paired loops stay inside both
                // arrays. For example, 50 primary bars and 40 comparison bars give count 40. With
                // count 0, the paired means become 0/0, which is NaN in double arithmetic rather
                // than an exception.
                int count = 0;
                if (_stockChartView.listFilterData.Count <= _stockChartView.listFilterCompareData.Count)
                {
                    count = _stockChartView.listFilterData.Count;
                }
                else
                {
                    count = _stockChartView.listFilterCompareData.Count;
                }
                // The primary filtered bars are copied into an array so that the loops below index
                // a fixed snapshot.
                Controllers.StockChartView.BarData[] lstBarData = new Controllers.StockChartView.BarData[_stockChartView.listFilterData.Count];
                _stockChartView.listFilterData.CopyTo(lstBarData);
                double summation = 0;
                double xCap = 0; double xiCap = 0;
                double xiIiSqCap = 0; double xsqCap = 0;
                // xCap is the mean close over the first count bars only, which are the bars that
                // pair with comparison bars.
                for (int iCount = 0; iCount < count; iCount++)
                {
                    summation = summation + lstBarData[iCount].ClosePrice;
                }
                xCap = summation / count;

                summation = 0;
                // xsqCap is the plain mean close over every primary bar, not just the paired
                // range.
                for (int iCount = 0; iCount < _stockChartView.listFilterData.Count; iCount++)
                {
                    summation = summation + lstBarData[iCount].ClosePrice;
                }
                xsqCap = summation / _stockChartView.listFilterData.Count;

                summation = 0;
                // xiCap is the mean of squared close over the paired range, used with xCap for the
                // paired variance.
                for (int iCount = 0; iCount < count; iCount++)
                {
                    summation = summation + (lstBarData[iCount].ClosePrice * lstBarData[iCount].ClosePrice);
                }
                xiCap = summation / count;

                summation = 0;
                // xiIiSqCap is the mean of squared close over every primary bar, used with xsqCap
                // for the full-range variance.
                for (int iCount = 0; iCount < _stockChartView.listFilterData.Count; iCount++)
                {
                    summation = summation + (lstBarData[iCount].ClosePrice * lstBarData[iCount].ClosePrice);
                }
                xiIiSqCap = summation / _stockChartView.listFilterData.Count;


                // The comparison series is read through OpenPrice, whereas the primary series uses
                // ClosePrice.
                Controllers.StockChartView.BarData[] lstCompBarData = new Controllers.StockChartView.BarData[_stockChartView.listFilterCompareData.Count];
                _stockChartView.listFilterCompareData.CopyTo(lstCompBarData);
                double summation1 = 0;
                double yCap = 0; double yiCap = 0;
                double yiIiSqCap = 0; double ysqCap = 0;
                // yCap is the mean comparison open over the paired range.
                for (int iCount = 0; iCount < count; iCount++)
                {
                    summation1 = summation1 + lstCompBarData[iCount].OpenPrice;
                }
                yCap = summation1 / count;

                summation1 = 0;
                // ysqCap is the mean comparison open over every comparison bar.
                for (int iCount = 0; iCount < _stockChartView.listFilterCompareData.Count; iCount++)
                {
                    summation1 = summation1 + lstCompBarData[iCount].OpenPrice;
                }
                ysqCap = summation1 / _stockChartView.listFilterCompareData.Count;


                // yiCap is the mean squared open over the paired range.
                summation1 = 0;
                for (int iCount = 0; iCount < count; iCount++)
                {
                    summation1 = summation1 + (lstCompBarData[iCount].OpenPrice * lstCompBarData[iCount].OpenPrice);
                }
                yiCap = summation1 / count;

                // yiIiSqCap is the mean squared open over every comparison bar.
                summation1 = 0;
                for (int iCount = 0; iCount < _stockChartView.listFilterCompareData.Count; iCount++)
                {
                    summation1 = summation1 + (lstCompBarData[iCount].OpenPrice * lstCompBarData[iCount].OpenPrice);
                }
                yiIiSqCap = summation1 / _stockChartView.listFilterCompareData.Count;


                double xiYiCap1 = 0;
                summation1 = 0;
                // This is the mean of the pairwise product close[i] * open[i] over the paired
                // range, which is E[xy] for the covariance.
                for (int iCount = 0; iCount < count; iCount++)
                {
                    summation1 = summation1 + (lstBarData[iCount].ClosePrice * lstCompBarData[iCount].OpenPrice);
                }
                xiYiCap1 = summation1 / count;

                double sqrtX = 0;
                // sqrtX and sqrtY are population variances over the paired range, computed as
                // E[x²] − E[x]².
                sqrtX = xiCap - xCap * xCap;
                double sqrtY = 0;
                sqrtY = yiCap - yCap * yCap;

                double xSqrt = 0;
                // xSqrt and ySqrt are population variances over each full list. Their square
                // roots, taken just below, are the two standard deviations placed in the result
                // string.
                xSqrt = xiIiSqCap - xsqCap * xsqCap;
                double ySqrt = 0;
                ySqrt = yiIiSqCap - ysqCap * ysqCap;

                double sqtx = 0;
                double sqty = 0;

                sqtx = Math.Sqrt(xSqrt);
                sqty = Math.Sqrt(ySqrt);

                double subtact = 0;
                // subtact is the paired covariance, E[xy] − E[x]E[y].
                subtact = xiYiCap1 - xCap * yCap;

                double xyCorr = 0;
                // This is the Pearson correlation, rounded to 4 places. For closes 1, 2, 3 and
                // opens 2, 4, 6: the means are 2 and 4, the variances are 2/3 and 8/3, and the
                // covariance is 28/3 − 8 = 4/3. The root of (2/3 × 8/3) is 4/3, so xyCorr = 1. If
                // either paired series is constant, the divisor is 0 and the result is NaN or
                // infinity, not an exception.
                xyCorr = Math.Round(subtact / Math.Sqrt(sqrtX * sqrtY), 4);
                // The primary name is series 0's name up to its first '.', with "I[" and "]"
                // stripped. For example, "I[ABC].close" becomes "ABC".
                string primaryName = _stockChartControl.get_SeriesName(0).Split('.')[0];
                primaryName=primaryName.Replace("I[", "");
                primaryName=primaryName.Replace("]", "");
                // The comparison name is taken from series 1 without stripping. When it is empty,
                // the correlation is reported as 0.
                string comparisonName = _stockChartControl.get_SeriesName(1).Split('.')[0];
                string strScripDetails = "";
                if (string.IsNullOrEmpty(comparisonName))
                    {
                        xyCorr = 0;
                    }
                // The fields are joined with '|' in this fixed order: primary, comparison,
                // correlation, primary deviation, comparison deviation.
                strScripDetails = primaryName + "|" + comparisonName + "|" + xyCorr + "|" + sqtx.ToString() + "|" + sqty.ToString();

                // ScripCode keeps the unstripped prefix of series 0, so any "I[" and "]" remain
                // here, unlike in primaryName.
                string ScripCode = _stockChartControl.get_SeriesName(0).Split('.')[0];
                
                IndicatorDetails objDetails = new IndicatorDetails(_stockChartView.AllScripData, strScripDetails, ScripCode, _stockChartView.listFilterData);
                objDetails.MaximizeBox = false;
                objDetails.FormBorderStyle = FormBorderStyle.FixedSingle;
                objDetails.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the dialog closes. A form shown modally is not disposed
                // on close, hence the explicit Dispose on the next line.
                objDetails.ShowDialog();
                objDetails.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure in the calculation or while building the dialog is shown to the user
                // as a message instead of propagating.
                CommonUtility.ShowMessage(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does nothing for chart type "D". Otherwise the button's text acts as its state: "Chart
        /// Flow" starts a fresh flow, "Stop Flow" pauses it, and "Start Flow" resumes it.
        /// </summary>
        private void btnReplay_Click(object sender, System.EventArgs e)
        {
            if (_chartType == "D")
            {
                return;
            }

            try
            {
                if (_stockChartXForm.btnReplay.Text.Equals("Chart Flow"))
                {
                    // For a fresh start, StopFlow is cleared, the button is disabled, and the
                    // label moves to "Stop Flow" before any work begins.
                    _stockChartView.StopFlow = false;
                    _stockChartXForm.btnReplay.Enabled = false;
                    _stockChartXForm.IsUserEditing = false;
                    _stockChartXForm.btnReplay.Text = "Stop Flow";
                    // Indicators are deleted before the chart is rebuilt from scratch.
                    DeleteAllIndicators();
                    // CboChartType records 1 for line-style charts and 2 for everything else.
                    // ContinueChartFlow later reads the same value to choose between line and
                    // candle flow.
                    if ((_stockChartXForm.cboChartType.Text.Equals("Line")) || (_stockChartXForm.cboChartType.Text.Equals("Mountain")))
                    {
                        CboChartType = 1;
                    }
                    else
                    {
                        CboChartType = 2;
                    }
                    CreateChartData _chartData = new CreateChartData(this.CreateChart);
                    // The chart is built on a thread-pool thread. With no callback and no
                    // EndInvoke, this handler neither waits for CreateChart nor sees its outcome.
                    _chartData.BeginInvoke(null, null);
                }
                else if (_stockChartXForm.btnReplay.Text.Equals("Stop Flow"))
                {
                    // Stopping only sets the shared StopFlow flag and relabels the button. No
                    // thread is waited on here.
                    _stockChartView.StopFlow = true;
                    _stockChartXForm.btnReplay.Text = "Start Flow";
                }
                else if (_stockChartXForm.btnReplay.Text.Equals("Start Flow"))
                {
                    _stockChartView.StopFlow = false;
                    _stockChartXForm.btnReplay.Text = "Stop Flow";
                    // Resuming runs ContinueChartFlow on a thread-pool thread, using the
                    // CboChartType chosen when the flow was first started.
                    delContinueChartFlow objDelContinueFlow = new delContinueChartFlow(this.ContinueChartFlow);
                    objDelContinueFlow.BeginInvoke(null, null);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resumes a paused flow, choosing line or candle flow by the CboChartType set in
        /// btnReplay_Click.
        /// </summary>
        private void ContinueChartFlow()
        {
            if (CboChartType == 1)
            {
                _stockChartView.StartStopChartFlow();
            }
            else
            {
                _stockChartView.StartStopChartFlow_Candle();
            }
        }

        /// <summary>
        /// A selection change, leaving the box, and Enter in the box all use the same
        /// validate-then-redraw path. One edit can therefore trigger more than one redraw.
        /// </summary>
        private void cboFiveDayData_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (IsValidEnteredDayFor30Days())
            {
                CallFiveDaychart();
            }
        }

        private void cboFiveDayData_Leave(object sender, System.EventArgs e)
        {
            if (IsValidEnteredDayFor30Days())
            {
                CallFiveDaychart();
            }
        }

        private void cboFiveDayData_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. Other key releases are ignored.
            if (e.KeyValue.Equals(13))
            {
                if (IsValidEnteredDayFor30Days())
                {
                    CallFiveDaychart();
                }
            }
        }

        /// <summary>
        /// Redraws for the number of days in the box, read again with Convert.ToInt32 after
        /// IsValidEnteredDayFor30Days has accepted it.
        /// </summary>
        private void CallFiveDaychart()
        {
            try
            {
                // The template is reapplied only when DrawFiveDayChart_New reports true. Line and
                // Mountain charts use "Line"; everything else uses "OHLC".
                if (_stockChartView.DrawFiveDayChart_New(Convert.ToInt32(_stockChartXForm.cboFiveDayData.Text)))
                {
                    string chartType = "OHLC";

                    if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                    {
                        chartType = "Line";
                    }
                    RetainChartTemplateLoad(chartType);
                }
            }
            catch (Exception) { }


        }

        /// <summary>
        /// Accepts only an integer from 0 to 30 inclusive. For example, "31" or "abc" shows the
        /// message and resets the box to its first item.
        /// </summary>
        private bool IsValidEnteredDayFor30Days()
        {
            try
            {
                string currentDay = _stockChartXForm.cboFiveDayData.Text;
                int day;
                bool UsefulNumber = int.TryParse(currentDay, out day);
                if (!(UsefulNumber))
                {
                    CommonUtility.ShowMessage("Invalid Days. Days should be between 0 to 30 ", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // Changing the selection to index 0 can raise SelectedIndexChanged, which runs
                    // this check again against the first item's text.
                    _stockChartXForm.cboFiveDayData.SelectedIndex = 0;
                    return false;
                }

                if ((day < 0) || (day > 30))
                {
                    CommonUtility.ShowMessage("Invalid Days. Days should be between 0 to 30 ", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    _stockChartXForm.cboFiveDayData.SelectedIndex = 0;
                    return false;
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// A negative wheel delta zooms out by 10; zero or positive zooms in by 10. Only zooming
        /// out sets _toRetainState, and only zooming in takes _LockObj. Both set _zoomRecount to 10
        /// and return focus to the control.
        /// </summary>
        private void _stockChartXForm_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                try
                {
                    _toRetainState = true;
                    _stockChartControl.ZoomOut(10);
                    _zoomRecount = 10;
                    ((Control)_stockChartControl).Focus();
                }
                catch { }
            }
            else
            {
                try
                {
                    lock (_LockObj)
                    {
                        _stockChartControl.ZoomIn(10);
                        _zoomRecount = 10;
                        ((Control)_stockChartControl).Focus();
                    }
                }
                catch { }
            }
            // This runs after either branch, even when the zoom call threw and its exception was
            // swallowed.
            ResizeZoomPanels();
        }

        /// <summary>
        /// Any key release on the control re-enables the header tool strip and the footer panel.
        /// </summary>
        private void _stockChartControl_OnKeyUp(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEvent e)
        {
            _stockChartXForm.toolStripHeader.Enabled = true;
            _stockChartXForm.pnlFooter.Enabled = true;
        }

        /// <summary>
        /// toggleIndicator steps 2→0 and 1→2 on each key release. Because 2→0 is checked first, a 1
        /// becomes 2 rather than 0 within one call. An indicator is added only when Enter is
        /// released with the combo selected and the value is 0 after stepping. Starting from 1, the
        /// first release only moves it to 2; on the next, an Enter adds the indicator.
        /// </summary>
        private void cboIndicatorList_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender is ToolStripComboBox)
                {
                    if (toggleIndicator == 2)
                    {
                        toggleIndicator = 0;
                    }
                    if (toggleIndicator == 1)
                    {
                        toggleIndicator = 2;
                    }
                    if (_stockChartXForm.cboIndicatorList.Selected && e.KeyCode == Keys.Return && toggleIndicator == 0)
                    {
                        AddIndicator();
                    }
                }
            }
            catch { };

        }

        private void cboIndicatorList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cboIndicatorList_Enter(object sender, EventArgs e)
        {

        }

        private void _stockChartControl_DeleteSeries(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_DeleteSeriesEvent e)
        {
        }

        /// <summary>
        /// Puts the form into compare mode by disabling the chart-type, five-day, interval,
        /// duration and indicator controls and several context-menu entries.
        /// </summary>
        public void LoadCompareChart()
        {
            this._stockChartXForm.cboChartType.Enabled = false;
            // Menu entries are addressed by position, so reordering the context menu changes which
            // entries get disabled. An index past the end throws ArgumentOutOfRangeException.
            this._contextMenu.MenuItems[0].Enabled = false;
            this._contextMenu.MenuItems[2].Enabled = false;
            this._contextMenu.MenuItems[1].Enabled = false;
            this._contextMenu.MenuItems[5].Enabled = false;
            this._contextMenu.MenuItems[6].Enabled = false;
            this._stockChartXForm.cboFiveDayData.Enabled = false;
            this._stockChartXForm.lblDays.Enabled = false;
            this._stockChartXForm.lblTradingday.Enabled = false;

            if (_chartType.Equals("I"))
            {
                this._contextMenu.MenuItems[20].Enabled = true;
            }
            this._stockChartXForm.cboIn.Enabled = false;
            this._stockChartXForm.cboTimeDuration.Enabled = false;
            this._stockChartXForm.cboIndicatorList.Enabled = false;
            // The timer interval is set to 1 ms together with the drawCompareChart flag.
            this.chartTimer.Interval = 1;
            this.drawCompareChart = true;
        }

        /// <summary>
        /// Reacts to a change of interval unit. It refreshes the duration choices, then either
        /// returns early or resets TimeSpanEOD, clears the series and splits the data again. After
        /// that it reapplies weights, the template and the horizontal lines.
        /// </summary>
        private void cboIn_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing is done while the default load is in progress and the form's blnChatType
            // flag is set.
            if (blnLoadDefault && _stockChartXForm.blnChatType)
            {
                return;
            }
            string chartType = "OHLC";
            _stockChartXForm.blnChatIn = true;
            if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
            {
                chartType = "Line";
            }

            try
            {
                FillIndicatorInComboBox();
                // When the duration list is empty, it is seeded by chart type: 1–30 minutes for
                // "I" and 1, 5, 10 otherwise. When it already has items, it is rebuilt by unit:
                // "Hour" gives 1, 5; "Min" gives 1 to 30; any other unit gives only "0".
                if (_stockChartXForm.cboTimeDuration.Items.Count <= 0)
                {
                    if (_chartType == "I")
                    {
                        _stockChartXForm.cboTimeDuration.Items.Add("1");
                        _stockChartXForm.cboTimeDuration.Items.Add("5");
                        _stockChartXForm.cboTimeDuration.Items.Add("10");
                        _stockChartXForm.cboTimeDuration.Items.Add("15");
                        _stockChartXForm.cboTimeDuration.Items.Add("30");
                    }
                    else
                    {
                        _stockChartXForm.cboTimeDuration.Items.Add("1");
                        _stockChartXForm.cboTimeDuration.Items.Add("5");
                        _stockChartXForm.cboTimeDuration.Items.Add("10");
                    }
                }
                else
                {
                    if (_stockChartXForm.cboIn.Text.Equals("Hour"))
                    {
                        _stockChartXForm.cboTimeDuration.Items.Clear();
                        _stockChartXForm.cboTimeDuration.Items.Add("1");
                        _stockChartXForm.cboTimeDuration.Items.Add("5");
                    }
                    else if (_stockChartXForm.cboIn.Text.Equals("Min"))
                    {
                        _stockChartXForm.cboTimeDuration.Items.Clear();
                        _stockChartXForm.cboTimeDuration.Items.Add("1");
                        _stockChartXForm.cboTimeDuration.Items.Add("5");
                        _stockChartXForm.cboTimeDuration.Items.Add("10");
                        _stockChartXForm.cboTimeDuration.Items.Add("15");
                        _stockChartXForm.cboTimeDuration.Items.Add("30");
                    }
                    else
                    {
                        _stockChartXForm.cboTimeDuration.Items.Clear();
                        _stockChartXForm.cboTimeDuration.Items.Add("0");
                    }
                }


                if (!(_stockChartXForm.cboIn.Text.Equals("Tick")))
                {
                    // An empty or "0" duration is replaced by the first item with text "1". In
                    // that case this branch does not reload the data.
                    if (string.IsNullOrEmpty(_stockChartXForm.cboTimeDuration.Text) || (_stockChartXForm.cboTimeDuration.Text.Equals("0")))
                    {
                        _stockChartXForm.cboTimeDuration.SelectedIndex = -1;
                        _stockChartXForm.cboTimeDuration.SelectedIndex = 0;
                        _stockChartXForm.cboTimeDuration.Text = "1";
                    }
                    else
                    {
                        string TimeDurationVal = _stockChartXForm.cboTimeDuration.Text;
                        // The duration text becomes a TimeSpan. If it matches the view's current
                        // TimeSpanEOD, the method returns from inside the try, which also skips
                        // the template and horizontal-line steps at the end.
                        TimeSpan TimeSpanEODFromTimeDue = ConvertToTimeSpan(TimeDurationVal);
                        bool blnBlindClose = false;
                        if (_stockChartView.TimeSpanEOD == TimeSpanEODFromTimeDue)
                        {
                            _stockChartXForm.Focus();
                            return;
                        }
                        blnBlindClose = true;
                        _stockChartView.TimeSpanEOD = TimeSpanEODFromTimeDue;

                        // Going through -1 makes the change to 0 a real change even when 0 was
                        // already selected, so SelectedIndexChanged runs.
                        _stockChartXForm.cboTimeDuration.SelectedIndex = -1;
                        _stockChartXForm.cboTimeDuration.SelectedIndex = 0;
                        // All series are cleared and the five symbol series are removed by name,
                        // so SplitData rebuilds the chart on an empty control.
                        _stockChartControl.RemoveAllSeries();

                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                        _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");


                        _stockChartControl.ResetBarColors();
                        _stockChartControl.Update();
                        if (blnBlindClose)
                        {
                            _stockChartView.TimeSpanEOD = TimeSpanEODFromTimeDue;
                        }
                        // Without data, the method returns here, skipping weights, template and
                        // horizontal lines.
                        if (_stockChartView.IsDataAvailable)
                            _stockChartView.SplitData();
                        else
                            return;
                        _stockChartXForm.statusBarShowOHLC.Focus();
                    }
                }
                else
                {
                    // Tick mode uses a zero duration: the box shows "0" and TimeSpanEOD is set to
                    // zero minutes before the series are cleared and the data is split again.
                    _stockChartXForm.cboTimeDuration.SelectedIndex = -1;
                    if (_stockChartXForm.cboTimeDuration.Items.Count > 0)
                    {
                        _stockChartXForm.cboTimeDuration.SelectedIndex = 0;
                    }
                    _stockChartXForm.cboTimeDuration.Text = "0";
                    if (_stockChartView != null)
                        _stockChartView.TimeSpanEOD = TimeSpan.FromMinutes(Convert.ToDouble(0));
                    _stockChartControl.RemoveAllSeries();

                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");
                    
                    _stockChartControl.ResetBarColors();
                    _stockChartControl.Update();
                    if (_stockChartView != null)
                    {
                        if (_stockChartView.IsDataAvailable)
                            _stockChartView.SplitData();
                        else
                            return;
                    }
                    _stockChartXForm.statusBarShowOHLC.Focus();
                }

                // Index 0 of either weight combo leaves the series untouched. Style uses the index
                // as-is, while weight uses index + 1; for example, weight index 2 sets weight 3.
                if (_stockChartXForm.cboSeriesWieght.SelectedIndex != 0)
                {
                    _stockChartControl.set_SeriesStyle(_seriesName, (_stockChartXForm.cboSeriesWieght.SelectedIndex));
                }
                if (_stockChartXForm.cboObjectWieght.SelectedIndex != 0)
                {
                    _stockChartControl.set_SeriesWeight(_seriesName, (_stockChartXForm.cboObjectWieght.SelectedIndex + 1));
                }

                // Only on the first load does this choose between compare mode and the intraday or
                // EOD menu entries. Each entry is guarded by the menu's Count.
                if (_isFirstLoad)
                {
                    _isFirstLoad = false;
                    if (_stockChartXForm.ChartCompare)
                    {
                        LoadCompareChart();
                    }
                    else
                    {
                        if (_chartType.Equals("I"))
                        {
                            if (_contextMenu.MenuItems.Count > 23)
                            {
                                _contextMenu.MenuItems[23].Enabled = false;
                            }
                            if (_contextMenu.MenuItems.Count > 24)
                            {
                                _contextMenu.MenuItems[24].Enabled = true;
                            }
                        }
                        else
                        {
                            if (_contextMenu.MenuItems.Count > 22)
                            {
                                _contextMenu.MenuItems[22].Enabled = true;
                            }

                            if (_contextMenu.MenuItems.Count > 23)
                            {
                                _contextMenu.MenuItems[23].Enabled = false;
                            }
                        }
                    }
                }

                _stockChartControl.Update();
            }
            catch { }
            RetainChartTemplateLoad(chartType);
            try
            {
                // Each stored entry is an object[] holding a position and a price. They are added
                // again because the series and their lines were cleared above.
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

        private void btnReplay_Enable()
        {
            _stockChartXForm.btnReplay.Enabled = true;
        }
        private void btnReplay_Disable()
        {
            _stockChartXForm.btnReplay.Enabled = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread started from btnReplay_Click. It builds a line chart for
        /// CboChartType 1 and a candle chart otherwise.
        /// </summary>
        private void CreateChart()
        {
            _stockChartXForm.IsUserEditing = false;
            if (CboChartType == 1)
            {
                _stockChartView.CreateChart();
            }
            else
            {
                _stockChartView.CreateCandleChart();
            } 
        }

        /// <summary>
        /// A line chart with an empty or "Tick" interval shows the raw bar list. Symbols starting
        /// with "D" use the EOD list; other symbols use listFilterData. Every other combination
        /// shows dictCurrentChartData.
        /// </summary>
        private void btnDataWindow_Click(object sender, System.EventArgs e)
        {
            if (_stockChartXForm.cboChartType.Text.Equals("Line"))
            {
                if (string.IsNullOrEmpty(_stockChartXForm.cboIn.Text) || _stockChartXForm.cboIn.Text.Equals("Tick"))
                {
                    if (_stockChartControl.Symbol.StartsWith("D"))
                    {
                        ChartDataWindow objEODDataWindow = new ChartDataWindow(_stockChartView.listFilterDataForEOD, _stockChartControl.Symbol);
                        objEODDataWindow.StartPosition = FormStartPosition.CenterScreen;
                        objEODDataWindow.ShowDialog();
                    }
                    else
                    {
                        ChartDataWindow objDataWindow = new ChartDataWindow(_stockChartView.listFilterData, _stockChartControl.Symbol);
                        objDataWindow.StartPosition = FormStartPosition.CenterScreen;
                        objDataWindow.ShowDialog();
                    }
                    return;
                }
            }

            ChartDataWindow objDataWindow1 = new ChartDataWindow(_stockChartView.dictCurrentChartData, _stockChartControl.Symbol);
            objDataWindow1.StartPosition = FormStartPosition.CenterScreen;
            objDataWindow1.ShowDialog();
        }

        /// <summary>
        /// Chooses the action from the menu item's text, so the sender must be a MenuItem or the
        /// cast throws. "Intraday Chart" and "EOD Chart" clear compare mode first. Any other text
        /// opens the chart with ChartCompare unchanged.
        /// </summary>
        private void NewChartWindow_Click(object sender, System.EventArgs e)
        {

            if (((MenuItem)sender).Text == "Data Analysis")
            {
                DataAnalysis();
            }
            else
            {
                if (((MenuItem)sender).Text == "Intraday Chart" || ((MenuItem)sender).Text == "EOD Chart")
                {
                    _stockChartXForm.ChartCompare = false;
                }
                OpenIntradayToEODChart();
            }
        }

        
    }
}
