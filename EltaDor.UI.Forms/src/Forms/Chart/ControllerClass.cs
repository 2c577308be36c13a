/*
 * Builds the chart window's right-click menu, handles several of its commands, and uses a
 * three-second timer to run chart work that other code has queued. Handlers and other code queue
 * work by setting boolean flags or file-name fields. chartTimer_Tick checks those flags in a fixed
 * order and clears each flag before doing its work, so each request runs once. The timer is
 * started inside GetAdvanceContextMenu, so no queued work runs until that method has been called.
 * SetIndicatorDetails shows one indicator's name and value in a label coloured like its series,
 * and records that name in the view's LastIndicatorApplied. The template save handlers write the
 * chart control's general and object templates, plus a '#'-separated .dat file of combo-box and
 * colour settings.
 */
using System;

using System.Windows.Forms;

using System.IO;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.DataFeed;
using EltaDor.UI.Controllers;
using SyncfusionSF = Syncfusion.Windows.Forms;
using STOCKCHARTXLib;
using System.Drawing;
namespace EltaDor.UI.Forms.Chart
{
    using File = System.IO.File;

    public partial class ControllerClass : System.IDisposable
    {
        #region public methods

        /// <summary>
        /// For defining Context Menu
        /// </summary>
        private void GetAdvanceContextMenu()
        {
            // The whole build is wrapped in a try whose catch discards the exception, so a failure
            // part-way through leaves a menu holding only the items added before it.
            try
            {
                // Starting the timer here ties every deferred action in chartTimer_Tick to this
                // method having run. The handler is attached with +=, so each call adds another
                // subscription.
                chartTimer.Interval = 3000;
                chartTimer.Tick += new EventHandler(chartTimer_Tick);
                chartTimer.Enabled = true;
                // The menu is attached to the form before any items are added. Its MenuItems
                // collection is live, so the items added below still appear in it.
                _stockChartXForm.ContextMenu = _contextMenu;
                // The shortcut is read from the configuration table by key and cast to Shortcut.
                // If the lookup does not yield a Shortcut value, the cast throws and the catch
                // abandons the rest of the menu.
                MenuItem mnuItemBuyOrder = new MenuItem("Buy Order", new EventHandler(mnuItemBuyOrder_Click),
                    (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"]);

                MenuItem mnuItemSellOrder = new MenuItem("Sell Order", new EventHandler(mnuItemSellOrder_Click),
                    (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"]);

                MenuItem mnuItemSaveChart = new MenuItem("Save Chart", new EventHandler(mnuItemSaveChart_Click));
                MenuItem mnuItemOpenChart = new MenuItem("Open Chart", new EventHandler(mnuItemOpenChart_Click));
                MenuItem mnuItemPivotPointConfiguration = new MenuItem("Pivot Point Configuration", new EventHandler(mnuItemPivotPointConfiguration_Click));
                MenuItem mnuItemSaveTemplate = new MenuItem("Save Template", new EventHandler(mnuItemSaveTemplate_Click));
                MenuItem mnuItemSaveDefaultTemplate = new MenuItem("Save as default Template", new EventHandler(mnuItemSaveDefaultTemplate_Click));
                MenuItem mnuItemRemoveDefaultTemplate = new MenuItem("Remove default Template", new EventHandler(mnuItemRemoveDefaultTemplate_Click));
                mnuItemSaveTemplate.Shortcut = Shortcut.CtrlShiftS;
                MenuItem mnuItemChangeTemplate = new MenuItem("Change Template ", new EventHandler(mnuItemChangeTemplate_Click));
                mnuItemChangeTemplate.Shortcut = Shortcut.CtrlShiftC;


                MenuItem mnuItemCloseChart = new MenuItem("Close Chart ", new EventHandler(mnuItemCloseChart_Click));

                MenuItem mnuItemCompareChart = new MenuItem("Compare Chart ", new EventHandler(mnuItemCompareChart_Click));

                // A Windows Forms MenuItem whose text is "-" is drawn as a separator line.
                MenuItem mnuItemseperator1 = new MenuItem("-");
                MenuItem mnuItemseperator2 = new MenuItem("-");
                MenuItem mnuItemseperator3 = new MenuItem("-");
                MenuItem mnuItemseperator4 = new MenuItem("-");
                MenuItem mnuItemseperator5 = new MenuItem("-");

                // default.sct in the startup folder is the file that
                // mnuItemSaveDefaultTemplate_Click writes. The check runs only while the menu is
                // built, so this item's enabled state is not refreshed if the file is created or
                // deleted later.
                if (!File.Exists(Application.StartupPath + @"\default.sct"))
                {
                    mnuItemRemoveDefaultTemplate.Enabled = false;
                }
                else
                {
                    mnuItemRemoveDefaultTemplate.Enabled = true;

                }

                MenuItem mnuItemNewIndicator = new MenuItem("New Indicator");
                MenuItem mnuItemChangeChartAttributes = new MenuItem("Chart Attributes ", new EventHandler(mnuItemChartAttributes_Click));
                mnuItemChangeChartAttributes.Shortcut = Shortcut.CtrlH;
                MenuItem mnuItemChartStyle = new MenuItem("Chart Style");
                // The Chart Style parent and its four children are kept in fields so other code
                // can change their Checked and Enabled state later. All four children start
                // unchecked.
                _mnuChartStyle = mnuItemChartStyle;
                // All four style entries share mnuItemChartStyle_Click, so that handler has to
                // tell them apart by their sender.
                MenuItem mnuItemLineChart = new MenuItem("Line Style", new EventHandler(mnuItemChartStyle_Click));
                mnuItemLineChart.Checked = false;
                _LineStyle = mnuItemLineChart;
                MenuItem mnuItemCandleChart = new MenuItem("Candle Style", new EventHandler(mnuItemChartStyle_Click));
                mnuItemCandleChart.Checked = false;
                _CandleStyle = mnuItemCandleChart;
                MenuItem mnuItemBarChart = new MenuItem("Bar-OHLC Style", new EventHandler(mnuItemChartStyle_Click));
                mnuItemBarChart.Checked = false;
                _BarOHLCStyle = mnuItemBarChart;
                MenuItem mnuItemMountainChart = new MenuItem("Mountain Style", new EventHandler(mnuItemChartStyle_Click));
                mnuItemMountainChart.Checked = false;
                _MountainStyle = mnuItemMountainChart;
                mnuItemChartStyle.MenuItems.Add(mnuItemLineChart);
                mnuItemChartStyle.MenuItems.Add(mnuItemCandleChart);
                mnuItemChartStyle.MenuItems.Add(mnuItemBarChart);
                mnuItemChartStyle.MenuItems.Add(mnuItemMountainChart);
                // _mnuChartStyle and mnuItemChartStyle refer to the same object, so this line and
                // the next set the same flag.
                _mnuChartStyle.Enabled = true;
                mnuItemChartStyle.Enabled = true;
                mnuItemLineChart.Enabled = true;
                mnuItemCandleChart.Enabled = true;
                mnuItemBarChart.Enabled = true;
                mnuItemMountainChart.Enabled = true;


                MenuItem mnuItemSeperateOne = new MenuItem("-");
                MenuItem mnuItemSeperateTwo = new MenuItem("-");
                // Every entry in this Add Line Study submenu shares mnuItemLineIndicator_Click.
                // The handler has to identify the chosen study from its sender.
                MenuItem mnuItemChartStudies = new MenuItem("Add Line Study");
                MenuItem mnuItemTrendLine = new MenuItem("Trend Line", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemEllipse = new MenuItem("Ellipse", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemRectangle = new MenuItem("Rectangle", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemSpeedLines = new MenuItem("Speed Lines", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemGannFan = new MenuItem("Gann Fan", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemFibonacciArcs = new MenuItem("Fibonacci Arcs", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemFibonacciFan = new MenuItem("Fibonacci Fan", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemFibonacciRetracement = new MenuItem("Fibonacci Retracement", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemFibonacciTimeZones = new MenuItem("Fibonacci Time Zones", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemTironeLevels = new MenuItem("Tirone Levels", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemQuadrantLines = new MenuItem("Quadrant Lines", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemRaffRegression = new MenuItem("Raff Regression", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemErrorChannels = new MenuItem("Error Channels", new EventHandler(mnuItemLineIndicator_Click));
                MenuItem mnuItemDrawSolidRectangle = new MenuItem("Draw Solid Rectangle", new EventHandler(mnuItemLineIndicator_Click));
                // The order of these Add calls is the order in which the studies appear in the
                // submenu.
                mnuItemChartStudies.MenuItems.Add(mnuItemTrendLine);
                mnuItemChartStudies.MenuItems.Add(mnuItemEllipse);
                mnuItemChartStudies.MenuItems.Add(mnuItemRectangle);
                mnuItemChartStudies.MenuItems.Add(mnuItemSpeedLines);
                mnuItemChartStudies.MenuItems.Add(mnuItemGannFan);
                mnuItemChartStudies.MenuItems.Add(mnuItemFibonacciArcs);
                mnuItemChartStudies.MenuItems.Add(mnuItemFibonacciFan);
                mnuItemChartStudies.MenuItems.Add(mnuItemFibonacciRetracement);
                mnuItemChartStudies.MenuItems.Add(mnuItemFibonacciTimeZones);
                mnuItemChartStudies.MenuItems.Add(mnuItemTironeLevels);
                mnuItemChartStudies.MenuItems.Add(mnuItemQuadrantLines);
                mnuItemChartStudies.MenuItems.Add(mnuItemRaffRegression);
                mnuItemChartStudies.MenuItems.Add(mnuItemErrorChannels);
                mnuItemChartStudies.MenuItems.Add(mnuItemDrawSolidRectangle);
                MenuItem mnuItemsepratorecondCase = new MenuItem("-");

                // Ctrl+S opens Add Indicator. This entry is added to the menu only when the form
                // is not a compare chart (see the ChartCompare check below).
                MenuItem mnuItemAddRemoveIndicator = new MenuItem("Add Indicator", new EventHandler(mnuItemAddIndicator_Click));
                mnuItemAddRemoveIndicator.Shortcut = Shortcut.CtrlS;
                MenuItem mnuItemIndicatorsDetails = new MenuItem("Indicator Details", new EventHandler(mnuIndicatorDetails_Click));

                MenuItem mnuItemAddCustomIndicator = new MenuItem("Add Custom Indicator", new EventHandler(mnuItemAddCustomIndicator_Click));

                MenuItem mnuItemSeperator2 = new MenuItem("-");


                // The eight price-style entries share mnuItemPS_Click, which must tell them apart
                // by their sender.
                MenuItem mnuItemPriceChart = new MenuItem("Price Style");
                MenuItem mnuItemPriceChartStandard = new MenuItem("Standard", new EventHandler(mnuItemPS_Click));
                MenuItem mnuItemPriceChartPointFigure = new MenuItem("Point & Figure", new EventHandler(mnuItemPS_Click));
                MenuItem mnuItemPriceChartRenko = new MenuItem("Renko", new EventHandler(mnuItemPS_Click));
                MenuItem mnuItemPriceChartKagi = new MenuItem("Kagi", new EventHandler(mnuItemPS_Click));
                MenuItem mnuItemPriceChartThreeLineBreak = new MenuItem("Three Line Break", new EventHandler(mnuItemPS_Click));
                MenuItem mnuItemPriceChartEquiVolume = new MenuItem("Equivolume", new EventHandler(mnuItemPS_Click));
                MenuItem mnuItemPriceChartEquiVolumeShadow = new MenuItem("Equivolume Shadow", new EventHandler(mnuItemPS_Click));
                MenuItem mnuItemPriceChartCandleVolume = new MenuItem("Candle Volume", new EventHandler(mnuItemPS_Click));
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartStandard);
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartPointFigure);
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartRenko);
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartKagi);
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartThreeLineBreak);
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartEquiVolume);
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartEquiVolumeShadow);
                mnuItemPriceChart.MenuItems.Add(mnuItemPriceChartCandleVolume);

                MenuItem mnuItemMaximizeMarketWatch = new MenuItem("Maximize", new EventHandler(mnuItemMaximize_Click), Shortcut.Ctrl1);

                MenuItem mnuItemTitleBar = new MenuItem("Title Bar", new EventHandler(mnuItemTitleBar_Click));

                // The Title Bar check mark copies ChartAttributes.TitleBar only at the moment the
                // menu is built.
                if (ChartAttributes.TitleBar == true)
                {
                    mnuItemTitleBar.Checked = true;
                }
                else
                {
                    mnuItemTitleBar.Checked = false;
                }
                MenuItem mnuItemseperator6 = new MenuItem("-");
                MenuItem mnuItemseperator7 = new MenuItem("-");
                MenuItem mnuItemseperator8 = new MenuItem("-");
                MenuItem mnuItemToolBarsHeader = new MenuItem("ToolBars");
                MenuItem mnuItemIndicatorToolbar = new MenuItem("Indicator ToolBar", new EventHandler(mnuToolBar_Click));
                // Both toolbar entries read ChartAttributes.ToolBar, so they start with the same
                // check state. After that, mnuToolBar_Click toggles each one on its own.
                if (ChartAttributes.ToolBar == true)
                {
                    mnuItemIndicatorToolbar.Checked = true;
                }
                else
                {
                    mnuItemIndicatorToolbar.Checked = false;
                }
                // Both toolbar items are kept in fields because mnuToolBar_Click flips their
                // Checked state and shows or hides the matching panel.
                _indicatorToolbar = mnuItemIndicatorToolbar;
                MenuItem mnuItemStyleToolbar = new MenuItem("Style ToolBar", new EventHandler(mnuToolBar_Click));
                if (ChartAttributes.ToolBar == true)
                {
                    mnuItemStyleToolbar.Checked = true;
                }
                else
                {
                    mnuItemStyleToolbar.Checked = false;
                }
                _styleToolBar = mnuItemStyleToolbar;
                mnuItemToolBarsHeader.MenuItems.Add(mnuItemIndicatorToolbar);
                mnuItemToolBarsHeader.MenuItems.Add(mnuItemStyleToolbar);
                MenuItem mnuItemDataPoints = new MenuItem("Data Points", new EventHandler(btnDataWindow_Click));
                // The Delete item is stored in a field rather than a local. mnuDelete_Click hides
                // it again after a deletion, and it starts hidden at the end of this method.
                mnuItemDelete = new MenuItem("Delete", new EventHandler(mnuDelete_Click));
                // The EOD, Intraday and Data Analysis entries share NewChartWindow_Click.
                MenuItem mnuItemNewChartWindowEODChart = new MenuItem("EOD Chart", new EventHandler(NewChartWindow_Click));
                MenuItem mnuItemNewChartWindowIntradayChart = new MenuItem("Intraday Chart", new EventHandler(NewChartWindow_Click));
                MenuItem mnuItemNewChartWindowDataAnalysis = new MenuItem("Data Analysis", new EventHandler(NewChartWindow_Click));

                // The order of the Add calls sets the top-level layout. Intraday is added before
                // EOD even though EOD is created first.
                _contextMenu.MenuItems.Add(mnuItemBuyOrder);
                _contextMenu.MenuItems.Add(mnuItemSellOrder);
                _contextMenu.MenuItems.Add(mnuItemseperator1);
                _contextMenu.MenuItems.Add(mnuItemSaveChart);
                _contextMenu.MenuItems.Add(mnuItemOpenChart);
                _contextMenu.MenuItems.Add(mnuItemSaveTemplate);
                _contextMenu.MenuItems.Add(mnuItemSaveDefaultTemplate);
                _contextMenu.MenuItems.Add(mnuItemRemoveDefaultTemplate);
                _contextMenu.MenuItems.Add(mnuItemChangeTemplate);
                _contextMenu.MenuItems.Add(mnuItemCloseChart);
                _contextMenu.MenuItems.Add(mnuItemCompareChart);
                _contextMenu.MenuItems.Add(mnuItemseperator5);
                // In compare mode the Add Indicator entry is left out, so every later item sits
                // one position higher.
                if (_stockChartXForm.ChartCompare == false)
                {
                    _contextMenu.MenuItems.Add(mnuItemAddRemoveIndicator);
                }
                _contextMenu.MenuItems.Add(mnuItemIndicatorsDetails);
                _contextMenu.MenuItems.Add(mnuItemChangeChartAttributes);
                _contextMenu.MenuItems.Add(mnuItemChartStyle);

                _contextMenu.MenuItems.Add(mnuItemSeperateOne);
                _contextMenu.MenuItems.Add(mnuItemChartStudies);
                _contextMenu.MenuItems.Add(mnuItemPriceChart);
                _contextMenu.MenuItems.Add(mnuItemSeperateTwo);

                _contextMenu.MenuItems.Add(mnuItemMaximizeMarketWatch);
                _contextMenu.MenuItems.Add(mnuItemTitleBar);
                _contextMenu.MenuItems.Add(mnuItemToolBarsHeader);
                _contextMenu.MenuItems.Add(mnuItemDataPoints);
                _contextMenu.MenuItems.Add(mnuItemDelete);
                _contextMenu.MenuItems.Add(mnuItemNewChartWindowIntradayChart);
                _contextMenu.MenuItems.Add(mnuItemNewChartWindowEODChart);
                _contextMenu.MenuItems.Add(mnuItemNewChartWindowDataAnalysis);
                _contextMenu.MenuItems.Add(mnuItemPivotPointConfiguration);
                // Delete is already in the collection and is only hidden, so code that shows it
                // again does not need to re-add it.
                mnuItemDelete.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///Sets the details of indicator to be displayed in the indicator bar in form
        ///Takes the indicator name based on the eventType that is the event occured and displays it 
        /// </summary>
        private void SetIndicatorDetails(int eventType)
        {
            // Any exception, such as a null LastIndicatorApplied reaching Contains, is swallowed.
            // The label then stays in the cleared state set below.
            try
            {
                int colorChart;

                // The label is cleared first, so if no series has a nonzero value it ends up empty
                // and transparent.
                _stockChartXForm.lblindicatorDetails.BackColor = System.Drawing.Color.Transparent;
                _stockChartXForm.lblindicatorDetails.Text = "";

                // eventType 0 scans every series. Any other value first tries the indicator
                // remembered in LastIndicatorApplied and falls back to a scan only if that
                // indicator's value is zero.
                if (eventType == 0)
                {
                    // Later series overwrite earlier ones. For example, if series 1 reads 14 and
                    // series 3 reads 20, the label ends as "<series 3 name> : 20" and
                    // LastIndicatorApplied becomes series 3.
                    for (short i = 0; i < _stockChartControl.SeriesCount; i++)
                    {
                        // Integer property 2 of the named indicator is read. A zero value means
                        // the series is skipped.
                        int indicatorValue = _stockChartControl.get_IndPropInt((_stockChartControl.get_SeriesName(i)), 2);
                        String SeriesName = _stockChartControl.get_SeriesName(i);
                        // Matching uses Contains, so any series whose name includes one of these
                        // three substrings uses property 3 instead of property 2.
                        if (SeriesName.Contains("Ease Of Movement") || SeriesName.Contains("Chaikin Money Flow") || SeriesName.Contains("Money Flow Index"))
                            indicatorValue = _stockChartControl.get_IndPropInt((_stockChartControl.get_SeriesName(i)), 3);

                        if (indicatorValue != 0)
                        {
                            _stockChartXForm.lblindicatorDetails.Text = _stockChartControl.get_SeriesName(i) + " : " + indicatorValue.ToString();
                            // The chart returns the series colour as an OLE colour integer.
                            // ColorTranslator.FromOle turns it into a Color for the label
                            // background.
                            colorChart = _stockChartControl.get_SeriesColor(_stockChartControl.get_SeriesName(i));
                            System.Drawing.Color indBackColor = ColorTranslator.FromOle(colorChart);
                            _stockChartXForm.lblindicatorDetails.BackColor = indBackColor;
                            _stockChartView.LastIndicatorApplied = _stockChartControl.get_SeriesName(i);
                        }
                    }
                }
                else
                {
                    int indicatorValue;
                    // This branch trusts the remembered name. If that name is null, the Contains
                    // call below throws and the catch leaves the label cleared.
                    indicatorValue = _stockChartControl.get_IndPropInt(_stockChartView.LastIndicatorApplied, 2);
                    if (_stockChartView.LastIndicatorApplied.Contains("Ease Of Movement") || _stockChartView.LastIndicatorApplied.Contains("Chaikin Money Flow") || _stockChartView.LastIndicatorApplied.Contains("Money Flow Index"))
                        indicatorValue = _stockChartControl.get_IndPropInt(_stockChartView.LastIndicatorApplied, 3);


                    if (indicatorValue != 0)
                    {
                        _stockChartXForm.lblindicatorDetails.Text = _stockChartView.LastIndicatorApplied + " : " + indicatorValue.ToString();
                        colorChart = _stockChartControl.get_SeriesColor(_stockChartView.LastIndicatorApplied);
                        System.Drawing.Color indBackColor = ColorTranslator.FromOle(colorChart);
                        _stockChartXForm.lblindicatorDetails.BackColor = indBackColor;

                        // The empty check guards only the per-indicator context menu. The name has
                        // already been used for the property and colour lookups above.
                        if (!String.IsNullOrEmpty(_stockChartView.LastIndicatorApplied))
                        {
                            CreateIndicatorContextMenu(_stockChartView.LastIndicatorApplied, indBackColor);
                        }
                    }
                    else
                    {
                        // This fallback repeats the eventType 0 scan, so the last series with a
                        // nonzero value wins and becomes LastIndicatorApplied.
                        for (short i = 0; i < _stockChartControl.SeriesCount; i++)
                        {
                            indicatorValue = _stockChartControl.get_IndPropInt((_stockChartControl.get_SeriesName(i)), 2);
                            String SeriesName = _stockChartControl.get_SeriesName(i);
                            if (SeriesName.Contains("Ease Of Movement") || SeriesName.Contains("Chaikin Money Flow") || SeriesName.Contains("Money Flow Index"))
                                indicatorValue = _stockChartControl.get_IndPropInt((_stockChartControl.get_SeriesName(i)), 3);


                            if (indicatorValue != 0)
                            {
                                _stockChartXForm.lblindicatorDetails.Text = _stockChartControl.get_SeriesName(i) + " : " + indicatorValue.ToString();
                                colorChart = _stockChartControl.get_SeriesColor(_stockChartControl.get_SeriesName(i));
                                System.Drawing.Color indBackColor = ColorTranslator.FromOle(colorChart);
                                _stockChartXForm.lblindicatorDetails.BackColor = indBackColor;
                                _stockChartView.LastIndicatorApplied = _stockChartControl.get_SeriesName(i);
                            }
                        }
                        // If no series had a nonzero value, LastIndicatorApplied still holds the
                        // earlier remembered name, and its colour and context menu are used
                        // anyway.
                        colorChart = _stockChartControl.get_SeriesColor(_stockChartView.LastIndicatorApplied);
                        System.Drawing.Color indBackColor2 = ColorTranslator.FromOle(colorChart);
                        if (!String.IsNullOrEmpty(_stockChartView.LastIndicatorApplied))
                        {
                            CreateIndicatorContextMenu(_stockChartView.LastIndicatorApplied, indBackColor2);
                        }

                        // This call is made only on the fallback path, after the context menu for
                        // the chosen indicator has been built.
                        RemoveExtramenuItemIndicatorList();
                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tick consumes pending requests in this order: compare redraw, line save, OHLC save,
        /// line load, candle load, template load, the form's template file, combo index restore,
        /// and lazy view creation. A request queued during a tick, such as the saves queued by the
        /// template-file branch, runs on a later tick.
        /// </summary>
        private void chartTimer_Tick(object sender, EventArgs e)
        {

            // drawCompareChart is cleared before AddScrip runs, so the compare series is added
            // once per request and not on every tick.
            if (_stockChartXForm.ChartCompare == true && drawCompareChart == true)
            {
                chartTimer.Interval = 3000;
                drawCompareChart = false;
                _stockChartXForm.AddScrip("1", "", "", "", "");
            }
            // chartType only feeds the two save branches below, and each of them sets it
            // explicitly.
            string chartType = "OHLC";
            // If both save flags are set, both run in the same tick, Line first and then OHLC.
            // SetIndicatorDetails(1) then refreshes the label starting from the remembered
            // indicator.
            if (saveLineChart == true)
            {
                saveLineChart = false;
                chartType = "Line";
                RetainChartTemplateSave(chartType);
                SetIndicatorDetails(1);
            }
            if (saveOHLCChart == true)
            {
                saveOHLCChart = false;
                chartType = "OHLC";
                RetainChartTemplateSave(chartType);
                SetIndicatorDetails(1);
            }
            // The two load flags map to RetainChartTemplateLoad with "Line" or "OHLC", and each
            // flag is cleared before its load runs.
            if (LoadChartIndicator == true)
            {
                LoadChartIndicator = false;
                RetainChartTemplateLoad("Line");
            }


            if (LoadChartCandleIndicator == true)
            {
                LoadChartCandleIndicator = false;
                RetainChartTemplateLoad("OHLC");
            }

            // The general template loads only when the name is non-empty, the file exists and the
            // control is alive. A failure during the load clears TemplateFileName.
            if (LoadTemplate == true)
            {
                LoadTemplate = false;
                try
                {
                    if (TemplateFileName != "" && File.Exists(TemplateFileName) && !_stockChartControl.IsDisposed)
                        _stockChartControl.LoadGeneralTemplate(TemplateFileName);
                }
                catch
                {
                    TemplateFileName = "";
                }
                // The object template is loaded without a File.Exists check and outside any try,
                // so an exception here leaves the handler and skips the rest of this tick.
                if (ObjectFileName != "" && !_stockChartControl.IsDisposed)
                    _stockChartControl.LoadObjectTemplate(ObjectFileName);
                // The back colour is reapplied from its own current index. The foreground is set
                // to the fixed index 9 rather than to the value read into foreColor.
                int backColor = _stockChartXForm.clrBtnBack.ColorIndex;
                int foreColor = _stockChartXForm.clrBtnFore.ColorIndex;
                _stockChartXForm.clrBtnBack.SetColor(backColor);
                _stockChartXForm.clrBtnFore.SetColor(9);
                try
                {
                    if (!_stockChartControl.IsDisposed)
                    {
                        // The visible range of the Symbol + ".close" series is padded by one fifth
                        // of its span on each side. For example, max 120 and min 100 give a diff
                        // of 4 and a Y scale of 124 to 96. If this fails, the scale is left
                        // unchanged.
                        double tempMax = _stockChartControl.GetVisibleMaxValue(_stockChartControl.Symbol + ".close");
                        double tempMin = _stockChartControl.GetVisibleMinValue(_stockChartControl.Symbol + ".close");
                        double tempDiff = (tempMax - tempMin) / 5;
                        _stockChartControl.SetYScale(0, _stockChartControl.GetVisibleMaxValue(_stockChartControl.Symbol + ".close") + tempDiff, _stockChartControl.GetVisibleMinValue(_stockChartControl.Symbol + ".close") - tempDiff);
                    }
                }
                catch
                {

                }
            }
            // A template file name placed on the form is loaded once and then cleared. Both colour
            // buttons are reapplied from their current indices.
            if (_stockChartXForm.TemplateFileName != "" && !_stockChartControl.IsDisposed)
            {
                try
                {
                    if (!_stockChartControl.IsDisposed)
                    {
                        _stockChartControl.LoadGeneralTemplate(_stockChartXForm.TemplateFileName);
                    }

                    _stockChartXForm.TemplateFileName = "";
                    int backColor = _stockChartXForm.clrBtnBack.ColorIndex;
                    int foreColor = _stockChartXForm.clrBtnFore.ColorIndex;
                    _stockChartXForm.clrBtnBack.SetColor(backColor);
                    _stockChartXForm.clrBtnFore.SetColor(foreColor);
                    if (!_stockChartControl.IsDisposed)
                    {
                        // A Line or Mountain chart type queues a Line save. Any other type queues
                        // an OHLC save. The queued save runs on a later tick.
                        if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                        {
                            saveLineChart = true;
                        }
                        else
                        {
                            saveOHLCChart = true;
                        }
                    }
                }
                catch
                {
                    // On failure the name is still cleared, so a bad file is not retried on every
                    // tick.
                    _stockChartXForm.TemplateFileName = "";
                }
            }

            // The deferred combo positions cboIndex1 and cboIndex2 are applied once and the
            // request is cleared.
            if (changeIndex == true)
            {
                changeIndex = false;
                _stockChartXForm.cboIn.SelectedIndex = cboIndex1;
                _stockChartXForm.cboTimeDuration.SelectedIndex = cboIndex2;
            }

            // The view is created lazily. Because failures are swallowed and _stockChartView stays
            // null, creation is retried on every tick until it succeeds.
            if (_stockChartView == null)
            {                

                try
                {
                    if (!_stockChartControl.IsDisposed)
                    {
                        // Scrip details are resolved from the chart's symbol, then used to fetch
                        // the current quote packet from the data feed by exchange and scrip code.
                        ScripDetails scripDetails = getUMC(_stockChartControl.Symbol);

                        QuotePacket qp = EltaDorApplication.DataFeed.getQuotePacket(scripDetails.Exchange, scripDetails.ScripCode);

                        _stockChartView = new StockChartView(_stockChartXForm, _stockChartControl, "I", scripDetails, qp, Forms.Market.StockChartXForm.SecurityOpenOption.LoadingChart, true);
                    }
                }
                catch
                {
                    // do nothing
                }
            }

        }

        #endregion

        #region Events
                
        /// <summary>
        /// Deletion works on the selection stored in _seriesName and _objectType, and for free text
        /// in _objectName and _objectKey. These fields are set outside this handler.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string seriesName = _seriesName;
                ObjectType objectName = _objectType;
                // A tick-ticker pattern is removed as an object only, and its series is left in
                // place.
                if (objectName == ObjectType.objTypeTickTickerPattern)
                {
                    _stockChartControl.RemoveObject(objectName, seriesName);
                    _stockChartControl.Update();
                }
                else if (objectName == ObjectType.objTypeTickTickerPattern || objectName == ObjectType.objTypeFibonacciRetracement || objectName == ObjectType.objTypeFibonacciFan)
                {
                    // Fibonacci retracement and fan objects are removed together with the series
                    // of the same name, unless the name starts with "I[" or "D[". In that case
                    // nothing is removed but the chart is still refreshed.
                    if (!(seriesName.StartsWith("I[") || seriesName.StartsWith("D[")))
                    {
                        _stockChartControl.RemoveSeries(seriesName);
                        _stockChartControl.RemoveObject(objectName, seriesName);
                    }
                    _stockChartControl.Update();
                }
                else if (objectName == ObjectType.objTypeIndicator)
                {
                    // For an indicator, its entry in the indicator-list menu is removed before its
                    // series.
                    RemovemenuItemIndicatorList(seriesName);
                    _stockChartControl.RemoveSeries(seriesName);
                    _stockChartControl.Update();
                }

                else if (objectName == ObjectType.objTypeCompareSeries)
                {
                    _stockChartControl.RemoveSeries(seriesName);
                    _stockChartControl.Update();
                }
                else if (objectName == ObjectType.objFreeText)
                {
                    // Free text is looked up by _objectName and _objectKey rather than by the
                    // series name.
                    _stockChartControl.RemoveObject(_objectName, _objectKey);
                    _stockChartControl.Update();
                }
                // Delete is hidden after any matched or unmatched type. If removal throws, the
                // catch skips this line and the item stays visible.
                mnuItemDelete.Visible = false;
            }
            catch
            {
            }
        }

        private void mnuToolBar_Click(object sender, EventArgs e)
        {
            // Toggles are dispatched by menu text, so these strings must match the captions used
            // in GetAdvanceContextMenu exactly.
            if (((MenuItem)(sender)).Text.Equals("Indicator ToolBar"))
            {
                // The check mark flips first, and panel visibility then copies it, so the two stay
                // in step. Indicator ToolBar drives pnlToolStrip and Style ToolBar drives
                // pnlFooter.
                _indicatorToolbar.Checked = !_indicatorToolbar.Checked;
                _stockChartXForm.pnlToolStrip.Visible = _indicatorToolbar.Checked;
            }
            else if (((MenuItem)(sender)).Text.Equals("Style ToolBar"))
            {
                _styleToolBar.Checked = !_styleToolBar.Checked;
                _stockChartXForm.pnlFooter.Visible = _styleToolBar.Checked;
            }
        }

        private void mnuItemSaveChart_Click(object sender, EventArgs e)
        {
            SaveChart();
        }

        private void mnuItemPivotPointConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                // Each radio pair is set from configuration so that exactly one button is checked,
                // and then the pivot point panel is shown on top.
                if (ConfigurationService.IsCurrentDayOHLCForPP)
                {
                    _stockChartXForm.rbPDay.Checked = false;
                    _stockChartXForm.rbCDay.Checked = true;
                }
                else
                {
                    _stockChartXForm.rbPDay.Checked = true;
                    _stockChartXForm.rbCDay.Checked = false;
                }
                if (ConfigurationService.IsScaleResizeAsPerPivotPoint)
                {
                    _stockChartXForm.rbPivotPoint.Checked = true;
                    _stockChartXForm.rbChartData.Checked = false;
                }
                else
                {
                    _stockChartXForm.rbPivotPoint.Checked = false;
                    _stockChartXForm.rbChartData.Checked = true;
                }
                _stockChartXForm.pnlPivotPoint.Visible = true;
                _stockChartXForm.pnlPivotPoint.BringToFront();

            }

            catch
            {

            }

        }
        private void mnuItemOpenChart_Click(object sender, EventArgs e)
        {
            OpenSavedChard();
        }

        /// <summary>
        /// Comparison needs the view that chartTimer_Tick creates lazily. Until it exists, this
        /// handler does nothing.
        /// </summary>
        private void mnuItemCompareChart_Click(object sender, EventArgs e)
        {

            if (_stockChartView == null)
            {
                return;
            }
            FilterForm _filterForm = new FilterForm();
            ScripDetails scripDetails = new ScripDetails();
            string optionUmc = string.Empty;
            DialogResult userResponse = _filterForm.ShowDialog();
            if (userResponse == DialogResult.OK)
            {
                // isCompareByFilter and isCompareMultiple are true only while AddScrip runs and
                // are reset right after, so they matter only to code that AddScrip reaches
                // synchronously.
                isCompareByFilter = true;
                _stockChartView.isCompareMultiple = true;
                scripDetails = _filterForm.ScripDetails;
                _stockChartXForm.AddScrip(scripDetails.Exchange, scripDetails.ScripCode, scripDetails.Umc, scripDetails.ShortName, scripDetails.LongName);
                isCompareByFilter = false;
                _stockChartView.isCompareMultiple = false;
            }
            _filterForm.Dispose();
        }


        private void mnuItemSaveTemplate_Click(object sender, EventArgs e)
        {
            // A template may hold at most 5 indicators, and countStudyObjects, kept outside this
            // handler, at most 3 studies. Either limit shows a message and saves nothing.
            int objectCount = _stockChartControl.GetObjectCount(ObjectType.objTypeIndicator);
            if (objectCount > 5)
            {
                FileLogger.ShowInfomartion("Maximum 5 Indicators can be saved in Template.");

                return;
            }
            if (countStudyObjects > 3)
            {
                FileLogger.ShowInfomartion("Maximum 3 Studies can be saved in Template.");
                return;
            }
            // The templates folder is created if it is missing, so the dialog can open in it.
            string foldername = ConfigurationService.GetSavedTemplatesFolder();
            DirectoryInfo dirinfo = new DirectoryInfo(foldername);
            if (!dirinfo.Exists)
            {
                dirinfo.Create();
            }
            SaveFileDialog saveTemplate = new SaveFileDialog();
            saveTemplate.Filter = "Stock Chart Files|*.sct";
            saveTemplate.InitialDirectory = foldername;
            saveTemplate.RestoreDirectory = true;
            if (saveTemplate.ShowDialog() == DialogResult.OK)
            {
                // The extension is stripped at the last dot. SaveFileDialog adds .sct by default,
                // so a dot is expected. For a chart type other than "I", "(EOD)" is appended once,
                // so "mine.sct" becomes the base name "mine(EOD)".
                saveTemplate.FileName = saveTemplate.FileName.Substring(0, saveTemplate.FileName.LastIndexOf('.'));
                if (_chartType != "I" && (!saveTemplate.FileName.Contains("(EOD)")))
                {
                    saveTemplate.FileName += "(EOD)";
                }
                // One base name yields three files: .sct for the general template, .obj for
                // objects and .dat for form settings.
                string filename = saveTemplate.FileName;
                filename += ".sct";
                string objectFile = saveTemplate.FileName + ".obj";
                string fileNameCombo = saveTemplate.FileName + ".dat";
                int comboTime = _stockChartXForm.cboIn.SelectedIndex;
                int comboTimeDuration = _stockChartXForm.cboTimeDuration.SelectedIndex;
                int priceStyle = _stockChartXForm.cboPriceStyle.SelectedIndex;
                int chartType = _stockChartXForm.cboChartType.SelectedIndex;
                int bkcolor = _stockChartXForm.clrBtnBack.ColorIndex;
                int forecolor = _stockChartXForm.clrBtnFore.ColorIndex;
                bool flagVolumeEnable = false;
                // The volume flag is true if any series name contains "volume". The match is
                // case-sensitive.
                for (int index = 0; index < _stockChartControl.SeriesCount; index++)
                {
                    if (_stockChartControl.get_SeriesName(index).Contains("volume"))
                        flagVolumeEnable = true;
                }
                // The .dat line has seven '#'-separated fields: time, duration, price style, chart
                // type, back colour, fore colour, and the volume flag as True or False. An example
                // is "2#0#1#3#5#9#True".
                string writeToFile = comboTime + "#" + comboTimeDuration + "#" + priceStyle + "#" + chartType + "#" + bkcolor + "#" + forecolor + "#" + flagVolumeEnable;
                // StreamWriter overwrites any existing .dat file of the same name. The finally
                // block disposes the writer even if the write throws.
                StreamWriter streamWriter = new StreamWriter(fileNameCombo);
                try
                {

                    streamWriter.WriteLine(writeToFile);
                    streamWriter.Close();
                    streamWriter.Dispose();
                }
                finally
                {
                    if (streamWriter != null)
                    {
                        ((IDisposable)streamWriter).Dispose();
                    }
                }

                // The chart templates are written after the .dat file, so a failure here leaves a
                // .dat without its templates.
                _stockChartControl.SaveGeneralTemplate(filename);
                _stockChartControl.SaveObjectTemplate(objectFile);
            }
            saveTemplate.Dispose();
        }

        /// <summary>
        /// This handler applies the same limits and naming as Save Template. It then writes the
        /// same content a second time to default.sct, default.obj and default.dat in the startup
        /// folder, and default.sct is the file that enables Remove default Template.
        /// </summary>
        private void mnuItemSaveDefaultTemplate_Click(object sender, EventArgs e)
        {
            int objectCount = _stockChartControl.GetObjectCount(ObjectType.objTypeIndicator);
            if (objectCount > 5)
            {
                FileLogger.ShowInfomartion("Maximum 5 Indicators can be saved in Template.");

                return;
            }
            if (countStudyObjects > 3)
            {
                FileLogger.ShowInfomartion("Maximum 3 Studies can be saved in Template.");
                return;
            }
            string foldername = ConfigurationService.GetSavedTemplatesFolder();
            DirectoryInfo dirinfo = new DirectoryInfo(foldername);
            if (!dirinfo.Exists)
            {
                dirinfo.Create();
            }
            SaveFileDialog saveTemplate = new SaveFileDialog();
            saveTemplate.Filter = "Stock Chart Files|*.sct";

            saveTemplate.InitialDirectory = foldername;
            saveTemplate.RestoreDirectory = true;
            if (saveTemplate.ShowDialog() == DialogResult.OK)
            {
                saveTemplate.FileName = saveTemplate.FileName.Substring(0, saveTemplate.FileName.LastIndexOf('.'));
                if (_chartType != "I" && (!saveTemplate.FileName.Contains("(EOD)")))
                {
                    saveTemplate.FileName += "(EOD)";
                }
                string filename = saveTemplate.FileName;
                filename += ".sct";
                string objectFile = saveTemplate.FileName + ".obj";
                string fileNameCombo = saveTemplate.FileName + ".dat";

                // The default file paths are built by simple string concatenation with a backslash
                // onto Application.StartupPath.
                string startPat = System.Windows.Forms.Application.StartupPath + @"\";
                string strdefault = startPat + @"default.sct";
                string objdefault = startPat + @"default.obj";
                string fileNameCombodefault = startPat + @"default.dat";

                int comboTime = _stockChartXForm.cboIn.SelectedIndex;
                int comboTimeDuration = _stockChartXForm.cboTimeDuration.SelectedIndex;
                int priceStyle = _stockChartXForm.cboPriceStyle.SelectedIndex;
                int chartType = _stockChartXForm.cboChartType.SelectedIndex;
                int fivedaydata = _stockChartXForm.cboFiveDayData.SelectedIndex;
                int bkcolor = _stockChartXForm.clrBtnBack.ColorIndex;
                int forecolor = _stockChartXForm.clrBtnFore.ColorIndex;
                bool flagVolumeEnable = false;
                for (int index = 0; index < _stockChartControl.SeriesCount; index++)
                {
                    if (_stockChartControl.get_SeriesName(index).Contains("volume"))
                        flagVolumeEnable = true;
                }
                // Unlike Save Template, this line has an eighth field, the cboFiveDayData index.
                // As a result, .dat readers see both seven-field and eight-field lines.
                string writeToFile = comboTime + "#" + comboTimeDuration + "#" + priceStyle + "#" + chartType + "#" + bkcolor + "#" + forecolor + "#" + flagVolumeEnable + "#" + fivedaydata;
                StreamWriter streamWriter = new StreamWriter(fileNameCombo);
                try
                {

                    streamWriter.WriteLine(writeToFile);
                    streamWriter.Close();
                    streamWriter.Dispose();
                }
                finally
                {
                    if (streamWriter != null)
                    {
                        ((IDisposable)streamWriter).Dispose();
                    }
                }

                _stockChartControl.SaveGeneralTemplate(filename);
                _stockChartControl.SaveObjectTemplate(objectFile);

                // The same settings line is written again to default.dat, and StreamWriter
                // overwrites any earlier default.
                StreamWriter streamWriter1 = new StreamWriter(fileNameCombodefault);
                try
                {

                    streamWriter1.WriteLine(writeToFile);
                    streamWriter1.Close();
                    streamWriter1.Dispose();
                }
                finally
                {
                    if (streamWriter1 != null)
                    {
                        ((IDisposable)streamWriter1).Dispose();
                    }
                }

                // The default templates are produced by saving the chart again rather than by
                // copying the files just written, so both copies reflect the same chart state.
                _stockChartControl.SaveGeneralTemplate(strdefault);
                _stockChartControl.SaveObjectTemplate(objdefault);
            }
            saveTemplate.Dispose();
        }
        #endregion
    }
}
