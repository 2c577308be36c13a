/*
 * Keeps a live intraday chart of price and traded quantity for the scrips shown in one GraphIt
 * window. Packets come in through AddCompleted, Refresh and RefreshMarketPicture; InsertNewRow_New
 * turns each into a row of a per-scrip DataTable in _GraphData, then ResetAxisRange and
 * UpdateChart rebuild the axes and redraw every series from those tables. Plot styling lives in a
 * GraphItPropertiesDTO that is read from a binary file at construction, changed through the
 * properties and manage-scrips dialogs, and written back by FileSerializer. Scrip membership is
 * kept in _scripTable, _scripList and the plot dictionary, which AddScrip, UpdateScripTable and
 * the OHLC menu update together. Feed callbacks, tooltip building and chart rebuilding all take
 * lockObj, and UpdateChart re-posts itself to the chart's UI thread when it is called from
 * elsewhere.
 */
using System;
using System.Collections;
using System.Data;
using Syncfusion.Windows.Forms.Chart;
using System.Drawing.Drawing2D;
using System.Drawing;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EltaDor.Framework;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using Syncfusion.Drawing;
using EltaDor.UI.Utility;
using EltaDor.Framework.Trading;
using System.Collections.Generic;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.CustomControls;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Registers itself with EltaDorApplication.WatchController when constructed and unregisters in
    /// CloseView; in between, the IView refresh members are how ticks reach the chart.
    /// </summary>
    public class GraphView : EltaDor.Framework.Interfaces.IView, EltaDor.Framework.Interfaces.IBaseView
    {
        string strMessageString = "Forms.Controller.GraphView.";

        /// <summary>
        /// Suffix that turns a scrip's display name into the key of its volume plot and the text of
        /// its volume series; GetLTQVisibleCount and SecondaryAxis tell volume plots from price
        /// plots by searching for this substring.
        /// </summary>
        private const string _volumeChart = " [Vol]";

        #region Declarations

        /// <summary>
        /// Maps each display name passed through AddScrip to the scrip code it was added with;
        /// UpdateScripTable reads the code back to unsubscribe a removed scrip. Entries are added
        /// even when the scrip is then refused as a duplicate or over the limit.
        /// </summary>
        Hashtable _scripList = new Hashtable();
        Hashtable _scripAxexMapping = new Hashtable();
        /// <summary>
        /// Names of scrips to drop, created fresh by LoadManageScrips and by unchecking the OHLC
        /// menu, then consumed by UpdateScripTable. It is null until one of those runs, so
        /// UpdateScripTable must not be called earlier.
        /// </summary>
        ArrayList _removedScrips;
        /// <summary>
        /// Holds one DataTable per scrip, named by the upper-cased display name, with Price,
        /// TimeVal and LTQ columns; every redraw walks all of its tables.
        /// </summary>
        DataSet _GraphData;
        /// <summary>
        /// Legend rows with ScripName and IsVisible. Its row count is what AddScrip checks against
        /// _maxScrips and what ShowProperties requires to be non-zero.
        /// </summary>
        DataTable _scripTable;
        ContextMenu _contextMenu = new ContextMenu();
        ChartControl _graphControl;
        bool _isScripModified;
        bool _isIndexGraph;
        /// <summary>
        /// Left edge of the time axis; UpdateAxisRange replaces it with _PreviousMinTime unless a
        /// fixed interval is active.
        /// </summary>
        DateTime _startTime = System.DateTime.Now.AddMinutes(-1);
        /// <summary>
        /// Code portion of an index display name, rebuilt by mnuItemOHLC_Click; AddScrip subscribes
        /// OHLC entries of index graphs with this code instead of the one passed in, so it reflects
        /// the scrip processed most recently.
        /// </summary>
        string indexScripCode = "";
        /// <summary>
        /// Right edge of the time axis, taken from _PreviousMaxTime unless a fixed interval is
        /// active.
        /// </summary>
        DateTime _endTime;
        
        /// <summary>
        /// Shared axis object that SecondaryAxis reconfigures and maps to each visible volume plot;
        /// its title of a single space is what SecondaryAxis later searches for when clearing old
        /// vertical axes.
        /// </summary>
        ChartAxis _yAxsis = new ChartAxis();
        /// <summary>
        /// Price axis: SetAxis places it over the upper half of the plot area, every price series
        /// is bound to it and UpdateAxisRange sets its range, while volume columns use PrimaryYAxis
        /// in the lower part.
        /// </summary>
        ChartAxis _LTPAxis = new ChartAxis();
        /// <summary>
        /// Most recent packet handled by AddCompleted.
        /// </summary>
        EltaDor.DataFeed.QuotePacket _quotePacket;
        /// <summary>
        /// Every packet received through AddCompleted, one entry per distinct packet; the Refresh
        /// methods redraw from these entries and the download menu walks them.
        /// </summary>
        ArrayList _packetList = new ArrayList();
        ChartSeries _chartSeries;
        string _name;
        string _graphPropertyPath = "";
        string _graphDownLoadDataPath = "";
        /// <summary>
        /// Raw lowest and highest price over all visible price tables, recomputed by
        /// ResetAxisRange; UpdateAxisRange rebuilds the price axis only when these differ from
        /// minPrice and maxPrice.
        /// </summary>
        private double _PreviousMinLTP;
        private double _PreviousMaxLTP;
        /// <summary>
        /// Largest volume-axis maximum reached so far; the volume axis only grows until
        /// LoadManageScrips sets this back to zero.
        /// </summary>
        private int _PreviousMaxLTQ;
        /// <summary>
        /// Earliest tick time seen, and latest tick time plus three minutes; DateTime.MinValue
        /// means no tick yet.
        /// </summary>
        private DateTime _PreviousMinTime;
        private DateTime _PreviousMaxTime;
        GraphIt _graphItForm;
        /// <summary>
        /// Serialises the feed entry points, the tooltip handler, UpdateScripTable and the chart
        /// rebuild in UpdateChart, which all touch _GraphData, _packetList and the chart series.
        /// Monitor locks are re-entrant, so UpdateChart can lock it again on the thread that
        /// already holds it.
        /// </summary>
        object lockObj = new object();

        private delegate void SetChartCallBack();
        /// <summary>
        /// Upper limit on legend rows, read from configuration as the constructor's last step;
        /// while it is still 0, AddScrip accepts nothing.
        /// </summary>
        int _maxScrips = 0;

        /// <summary>
        /// True while OHLC entries are shown; AddScrip subscribes nothing new while it is set.
        /// </summary>
        bool _isOhlcChecked;
        /// <summary>
        /// Set from chkPercentage; DrawPriceData then plots percent change from each series' first
        /// price and UpdateAxisRange uses a fixed percent axis.
        /// </summary>
        bool _isPercentageChart;
        /// <summary>
        /// True while a user-chosen time window is in force; UpdateAxisRange then leaves _startTime
        /// and _endTime alone instead of following the tick times.
        /// </summary>
        bool _isFixedIntervalGraph;
        bool _isAutoScroll;

        /// <summary>
        /// Plot and layout settings; most drawing methods read it without a null check, so it has
        /// to be loaded before the first draw.
        /// </summary>
        GraphItPropertiesDTO _graphPrts;
        ScripDetails _scripDetails;

        /// <summary>
        /// Price bounds the price axis was last built from; UpdateAxisRange replaces them with the
        /// rounded axis limits once it has used them.
        /// </summary>
        private double maxPrice;
        private double minPrice;

        #endregion

        #region Properties

        /// <summary>
        /// To show whether the graph is index or not
        /// </summary>
        public bool IsIndexGraph
        {
            // Read by SecondaryAxis, which titles the price axis Index instead of Price when this
            // is set.
            set { this._isIndexGraph = value; }
        }

        /// <summary>
        /// Properties of the graphit
        /// </summary>
        public GraphItPropertiesDTO GraphProperties
        {
            get { return this._graphPrts; }
            set { this._graphPrts = value; }
        }

        /// <summary>
        /// This method return the unique name of the view
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes an instance 
        /// </summary>
        /// <param name="graphItForm"></param>
        /// <param name="chartControl1"></param>
        public GraphView(GraphIt graphItForm, ChartControl chartControl1)
        {
            // Both paths come from configuration: one names the binary settings file, the other
            // the folder prefix for downloaded tick files.
            _graphPropertyPath = ConfigurationService.GetGraphPropertiesPath();
            _graphDownLoadDataPath = ConfigurationService.GetGraphDownLoadDataPath();
            // The view is registered before its tables and chart are prepared; InsertNewRow_New
            // recreates _scripTable and _GraphData if they are missing when a tick arrives.
            EltaDorApplication.WatchController.AddView(this);
            this._GraphData = new DataSet();
            CreateTableStructure();
            CreateScripTable();
            this._graphControl = chartControl1;
            this._graphControl.BringToFront();
            this._graphItForm = graphItForm;
            _startTime.AddSeconds(-30);
            // Settings must be loaded before SetGraphGeneralSettings and any drawing, because
            // those read _graphPrts directly.
            GetDefaultProperties();
            InitializeControlSettings();
            InitializeChart();
            GetContextMenu();
            RegisterEvents();
            SetGraphGeneralSettings();
            // Until this line _maxScrips is 0, so any AddScrip call made earlier is refused by the
            // row limit.
            _maxScrips = Convert.ToInt32(ConfigurationService.GetMaxGraphitScrips());
        }

        /// <summary>
        /// To Register all events for GraphIt
        /// </summary>
        private void RegisterEvents()
        {
            // Wires the toolbar buttons and check boxes of the owning form, and the chart's mouse
            // events, to this controller.
            this._graphItForm.btnZoom.Click += new EventHandler(btnZoom_Click);
            this._graphItForm.btnManage.Click += new EventHandler(btnManage_Click);
            this._graphControl.MouseUp += new MouseEventHandler(_graphControl_MouseUp);
            this._graphItForm.chkPercentage.CheckedChanged += new EventHandler(chkPercentage_CheckedChanged);
            this._graphItForm.chkFixedInterval.CheckedChanged += new EventHandler(chkFixedInterval_CheckedChanged);
            this._graphItForm.btnProperties.Click += new EventHandler(btnProperties_Click);
            this._graphItForm.btnFitToSize.Click += new EventHandler(btnFitToSize_Click);
            this._graphItForm.chkAutoScroll.Click += new EventHandler(chkAutoScroll_Click);
            this._graphControl.ChartRegionMouseDown += new ChartRegionMouseEventHandler(_graphControl_ChartRegionMouseDown);
        }

        /// <summary>
        /// Mouse up event on chart area to check for zooming of the graph
        /// </summary>
        void _graphControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Zooming is one-shot: btnZoom_Click turns X zooming on and releasing the left button
            // turns it off again, so each zoom needs another click on the button.
            if (e.Button.Equals(MouseButtons.Left))
            {
                this._graphControl.EnableXZooming = false;
            }
        }

        /// <summary>
        /// Click event of zoom button
        /// </summary>
        void btnZoom_Click(object sender, EventArgs e)
        {
            // Only the time axis is zoomable; the price and volume axes keep the ranges
            // UpdateAxisRange sets.
            this._graphControl.EnableXZooming = true;
            this._graphControl.EnableYZooming = false;
        }

        /// <summary>
        /// Click event of manage button
        /// </summary>
        void btnManage_Click(object sender, EventArgs e)
        {
            try
            {
                LoadManageScrips();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnManage_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Click event of properties button
        /// </summary>
        void btnProperties_Click(object sender, EventArgs e)
        {
            ShowProperties();
        }

        /// <summary>
        /// Checked change event of fixed interval toggle
        /// </summary>
        void chkFixedInterval_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the box opens the range dialog; unchecking returns the X axis to
                // following the tick times.
                if (this._graphItForm.chkFixedInterval.Checked)
                {
                    FixedIntervalRange range = new FixedIntervalRange();
                    range.ShowInTaskbar = false;
                    range.ShowDialog();
                    if (range.DialogResult == DialogResult.OK)
                    {
                        _isFixedIntervalGraph = true;
                        // A range whose start is not before its end is ignored, but the flag stays
                        // set, so the previous _startTime and _endTime stay frozen.
                        if (range.StartDate < range.EndDate)
                        {
                            _startTime = range.StartDate;
                            _endTime = range.EndDate;
                        }
                    }
                    else
                    {
                        // Setting Checked here raises CheckedChanged again, which runs the else
                        // branch below and its UpdateChart before this call continues to its own
                        // UpdateChart.
                        this._graphItForm.chkFixedInterval.Checked = false;
                    }
                }
                else
                {
                    _isFixedIntervalGraph = false;
                }

                // Redraws straight away so the new time window, or the return to automatic limits,
                // is visible without waiting for a tick.
                UpdateChart();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkFixedInterval_CheckedChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// click event of fittosize button
        /// </summary>
        void btnFitToSize_Click(object sender, EventArgs e)
        {
            try
            {
                // Only clears the fixed-interval flag when its box is unchecked, and redraws
                // nothing itself; the next UpdateChart applies the automatic time window.
                if (!this._graphItForm.chkFixedInterval.Checked)
                {
                    _isFixedIntervalGraph = false;
                }
               
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnFitToSize_Click" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Checked change event of Percentage toggle
        /// </summary>
        void chkPercentage_CheckedChanged(object sender, EventArgs e)
        {
            // The redraw recalculates every price point from the stored raw prices, so switching
            // back and forth loses no data.
            if (this._graphItForm.chkPercentage.Checked)
            {
                _isPercentageChart = true;
            }
            else
            {
                _isPercentageChart = false;
            }

            UpdateChart();
        }

        /// <summary>
        /// Click event for auto scroll button
        /// </summary>
        void chkAutoScroll_Click(object sender, EventArgs e)
        {
            try
            {
                _isAutoScroll = this._graphItForm.chkAutoScroll.Checked;
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkAutoScroll_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds the tooltip for the region under the mouse when a button is pressed on the chart:
        /// the time and value at the press, then one line per series.
        /// </summary>
        void _graphControl_ChartRegionMouseDown(object sender, ChartRegionMouseEventArgs e)
        {
            // Tooltips are only built once the first table in _GraphData has rows; before that,
            // pressing on the chart does nothing.
            if (this._GraphData.Tables.Count > 0 && this._GraphData.Tables[0].Rows.Count > 0)
            {
                bool lockTaken = false;
                try
                {
                    // Taken so the series being read cannot be cleared and rebuilt by UpdateChart
                    // while the tooltip text is assembled.
                    Monitor.Enter(lockObj, ref lockTaken);

                    if ((this._graphControl != null) && !this._graphControl.IsDisposed)
                    {
                        // Converts the mouse pixel to axis values; when the press lands on a drawn
                        // point and the conversion gives null, that point itself is used instead.
                        ChartPoint point = this._graphControl.ChartArea.GetValueByPoint(e.Point);
                        if (e.Region.IsChartPoint && point == null)
                        {
                            point = _graphControl.Series[e.Region.SeriesIndex].Points[e.Region.PointIndex];
                        }
                        // Gives each series' value at or left of the cursor, keyed by series text.
                        Hashtable hash = this.GetClosestChartPoints(e.Point);

                        // Tool Tip content
                        string toolTipText =
                            "Time         = " + point.DateX.ToString("r") +
                            "\nValue              = " + point.YValues[0];
                        // Hashtable enumeration does not follow insertion order, so the series
                        // lines can appear in any order.
                        foreach (DictionaryEntry de in hash)
                        {
                            toolTipText = toolTipText + "\n" + de.Key + " = " + de.Value;
                        }
                        e.Region.ToolTip = toolTipText;
                    }
                }
                finally
                {   
                    if (lockTaken)
                    {
                        Monitor.Exit(lockObj);
                    }
                }       
            }
        }

        #endregion

        #region IView Members

        public ContextMenuStrip ContextMenu
        {
            get { return null; }
        }

        public ArrayList AvailableColumns
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public ArrayList SelectedColumns
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public EltaDor.Framework.Services.ColumnProfile ViewColumnProfile
        {
            get { return null; }
        }

        /// <summary>
        /// A graph has no selected row.
        /// </summary>
        public object GetSelectedItem()
        {
            return null;
        }

        public EltaDor.DataFeed.IPacket GetSelectedPacket()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region Refresh Methods

        /// <summary>
        /// New method to insert a new row id data table
        /// </summary>
        /// <param name="qP"> QuotePacket</param>
        public void AddCompleted(EltaDor.DataFeed.IPacket qP)
        {
            int index;
            bool lockTaken = false;
            try
            {
                // Held across InsertNewRow_New and its redraw, so a packet is fully added before
                // another entry point or the tooltip handler reads the tables.
                Monitor.Enter(lockObj, ref lockTaken);

                if ((this._graphControl != null) && !this._graphControl.IsDisposed)
                {
                    // A packet already in the list is replaced in place, keeping one entry per
                    // packet; a new one is appended so the Refresh methods and the download menu
                    // can find it later.
                    index = this._packetList.IndexOf(qP);
                    if (index >= 0)
                    {
                        this._packetList[index] = qP;
                        this._quotePacket = this._packetList[index] as EltaDor.DataFeed.QuotePacket;
                    }
                    else
                    {
                        this._packetList.Add(qP);
                        this._quotePacket = qP as EltaDor.DataFeed.QuotePacket;
                    }
                    // Packets that are not QuotePacket instances are still kept in the list but
                    // add no row.
                    if (this._quotePacket != null)
                    {
                        this.InsertNewRow_New(this._quotePacket);
                    }
                }
            }
            finally
            {   
                if (lockTaken)
                {
                    Monitor.Exit(lockObj);
                }
            }       
        }

        /// <summary>
        /// Method is invoked by the quote handler when a packet arrives
        /// </summary>
        /// <param name="sourceNumber">Source number for the quote packet</param>
        /// <param name="exchange">Exchange Code</param>
        /// <param name="shortName">Script Short Name</param>
        /// <param name="Umc">Scrip Umc</param>
        /// <param name="dataPacket">Quote Packet object</param>
        public void Refresh(int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            int index;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockObj, ref lockTaken);
                if ((this._graphControl != null) && !this._graphControl.IsDisposed)
                {
                    // Futures keys carry the delimiter and sID after the scrip code, so the key
                    // built here must match the one the stored packet answers to.
                    if (Futures)
                    {
                        scripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                    }
                    // Looks up the stored packet with a key of the form exchange!scripCode; when
                    // nothing matches, the tick is dropped. The dataPacket argument is not read:
                    // the row is taken from the stored packet.
                    index = this._packetList.IndexOf(exchange + "!" + scripCode);
                    if (index >= 0)
                    {
                        this.InsertNewRow_New(this._packetList[index] as EltaDor.DataFeed.QuotePacket);
                    }
                }
            }
            finally
            {   
                if (lockTaken)
                {
                    Monitor.Exit(lockObj);
                }
            }       
        }

        /// <summary>
        /// Method is invoked by the quote handler when a packet arrives
        /// </summary>
        /// <param name="sourceNumber">Source number for the quote packet</param>
        /// <param name="exchange">Exchange Code</param>
        /// <param name="shortName">Script Short Name</param>
        /// <param name="Umc">Scrip Umc</param>
        /// <param name="dataPacket">Quote Packet object</param>
        public void RefreshMarketPicture(int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            int index;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockObj, ref lockTaken);
                if ((this._graphControl != null) && !this._graphControl.IsDisposed)
                {
                    if (Futures)
                    {
                        scripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                    }
                    // Same lookup and redraw as Refresh; the market-picture notification adds a
                    // row exactly like a plain quote.
                    index = this._packetList.IndexOf(exchange + "!" + scripCode);
                    if (index >= 0)
                    {
                        this.InsertNewRow_New(this._packetList[index] as EltaDor.DataFeed.QuotePacket);
                    }
                }
            }
            finally
            {   
                if (lockTaken)
                {
                    Monitor.Exit(lockObj);
                }
            }       
        }

        #endregion

        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            try
            {
                // The display name built below must come out identical to the one InsertNewRow_New
                // builds for the same scrip, since the tick's table is later matched by name to
                // the plot areas created here.
                string scripName = string.Empty;
                if (!string.IsNullOrEmpty(Umc))
                {
                    // Index graphs and equities use source, Umc and code; other instruments use
                    // source, Umc, instrument name, short name and expiry day, month and year.
                    if (!this._graphItForm.IsScrip)
                    {
                        scripName = sourceName + " " + Umc + " " + scripCode;
                    }
                    else
                    {
                        ExternalFields scripFields = LookUpService.GetLookUpValue(sourceName, Umc, shortName, string.Empty, true);
                        string instType = scripFields.GetFieldValue("InstrumentGroup").ToString();
                        if (instType.Equals("E"))
                        {
                            scripName = sourceName + " " + Umc + " " + scripCode;
                        }
                        else
                        {
                            string instName = scripFields.GetFieldValue("InstrumentName").ToString();
                            DateTime expiryDate = Convert.ToDateTime(scripFields.GetFieldValue("ExpiryDate"));
                            // The RFC 1123 pattern starts with a three-letter day, a comma and a
                            // space, so characters 5 to 16 are the two-digit day, month
                            // abbreviation and four-digit year followed by a space; ToUpper and
                            // Trim normalise that.
                            string expiryDetDateTime = expiryDate.ToString("r");
                            string expirydetdate = expiryDetDateTime.Substring(5, 12).ToUpper();
                            string shortname = scripFields.GetFieldValue("ShortName").ToString();
                            scripName = sourceName + " " + Umc + " " + instName + " " + shortname + " " + expirydetdate.Trim();

                        }
                    }
                    // Recorded before the duplicate and limit checks, so a refused scrip still
                    // leaves an entry here.
                    if (!this._scripList.ContainsKey(scripName))
                    {
                        this._scripList.Add(scripName, scripCode);
                    }
                    if (this._scripTable == null)
                    {
                        this.CreateScripTable();
                    }
                    // A scrip is added only if its display name is new and the legend has fewer
                    // than _maxScrips rows; otherwise the call returns without subscribing.
                    if (!IsScripAlreadyAddded(scripName) && _scripTable.Rows.Count < _maxScrips)
                    {
                        // mnuItemOHLC_Click sets _isOhlcChecked only after its own AddScrip calls,
                        // so the OHLC entries it creates still pass this test.
                        if (!this._isOhlcChecked)
                        {
                            // OHLC entries subscribe the underlying code: index graphs reuse
                            // indexScripCode, other graphs cut the code at its first space so "ABC
                            // OHLC" subscribes "ABC". The display name keeps the OHLC suffix,
                            // giving the entry its own legend row and plot areas.
                            if (scripCode.Contains("OHLC"))
                            {
                                if (!_graphItForm.IsScrip)
                                {
                                    scripCode = indexScripCode;
                                }
                                else
                                {
                                    int index = scripCode.IndexOf(" ");
                                    if (index > -1)
                                    {
                                        scripCode = scripCode.Substring(0, index);
                                    }
                                }
                            }
                            // Subscription happens before the legend row exists; from here on,
                            // ticks for this code can reach AddCompleted.
                            EltaDorApplication.WatchController.AddScrip(this, sourceName, scripCode, Umc, shortName, longName);
                            DataRow scripRow = this._scripTable.NewRow();
                            scripRow["ScripName"] = scripName;
                            scripRow["IsVisible"] = true;
                            this._scripTable.Rows.Add(scripRow);

                            // Each scrip gets two plot areas, one for price and one for volume,
                            // keyed by display name and by display name plus the volume suffix.
                            _graphPrts.AddPlotArea(scripName, false);
                            _graphPrts.AddPlotArea(scripName + _volumeChart, true);
                            // A Default plot saved by FileSerializer is handed to the first scrip
                            // added and then removed, so only that scrip inherits the saved style;
                            // later scrips keep whatever AddPlotArea created.
                            if (_graphPrts.Plots.ContainsKey("Default"))
                            {
                                _graphPrts.Plots[scripName] = _graphPrts.Plots["Default"];
                                _graphPrts.Plots.Remove("Default");
                            }

                            if (_graphPrts.Plots.ContainsKey("Default" + _volumeChart))
                            {
                                _graphPrts.Plots[scripName + _volumeChart] = _graphPrts.Plots["Default" + _volumeChart];
                                _graphPrts.Plots.Remove("Default" + _volumeChart);
                            }

                            // Refreshes the legend label so the new name appears before any tick
                            // for it arrives.
                            UpdateLegend();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed lookup or expiry conversion is logged and the scrip is not added; an
                // entry already placed in _scripList stays.
                FileLogger.logMessage("AddScrip " + ex.Message + " : " + ex.StackTrace);
            }
        }

        public void AddScrip(EltaDor.DataFeed.IPacket iPacket)
        {
        }

        public void RemoveScrip(string sourceName, string umc)
        {
            // Only unsubscribes; the legend row, data table and plot areas are handled by
            // UpdateScripTable.
            EltaDorApplication.WatchController.RemoveScrip(this, sourceName, umc);
        }

        #region Clear Methods

        public void CloseView()
        {   
            this._quotePacket = null;
            // Unregisters first so no further ticks are delivered while the references are
            // cleared.
            EltaDorApplication.WatchController.RemoveView(this);
            this.ClearData();
        }

        public void ClearData()
        {
            // Drops references to the legend and data tables, download details, settings and last
            // packet.
            if (this._scripTable != null)
            {
                this._scripTable = null;
            }
            if (this._GraphData != null)
            {
                this._GraphData = null;
            }
            if (this._scripDetails != null)
            {
                this._scripDetails = null;
            }
            if (this._graphPrts != null)
            {
                this._graphPrts = null;
            }
            if (this._quotePacket != null)
            {
                this._quotePacket = null;
            }
        }

        #endregion

        public void AddCompletedBatch(EltaDor.DataFeed.QuotePacket[] qP)
        {   
        }

        public void AddScrips(string[][] mapKeys)
        {   
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// To create table structure for Graph Data table object
        /// </summary>
        /// <returns></returns>
        private DataTable CreateTableStructure()
        {
            // Returns a new, unnamed table on each call; callers name or fill it. Price and LTQ
            // are doubles, so strings stored into them are converted by the DataRow setter, and
            // text that will not convert throws ArgumentException.
            DataTable tblTradeData = new DataTable();
            tblTradeData.Columns.Add(new DataColumn("Price", typeof(double)));
            tblTradeData.Columns.Add(new DataColumn("TimeVal", typeof(DateTime)));
            tblTradeData.Columns.Add(new DataColumn("LTQ", typeof(double)));
            return tblTradeData;
        }

        /// <summary>
        /// To create Scrip table for legends
        /// </summary>
        private void CreateScripTable()
        {
            try
            {
                // Replaces any existing legend table outright; it is called at construction and
                // when the field is null.
                this._scripTable = new DataTable();
                this._scripTable.Columns.Add(new DataColumn("ScripName", typeof(string)));
                this._scripTable.Columns.Add(new DataColumn("IsVisible", typeof(bool)));
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("CreateScripTable " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Initializing the graph control, assiging the palette colors, Label Properties, Axis properties.
        /// </summary>
        private void InitializeControlSettings()
        {   
                // Sets the base font, a three-colour custom palette, the legend position and
                // partial-label hiding; DrawPriceData may later replace the palette colours for
                // baseline plots.
                this._graphControl.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                Color[] curColors = new Color[3];
                curColors[0] = Color.FromArgb(41, 65, 125);
                curColors[1] = Color.FromArgb(255, 110, 2);
                curColors[2] = Color.FromArgb(185, 186, 66, 30);
                this._graphControl.Palette = ChartColorPalette.Custom;
                this._graphControl.Model.ColorModel.CustomColors = curColors;
                this._graphControl.Palette = ChartColorPalette.Custom;
                this._graphControl.LegendPosition = ChartDock.Bottom;
                this._graphControl.HidePartialLabels = true;
                // The origin date is set again in InitializeChart and in every SetAxis call.
                this._graphControl.PrimaryXAxis.OriginDate = DateTime.Now;
        }

        /// <summary>
        /// Return true if scrip is already added
        /// </summary>
        private bool IsScripAlreadyAddded(string scripName)
        {
            try
            {
                if ((this._scripTable != null) && (this._scripTable.Rows != null) && (this._scripTable.Rows.Count > 0))
                {
                    // Single quotes are doubled so any name forms a valid filter literal: a name
                    // A'B becomes ScripName ='A''B'.
                    DataRow[] rows = this._scripTable.Select("ScripName" + " ='" + scripName.Replace("'", "''") + "'");
                    if (rows.Length > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is logged and the method reports false, so the scrip is treated as not
                // yet added.
                FileLogger.logMessage("IsScripAlreadyAddded " + ex.Message + " : " + ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// To Insert new Quote Packet to table and refresh graph
        /// </summary>
        /// <param name="qp">Quote Packet</param>
        private void InsertNewRow_New(EltaDor.DataFeed.QuotePacket qp)
        {
            try
            {
               
                    // Runs with lockObj held by the calling entry point.
                    if ((this._graphControl != null) && !this._graphControl.IsDisposed)
                    {
                        string ScripName = "";
                        string url = string.Empty;
                        // Stays false unless a new table is added below; UpdateChart rebuilds the
                        // secondary axes only when it is true.
                        this._isScripModified = false;
                        if (!this._graphItForm.IsScrip)
                        {
                            ScripName = qp.SourceName + " " + qp.Umc + " " + qp.ScripCode;
                        }
                        else
                        {
                            ExternalFields scripFields = LookUpService.GetLookUpValue(qp.SourceName, qp.Umc, qp.ShortName, string.Empty, true);
                            string instType = scripFields.GetFieldValue("InstrumentGroup").ToString();
                            if (instType.Equals("E"))
                            {
                                ScripName = qp.SourceName + " " + qp.Umc + " " + qp.ScripCode;
                            }
                            else
                            {
                                string instName = scripFields.GetFieldValue("InstrumentName").ToString();
                                DateTime expiryDate = Convert.ToDateTime(scripFields.GetFieldValue("ExpiryDate"));
                                string expiryDetDateTime = expiryDate.ToString("r");
                                string expirydetdate = expiryDetDateTime.Substring(5, 12).ToUpper();
                                string shortname = scripFields.GetFieldValue("ShortName").ToString();
                                ScripName = qp.SourceName + " " + qp.Umc + " " + instName + " " + shortname + " " + expirydetdate.Trim();
                            }
                        }

                        // This empty table is replaced in both branches below.
                        DataTable tblTradeData = new DataTable();
                        bool tableAlreadyAdded = false;

                        if (this._scripTable == null)
                            this.CreateScripTable();

                        if (this._GraphData == null)
                            this._GraphData = new DataSet();

                        // Tables are named by the upper-cased display name, so one scrip's ticks
                        // accumulate in one table.
                        if (this._GraphData.Tables.Contains(ScripName.Trim().ToUpper()))
                        {
                            tblTradeData = this._GraphData.Tables[ScripName.ToUpper()];
                            tableAlreadyAdded = true;
                        }
                        else
                        {
                            tblTradeData = this.CreateTableStructure();
                            // Codes containing ~ are cut at the first colon for the file name:
                            // AB~1:2 gives AB~1. mnuItemDownLoad_Click trims codes the same way
                            // before writing, so both sides name the same file.
                            if (qp.ScripCode.Contains("~"))
                            {
                                url = qp.ScripCode.Substring(0, qp.ScripCode.IndexOf(':'));
                            }
                            else
                            {
                                url = qp.ScripCode;
                            }
                            // The file name is source name, code, today's date as day, month
                            // abbreviation and year, then .txt, so only today's download is
                            // loaded, and only when the table is first created.
                            string fileName = qp.SourceName + url;
                            DateTime systemDate = DateTime.Now;
                            string systemDetDateTime = systemDate.ToString("r");
                            string strDate = systemDetDateTime.Substring(5, 12);
                            fileName = fileName + strDate.Trim() + ".txt";//"30 APR 2007"
                            // The file is looked for directly under _graphDownLoadDataPath, while
                            // WriteToTextFile writes into the folder before its last backslash;
                            // the two agree when the configured path ends with a backslash.
                            if (File.Exists(this._graphDownLoadDataPath + fileName))
                            {
                                // strDate is passed untrimmed, so its trailing space separates the
                                // date from the time LoadGraphData appends.
                                tblTradeData = LoadGraphData(fileName, strDate);
                            }
                            // Named even when no file exists, so the table is found by name on the
                            // next tick.
                            tblTradeData.TableName = ScripName.ToUpper();
                        }

                        if (tblTradeData != null)
                        {
                            DataRow newRow = tblTradeData.NewRow();
                            // A missing quantity is stored as 0, so live rows never hold DBNull in
                            // LTQ and the Max and Min computations in UpdateAxisRange have a
                            // value.
                            if (!string.IsNullOrEmpty(qp.getFieldValue("LTQ")))
                            {
                                newRow["LTQ"] = qp.getFieldValue("LTQ");
                            }
                            else
                            {
                                newRow["LTQ"] = "0";
                            }
                            if (!string.IsNullOrEmpty(qp.getFieldValue("LTP")))
                            {
                                newRow["Price"] = qp.getFieldValue("LTP");
                            }
                            // The time bounds are updated even for a tick without LTP, whose row
                            // is not added below.
                            if (!string.IsNullOrEmpty(qp.DateStamp))
                            {
                                // The stamp must match HH:mm:ss dd/MM/yyyy exactly; anything else
                                // throws FormatException, which the last catch logs, dropping the
                                // tick.
                                DateTime currentDate = DateTime.ParseExact(qp.DateStamp, "HH:mm:ss dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None);
                                // Rebuilding from the time alone gives today's date with that
                                // time, matching how LoadGraphData stores downloaded rows, so
                                // history and live ticks share one day on the axis: 14:05:09 on
                                // any date becomes today at 14:05:09.
                                currentDate = Convert.ToDateTime(currentDate.Hour + ":" + currentDate.Minute + ":" + currentDate.Second);
                                // The upper bound is kept three minutes past the newest tick to
                                // leave room on the right; a tick at 10:00:00 moves
                                // _PreviousMaxTime to 10:03:00 unless it is already later.
                                DateTime futureDate = currentDate.AddMinutes(3);
                                newRow["TimeVal"] = currentDate;

                                if (_PreviousMaxTime < futureDate)
                                {
                                    _PreviousMaxTime = futureDate;
                                }

                                // Nothing compares smaller than DateTime.MinValue, so this never
                                // fires on the first tick; the check below seeds the minimum
                                // instead.
                                if (_PreviousMinTime > currentDate)
                                {
                                    _PreviousMinTime = currentDate;
                                }

                                if (_PreviousMinTime == DateTime.MinValue)
                                {
                                    _PreviousMinTime = currentDate;
                                }
                            }
                            // Rows are added only with a price, which keeps Price non-null in
                            // every stored row for ResetAxisRange and DrawPriceData.
                            if (!string.IsNullOrEmpty(qp.getFieldValue("LTP")))
                            {
                                tblTradeData.Rows.Add(newRow);
                            }
                        }

                        // The new table goes into the DataSet after its first row is in it, and
                        // marks the scrip set as changed so UpdateChart rebuilds the axes.
                        if (!tableAlreadyAdded)
                        {
                            this._GraphData.Tables.Add(tblTradeData);
                            this._isScripModified = true;
                        }

                        // Order matters: UpdateAxisRange, run inside UpdateChart, compares the
                        // bounds ResetAxisRange has just computed with the ones the axis was built
                        // from.
                        this.ResetAxisRange();
                        this.UpdateChart();

                    }
                
            }
            catch (OverflowException ex)
            {
                // Any failure is logged and the tick is dropped; the caller's finally block still
                // releases lockObj.
                FileLogger.logMessage("InsertNewRow_New " + ex.Message + " : " + ex.StackTrace);

            }
            catch (ArgumentException ex)
            {
                FileLogger.logMessage("InsertNewRow_New" + ex.Message + " : " + ex.StackTrace);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("InsertNewRow_New" + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Per-point style handler attached to price series in DrawPriceData; it looks up the
        /// series' plot settings by series text and does nothing for a series without a plot entry.
        /// </summary>
        protected void ChartControlSeries_PrepareStyle1(object sender, ChartPrepareStyleInfoEventArgs args)
        {
            try
            {
                ChartSeries curChartSeries = sender as ChartSeries;

                if (null != curChartSeries)
                {
                    if (this._graphPrts.Plots.ContainsKey(curChartSeries.Text))
                    {
                        var plotProperty = this._graphPrts.Plots[curChartSeries.Text];

                        if (null != curChartSeries)
                        {

                            curChartSeries.EnableStyles = true;
                            args.Style.Border.DashStyle = plotProperty.PlotStyle;
                            args.Handled = true;
                            // The value is formatted as currency in the current culture, but
                            // DisplayText is false so the text is not drawn.
                            args.Style.Text = string.Format("{0:C}", curChartSeries.Points[args.Index].YValues[0]);

                            args.Style.DisplayText = false;

                            // Point markers take shape and colour from the plot settings, with a
                            // fixed 5 by 5 size.
                            args.Style.Symbol.Shape = plotProperty.PointStyle;
                            args.Style.Symbol.Color = plotProperty.PointCol;
                            args.Style.PointWidth = 1;
                            args.Style.Symbol.Size = new Size(5, 5);

                            // Line colouring covers every point except the last, because the
                            // comparison reads the next point; the last point keeps the series'
                            // default interior.
                            if (plotProperty.ChartType == ChartSeriesType.Line
                                && args.Index < curChartSeries.Points.Count - 1)
                            {
                                args.Style.Interior = new BrushInfo(
                                    plotProperty.LineCol);

                                // With trend colouring on, each point is coloured by the move to
                                // the next one: 100 then 101 gives UpTrendCol, 101 then 99
                                // DownTrendCol, equal prices LineCol.
                                if (plotProperty.ShowTrendCol)
                                {
                                    if (curChartSeries.Points[args.Index].YValues[0]
                                            == curChartSeries.Points[args.Index + 1].YValues[0])
                                    {
                                        args.Style.Interior = new BrushInfo(
                                            plotProperty.LineCol);
                                    }
                                    else if (curChartSeries.Points[args.Index].YValues[0]
                                            < curChartSeries.Points[args.Index + 1].YValues[0])
                                    {
                                        args.Style.Interior = new BrushInfo(
                                           plotProperty.UpTrendCol);
                                    }
                                    else
                                    {
                                        args.Style.Interior = new BrushInfo(
                                           plotProperty.DownTrendCol);
                                    }
                                }

                                // Line thickness is applied only to line-type points that receive
                                // colouring.
                                args.Style.Border.Width = plotProperty.LineThickeness;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("ChartControlSeries_PrepareStyle1" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Recomputes raw price extremes over the visible price tables; tables with no plot entry
        /// or a hidden plot are skipped.
        /// </summary>
        private void ResetAxisRange()
        {
            // Zero means unset for the minimum: prices 105, 98, 110 give minimum 105 then 98 and
            // maximum 110. Once the minimum reaches 0, the next price replaces it.
            _PreviousMaxLTP = _PreviousMinLTP = 0;

            foreach (DataTable chartTable in this._GraphData.Tables)
            {
                if (this._graphPrts.Plots.ContainsKey(chartTable.TableName)
                    && !this._graphPrts.Plots[chartTable.TableName].Hide)
                {
                    foreach (DataRow row in chartTable.Rows)
                    {
                        // Every stored row has a Price, since both InsertNewRow_New and
                        // LoadGraphData add rows only when a price is present.
                        double LTP = Convert.ToDouble(row["Price"]);
                        if (this._PreviousMaxLTP < LTP)
                            this._PreviousMaxLTP = LTP;
                        if (this._PreviousMinLTP > LTP)
                            this._PreviousMinLTP = LTP;
                        if (this._PreviousMinLTP == 0)
                            this._PreviousMinLTP = LTP;
                    }
                }
            }
        }

        /// <summary>
        /// Applies legend, toolbar, colour and font settings to the owning form and chart, then
        /// shifts the chart so the legend strip keeps room for its label.
        /// </summary>
        private void SetGraphGeneralSettings()
        {
            try
            {
                    // Height is read before the font change and again after it; when the label
                    // grows by 6 pixels, the chart shrinks by 6 and moves down by 6 and the legend
                    // panel grows by 6, and the reverse happens when it shrinks.
                    int LegendHeight = this._graphItForm.lblScripName.Height;
                    this._graphItForm.lblScripName.Visible = this._graphPrts.Legends;
                    this._graphItForm.pnlToolbar.Visible = this._graphPrts.ToolBar;
                    this._graphControl.BackInterior = new BrushInfo(Syncfusion.Drawing.GradientStyle.None,
                        this._graphPrts.BackGroundCol, this._graphPrts.BackGroundCol);
                    this._graphControl.ChartArea.BackInterior = new BrushInfo(Syncfusion.Drawing.GradientStyle.None,
                        this._graphPrts.BackGroundCol, this._graphPrts.BackGroundCol);

                    this._graphItForm.lblScripName.ForeColor = this._graphPrts.LegendsCol;
                    this._graphItForm.lblScripName.BackColor = this._graphPrts.LegendsBarCol;
                    this._graphItForm.BackColor = this._graphPrts.BackGroundCol;
                    // Without legends the panel takes the background colour, so it blends into the
                    // chart.
                    if (this._graphPrts.Legends)
                    {
                        this._graphItForm.pnlLegend.BackColor = this._graphPrts.LegendsBarCol;
                        this._graphControl.BackColor = this._graphPrts.BackGroundCol;
                    }
                    else
                    {
                        this._graphItForm.pnlLegend.BackColor = this._graphPrts.BackGroundCol;
                        this._graphControl.BackColor = this._graphPrts.BackGroundCol;
                    }
                    // Font size is given in pixels, not points.
                    this._graphItForm.lblScripName.Font = new Font(this._graphPrts.LegendsFontName, this._graphPrts.LegendsFontSize, GraphicsUnit.Pixel);

                    int newLegendHeight = this._graphItForm.lblScripName.Height;

                    if (LegendHeight < newLegendHeight)
                    {
                        int diff = newLegendHeight - LegendHeight;
                        this._graphControl.Height -= diff;
                        this._graphControl.Top += diff;
                        this._graphItForm.pnlLegend.Height += diff;
                    }
                    else
                    {
                        int diff = LegendHeight - newLegendHeight;
                        this._graphControl.Height += diff;
                        this._graphControl.Top -= diff;
                        this._graphItForm.pnlLegend.Height -= diff;
                    }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("SetGraphGeneralSettings" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies grid, colour, font and label-format settings onto every chart axis.
        /// </summary>
        private void SetChartAreaProperties()
        {
            try
            {


                // Runs over every axis, including _LTPAxis once SecondaryAxis has added it.
                foreach (ChartAxis axis in this._graphControl.Axes)
                {
                    // Vertical grid lines belong to the horizontal axis, hence VertiGridLine here
                    // and HoriGridLine below.
                    if (axis.Orientation == ChartOrientation.Horizontal)
                    {
                        axis.DrawGrid = this._graphPrts.VertiGridLine;
                        axis.ForeColor = this._graphPrts.AxesCol;
                        axis.TickColor = this._graphPrts.AxesCol;
                        axis.LineType.ForeColor = Color.Black;
                    }
                    if (axis.Orientation == ChartOrientation.Vertical)
                    {
                        axis.DrawGrid = this._graphPrts.HoriGridLine;
                        axis.TickColor = this._graphPrts.AxesCol;
                        axis.LineType.ForeColor = Color.Black;
                        // The volume axis, recognised by the title InitializeChart and SetAxis
                        // give it, gets white labels unless a plot area below overwrites the
                        // colour.
                        if (axis.Title.Equals("Last Traded Volume"))
                        {
                            axis.LineType.ForeColor = Color.Black;
                            axis.ForeColor = Color.White;
                        }
                        // Each plot area that has a plot entry overwrites the label colour and
                        // format, so every vertical axis ends with the values of the last matching
                        // plot area iterated.
                        foreach (var plotArea in this._graphPrts.PlotAreas)
                        {
                            if (this._graphPrts.Plots.ContainsKey(plotArea.Value))
                            {
                                var plotProperty = this._graphPrts.Plots[plotArea.Value];
                                axis.ForeColor = plotProperty.YAxeslblCol;
                                axis.Format = plotProperty.YAxislblPrece;
                            }
                        }
                    }
                    axis.GridLineType.ForeColor = this._graphPrts.GridLineCol;
                    axis.GridLineType.DashStyle = (DashStyle)this._graphPrts.GridStyle;

                    // Hiding the left axes switches tick labels to user mode, where no automatic
                    // labels are drawn, and makes the axis line transparent.
                    if (!this._graphPrts.ShowLeftAxes)
                    {
                        axis.TickLabelsDrawingMode = ChartAxisTickLabelDrawingMode.UserMode;
                        axis.LineType.ForeColor = Color.Transparent;
                    }
                    else
                    {
                        axis.TickLabelsDrawingMode = ChartAxisTickLabelDrawingMode.AutomaticMode;
                    }
                    // RequireInvertedAxes follows the right-axis option for every axis.
                    axis.RequireInvertedAxes = this._graphPrts.ShowRightAxes;

                    axis.Font = new Font(this._graphPrts.AxesFontName, this._graphPrts.AxesFontSize, GraphicsUnit.Pixel);

                }
                // Applied after the loop, these general settings replace whatever per-plot colour
                // and format the loop gave the price axis.
                this._LTPAxis.ForeColor = this._graphPrts.YAxeslblCol;
                this._LTPAxis.Format = this._graphPrts.YAxislblPrece;
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("SetChartAreaProperties" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Removes each name in _removedScrips from _GraphData and the legend rows and, for plain
        /// entries, from the subscription and _scripList; callers rebuild the chart afterwards.
        /// </summary>
        private void UpdateScripTable()
        {
            bool lockTaken = false;
            // _removedScrips must already exist; LoadManageScrips and mnuItemOHLC_Click create it
            // before calling this.
            if (this._removedScrips.Count > 0)
            {
                try
                {
                    Monitor.Enter(lockObj, ref lockTaken);
                    if ((this._graphControl != null) && !this._graphControl.IsDisposed)
                    {
                        // Matching legend rows are collected and removed after the loop, because
                        // removing rows from a DataRowCollection while a foreach walks it throws
                        // InvalidOperationException.
                        ArrayList rows = new ArrayList();
                        foreach (string scripName in this._removedScrips)
                        {
                            if (this._GraphData.Tables.Contains(scripName))
                            {
                                this._GraphData.Tables.Remove(scripName);
                            }
                            // A legend row is removed only when its upper-cased name equals the
                            // removed name exactly.
                            foreach (DataRow r in _scripTable.Rows)
                            {
                                if (r[0].ToString().ToUpper().Equals(scripName))
                                {
                                    rows.Add(r);
                                }
                            }
                            // The exchange is the text before the first space of the display name,
                            // matching the source-name prefix AddScrip puts there.
                            string Exchange = scripName.Substring(0, scripName.IndexOf(" "));
                            string scripCode = this._scripList[scripName].ToString();
                            // OHLC entries are neither unsubscribed nor dropped from _scripList;
                            // only their table and legend row go.
                            if (!scripName.Contains("OHLC"))
                            {
                                this.RemoveScrip(Exchange, scripCode);
                                this._scripList.Remove(scripName);
                            }
                        }
                        foreach (DataRow r in rows)
                        {
                            this._scripTable.Rows.Remove(r);
                        }
                    }
                }
                finally
                {   
                    if (lockTaken)
                    {
                        Monitor.Exit(lockObj);
                    }
                }       
            }
        }

        /// <summary>
        /// Rebuilds the legend label from the visible legend rows, each name preceded by a space.
        /// </summary>
        private void UpdateLegend()
        {
            this._graphItForm.lblScripName.Text = "";
            if ((this._scripTable != null) && (this._scripTable.Rows != null) && (this._scripTable.Rows.Count > 0))
            {
                foreach (DataRow r in _scripTable.Rows)
                {
                    // Rows with a null name or IsVisible false are left out.
                    if (r != null && r["ScripName"] != DBNull.Value && (bool)r["IsVisible"])
                    {
                        if (!string.IsNullOrEmpty(r["ScripName"].ToString()))
                        {
                            this._graphItForm.lblScripName.Text += string.Format(" {0}", r["ScripName"]); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each series, walks points in order and keeps the value of the last one whose pixel X
        /// is not right of the cursor, so points are expected in time order. Points at 10, 20 and
        /// 30 pixels with the cursor at 25 give the value at 20; a cursor left of every point gives
        /// 0.
        /// </summary>
        private Hashtable GetClosestChartPoints(Point CurrPoint)
        {
            Hashtable hash = new Hashtable();
            if ((this._graphControl != null) && !this._graphControl.IsDisposed)
            {
                foreach (ChartSeries cs in this._graphControl.Series)
                {
                    double YVal = 0;
                    for (int N = 0; N < cs.Points.Count; N++)
                    {
                        Point TempPoint = this._graphControl.ChartArea.GetPointByValue(cs.Points[N]);
                        if (TempPoint.X > CurrPoint.X)
                        {
                            break;
                        }
                        YVal = cs.Points[N].YValues[0];
                    }
                    // Baseline plots can produce several series with the same text; only the first
                    // one seen is kept.
                    if (!hash.ContainsKey(cs.Text))
                    {
                        hash.Add(cs.Text, YVal);
                    }
                }
            }
            return hash;
        }

        /// <summary>
        /// Fills the configured URL template by replacing $Exchange$ and $Scrip$; on any error the
        /// empty string is returned and mnuItemDownLoad_Click skips the fetch.
        /// </summary>
        private string BuildURLForDownLoadData(ScripDetails _scripDetail)
        {
            string url = string.Empty;
            try
            {
                url = EltaDor.Utility.ConfigurationService.getDataURLForMarketMovement();
                url = url.Replace("$Exchange$", _scripDetail.Exchange);
                url = url.Replace("$Scrip$", _scripDetail.ScriptSymbol);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("BuildURLForDownLoadData" + ex.Message + " : " + ex.StackTrace);
            }
            return url;
        }

        /// <summary>
        /// Appends downloaded text to today's file for the exchange and code, creating the folder
        /// if needed; repeated downloads on one day add to the same file.
        /// </summary>
        private void WriteToTextFile(string urlData, string Exchange, string scrips)
        {
            try
            {
                string fileName = string.Empty;
                string systemDetDateTime = string.Empty;
                string strDate = string.Empty;
                string fileLocationBuilder = string.Empty;
                // The target folder is everything before the last backslash of
                // _graphDownLoadDataPath, so the configured path must contain one.
                fileLocationBuilder = this._graphDownLoadDataPath.Substring(0, this._graphDownLoadDataPath.LastIndexOf("\\"));
                if (!Directory.Exists(fileLocationBuilder))
                {
                    Directory.CreateDirectory(fileLocationBuilder);
                }
                // Same naming InsertNewRow_New uses when looking for history: exchange, code,
                // trimmed date, .txt.
                fileName = Exchange + scrips;
                DateTime systemDate = DateTime.Now;
                systemDetDateTime = systemDate.ToString("r");
                strDate = systemDetDateTime.Substring(5, 12);
                fileName = fileName + strDate.Trim() + ".txt";//"30 APR 2007"
                fileLocationBuilder = fileLocationBuilder + "\\" + fileName;
                FileStream streamWriter = new FileStream(fileLocationBuilder, System.IO.FileMode.Append);
                StreamWriter output = new StreamWriter(streamWriter);
                output.Write(urlData);
                output.Close();
                streamWriter.Close();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("WriteToTextFile" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Saves the current settings as defaults for new windows, with the plots of the most
        /// recently added table stored under Default and Default [Vol] so AddScrip can hand them to
        /// the next window's first scrip.
        /// </summary>
        private void FileSerializer()
        {
            // Works on a clone so the live settings keep their per-scrip plots.
            GraphItPropertiesDTO serializer = (GraphItPropertiesDTO)_graphPrts.Clone();

            // The last table in _GraphData is the one added most recently; at least one table must
            // exist.
            string scripName = this._GraphData.Tables[this._GraphData.Tables.Count - 1].TableName;
            var plotArea = this._graphPrts.Plots[scripName];
            var plotVolume = this._graphPrts.Plots[scripName + _volumeChart];

            serializer.Plots.Clear();
            serializer.PlotAreas.Clear();
            serializer.AddPlotArea("Default", true);

            serializer.Plots["Default"] = plotArea;
            serializer.Plots["Default [Vol]"] = plotVolume;

            string fileLocationBuilder = this._graphPropertyPath.Substring(0, this._graphPropertyPath.LastIndexOf("\\"));
            if (!Directory.Exists(fileLocationBuilder))
            {
                Directory.CreateDirectory(fileLocationBuilder);
            }
            BinaryFormatter Formatter = new BinaryFormatter();
            // FileMode.Create replaces any existing settings file.
            FileStream fs = new FileStream(this._graphPropertyPath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);

            try
            {
                Formatter.Serialize(fs, serializer);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("FileSerializer" + ex.Message + " : " + ex.StackTrace);
            }
            finally
            {
                sw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Loads saved settings if the file exists; a file that fails to deserialise is logged and
        /// replaced in memory by fresh defaults, and a missing file also gives defaults.
        /// </summary>
        private void GetDefaultProperties()
        {
            if (File.Exists(this._graphPropertyPath))
            {
                FileStream fs = new FileStream(this._graphPropertyPath, FileMode.Open);
                BinaryFormatter Formatter = new BinaryFormatter();
                try
                {
                    this._graphPrts = (GraphItPropertiesDTO)Formatter.Deserialize(fs);
                }
                catch (Exception ex)
                {
                    FileLogger.logMessage("GetDefaultProperties" + ex.Message + " : " + ex.StackTrace);
                    this._graphPrts = new GraphItPropertiesDTO();
                }
                finally
                {
                    fs.Close();
                }
            }
            else
            {
                this._graphPrts = new GraphItPropertiesDTO();
            }
        }

        /// <summary>
        /// Rebuilds the chart from _GraphData; calls made from other threads are re-posted to the
        /// chart's thread.
        /// </summary>
        private void UpdateChart()
        {
            try
            {
                if (this._graphControl.InvokeRequired)
                {
                    SetChartCallBack _CallBack = new SetChartCallBack(UpdateChart);
                    // BeginInvoke returns without waiting, which matters because callers such as
                    // AddCompleted hold lockObj: a waiting Invoke could block against the UI
                    // thread needing that same lock.
                    this._graphControl.BeginInvoke(_CallBack, new object[] {});
                }
                else
                {
                    // On the UI thread this may re-enter a lock the caller already holds, which
                    // Monitor allows.
                    lock (lockObj)
                    {
                        // Axes are re-created only when a scrip table was added or settings
                        // changed, not on every tick.
                        if (this._isScripModified)
                        {
                            SecondaryAxis();
                        }

                        // All series are removed and rebuilt from the tables on each call, so the
                        // work grows with the number of stored rows.
                        if (_graphControl.Series.Count > 0)
                        {
                            _graphControl.Series.Clear();
                        }

                        // Axis ranges are set before drawing so new series bind to axes that
                        // already have their limits.
                        UpdateAxisRange();

                        DrawPriceData();

                        // Volume columns are drawn only when at least one volume plot is visible.
                        if (GetLTQVisibleCount() > 0)
                        {
                            DrawLastTradedQty();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("UpdateChart" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Recreates the vertical axes: removes old volume axes, configures and adds the price axis
        /// once, maps visible volume plots to _yAxsis, then lays everything out through SetAxis.
        /// </summary>
        private void SecondaryAxis()
        {
            if (this._GraphData.Tables.Count > 0)
            {
                int axesCount = this._graphControl.Axes.Count;
                for (int i = 0; i < axesCount; i++)
                {
                    ChartAxis axis = this._graphControl.Axes[i];
                    if (axis.Orientation == ChartOrientation.Vertical && axis.Title.ToUpper().Equals(" "))
                    {
                        this._graphControl.Axes.Remove(axis);
                        // After a removal both the count and the index step back, so the axis that
                        // moved into slot i is checked next instead of skipped.
                        axesCount--;
                        i--;
                    }
                }
                // From here axesCount means visible volume plots, not chart axes.
                axesCount = GetLTQVisibleCount();

                _LTPAxis.Orientation = ChartOrientation.Vertical;
                _LTPAxis.RangeType = ChartAxisRangeType.Set;
                // Placeholder range 0 to 1000 in steps of 100; UpdateAxisRange sets the real
                // range.
                _LTPAxis.Range = new MinMaxInfo(0, 1000, 100);
                _LTPAxis.Title = "Price";
                if (_isIndexGraph)
                {
                    _LTPAxis.Title = "Index";
                }
                _LTPAxis.Format = "0.00";
                _LTPAxis.CustomOrigin = true;
                _LTPAxis.RoundingPlaces = 2;
                this._graphControl.PrimaryYAxis.RequireInvertedAxes = true;
                // The same axis object is reused, so it is added to the chart only once.
                if (!this._graphControl.Axes.Contains(_LTPAxis))
                {
                    this._graphControl.Axes.Add(_LTPAxis);
                }

                // With more than one visible volume plot, newAxisCount starts at 1 and stops
                // mapping at axesCount, so at most axesCount - 1 volume plot keys are considered;
                // hidden ones still advance the counter.
                if (axesCount > 1)
                {
                    this._scripAxexMapping.Clear();
                    int newAxisCount = 1;
                    foreach (var plot in _graphPrts.Plots)
                    {
                        if (plot.Key.Contains(_volumeChart) && newAxisCount < axesCount)
                        {
                            if (!plot.Value.Hide)
                            {
                                _yAxsis.Orientation = ChartOrientation.Vertical;
                                _yAxsis.RangeType = ChartAxisRangeType.Set;
                                _yAxsis.Range = new MinMaxInfo(0, 100, 100); ;
                                _yAxsis.Title = " ";
                                _yAxsis.Format = "0.00";
                                _yAxsis.CustomOrigin = true;
                                _yAxsis.RoundingPlaces = 2;
                                this._graphControl.PrimaryYAxis.RequireInvertedAxes = true;
                                _scripAxexMapping.Add(plot.Key, _yAxsis);
                            }
                            newAxisCount++;
                        }
                    }
                }
                this._graphControl.PrimaryXAxis.LabelIntersectAction = ChartLabelIntersectAction.Wrap;

                // Layout happens only when at least one table exists.
                SetAxis();
            }
        }


        /// <summary>
        /// One-time setup inside BeginUpdate and EndUpdate so the changes are applied together.
        /// </summary>
        private void InitializeChart()
        {
            this._graphControl.BeginUpdate();

            this._graphControl.PrimaryXAxis.ValueType = ChartValueType.DateTime;
            this._graphControl.PrimaryXAxis.DateTimeFormat = "HH:mm:ss";
            // Not indexed, so points sit at their actual times rather than at equal spacing.
            this._graphControl.Indexed = false;
            this._graphControl.PrimaryXAxis.OriginDate = DateTime.Now;
            // The chart's own legend is hidden; lblScripName on the form serves as the legend.
            this._graphControl.Legend.Visible = false;
            // PrimaryYAxis carries volume; SetChartAreaProperties recognises it by this title.
            this._graphControl.PrimaryYAxis.Title = "Last Traded Volume";
            this._graphControl.Text = " ";

            this._graphControl.EndUpdate();
        }


        /// <summary>
        /// Resets the location, size and format of the price and volume axes.
        /// For the last traded qty bar we replace : InvertedAxes = true;
        /// </summary>
        public void SetAxis()
        {
            try
            {
                if ((this._graphControl != null) && !this._graphControl.IsDisposed)
                {
                    this._graphControl.PrimaryYAxis.Title = "Last Traded Volume";

                    // With a 600-pixel plot area the price axis is 300 pixels tall and ends
                    // halfway up, covering the upper half.
                    _LTPAxis.LocationType = ChartAxisLocationType.Set;
                    _LTPAxis.Location = new PointF(this._graphControl.PrimaryXAxis.Location.X,
                        this._graphControl.ChartArea.RenderBounds.Bottom -
                        this._graphControl.ChartArea.RenderBounds.Height / 2);
                    _LTPAxis.RequireInvertedAxes = true;
                    _LTPAxis.Font = new Font("Verdana", 8, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                    _LTPAxis.AutoSize = false;
                    // Width 0 with AutoSize off lets the height alone fix how much of the chart
                    // the axis spans.
                    _LTPAxis.Size = new SizeF(0f, this._graphControl.ChartArea.RenderBounds.Height/2);


                    this._graphControl.PrimaryXAxis.CustomOrigin = false;
                    this._graphControl.PrimaryXAxis.GridLineType.DashStyle = DashStyle.Dash;
                    this._graphControl.PrimaryYAxis.GridLineType.DashStyle = DashStyle.Dash;
                    this._graphControl.PrimaryXAxis.ValueType = ChartValueType.DateTime;
                    this._graphControl.PrimaryXAxis.IntervalType = ChartDateTimeIntervalType.Minutes;
                    this._graphControl.PrimaryXAxis.OriginDate = DateTime.Now;
                    this._graphControl.PrimaryXAxis.DateTimeFormat = "HH:mm:ss";
                    this._graphControl.PrimaryXAxis.LabelIntersectAction = ChartLabelIntersectAction.Rotate;
                    this._graphControl.PrimaryXAxis.LabelRotate = true;
                    this._graphControl.PrimaryYAxis.LocationType = ChartAxisLocationType.Set;
                    this._graphControl.PrimaryYAxis.Font = new Font("Verdana", 8, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                    this._graphControl.PrimaryYAxis.LocationType = ChartAxisLocationType.Set;
                    // The volume axis starts at the bottom and is half the height less a twelfth:
                    // 300 - 50 = 250 pixels for a 600-pixel area, leaving a gap below the price
                    // axis.
                    this._graphControl.PrimaryYAxis.Location = new PointF(
                        this._graphControl.PrimaryYAxis.Location.X, 
                        this._graphControl.ChartArea.RenderBounds.Bottom);
                    this._graphControl.PrimaryYAxis.AutoSize = false;
                    this._graphControl.PrimaryYAxis.Size = 
                        new SizeF(0f, this._graphControl.ChartArea.RenderBounds.Height / 2 
                        - this._graphControl.ChartArea.RenderBounds.Height /12);
                    // Colours, grids and fonts are applied after the positions, for every axis.
                    SetChartAreaProperties();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("SetAxis" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Counts volume plots that are not hidden: two scrips with one volume plot hidden give 1.
        /// </summary>
        private int GetLTQVisibleCount()
        {
            int axesCount = 0;
            foreach (var pltArea in this._graphPrts.Plots)
            {
                if (pltArea.Key.Contains(_volumeChart) && !pltArea.Value.Hide)
                {
                    axesCount++;
                }
            }
            return axesCount;
        }

        /// <summary>
        /// Adds one column or step-area series, bound to PrimaryYAxis, for each table whose volume
        /// plot is visible and which has at least two rows.
        /// </summary>
        private void DrawLastTradedQty()
        {
            try
            {
                if (!(this._graphControl.IsDisposed) && (this._graphControl != null))
                {
                    this._graphControl.ShowToolTips = true;
                    // Declared outside the loops, so a row without a quantity repeats the previous
                    // row's value, even across tables.
                    double qty = 0;
                    this._graphControl.ColumnDrawMode = ChartColumnDrawMode.InDepthMode;
                    this._graphControl.ColumnWidthMode = ChartColumnWidthMode.FixedWidthMode;
                    this._graphControl.ColumnFixedWidth = 2;

                    if (this._GraphData != null && this._GraphData.Tables.Count > 0)
                    {
                        for (int i = 0; i < this._GraphData.Tables.Count; i++)
                        {
                            // A table without a volume plot entry fails here; the catch logs it
                            // and the remaining tables get no volume series.
                            var plotProperty = _graphPrts.Plots[this._GraphData.Tables[i].TableName + _volumeChart];
                            if (!plotProperty.Hide)
                            {
                                DataTable chartDataTable = this._GraphData.Tables[i];
                                if (chartDataTable.Rows.Count >= 2)
                                {
                                    ChartSeries newSeries = _graphControl.Model.NewSeries("LTQ", ChartSeriesType.Column);
                                    newSeries.Text = this._GraphData.Tables[i].TableName + _volumeChart;
                                    newSeries.Style.PointWidth = 1f;
                                    newSeries.Style.DisplayShadow = false;
                                    newSeries.PointsToolTipFormat = chartDataTable.TableName + _volumeChart;
                                    newSeries.Style.ToolTip = chartDataTable.TableName + _volumeChart;
                                    for (int j = 0; j < chartDataTable.Rows.Count; j++)
                                    {
                                        if ((chartDataTable.Rows[j].ItemArray[2] != DBNull.Value && chartDataTable.Rows[j].ItemArray[2] != null))
                                        {
                                            qty = Convert.ToDouble(chartDataTable.Rows[j].ItemArray[2]);
                                        }
                                        DateTime time = Convert.ToDateTime(chartDataTable.Rows[j].ItemArray[1]);
                                        // Rows whose time is DateTime.MinValue are left out.
                                        if (time != DateTime.MinValue)
                                        {
                                            newSeries.Points.Add(time, qty);
                                        }
                                    }
                                    newSeries.YAxis = this._graphControl.PrimaryYAxis;
                                    newSeries.Style.Interior = new BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal,
                                        plotProperty.BarfillCol, plotProperty.BarfillCol);
                                    newSeries.Style.Border.Color = plotProperty.BaroutlieCol;
                                    // Column width is a chart-wide setting, so the last table
                                    // drawn decides the width for all volume series.
                                    this._graphControl.ColumnWidthMode = ChartColumnWidthMode.FixedWidthMode;
                                    this._graphControl.ColumnFixedWidth = plotProperty.BarWidth;
                                    // Continuous bars are drawn as a step area instead of separate
                                    // columns.
                                    if (plotProperty.BarContinuous)
                                    {
                                        newSeries.Type = ChartSeriesType.StepArea;
                                    }
                                    else
                                    {
                                        newSeries.Type = ChartSeriesType.Column;
                                    }
                                    this._graphControl.Series.Add(newSeries);
                                    this._graphControl.PrimaryXAxis.LabelIntersectAction = ChartLabelIntersectAction.MultipleRows;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("DrawLastTradedQty" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// To convert the data table data to chart data and draw the chart
        /// </summary>
        private void DrawPriceData()
        {
            // Draws each table with a visible plot and at least two rows as a price series on
            // _LTPAxis. For baseline plots the line is split into a new series each time the price
            // crosses Basevalue, and each new series starts with the last point of the previous
            // one so the segments join. With Basevalue 100 and prices 98, 99, 102, 101, 97 the
            // series are [98, 99], [99, 102, 101] and [101, 97].
            double LTP = 0;
            try
            {
                if (!(this._graphControl.IsDisposed) && (this._graphControl != null))
                {

                    double baseValue = 0;

                    foreach (DataTable chartDataTable in this._GraphData.Tables)
                    {
                        if (chartDataTable.Rows.Count > 0)
                        {
                            // Take base value as first value 
                            baseValue = 0;
                            // A table without a plot entry fails here; the catch then ends drawing
                            // for the remaining tables as well.
                            var plotProperty = this._graphPrts.Plots[chartDataTable.TableName];
                            if (!plotProperty.Hide)
                            {
                                // Baseline plots install their profit and loss colours as the
                                // chart's custom palette.
                                if (plotProperty.IsBaseLineMount)
                                {
                                    Color[] curColors = new Color[2];
                                    curColors[0] = plotProperty.ProfitFillCol;
                                    curColors[1] = plotProperty.LossFillCol;
                                    this._graphControl.Palette = ChartColorPalette.Custom;
                                    this._graphControl.Model.ColorModel.CustomColors = curColors;
                                    this._graphControl.Palette = ChartColorPalette.Custom;
                                }

                                ChartSeries newSeries = _graphControl.Model.NewSeries("Series");
                                newSeries.Type = plotProperty.ChartType;
                                newSeries.Text = chartDataTable.TableName;
                                newSeries.Style.PointWidth = 1f;
                                newSeries.Style.DisplayShadow = false;
                                newSeries.Style.ToolTip = chartDataTable.TableName;
                                // prvIsTrue means the current segment is above Basevalue, so a
                                // drop below starts a new one; prvIsFalse means it is at or below,
                                // so a rise above starts a new one.
                                bool prvIsTrue = false;
                                bool prvIsFalse = true;

                                // Tables with a single row draw no price series.
                                if (chartDataTable.Rows.Count >= 2)
                                {
                                    for (int j = 0; j < chartDataTable.Rows.Count; j++)
                                    {
                                        if ((chartDataTable.Rows[j].ItemArray[0] != DBNull.Value && chartDataTable.Rows[j].ItemArray[0] != null))
                                        {
                                            LTP = Convert.ToDouble(chartDataTable.Rows[j].ItemArray[0]);
                                        }
                                        // The first non-zero price becomes the base; a leading 0
                                        // leaves it unset until a non-zero price arrives.
                                        if (baseValue == 0)
                                        {
                                            baseValue = LTP;
                                            // Verify base value where the mount starts
                                            if (baseValue < plotProperty.Basevalue)
                                            {
                                                prvIsTrue = true;
                                                prvIsFalse = false;
                                            }
                                            else
                                            {
                                                prvIsFalse = true;
                                                prvIsTrue = false;
                                            }
                                        }

                                        // Percent change from the base: base 200 and price 203
                                        // give 1.5. The conversion happens before the baseline
                                        // comparison below, so Basevalue is then compared with
                                        // percentages.
                                        if (_isPercentageChart)
                                        {
                                            LTP = ((LTP - baseValue) / baseValue) * 100;
                                        }
                                        DateTime time = Convert.ToDateTime(chartDataTable.Rows[j].ItemArray[1]);

                                        // additional calculations - to adjust the series depends on chart type

                                        if (plotProperty.IsBaseLineMount)
                                        {
                                            // if the mount starts in the Green Area
                                            ChartPoint prevPoint = null;
                                            // On the first point an empty series has nothing to
                                            // hand over, so it is simply replaced; otherwise the
                                            // finished segment is added to the chart and its last
                                            // point seeds the new one.
                                            if (LTP < plotProperty.Basevalue && prvIsTrue != false)
                                            {
                                                if (newSeries.Points.Count > 0)
                                                {
                                                    _LTPAxis.Origin = plotProperty.Basevalue;
                                                    newSeries.YAxis = _LTPAxis;
                                                    _graphControl.Series.Add(newSeries);

                                                    prevPoint = newSeries.Points[newSeries.Points.Count - 1];
                                                }

                                                // New segments get the plot's type and text but no
                                                // tooltip.
                                                newSeries = _graphControl.Model.NewSeries("Series");
                                                newSeries.Type = plotProperty.ChartType;
                                                newSeries.Text = chartDataTable.TableName;
                                                newSeries.Style.PointWidth = 1f;
                                                newSeries.Style.DisplayShadow = false;

                                                prvIsTrue = false;
                                                prvIsFalse = true;

                                                if (prevPoint != null)
                                                {
                                                    newSeries.Points.Add(prevPoint);
                                                }
                                            }
                                            // join Red profit
                                            else if (LTP > plotProperty.Basevalue)
                                            {
                                                // A price exactly equal to Basevalue never starts a
                                                // new segment.
                                                if (prvIsFalse)
                                                {
                                                    if (newSeries.Points.Count > 0)
                                                    {
                                                        _LTPAxis.Origin = plotProperty.Basevalue;
                                                        newSeries.YAxis = _LTPAxis;
                                                        _graphControl.Series.Add(newSeries);

                                                        prevPoint = newSeries.Points[newSeries.Points.Count - 1];
                                                    }

                                                    newSeries = _graphControl.Model.NewSeries("Series");
                                                    newSeries.Type = plotProperty.ChartType;
                                                    newSeries.Text = chartDataTable.TableName;
                                                    newSeries.Style.PointWidth = 1f;
                                                    newSeries.Style.DisplayShadow = false;

                                                    prvIsTrue = true;
                                                    prvIsFalse = false;

                                                    if (prevPoint != null)
                                                    {
                                                        newSeries.Points.Add(prevPoint);
                                                    }
                                                }
                                            }

                                        }
                                        // Points whose time is DateTime.MinValue are left out.
                                        if (time != DateTime.MinValue)
                                        {
                                            newSeries.Points.Add(time, LTP);
                                        }
                                    }
                                    // Area fills run from the bottom of the price axis for plain
                                    // plots and from Basevalue for baseline plots, so the fill
                                    // shows above or below the baseline.
                                    if (!plotProperty.IsBaseLineMount
                                        && plotProperty.ChartType == ChartSeriesType.Area)
                                    {
                                        _LTPAxis.Origin = _LTPAxis.Range.Min;
                                    }
                                    else if (this._graphPrts.Plots[chartDataTable.TableName].ChartType == ChartSeriesType.Area
                                        && plotProperty.IsBaseLineMount)
                                    {
                                        _LTPAxis.Origin = plotProperty.Basevalue;
                                    }

                                    // The last segment, or the whole line for non-baseline plots,
                                    // is added here.
                                    newSeries.YAxis = _LTPAxis;
                                    this._graphControl.Series.Add(newSeries);
                                    if (plotProperty.ChartType == ChartSeriesType.Area
                                        && !plotProperty.IsBaseLineMount)
                                    {
                                        newSeries.Style.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal,
                                             plotProperty.MountFillCol, plotProperty.MountFillCol);
                                        newSeries.Style.Border.Color = plotProperty.MountOutlieCol;
                                    }

                                    // Points of this series are styled one by one by
                                    // ChartControlSeries_PrepareStyle1.
                                    newSeries.PrepareStyle += new ChartPrepareStyleInfoHandler(ChartControlSeries_PrepareStyle1);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("DrawPriceData" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets the price axis from the raw extremes, the volume axis from the visible volume
        /// tables and the time window from the tick bounds, then lays out the axes again if either
        /// vertical range changed.
        /// </summary>
        private void UpdateAxisRange()
        {
            try
            {
                bool PriceAxisChanged = false;
                bool TradeAxisChanged = false;
                if (!(this._graphControl.IsDisposed) && (this._graphControl != null))
                {
                    // The price axis is rebuilt only when the extremes differ from the bounds it
                    // was last built from.
                    if (this.maxPrice != this._PreviousMaxLTP || this.minPrice != this._PreviousMinLTP)
                    {
                        this.minPrice = this._PreviousMinLTP;
                        this.maxPrice = this._PreviousMaxLTP;

                        // Outside a fixed interval, the time window starts at the earliest tick.
                        if (!_isFixedIntervalGraph)
                        {
                            _startTime = _PreviousMinTime;
                        }

                        // In percent mode the data extremes are ignored: with max 1 and min -1 the
                        // axis below becomes -2 to 1 in steps of 1.
                        if (_isPercentageChart)
                        {
                            maxPrice = 1;
                            minPrice = -1;
                        }

                        // A maximum of 0 means no visible prices, so a token range of 0 to 1 is
                        // used.
                        if (this.maxPrice == 0)
                        {
                            _LTPAxis.Range = new MinMaxInfo(0, 1, 1);
                        }
                        else
                        {
                            // Calculate axes indexes
                            int rangeStale = 100;
                            //Range values 
                            if (_isPercentageChart)
                            {
                                _LTPAxis.Range.Min = minPrice - 1; // Range is always need to be 1 value below minimum Graph value
                                _LTPAxis.Range.Max = Math.Ceiling(maxPrice);
                                _LTPAxis.Range.Interval = Math.Ceiling(maxPrice);
                            }
                            else
                            {
                                // The spread picks a rounding step and interval: above 100 uses
                                // step 100 with half the span as interval; 10 or less uses 2 and
                                // 2; between 10 and 50 uses 10 and 5; 50 to 100 uses 50 and 10.
                                double diff = Math.Abs(maxPrice - minPrice);
                                double newrange = 0;

                                if (diff > 100)
                                {
                                    rangeStale = 100;
                                }
                                //Added condition for below 10 range
                                else if (diff <= 10)
                                {
                                    rangeStale = 2;
                                    newrange = 2;
                                }
                                else if (diff > 10 && diff < 50)
                                {
                                    rangeStale = 10;
                                    newrange = 5;
                                }
                                else if (diff >= 50 && diff <= 100)
                                {
                                    rangeStale = 50;
                                    newrange = 10;
                                }

                                double oldMinPrice = minPrice;

                                // A minimum at or below the step becomes 0. Example: min 98 and
                                // max 110 give spread 12, step 10, interval 5; min rounds down to
                                // 90 and max up to 120, then the loop below raises min by 5 while
                                // it stays at or below 98, ending at 95, so the axis runs 95 to
                                // 120 in steps of 5.
                                minPrice = minPrice <= rangeStale ? 0 : (Math.Floor((minPrice / rangeStale)) * rangeStale);
                                // The maximum always goes to the next multiple above, even when
                                // already on one: 120 becomes 130.
                                maxPrice = ((Math.Floor((maxPrice / rangeStale)) + 1) * rangeStale);

                                // Without a preset interval, half the rounded span is used; if the
                                // interval exceeds the rounded minimum, it becomes their
                                // difference.
                                newrange = newrange == 0 ? (maxPrice - minPrice) / 2 : newrange;
                                newrange = newrange > minPrice ? Math.Abs(newrange - minPrice) : newrange;

                                // Steps the minimum up so the axis starts no more than one
                                // interval below the lowest price.
                                double newMinPrice = minPrice + newrange;
                                while (oldMinPrice > newMinPrice)
                                {
                                    minPrice = newMinPrice;
                                    newMinPrice = minPrice + newrange;
                                }

                                _LTPAxis.Range = new MinMaxInfo(minPrice, maxPrice, newrange);
                            }
                        }  
                        PriceAxisChanged = true;
                    }

                    // Refresh MInMax for bars
                    int LTQVisiblecount = GetLTQVisibleCount();

                    // With no visible volume plot the volume axis gets an empty range.
                    if (LTQVisiblecount == 0)
                    {
                        this._graphControl.PrimaryYAxis.Range = new MinMaxInfo(0, 0, 0);
                    }
                    else
                    {
                        // LTQMinAll starts at 0, so the volume axis minimum never goes above 0.
                        double LTQMinAll = 0;
                        double LTQMaxAll = 0;
                        double LTQinterval = 0;

                        // Refresh values for found series
                        for (int i = 0; i < this._GraphData.Tables.Count; i++)
                        {
                            var plotProperty = this._graphPrts.Plots[this._GraphData.Tables[i].TableName + _volumeChart];
                            if (!plotProperty.Hide)
                            {
                                DataTable chartDataTable = this._GraphData.Tables[i];
                                if (chartDataTable.Rows.Count > 0)
                                {
                                    // Compute evaluates the aggregate over all rows of the table.
                                    double LTQMax = Convert.ToDouble(chartDataTable.Compute("Max(LTQ)", string.Empty));
                                    double LTQMin = Convert.ToDouble(chartDataTable.Compute("Min(LTQ)", string.Empty));

                                    if (LTQMax > LTQMaxAll)
                                    {
                                        LTQMaxAll = LTQMax;
                                    }
                                    if (LTQMin < LTQMinAll)
                                    {
                                        LTQMinAll = LTQMin;
                                    }
                                    // The interval is half the combined span so far.
                                    LTQinterval = (LTQMaxAll - LTQMinAll) / 2;

                                }
                            }
                        }
                        // The volume axis only grows: a larger maximum is applied, a smaller one
                        // is raised back to the previous maximum. Previous 5000 and new 3000 give
                        // 0 to 5000 with interval 1500, taken from the new span.
                        if (LTQMaxAll != this._PreviousMaxLTQ)
                        {
                            {
                                if (LTQMaxAll == 0)
                                {
                                    this._graphControl.PrimaryYAxis.Range = new MinMaxInfo(0, 1, 1);
                                }
                                else
                                {
                                    //refresh if qty is greater
                                    if (LTQMaxAll > this._PreviousMaxLTQ)
                                    {
                                        this._graphControl.PrimaryYAxis.Range = new MinMaxInfo(LTQMinAll, LTQMaxAll, LTQinterval);
                                    }
                                    else
                                    {
                                        //resize to previous value
                                        LTQMaxAll = this._PreviousMaxLTQ;
                                        this._graphControl.PrimaryYAxis.Range = new MinMaxInfo(LTQMinAll, LTQMaxAll, LTQinterval);
                                    }
                                    // Convert.ToInt32 rounds to the nearest integer, sending
                                    // halves to the even neighbour.
                                    this._PreviousMaxLTQ = Convert.ToInt32(LTQMaxAll);
                                }
                            }
                            TradeAxisChanged = true;
                        }
                    }
                    if (!_isFixedIntervalGraph)
                    {
                        _startTime = _PreviousMinTime;
                        _endTime = _PreviousMaxTime;
                    }
                    // The time axis is set only after a tick or loaded history has given a start
                    // time.
                    if (_startTime != DateTime.MinValue)
                    {
                            UpdateXAxisValue(this._graphControl);
                    }
                    // Axis positions are recomputed only when a vertical range changed.
                    if (PriceAxisChanged || TradeAxisChanged)
                    {
                        SetAxis();
                    }
                }

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("UpdateAxisRange" + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets the time axis from _startTime to _endTime with a label interval chosen from the
        /// span's Hours, Minutes and Seconds components; Days is never consulted.
        /// </summary>
        private void UpdateXAxisValue(ChartControl chartControl)
        {
            try
            {
                if ((chartControl != null) && !chartControl.IsDisposed)
                {
                    // Works on a local copy of the end; a reversed window is swapped, writing the
                    // earlier time into _startTime.
                    DateTime endTime = _endTime;
                    if (_startTime > endTime)
                    {
                        DateTime swapTime = _startTime;
                        _startTime = endTime;
                        endTime = swapTime;
                    }
                    // An empty window is widened by starting one minute earlier.
                    if (_startTime == endTime)
                    {
                        _startTime = _startTime.AddMinutes(-1);
                    }
                    TimeSpan ads = endTime.Subtract(_startTime);
                    chartControl.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                    ////X values should increase apart from the different scrips graphs. For this, get max and min or add 1 minute and 1 minute
                    if (ads.Seconds == 0)
                    {
                        // A span with zero in its seconds component, such as exactly 5 minutes, is
                        // stretched by one second to 5 minutes 1 second.
                        endTime = endTime.AddSeconds(1);
                        ads = endTime.Subtract(_startTime);
                    }

                    
                    // Components, not totals, drive the choice: 1 hour 20 minutes has Hours 1 and
                    // gets 12-minute labels; 45 minutes gets 7; 20 minutes gets 4; 2 minutes 30
                    // seconds gets 20 seconds.
                    if (ads.Hours > 10)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                   endTime, 2, ChartDateTimeIntervalType.Hours);
                    }
                    else if (ads.Hours > 4)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 1, ChartDateTimeIntervalType.Hours);
                    }
                    else if (ads.Hours >= 4)
                    {
                        // Reached only when Hours is exactly 4, since larger values were taken
                        // above.
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 25, ChartDateTimeIntervalType.Minutes);
                    }
                    else if (ads.Hours >= 3)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 20, ChartDateTimeIntervalType.Minutes);

                    }
                    else if (ads.Hours >= 2 && ads.Hours < 3)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 15, ChartDateTimeIntervalType.Minutes);

                    }
                    else if (ads.Hours >= 1 && ads.Hours < 2)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 12, ChartDateTimeIntervalType.Minutes);
                    }
                    else if (ads.Hours >= 1 && ads.Minutes < 30)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 7, ChartDateTimeIntervalType.Minutes);

                    }
                    else if (ads.Minutes <= 60 && ads.Minutes > 30)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                           endTime, 7, ChartDateTimeIntervalType.Minutes);
                    }
                    else if (ads.Minutes > 30)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 5, ChartDateTimeIntervalType.Minutes);
                    }
                    else if (ads.Minutes >= 15)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 4, ChartDateTimeIntervalType.Minutes);

                    }
                    else if (ads.Minutes >= 10)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 2, ChartDateTimeIntervalType.Minutes);
                    }
                    else if (ads.Minutes >= 5)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 1, ChartDateTimeIntervalType.Minutes);
                    }
                    else if (ads.Minutes >= 3)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 45, ChartDateTimeIntervalType.Seconds);

                    }
                    else if (ads.Minutes >= 2)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 20, ChartDateTimeIntervalType.Seconds);
                    }
                    else if (ads.Minutes >= 1)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 10, ChartDateTimeIntervalType.Seconds);

                    }
                    else if (ads.Seconds >= 30)
                    {
                        //next 30 second
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 10, ChartDateTimeIntervalType.Seconds);
                    }
                    else if (ads.Seconds >= 20)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                           endTime, 5, ChartDateTimeIntervalType.Seconds);
                    }
                    else if (ads.Seconds >= 10)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 2, ChartDateTimeIntervalType.Seconds);
                    }
                    else if (ads.Seconds >= 5 && ads.Seconds <= 10)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 2, ChartDateTimeIntervalType.Seconds);
                    }
                    else if (ads.Seconds >= 1)
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 1, ChartDateTimeIntervalType.Seconds);

                    }
                    else
                    {
                        chartControl.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this._startTime,
                            endTime, 1, ChartDateTimeIntervalType.Seconds);
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("UpdateXAxisValue" + ex.Message + " : " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Reads a downloaded CSV file and returns its rows in the chart table layout. Any
        /// exception is logged and the rows added so far are returned, so a bad file still leaves a
        /// usable table.
        /// </summary>
        private DataTable LoadGraphData(string fileName, string strDate)
        {
            DataTable returnTable = CreateTableStructure();
            DataTable dtResult;
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(this._graphDownLoadDataPath + fileName);
                string urlData = sr.ReadToEnd();
                // Rows are split on newline and fields on comma; the columns PriceDate,
                // CurrentPrice and TradedQty are read below.
                dtResult = EltaDorApplication.ProcessCSVFile.ParseCSVFile(urlData, "\n", ",");
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    foreach (DataRow row in dtResult.Rows)
                    {
                        DataRow newRow = returnTable.NewRow();
                        // strDate already ends with a space, so the date and the appended time
                        // stay separated when parsed.
                        string DateTimeVal = strDate + getFormatedDate(row["PriceDate"].ToString());
                        newRow["Price"] = row["CurrentPrice"];
                        newRow["LTQ"] = row["TradedQty"];
                        if (!string.IsNullOrEmpty(DateTimeVal))
                        {
                            DateTime currentDate = Convert.ToDateTime(DateTimeVal);
                            // Rebased to today at the same time, as InsertNewRow_New does for live
                            // ticks.
                            currentDate = Convert.ToDateTime(currentDate.Hour + ":" + currentDate.Minute + ":" + currentDate.Second);
                            newRow["TimeVal"] = currentDate;
                        }
                        // Rows without a price are dropped.
                        if (!string.IsNullOrEmpty(newRow["Price"].ToString()))
                        {
                            returnTable.Rows.Add(newRow);
                        }
                    }
                    // The loaded range widens the tick-time bounds; unlike live ticks, no
                    // three-minute margin is added to the maximum.
                    this._PreviousMaxTime = Convert.ToDateTime(returnTable.Compute("Max(TimeVal)", string.Empty))
                        > this._PreviousMaxTime ? Convert.ToDateTime(returnTable.Compute("Max(TimeVal)", string.Empty)) : this._PreviousMaxTime;
                    this._PreviousMinTime = Convert.ToDateTime(returnTable.Compute("Min(TimeVal)", string.Empty))
                        < this._PreviousMinTime || this._PreviousMinTime == DateTime.MinValue ? Convert.ToDateTime(returnTable.Compute("Min(TimeVal)", string.Empty)) : this._PreviousMinTime;
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("LoadGraphData" + ex.Message + " : " + ex.StackTrace);
            }
            finally
            {
                dtResult = null;
                if (sr != null)
                {
                    sr.Close();
                }
            }
            return returnTable;
        }

        /// <summary>
        /// Takes characters 8 to 13 of the stamp as hour, minute and second: a stamp whose
        /// characters 8 to 13 are 093005 gives 09:30:05. An empty stamp gives an empty string; one
        /// shorter than 14 characters throws, ending LoadGraphData's loop through its catch.
        /// </summary>
        private string getFormatedDate(string datefromurl)
        {
            if (!string.IsNullOrEmpty(datefromurl))
            {
                return datefromurl.Substring(8, 2) + ":" + datefromurl.Substring(10, 2) + ":" + datefromurl.Substring(12, 2);
            }
            return "";
        }

        /// <summary>
        /// Opens the settings dialog only when at least one scrip is in the legend; on OK the new
        /// settings are applied, the axes rebuilt, the chart redrawn and the settings saved as
        /// defaults.
        /// </summary>
        private void ShowProperties()
        {
            GraphItProperties frm = new GraphItProperties(this._graphPrts);
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (this._scripTable.Rows.Count > 0)
            {
                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK
                    && this._scripTable.Rows.Count > 0)
                {
                    this._graphPrts = frm.GraphProperties;
                    SetGraphGeneralSettings();
                    // Forces SecondaryAxis to run so axis-related settings take effect.
                    this._isScripModified = true;
                    ResetAxisRange();
                    UpdateChart();
                    this.FileSerializer();
                }
            }
            else
            {
                CommonUtility.ShowMessage("Add scrip to Graph");
            }
        }

        /// <summary>
        /// Called to load the manage scrips form
        /// </summary>
        public void LoadManageScrips()
        {
            // The manage form receives the legend table, an empty removal list to fill, this view
            // and the settings.
            this._removedScrips = new ArrayList();
            ManageScripsForm frmManageScrip = new ManageScripsForm(this._scripTable, this._removedScrips, this, this._graphPrts);
            frmManageScrip.ShowInTaskbar = false;
            frmManageScrip.ShowDialog();

            if (frmManageScrip.DialogResult == DialogResult.OK)
            {
                this._graphPrts = frmManageScrip.GraphProperties;
                this._graphItForm.lblScripName.Text = string.Empty;
                // Clearing the extremes lets the axes shrink to the remaining scrips;
                // _PreviousMaxLTQ in particular would otherwise keep the volume axis at its old
                // maximum.
                _PreviousMaxLTP = 0;
                _PreviousMaxLTQ = 0;
                _PreviousMinLTP = 0;
                // Removal runs before ResetAxisRange so dropped tables no longer count toward the
                // price range.
                this.UpdateScripTable();
                this.UpdateLegend();
                this.SetGraphGeneralSettings();
                this._isScripModified = true;
                ResetAxisRange();
                UpdateChart();
                this.FileSerializer();
            }
        }
        /// <summary>
        /// Builds the form's context menu. Items sit at fixed positions, with separators at 1 and
        /// 4, and the handlers address items by index, so adding or reordering items means updating
        /// those indexes.
        /// </summary>
        private void GetContextMenu()
        {
            this._graphItForm.ContextMenu = this._contextMenu;
            MenuItem mnuItemOHLCHL = new MenuItem();
            MenuItem mnuItemTitleBar = new MenuItem();
            MenuItem mnuItemCustomise = new MenuItem();
            MenuItem mnuItemProperties = new MenuItem();
            MenuItem mnuItemDownLoad = new MenuItem();
            MenuItem Sep1 = new MenuItem();
            MenuItem Sep2 = new MenuItem();
            mnuItemOHLCHL.Text = "&OHLC";

            Sep1.Text = "-";
            Sep2.Text = "-";
            mnuItemTitleBar.Text = "&Title Bar";
            mnuItemTitleBar.Checked = true;
            mnuItemCustomise.Text = "&Customize";
            mnuItemProperties.Text = "&Properties";
            mnuItemDownLoad.Text = "&Download Data";
            this._contextMenu.MenuItems.Add(mnuItemOHLCHL);
            this._contextMenu.MenuItems.Add(Sep1);
            this._contextMenu.MenuItems.Add(mnuItemTitleBar);
            this._contextMenu.MenuItems.Add(mnuItemCustomise);
            this._contextMenu.MenuItems.Add(Sep2);
            this._contextMenu.MenuItems.Add(mnuItemProperties);
            this._contextMenu.MenuItems.Add(mnuItemDownLoad);
            this._contextMenu.MenuItems[0].Click += new EventHandler(mnuItemOHLC_Click);
            this._contextMenu.MenuItems[2].Click += new EventHandler(mnuItemTitleBar_Click);
            this._contextMenu.MenuItems[3].Click += new EventHandler(mnuItemCustomise_Click);
            this._contextMenu.MenuItems[5].Click += new EventHandler(mnuItemProperties_Click);
            this._contextMenu.MenuItems[6].Click += new EventHandler(mnuItemDownLoad_Click);
        }

        private void mnuItemTitleBar_Click(object sender, System.EventArgs e)
        {
            // Toggles between no border and a fixed single border, keeping the check mark in step
            // with the title bar.
            if (this._contextMenu.MenuItems[2].Checked)
            {
                this._graphItForm.FormBorderStyle = FormBorderStyle.None;
                this._contextMenu.MenuItems[2].Checked = false;
            }
            else
            {
                this._graphItForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                this._contextMenu.MenuItems[2].Checked = true;
            }
        }

        /// <summary>
        /// Checking adds an OHLC twin for every legend entry; unchecking removes every OHLC entry
        /// and redraws.
        /// </summary>
        private void mnuItemOHLC_Click(object sender, System.EventArgs e)
        {
            if (!this._contextMenu.MenuItems[0].Checked)
            {
                indexScripCode = string.Empty;
                this._contextMenu.MenuItems[0].Checked = true;
                // Names are copied first because AddScrip adds rows to _scripTable, which would
                // break a foreach over its rows.
                ArrayList _scripname = new ArrayList();
                foreach (DataRow dr in this._scripTable.Rows)
                {
                    _scripname.Add(dr[0].ToString());
                }
                foreach (string scrip in _scripname)
                {
                    // Display names are split on spaces: word 0 is the source, word 1 the Umc.
                    string[] scripParts = scrip.Split(new char[] { ' ' });
                    if (!this._graphItForm.IsScrip)
                    {
                        indexScripCode = string.Empty;
                        // Index graphs rejoin every word from the third on: a name SRC U1 AB CD
                        // gives code AB CD, and AddScrip receives AB CD OHLC.
                        for (int i = 2; i < scripParts.Length; i++)
                        {
                            indexScripCode = indexScripCode + scripParts[i] + " ";
                        }
                        this.AddScrip(scripParts[0], indexScripCode.Trim() + " OHLC", scripParts[1], "", "");
                    }
                    else
                    {
                        // Other graphs use only the third word as the code.
                        this.AddScrip(scripParts[0], scripParts[2] + " OHLC", scripParts[1], "", "");
                    }
                }
                this._isOhlcChecked = true;
            }
            else
            {
                this._contextMenu.MenuItems[0].Checked = false;
                this._removedScrips = new ArrayList();
                foreach (DataRow row in this._scripTable.Rows)
                {
                    string scripName = row[0].ToString();

                    // Any legend name containing OHLC is treated as an OHLC entry; its plot area
                    // is removed and its name queued for UpdateScripTable.
                    if (scripName.Contains("OHLC"))
                    {
                        _graphPrts.RemovePlotArea(scripName);
                        this._removedScrips.Add(scripName);
                    }
                }
                    this.UpdateScripTable();
                    this._isOhlcChecked = false;
                this.UpdateLegend();
                this._isScripModified = true;
                ResetAxisRange();
                UpdateChart();
            }
        }

        private void mnuItemCustomise_Click(object sender, System.EventArgs e)
        {
            Customize frm = new Customize();
            frm.ShowDialog();
        }
        private void mnuItemProperties_Click(object sender, System.EventArgs e)
        {
            this.ShowProperties();
        }

        /// <summary>
        /// After confirmation, builds download details for each stored packet, fetches data from
        /// the built URL and appends it to today's file, which InsertNewRow_New loads when it next
        /// creates that scrip's table.
        /// </summary>
        private void mnuItemDownLoad_Click(object sender, System.EventArgs e)
        {
            string url = string.Empty;
            DialogResult dlgResult = CommonUtility.ShowMessage("Downloading Data may take some time. Do you wish to continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                // One ScripDetails object is reused for every packet, so fields a branch does not
                // set keep the previous packet's values.
                this._scripDetails = new ScripDetails();
                foreach (QuotePacket qPkt in this._packetList)
                {
                    string instType = "";
                    // The instrument type comes from the lookup object when present, otherwise
                    // from the packet.
                    if (qPkt.LookUpObject == null)
                    {
                        instType = qPkt.InstrumentType.ToString();
                    }
                    else
                    {
                        instType = qPkt.LookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString();
                    }
                    // Futures and options without a lookup object are skipped because their
                    // branches below read fields from it.
                    if (qPkt.LookUpObject == null && (instType.StartsWith("F") || instType.Equals("O")))
                    {
                        continue;
                    }
                    if (instType.StartsWith("E"))
                    {
                        this._scripDetails.Exchange = qPkt.SourceName;
                        this._scripDetails.ScriptSymbol = qPkt.ShortName;
                        if (qPkt.LookUpObject != null)
                        {
                            this._scripDetails.Series = qPkt.LookUpObject.GetFieldValue("SERIES").ToString();
                        }
                        this._scripDetails.ShortName = qPkt.ShortName;
                        this._scripDetails.InstrumentName = string.Empty;
                        this._scripDetails.ExpiryDate = string.Empty;
                        this._scripDetails.InstrumentType = "E";
                        this._scripDetails.Umc = qPkt.Umc;
                    }
                    else if (instType.StartsWith("F"))
                    {
                        this._scripDetails.Exchange = "FONSE";
                        this._scripDetails.ScriptSymbol = qPkt.LookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
                        this._scripDetails.Series = string.Empty;
                        this._scripDetails.ExpiryDate = qPkt.LookUpObject.GetFieldValue("EXPIRYDATE").ToString();
                        this._scripDetails.ShortName = qPkt.ShortName;
                        this._scripDetails.InstrumentName = qPkt.LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        this._scripDetails.InstrumentType = "F";
                    }
                    else if (instType.Equals("O"))
                    {
                        this._scripDetails.Exchange = "FONSE";
                        this._scripDetails.ScriptSymbol = qPkt.LookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
                        this._scripDetails.Series = string.Empty;
                        this._scripDetails.ExpiryDate = qPkt.LookUpObject.GetFieldValue("EXPIRYDATE").ToString();
                        this._scripDetails.ShortName = qPkt.ShortName;
                        this._scripDetails.InstrumentName = qPkt.LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        this._scripDetails.InstrumentType = "O";
                        this._scripDetails.StrikePrice = qPkt.LookUpObject.GetFieldValue("STRIKEPRICE").ToString();
                        this._scripDetails.OptionType = qPkt.LookUpObject.GetFieldValue("OPTIONTYPE").ToString();
                    }
                    url = BuildURLForDownLoadData(this._scripDetails);
                    string urlData = string.Empty;
                    // An empty URL means the template could not be filled; an empty string is then
                    // written.
                    if (url != string.Empty)
                    {
                        ReadURL r = new ReadURL(url);
                        urlData = r.UrlData;
                    }
                    // Same trimming InsertNewRow_New uses, so the written file is the one it looks
                    // for.
                    if (qPkt.ScripCode.Contains("~"))
                    {
                        url = qPkt.ScripCode.Substring(0, qPkt.ScripCode.IndexOf(':'));
                    }
                    else
                    {
                        url = qPkt.ScripCode;
                    }
                    this.WriteToTextFile(urlData, qPkt.SourceName, url);
                }
                CommonUtility.ShowMessage("Downloading Data Completed");
            }
        }

        #endregion

        
    }
}
