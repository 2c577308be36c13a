/*
 * Holds the state that one StockChartXForm's controller shares across its partial class, and the
 * helpers that act on it. The constructor copies the form, chart control, view and scrip, then
 * calls GetAdvanceContextMenu and RegisterEvents. ReInitMyChartView swaps the view for another
 * scrip, and NewSecurityOpenOption picks between that, merging a scrip, or a new window. The
 * indicator helpers keep the form's indicator menu in step with the chart's series, enabling its
 * button only while the menu has entries. Dispose stops the timer and unregisters the view from
 * the watch controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using STOCKCHARTXLib;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Drives one StockChartXForm: its context menu, toolbars and chart events, with the
    /// StockChartView that feeds the chart its data.
    /// </summary>
    public partial class ControllerClass : IDisposable
    {
        private delegate void delContinueChartFlow();
        private delegate void CreateChartData();

        #region Declarations

        private StockChartXForm _stockChartXForm;
        private AxStockChartX _stockChartControl;
        private StockChartView _stockChartView;
        /// <summary>
        /// Owned by the controller and disposed in Dispose.
        /// </summary>
        private ContextMenu _contextMenu = new ContextMenu();
        /// <summary>
        /// Dispose disables this timer before disposing it.
        /// </summary>
        private Timer chartTimer = new Timer();
        private object _LockObj = new object();
        private bool _isAdvanceChart;
        private string _chartType;
        /// <summary>
        /// Copied from the form in the constructor; NewSecurityOpenOption charts this scrip and
        /// does nothing while it is null or has no ScripCode.
        /// </summary>
        private ScripDetails _scripDetails;
        private FilterForm _filterForm;
        private SecurityOptionForm _securityOptionForm;
        private ChartAttributes _chartAttributes;
        private ChartAttributes _chartAttribute;
        private imageBox _imageBox;

        private MenuItem mnuItemDelete;
        private MenuItem _mnuChartStyle;
        private MenuItem _styleToolBar;
        private MenuItem _indicatorToolbar;
        private MenuItem _MountainStyle;
        private MenuItem _LineStyle;
        private MenuItem _CandleStyle;
        private MenuItem _BarOHLCStyle;

        private string _seriesName = string.Empty;
        private string _enumSeriesName = string.Empty;
        private ObjectType _objectName;
        private string _objectKey = string.Empty;
        private string _bmpfilename = string.Empty;
        private string TrendLineName = string.Empty;
        private ObjectType _objectType;
        private int _enumSeriesType;
        private int _enumPanel;
        private int _currentPanel;
        private long _pOHLC;
        private long _pVolume;
        private int _firstVisibleRecord;
        private int _lastVisibleRecord;
        private int _zoomRecount;
        private int _cntImage;
        private int recCount;
        private int yValueOnMouseMove;
        private int toggleIndicator;
        private int maxPeriod;
        private int countStudyObjects;
        private int CboChartType;
        private int cboIndex1;
        private int cboIndex2;
        private int[] LocationXY = new int[2];
        private double horizontalLinePixes;
        private double dPreviousCloseValue;
        private ArrayList arHorizontalLine = new ArrayList();
        private List<string> seriesname = new List<string>();
        /// <summary>
        /// Both lists start as copies of StockChartView.IndicatorNames; FillAllIndicator resets
        /// only AllIndicaterList to that set.
        /// </summary>
        private List<string> CustomIndicaterList = new List<string>(StockChartView.IndicatorNames);
        private List<string> AllIndicaterList = new List<string>(StockChartView.IndicatorNames);

        private bool _toRetainState;
        private bool _showImage;
        private bool _horizontalLineSelected;
        private bool _crossHairSelected;
        private bool _onSeriesSelect;
        private bool _onObjectSelect;
        private bool _onSave;
        private bool _isFirstLoad = true;
        private bool blnLoadDefault;
        private bool isZooming;
        private bool drawChannelLine;
        private bool changeIndex;
        private bool IsDrawingIndicator;
        private bool isImageOpen;
        private bool drawCompareChart;
        private bool LoadChartIndicator;
        private bool LoadChartCandleIndicator;

        public bool saveOHLCChart;
        public bool saveLineChart;
        public bool isCompareByFilter;
        public bool LoadTemplate;
        public string TemplateFileName = string.Empty;
        public string ObjectFileName = string.Empty;

        #endregion

        /// <summary>
        /// Binds the controller to the chart form and its chart. The view may be null: LoadChart
        /// builds one for the scrip it is given.
        /// </summary>
        public ControllerClass(StockChartXForm stockChartXForm, AxStockChartX stockChartControl, string chartType, bool isScrip, StockChartView stockChartView, bool isAdvanceChart)
        {
            _stockChartXForm = stockChartXForm;
            _stockChartControl = stockChartControl;
            _chartType = chartType;
            _stockChartView = stockChartView;
            _isAdvanceChart = isAdvanceChart;
            // This reads the form's field, so the form must fill in _scripDetails before it
            // constructs the controller.
            _scripDetails = stockChartXForm._scripDetails;
            drawCompareChart = stockChartXForm.ChartCompare;
            // All fields above are set before these two calls, so both run with the form, control
            // and view already in place.
            GetAdvanceContextMenu();
            RegisterEvents();
        }

        /// <summary>
        /// The view that feeds the chart.
        /// </summary>
        public StockChartView StockChartView
        {
            get { return _stockChartView; }
        }

        /// <summary>
        /// Closes the image box and the chart data window left open by any chart.
        /// </summary>
        public static void CloseImageAndDataWindow(bool close)
        {
            // With false nothing is closed.
            if (!close)
                return;
            // Forms are collected first and closed afterwards, because closing one removes it from
            // Application.OpenForms and would break the enumeration.
            List<Form> openForms = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                // This matches every such form in the application, not only those opened from this
                // chart.
                if (form is imageBox || form is ChartDataWindow)
                    openForms.Add(form);
            }
            foreach (Form form in openForms)
                form.Close();
        }

        private void CloseImageForm()
        {
            // The box is only hidden, so it can be shown again; Dispose disposes it later.
            if (_imageBox != null && !_imageBox.IsDisposed && _imageBox.Visible)
            {
                _imageBox.Hide();
            }
            // The flag is cleared even when no box was open.
            isImageOpen = false;
        }

        /// <summary>
        /// Scrip details of a chart symbol "T[EXCHANGE SYMBOL]", looked up in the scrip master;
        /// null when the symbol does not name a known scrip.
        /// </summary>
        private ScripDetails getUMC(string symbol)
        {
            // Splitting on brackets and spaces turns "D[ABC XYZ]" into "D", "ABC", "XYZ"; a symbol
            // with an inner space gives extra tokens and only the first part reaches the lookup.
            string[] IDs = symbol.Split(new Char[] { '[', ']', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (IDs.Length < 3)
                return null;
            // The second and third tokens go to the lookup, with null and true for the other
            // arguments.
            ExternalFields lookValues = LookUpService.GetLookUpValue(IDs[1], null, IDs[2], null, true);
            if (lookValues == null)
                return null;
            ScripDetails scripDetails = new ScripDetails();
            scripDetails.Exchange = lookValues.GetFieldValue("Exchange").ToString();
            scripDetails.ScriptSymbol = lookValues.GetFieldValue("Symbol").ToString();
            scripDetails.Series = lookValues.GetFieldValue("Series").ToString();
            scripDetails.ShortName = lookValues.GetFieldValue("ShortName").ToString();
            scripDetails.ExpiryDate = lookValues.GetFieldValue("ExpiryDate").ToString();
            scripDetails.InstrumentType = lookValues.GetFieldValue("InstrumentGroup").ToString();
            scripDetails.LongName = lookValues.GetFieldValue("SCRIPNAME").ToString();
            scripDetails.Umc = lookValues.GetFieldValue("Token").ToString();
            scripDetails.ScripCode = lookValues.GetFieldValue("DFCSCRIPCODE").ToString();
            return scripDetails;
        }

        /// <summary>
        /// Drops the current view's subscription and rebuilds the view for the scrip and chart
        /// type, then loads its data.
        /// </summary>
        private void ReInitMyChartView(string chartType, ScripDetails scrip, StockChartXForm.SecurityOpenOption openOption)
        {
            // A null scrip leaves the current view in place.
            if (scrip == null)
                return;
            if (_stockChartView != null)
            {
                // The old view is unsubscribed and unregistered from the watch controller before
                // it is replaced.
                _stockChartView.RemoveScrip(scrip.Exchange, scrip.ScripCode);
                EltaDorApplication.WatchController.RemoveView(_stockChartView);
            }
            QuotePacket quotePacket = EltaDorApplication.DataFeed.getQuotePacket(scrip.Exchange, scrip.ScripCode);
            // The new view gets the chosen open option and the form's IsAdvanceChart flag, not the
            // controller's own _isAdvanceChart.
            _stockChartView = new StockChartView(_stockChartXForm, _stockChartControl, chartType, scrip, quotePacket, openOption, _stockChartXForm.IsAdvanceChart);
            _stockChartView.AddScrip(scrip.Exchange, scrip.ScripCode, scrip.Umc, scrip.ShortName, scrip.LongName);
        }

        /// <summary>
        /// Scales the volume panel so that its highest visible bar reaches a third of its height.
        /// </summary>
        private void ResizeVolumeBars()
        {
            // The volume series is named after the chart symbol plus ".volume"; a panel index of
            // zero or below skips scaling.
            int volumePanel = _stockChartControl.GetPanelBySeriesName(_stockChartControl.Symbol + ".volume");
            if (volumePanel <= 0)
                return;
            double max = _stockChartControl.GetVisibleMaxValue(_stockChartControl.Symbol + ".volume");
            // The scale runs from 0 to three times the highest visible volume, e.g. a peak of
            // 2,000 gives a top of 6,000, so the tallest bar fills a third of the panel.
            _stockChartControl.SetYScale(volumePanel, max * 3, 0);
            _stockChartControl.Update();
        }

        private void btnActiveIndicatorList_Click(object sender, EventArgs e)
        {
            try
            {
                ContextMenuStrip m_cMenu = _stockChartXForm.menuStripIndicatorList;
                Button btnIndicatorsList = _stockChartXForm.btnActiveIndicatorList;
                // This is the screen point just below the button's bottom-left corner.
                Point pnt = btnIndicatorsList.PointToScreen(new Point(0, btnIndicatorsList.Height));
                // The menu opens above the button when it would run past the screen's bottom.
                if ((pnt.Y + m_cMenu.Size.Height) > Screen.PrimaryScreen.WorkingArea.Height)
                    m_cMenu.Show(btnIndicatorsList, new Point(0, -m_cMenu.Size.Height));
                else
                    m_cMenu.Show(btnIndicatorsList, new Point(0, btnIndicatorsList.Height));
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure leaves the click without
                // effect.
                ErrorLogger.HandleError("btnActiveIndicatorList_Click", ex, "ControllerClass");
            }
        }

        /// <summary>
        /// Adds an indicator to the list of applied indicators, once per name.
        /// </summary>
        private void CreateIndicatorContextMenu(string menuName, Color color)
        {
            // The name is the item's key, so an empty name or one already listed is ignored.
            if (string.IsNullOrEmpty(menuName) || _stockChartXForm.menuStripIndicatorList.Items.ContainsKey(menuName))
                return;
            ToolStripMenuItem indicatorMenu = new ToolStripMenuItem(menuName);
            indicatorMenu.Name = menuName;
            indicatorMenu.ForeColor = color;
            indicatorMenu.BackColor = Color.Black;
            // Every entry shares one handler, which reads the series name back from the clicked
            // item's Name.
            indicatorMenu.Click += new EventHandler(menuItemIndicatorList_Click);
            _stockChartXForm.menuStripIndicatorList.Items.Add(indicatorMenu);
            // The button is enabled once an entry exists; RemovemenuItemIndicatorList disables it
            // again when the list empties.
            _stockChartXForm.btnActiveIndicatorList.Enabled = true;
        }

        /// <summary>
        /// Removes the clicked indicator from the chart and from the list, once confirmed.
        /// </summary>
        private void menuItemIndicatorList_Click(object sender, EventArgs e)
        {
            // The item's Name is the series name set by CreateIndicatorContextMenu, so one string
            // identifies both the series and the menu entry.
            string indicatorName = ((ToolStripItem)sender).Name;
            if (CommonUtility.ShowMessage("Do you want to delete " + indicatorName + " ?", "Market Pulse", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The series is removed and the chart redrawn before the menu entry goes.
                _stockChartControl.RemoveSeries(indicatorName);
                _stockChartControl.Update();
                RemovemenuItemIndicatorList(indicatorName);
            }
        }

        private void RemovemenuItemIndicatorList(string indicatorName)
        {
            if (_stockChartXForm.menuStripIndicatorList.Items.ContainsKey(indicatorName))
                _stockChartXForm.menuStripIndicatorList.Items.RemoveByKey(indicatorName);
            // This check runs even when the key was not found, so the button state follows the
            // list either way.
            if (_stockChartXForm.menuStripIndicatorList.Items.Count == 0)
                _stockChartXForm.btnActiveIndicatorList.Enabled = false;
        }

        /// <summary>
        /// Drops list entries whose indicator series is no longer on the chart.
        /// </summary>
        private void RemoveExtramenuItemIndicatorList()
        {
            List<string> onChart = new List<string>();
            // The names of the chart's current series are gathered by index.
            for (int i = 0; i < _stockChartControl.SeriesCount; i++)
                onChart.Add(_stockChartControl.get_SeriesName(i));
            List<string> listed = new List<string>();
            // The names are copied out first because RemovemenuItemIndicatorList removes items
            // from the collection being walked.
            foreach (ToolStripItem item in _stockChartXForm.menuStripIndicatorList.Items)
                listed.Add(item.Name);
            foreach (string name in listed)
            {
                // List.Contains compares strings exactly and case-sensitively, so a name differing
                // only in case is dropped.
                if (!onChart.Contains(name))
                    RemovemenuItemIndicatorList(name);
            }
        }

        /// <summary>
        /// Offers every indicator StockChartView computes in the indicator dialog.
        /// </summary>
        private void FillAllIndicator()
        {
            // CustomIndicaterList is not touched here.
            AllIndicaterList.Clear();
            AllIndicaterList.AddRange(StockChartView.IndicatorNames);
        }

        /// <summary>
        /// Adds the indicator chosen in the indicator box with a period of 10, the default the
        /// custom indicator also takes.
        /// </summary>
        private void AddIndicator()
        {
            // The period is fixed at 10; IsDrawingIndicator is cleared only when ApplyIndicator
            // returns a result, and a null view or failed apply leaves it set.
            if (_stockChartView != null && _stockChartView.ApplyIndicator(_stockChartXForm.cboIndicatorList.Text, 10) != null)
                IsDrawingIndicator = false;
        }

        /// <summary>
        /// Charts the security chosen under "New Security" as the option names: in a new chart
        /// window, over this chart, or merged into it as a compared scrip.
        /// </summary>
        private void NewSecurityOpenOption(string option)
        {
            if (_scripDetails == null || string.IsNullOrEmpty(_scripDetails.ScripCode))
                return;
            // The type comes from the current chart's symbol, e.g. a symbol beginning with "D"
            // gives "D", anything else "I", whatever the option.
            string chartType = _stockChartControl.Symbol.StartsWith("D") ? "D" : "I";
            // The option is compared with enum names as text; any other string, including an
            // unknown one, falls to the new-window branch.
            if (option == StockChartXForm.SecurityOpenOption.OverWriteChart.ToString())
            {
                ReInitMyChartView(chartType, _scripDetails, StockChartXForm.SecurityOpenOption.OverWriteChart);
            }
            else if (option == StockChartXForm.SecurityOpenOption.MergingChart.ToString())
            {
                // The flag is set before AddScrip runs.
                isCompareByFilter = true;
                _stockChartXForm.AddScrip(_scripDetails.Exchange, _scripDetails.ScripCode, _scripDetails.Umc, _scripDetails.ShortName, _scripDetails.LongName);
            }
            else
            {
                QuotePacket quotePacket = EltaDorApplication.DataFeed.getQuotePacket(_scripDetails.Exchange, _scripDetails.ScripCode);
                // The new chart form gets the same scrip and the current form's advance flag; the
                // MDI parent is copied so it opens in the same container.
                StockChartXForm chartForm = new StockChartXForm(quotePacket, _scripDetails, true, chartType, _stockChartXForm.IsAdvanceChart);
                chartForm.MdiParent = _stockChartXForm.MdiParent;
                chartForm.StartPosition = FormStartPosition.CenterScreen;
                chartForm.Show();
            }
        }

        public void Dispose()
        {
            // The timer is disabled before disposal so it raises no further ticks.
            chartTimer.Enabled = false;
            chartTimer.Dispose();
            _contextMenu.Dispose();
            if (_imageBox != null && !_imageBox.IsDisposed)
                _imageBox.Dispose();
            // The view is only removed from the watch controller here, not disposed.
            if (_stockChartView != null)
                EltaDorApplication.WatchController.RemoveView(_stockChartView);
        }
    }
}
