using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Chart;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using AxSTOCKCHARTXLib;
using EltaDor.DataFeed;
using EltaDor.Framework.Trading;
using EltaDor.UI.Controllers;
using EltaDor.CustomControls;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Form class
    /// </summary>
    public class StockChartXForm : BaseForm, IDisposable, ISecurityToolbar, IWorkspace
    {
        #region Declarations
        /// <summary>
        /// Stock Chart View.
        /// </summary>
        private StockChartView _stockChartView;
        /// <summary>
        ///  Quote Packet.
        /// </summary>
        public QuotePacket _quotePacket;
        /// <summary>
        /// Exchange Chart
        /// </summary>
        private static string _exchangeChart = string.Empty;
        /// <summary>
        /// Chart Type.
        /// </summary>
        public string _chartType;

        /// <summary>
        /// Is Scrip
        /// </summary>
        public readonly bool _isScrip = true;

        /// <summary>
        /// Building the file names.
        /// </summary>
        private string chartfileName = "";

        /// <summary>
        /// Added Chart Scrip
        /// </summary>
        private string AddedChartScrip = string.Empty;

        /// <summary>
        /// Is FiveDayChart
        /// </summary>
        public bool _isFiveDayChart;

        /// <summary>
        /// Chart Attribute.
        /// </summary>
        private ChartAttributes _chartAttributes;

        /// <summary>
        /// ScripDetails
        /// </summary>
        public ScripDetails _scripDetails;

        /// <summary>
        /// _isAdvanceChart.
        /// </summary>
        private Boolean _isAdvanceChart;

        /// <summary>
        /// Chart Type Changed
        /// </summary>
        public bool blnChatType;

        /// <summary>
        /// Line if changed to Candle
        /// </summary>
        public bool blnChatIn;

        #region In Form_Load Secptes1

        /// <summary>
        /// User Editing Status
        /// </summary>
        public bool _isUserEditing;

        /// <summary>
        /// Is Chart Changed
        /// </summary>
        public bool _isChangeChart;
        /// <summary>
        /// Backing field for TemplateFileName; SaveWorkSpaceChart declares a local with the same
        /// name, so saving a workspace leaves this field unchanged.
        /// </summary>
        private string _templateFileName = "";
        /// <summary>
        /// ObjectFileName.
        /// </summary>
        private string _objectFileName = "";
        #endregion

        /// <summary>
        /// Is Form Minimized
        /// </summary>
        private Boolean _FormMinimized = false;

        /// <summary>
        /// Form Height.
        /// </summary>
        private int _FormHeight;

        /// <summary>
        /// ContextMenuStrip
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip menuStripIndicatorList = new System.Windows.Forms.ContextMenuStrip();

        /// <summary>
        /// Chart Style.
        /// </summary>
        private int _ChartStyle;

        /// <summary>
        /// User Defined Zoom.
        /// </summary>
        private bool _userDefinedZoom;

        /// <summary>
        /// DataCount.
        /// </summary>
        private int _DataCount = 10;

        /// <summary>
        /// Is Chart Loaded.
        /// </summary>
        private Boolean _ChartLoad;

        /// <summary>
        /// Is Chart Compare
        /// </summary>
        private Boolean _ChartCompare;

        /// <summary>
        /// Series Name
        /// </summary>
        private string _seriesName = "";

        /// <summary>
        ///Controller Class Reference.
        /// </summary>
        private ControllerClass _controllerClass;

        /// <summary>
        /// Is Chart loaded From File.
        /// Disable Mouse Events
        /// </summary>
        private Boolean IsChartLoadedFromFile;

        /// <summary>
        /// Zoom In Value.
        /// </summary>
        private int _ZoomIn;

        /// <summary>
        ///Whether Form Adding or not.
        /// </summary>
        public bool IsFormOpen = true;
        #endregion

        /// <summary>
        /// Chart Compare
        /// </summary>
        #region Public Properties

        public Boolean ChartCompare
        {
            // Stored as given with no side effects; setting it does not redraw or change the chart
            // by itself.
            get { return _ChartCompare; }
            set { _ChartCompare = value; }
        }

        /// <summary>
        /// Series Name
        /// </summary>
        public string SeriesName
        {
            get { return _seriesName; }
            set { _seriesName = value; }
        }

        /// <summary>
        /// Chart Load
        /// </summary>
        public Boolean ChartLoad
        {
            // Load sets this false before its setup and true after it, even when the setup stopped
            // part-way, so true only means Load has finished running.
            get { return _ChartLoad; }
            set { _ChartLoad = value; }
        }

        /// <summary>
        /// User Defined Zoom
        /// </summary>
        public bool UserDefinedZoom
        {
            // Set true by the user-defined zoom button and back to false by the zoom reset button;
            // the zoom in and out buttons leave it alone.
            get { return _userDefinedZoom; }
            set { _userDefinedZoom = value; }
        }

        /// <summary>
        /// Chart Style
        /// </summary>
        public int ChartStyle
        {
            get { return _ChartStyle; }
            set { _ChartStyle = value; }
        }

        /// <summary>
        /// Data Count for FiveDay
        /// </summary>
        public int DataCount
        {
            // Starts at 10 through its field initializer.
            get { return _DataCount; }
            set { _DataCount = value; }
        }

        /// <summary>
        /// Form Height.
        /// </summary>
        public int FormHeight
        {
            get { return _FormHeight; }
            set { _FormHeight = value; }
        }

        /// <summary>
        /// Is Form Minimize
        /// </summary>
        public Boolean FormMinimized
        {
            get { return _FormMinimized; }
            set { _FormMinimized = value; }
        }

        /// <summary>
        /// External General Template
        /// </summary>
        public string TemplateFileName
        {
            get { return _templateFileName; }
            set { _templateFileName = value; }
        }

        /// <summary>
        /// External Object Template
        /// </summary>
        public string ObjectFileName
        {
            get { return _objectFileName; }
            set { _objectFileName = value; }
        }

        public bool IsUserEditing
        {
            get { return _isUserEditing; }
            set { _isUserEditing = value; }
        }

        /// <summary>
        /// Is Advance Chart
        /// </summary>
        public Boolean IsAdvanceChart
        {
            // Constructors set this from their bIsAdvanced argument before any controls exist, and
            // it decides whether the toolbar and footer panels are kept or hidden; setting it
            // later does not rebuild those panels.
            get { return _isAdvanceChart; }
            set { _isAdvanceChart = value; }
        }
        /// <summary>
        /// Exchange For Source Name
        /// </summary>
        public static string ExchangeChart
        {
            // Static, so every chart window shares one value; each window built from a quote, or
            // from details in the ref-taking constructor, overwrites it, and the details-only
            // branch of the five-argument constructor leaves the previous value in place.
            get { return _exchangeChart; }
            set { _exchangeChart = value; }
        }

        #endregion

        #region Private Methods

        #region Chart Open Option
        /// <summary>
        /// Chart Option.
        /// </summary>
        public enum SecurityOpenOption
        {
            /// <summary>
            /// New Window Chart
            /// </summary>
            NewWindowChart = 0,
            /// <summary>
            /// OverWrite Chart
            /// </summary>
            OverWriteChart = 1,
            /// <summary>
            ///Merging Chart
            /// </summary>
            MergingChart = 2,
            /// <summary>
            /// Loading Chart
            /// </summary>
            LoadingChart = 3
        }
        #endregion

        #endregion

        /// <summary>
        /// Builds only the designer controls: no view, controller, chart type or security is set,
        /// so Load's chart setup stops, at the latest, at its first use of the controller.
        /// </summary>
        public StockChartXForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StockChartXForm"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public StockChartXForm(string fileName)
        {
            // Controls are created first because both branches below set properties on them.
            InitializeComponent();
            //Check for .bmp 
            if (fileName.Contains(".bmp"))
            {
                // Splitting on '\\' expects a Windows path; a name with no separator gives the
                // whole string as the last segment.
                string[] words = fileName.Split('\\');
                // The last path segment is the snapshot's file name; the security text is taken
                // from the part after its first '#', so a name without '#' throws here.
                string fName = words[(fileName.Split('\\').Length)- 1];
                string scripInfo=fName.Split('#')[1];
                // Load checks this flag and returns right after theming, so a snapshot window
                // never needs a controller or view.
                IsChartLoadedFromFile = true;
                // A snapshot is a static image, so the toolbar and footer are disabled and the
                // bitmap fills the window instead of the live control.
                this.pnlToolStrip.Enabled = false;
                this.pnlFooter.Enabled = false;
                this.pictureBox1.Visible = true;
                this.pictureBox1.Dock = DockStyle.Fill;
                // Image.FromFile keeps the bitmap file open while the image is in use, so the file
                // stays locked for as long as this window shows it.
                this.pictureBox1.BackgroundImage = System.Drawing.Image.FromFile(fileName);
                this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                // Underscores become spaces: for a last segment "x#DABC_EQ.bmp" the text after '#'
                // is "DABC_EQ.bmp", which becomes "DABC EQ.bmp" here and gives the title "EOD
                // Chart for ABC EQ.bmp" below, extension included.
                scripInfo = scripInfo.Replace('_', ' ');
                scripInfo = scripInfo.Trim();

                // A leading "D" marks an end-of-day snapshot, anything else is shown as intraday.
                // The first character is a type prefix in both branches, so it is always stripped
                // before display.
                if (scripInfo.StartsWith("D"))
                {
                    scripInfo = scripInfo.Substring(1, scripInfo.Length - 1);
                    this.Text = "EOD Chart for " + scripInfo;
                }
                else
                {
                    // An empty remainder after trimming fails the "D" test and reaches this
                    // branch, where Substring(1, -1) throws.
                    scripInfo = scripInfo.Substring(1, scripInfo.Length - 1);
                    this.Text = "Intraday Chart for " + scripInfo;
                }
                // The chart's context menu is emptied, leaving no chart commands on the static
                // image.
                this.contextMenuStrip1.Items.Clear();
            }
            else
            {
                //Open the .dat file
                string inputScript = "";
                // A saved chart is a group of files sharing one base name: ".scf" general
                // template, ".obj" object template, ".dat" security line and ".scf1" chart data,
                // matching what SaveWorkSpaceChart writes.
                string strfileName = fileName.Replace(".scf", ".dat");
                // The path passed in is the ".scf" general template itself and is kept unchanged
                // for the controller's TemplateFileName.
                string strTemplate = fileName;
                string strDefaultObject = fileName.Replace(".scf", ".obj");
                // The reader is opened outside any catch, so a missing or unreadable ".dat" file
                // throws out of the constructor.
                var sr = new StreamReader(strfileName);
                try
                {
                    // The whole file is read at once; SaveWorkSpaceChart writes a single line with
                    // a trailing line break.
                    inputScript = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                }
                finally
                {
                    // Covers the case where ReadToEnd throws; a reader already disposed above is
                    // simply disposed again.
                    if (sr != null)
                        ((IDisposable)sr).Dispose();
                }

                // The .dat line is '#'-separated in the layout SaveWorkSpaceChart writes: 0
                // interval index, 1 duration index, 2 exchange, 3 symbol, 4 series, 5 short name,
                // 6 expiry, 7 instrument, 8 long name, 9 Umc, 10 scrip code, then chart symbol,
                // price style, chart style and colours. For example "0#1#EX#SYM#EQ#..." gives
                // Exchange "EX". Fewer than 11 fields throws.
                string[] si = inputScript.Split('#');
                ScripDetails sd = new ScripDetails();
                sd.Exchange = si[2];
                sd.ScriptSymbol = si[3];
                sd.Series = si[4];
                sd.ShortName = si[5];
                sd.ExpiryDate = si[6];
                sd.InstrumentType = si[7];
                sd.LongName = si[8];
                sd.Umc = si[9];

                // Line breaks and surrounding spaces are removed so the code can serve as the
                // chart symbol and quote lookup key.
                sd.ScripCode = si[10].Replace('\n', ' ');
                sd.ScripCode = sd.ScripCode.Replace('\r', ' ');
                sd.ScripCode = sd.ScripCode.Trim();

                // Failures while creating the controller or loading the ".scf1" data are
                // swallowed, and the code below continues with whatever was assigned before the
                // failure.
                try
                {
                    // The price style list is shown because file-loaded charts are opened as
                    // advanced charts.
                    this.cboPriceStyle.Visible = true;
                    // The control's Symbol decides the chart type from here on; the title and both
                    // controller choices below read it back.
                    this.stockChartX.Symbol = sd.ScripCode;
                    // Set before the controllers are built, since each of them receives this flag.
                    _isAdvanceChart = true;
                    // The chart symbol's leading "D" selects the end-of-day controller; any other
                    // prefix is treated as intraday.
                    if (this.stockChartX.Symbol.StartsWith("D"))
                    {
                        // This first controller gets no view (null); its StockChartView is read
                        // once the data file has been loaded.
                        this._controllerClass = new ControllerClass(this, this.stockChartX, "D", true, null, _isAdvanceChart);
                    }
                    else
                    {
                        this._controllerClass = new ControllerClass(this, this.stockChartX, "I", true, null, _isAdvanceChart);
                    }
                    // The ".scf1" suffix is the chart data file written by SaveFile in
                    // SaveWorkSpaceChart.
                    stockChartX.LoadFile(fileName + "1");
                }
                catch
                {
                }
                _stockChartView = _controllerClass.StockChartView;
                if (this.stockChartX.Symbol.StartsWith("D"))
                {
                    // Substring(1) drops the type letter, e.g. symbol "DABC" gives "EOD Chart For
                    // ABC" and "IABC" gives "Intraday Chart For ABC".
                    this.Text = "EOD Chart For " + this.stockChartX.Symbol.Substring(1);
                }
                else
                {
                    this.Text = "Intraday Chart For " + this.stockChartX.Symbol.Substring(1);
                }
                // The quote is used only if the fallback view below has to be built; a null result
                // is passed on as is.
                QuotePacket quote = EltaDorApplication.DataFeed.getQuotePacket(sd.Exchange, sd.ScripCode);
                // A fallback view is built when the controller exposes none, so later calls always
                // have a view to work on.
                if (_stockChartView == null)
                {
                    // The fallback is built as an intraday view with the LoadingChart open option,
                    // whatever the symbol's prefix.
                    _stockChartView = new StockChartView(this, this.stockChartX, "I", sd, quote, SecurityOpenOption.LoadingChart, true);
                }

                // The controller is rebuilt here with the view so it is bound to the same view
                // that receives the security below.
                if (this.stockChartX.Symbol.StartsWith("D"))
                {
                    // The first controller is replaced, and _chartType records the letter that was
                    // used so Load and the status bar handlers can read it.
                    this._controllerClass = new ControllerClass(this, this.stockChartX, "D", true, _stockChartView, _isAdvanceChart);
                    _chartType = "D";
                }
                else
                {
                    this._controllerClass = new ControllerClass(this, this.stockChartX, "I", true, _stockChartView, _isAdvanceChart);
                    _chartType = "I";
                }
                // The controller loads the chart for sd before the view is given the security.
                this._controllerClass.LoadChart(sd);
                // This is the view's AddScrip taking the five security fields, a different method
                // from this form's compare AddScrip.
                _stockChartView.AddScrip(sd.Exchange, sd.ScripCode, sd.Umc, sd.ShortName, sd.LongName);
                _stockChartView.isStaticDataDownload = true;

                // Template and object file names point at the opened chart's own files so its
                // saved layout is applied instead of the default one.
                _controllerClass.LoadTemplate = true;
                _controllerClass.TemplateFileName = strTemplate;
                _controllerClass.ObjectFileName = strDefaultObject;
                _stockChartView.checkForLength = false;
                // EOD charts are saved as OHLC charts and intraday ones as line charts.
                if (this.stockChartX.Symbol.StartsWith("D"))
                {
                    _controllerClass.saveOHLCChart = true;
                }
                else
                {
                    _controllerClass.saveLineChart = true;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StockChartXForm"/> class.
        /// </summary>
        /// <param name="quotePacket">The quote packet.</param>
        /// <param name="scripDetails">The scrip details.</param>
        /// <param name="isScrip">if set to <c>true</c> [is scrip].</param>
        /// <param name="chartType">Type of the chart.</param>
        /// <param name="bIsAdvanced">if set to <c>true</c> [b is advanced].</param>
        public StockChartXForm(QuotePacket quotePacket, ScripDetails scripDetails, bool isScrip, string chartType, bool bIsAdvanced, ref bool IsLoded)
        {
            // Everything runs in one try with an empty catch; a failure leaves the form partly
            // built and IsLoded at whatever it was last set to, or at the caller's value if no
            // assignment happened yet.
            try
            {
                _isAdvanceChart = bIsAdvanced;
                _quotePacket = quotePacket;
                _chartType = chartType;
                // _isScrip is readonly, which still allows assignment inside a constructor, so
                // each constructor sets it here.
                _isScrip = isScrip;
                _scripDetails = scripDetails;
                // At least one source is needed; when both are given, the key and the exchange
                // name come from the quote.
                if (_quotePacket != null || _scripDetails != null)
                {
                    // The key joins chart type and scrip code, e.g. "I" and "ABC" give "I-ABC".
                    // One window per key is allowed; the key is removed again in
                    // StockChartXForm_FormClosed.
                    AddedChartScrip = chartType + "-" + (quotePacket != null ? quotePacket.ScripCode : scripDetails.ScripCode);
                    if (!ConfigurationService.AddedChartScripList.Contains(AddedChartScrip))
                    {
                        // IsLoded true tells the caller a new window was registered and is being
                        // built.
                        IsLoded = true;
                        ConfigurationService.AddedChartScripList.Add(AddedChartScrip);
                        // The shared exchange name comes from the quote's SourceName or, without a
                        // quote, from the details' Exchange.
                        _exchangeChart = quotePacket != null ? quotePacket.SourceName : scripDetails.Exchange;
                        if (_isAdvanceChart)
                        {
                            // Controls are created only once the key is free, so a rejected window
                            // closes without any.
                            InitializeComponent();
                            this.cboPriceStyle.Visible = true;
                            // Unlike the other constructors, this one hides the line-style and
                            // weight lists on an advanced chart.
                            this.cboSeriesWieght.Visible = false;
                            this.cboObjectWieght.Visible = false;
                        }
                        else
                        {
                            InitializeComponent();
                            // A basic chart has no toolbar or footer; both panels are emptied and
                            // hidden.
                            this.pnlToolStrip.Controls.Remove(this.toolStripHeader);
                            this.pnlToolStrip.Visible = false;
                            this.pnlFooter.Controls.Remove(this.toolStripHeader);
                            this.pnlFooter.Visible = false;
                        }
                        // The "no data" label starts empty.
                        this.lblDataNotAvailable.Text = string.Empty;
                        // Stored window attributes are loaded before the view is built;
                        // StockChartXForm_FormClosed writes size and position back through the
                        // same object.
                        this._chartAttributes = new ChartAttributes(this, this.stockChartX);
                        _chartAttributes.LoadData();
                        // The view receives both sources as given plus the NewWindowChart option;
                        // a null quote is passed when only details exist.
                        _stockChartView = new StockChartView(this, this.stockChartX, this._chartType, this._scripDetails, this._quotePacket, SecurityOpenOption.NewWindowChart, bIsAdvanced);
                    }
                    else
                    {
                        // IsLoded false tells the caller no window was opened for this security.
                        IsLoded = false;
                        // The window is closed straight away when an open window already holds
                        // this key.
                        System.Windows.Forms.MessageBox.Show("Scrip is already added. For a single scrip only one Intraday chart window are allowed.", "EltaDor");
                        // Close is called from inside the constructor, before the form has ever
                        // been shown.
                        this.Close();
                    }
                }
                else
                {
                    // With neither a quote nor details given, the user picks the security in the
                    // filter dialog before any controls are created.
                    FilterForm filterForm = new FilterForm();
                    // The dialog title reflects type and mode; a type other than "I" or "D" keeps
                    // the dialog's own title.
                    if (chartType.Equals("I") && _isAdvanceChart)
                    {
                        filterForm.Text = "New Security - Advance Intraday";
                    }
                    else if (chartType.Equals("I") && !_isAdvanceChart)
                    {
                        filterForm.Text = "New Security - Basic Intraday";
                    }
                    else if (chartType.Equals("D"))
                    {
                        filterForm.Text = "New Security - EOD";
                    }
                    
                    // This empty instance is replaced by the dialog's selection on OK.
                    ScripDetails scripDetail = new ScripDetails();
                    // Blocks until the user picks a security or cancels; this window's controls do
                    // not exist yet.
                    DialogResult diaResult = filterForm.ShowDialog();
                    if (diaResult == DialogResult.OK)
                    {
                        if (_isAdvanceChart)
                        {
                            // Advanced charts keep the toolbar and show the price, line-style and
                            // weight lists.
                            InitializeComponent();
                            this.cboPriceStyle.Visible = true;
                            this.cboSeriesWieght.Visible = true;
                            this.cboObjectWieght.Visible = true;
                        }
                        else
                        {
                            InitializeComponent();
                            this.pnlToolStrip.Controls.Remove(this.toolStripHeader);
                            this.pnlToolStrip.Visible = false;
                            this.pnlFooter.Controls.Remove(this.toolStripHeader);
                            this.pnlFooter.Visible = false;
                        }

                        // The picked security replaces the placeholder; its exchange and code
                        // drive the quote lookup and the key.
                        scripDetail = filterForm.ScripDetails;
                        // The quote is fetched here since the dialog returns only details.
                        QuotePacket quot = EltaDorApplication.DataFeed.getQuotePacket(scripDetail.Exchange, scripDetail.ScripCode);
                        // The duplicate check is repeated for the picked security, since the
                        // dialog can return one already open.
                        AddedChartScrip = chartType + "-" + scripDetail.ScripCode;
                        if (!ConfigurationService.AddedChartScripList.Contains(AddedChartScrip))
                        {
                            // IsLoded and the shared exchange name are not changed on this dialog
                            // path.
                            ConfigurationService.AddedChartScripList.Add(AddedChartScrip);
                            this._chartAttributes = new ChartAttributes(this, this.stockChartX);
                            _chartAttributes.LoadData();
                            _stockChartView = new StockChartView(this, this.stockChartX, this._chartType, scripDetail, quot, SecurityOpenOption.NewWindowChart, bIsAdvanced);
                        }
                        else
                        {
                            // The same refusal as above, reached after this window's controls were
                            // already created.
                            System.Windows.Forms.MessageBox.Show("Scrip is already added. For a single scrip only one Intraday chart window are allowed.", "EltaDor");
                            this.Close();
                        }
                    }
                    else if (diaResult == DialogResult.Cancel)
                    {
                        // Cancelling the dialog closes this window without building a chart.
                        filterForm.Close();
                        // Only OK and Cancel are handled; any other dialog result leaves this
                        // window without a view or a key.
                        this.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StockChartXForm"/> class.
        /// </summary>
        /// <param name="quotePacket">The quote packet.</param>
        /// <param name="scripDetails">The scrip details.</param>
        /// <param name="isScrip">if set to <c>true</c> [is scrip].</param>
        /// <param name="chartType">Type of the chart.</param>
        /// <param name="bIsAdvanced">if set to <c>true</c> [b is advanced].</param>
        public StockChartXForm(QuotePacket quotePacket, ScripDetails scripDetails, bool isScrip, string chartType, bool bIsAdvanced)
        {
            // Same structure as the ref-taking constructor, but with no IsLoded result and no
            // duplicate check for a given quote or details, and it finishes by building the
            // controller itself.
            try
            {
                _isAdvanceChart = bIsAdvanced;
                _quotePacket = quotePacket;
                _chartType = chartType;
                _isScrip = isScrip;
                _scripDetails = scripDetails;
                // Both halves require a quote, so this branch runs whenever a quote is given, with
                // or without details.
                if (_quotePacket != null && _scripDetails == null || _quotePacket != null && _scripDetails != null)
                {
                    // A quote is guaranteed in this branch, so its SourceName sets the shared
                    // exchange name.
                    _exchangeChart = quotePacket.SourceName;
                    if (_isAdvanceChart)
                    {
                        // Advanced mode keeps the toolbar with all three style lists visible.
                        InitializeComponent();
                        this.cboPriceStyle.Visible = true;
                        this.cboSeriesWieght.Visible = true;
                        this.cboObjectWieght.Visible = true;
                    }
                    else
                    {
                        InitializeComponent();
                        this.pnlToolStrip.Controls.Remove(this.toolStripHeader);
                        this.pnlToolStrip.Visible = false;
                        this.pnlFooter.Controls.Remove(this.toolStripHeader);
                        this.pnlFooter.Visible = false;
                    }
                    this.lblDataNotAvailable.Text = string.Empty;
                    this._chartAttributes = new ChartAttributes(this, this.stockChartX);
                    _chartAttributes.LoadData();
                    // Both sources go to the view as given; when both are set, the view receives
                    // the details too.
                    _stockChartView = new StockChartView(this, this.stockChartX, this._chartType, this._scripDetails, this._quotePacket, SecurityOpenOption.NewWindowChart, bIsAdvanced);
                }
                    else if (_quotePacket == null && _scripDetails != null)
                {
                    
                    // Details-only: the same setup as above, but the shared exchange name keeps
                    // the value the previous window set.
                    if (_isAdvanceChart)
                    {
                        InitializeComponent();
                        this.cboPriceStyle.Visible = true;
                        this.cboSeriesWieght.Visible = true;
                        this.cboObjectWieght.Visible = true;
                    }
                    else
                    {
                        InitializeComponent();
                        this.pnlToolStrip.Controls.Remove(this.toolStripHeader);
                        this.pnlToolStrip.Visible = false;
                        this.pnlFooter.Controls.Remove(this.toolStripHeader);
                        this.pnlFooter.Visible = false;
                    }

                    this.lblDataNotAvailable.Text = string.Empty;
                    this._chartAttributes = new ChartAttributes(this, this.stockChartX);
                    _chartAttributes.LoadData();
                    // The null quote is passed to the view, which then has only the details to
                    // work from.
                    _stockChartView = new StockChartView(this, this.stockChartX, this._chartType, this._scripDetails, this._quotePacket, SecurityOpenOption.NewWindowChart, bIsAdvanced);
                }
                else
                {
                    // first load will come here

                    FilterForm filterForm = new FilterForm();
                    // The title is chosen by type and mode, as in the other constructor.
                    if (chartType.Equals("I") && _isAdvanceChart)
                    {
                        filterForm.Text = "New Security - Advance Intraday";
                    }
                    else if (chartType.Equals("I") && !_isAdvanceChart)
                    {
                        filterForm.Text = "New Security - Basic Intraday";
                    }
                    else if (chartType.Equals("D"))
                    {
                        filterForm.Text = "New Security - EOD";
                    }
                    // Placeholder replaced by the dialog's selection on OK.
                    ScripDetails scripDetail = new ScripDetails();
                    DialogResult diaResult = filterForm.ShowDialog();
                    if (diaResult == DialogResult.OK)
                    {
                        if (_isAdvanceChart)
                        {
                            InitializeComponent();
                            this.cboPriceStyle.Visible = true;
                            this.cboSeriesWieght.Visible = true;
                            this.cboObjectWieght.Visible = true;
                        }
                        else
                        {
                            InitializeComponent();
                            this.pnlToolStrip.Controls.Remove(this.toolStripHeader);
                            this.pnlToolStrip.Visible = false;
                            this.pnlFooter.Controls.Remove(this.toolStripHeader);
                            this.pnlFooter.Visible = false;
                        }

                        // The selection replaces the placeholder; no quote is looked up on this
                        // path.
                        scripDetail = filterForm.ScripDetails;
                        // To save Added Scrip into AddedChartScrip List
                        AddedChartScrip = chartType + "-" + scripDetail.ScripCode;
                        
                        // Here the key is added without the Contains test that the ref-taking
                        // constructor makes before adding.
                        ConfigurationService.AddedChartScripList.Add(AddedChartScrip);

                        this._chartAttributes = new ChartAttributes(this, this.stockChartX);
                        _chartAttributes.LoadData();
                        // The view gets the picked details and a null quote.
                        _stockChartView = new StockChartView(this, this.stockChartX, this._chartType, scripDetail, null, SecurityOpenOption.NewWindowChart, bIsAdvanced);
                    }
                    else if (diaResult == DialogResult.Cancel)
                    {
                        // IsFormOpen false tells callers such as LoadWorkspaceDetails not to
                        // attach this window as an MDI child.
                        this.IsFormOpen = false;
                        // The dialog is closed first, then this form is disposed before Close is
                        // called.
                        filterForm.Close();
                        this.Dispose();
                        this.Close();
                    }
                }
                // On the cancel path InitializeComponent never ran, so stockChartX is null and no
                // controller is created.
                if (this.stockChartX != null)
                {
                    // The daily controller is chosen when either the control's symbol carries the
                    // "D" prefix or an EOD type was asked for; _chartType is reset to the single
                    // letter actually used.
                    if ((this.stockChartX.Symbol.StartsWith("D")) || (chartType == "D"))
                    {
                        // The view built above is handed to the controller so both work on the
                        // same chart control.
                        this._controllerClass = new ControllerClass(this, this.stockChartX, "D", true, _stockChartView, _isAdvanceChart);
                        _chartType = "D";
                    }
                    else
                    {
                        this._controllerClass = new ControllerClass(this, this.stockChartX, "I", true, _stockChartView, _isAdvanceChart);
                        _chartType = "I";
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Handles the FormClosed event of the StockChartXForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void StockChartXForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Template cleanup runs in its own try, so a file error cannot stop the key release
            // and view shutdown in the second block.
            try
            {
                // The templates folder comes from ConfigurationService; GetFullPath resolves a
                // relative setting against the current directory.
                String DefaultPath = ConfigurationService.GetSavedTemplatesFolder();
                String CompanyFolder = Path.GetFullPath(DefaultPath);
                // Line and Mountain charts share the "Line" template name; all other types use
                // "OHLC".
                string type = "OHLC";
                // The combo's text is compared, so "Candle" and "Bar-OHLC" both fall to the "OHLC"
                // name.
                if ((cboChartType.Text.Equals("Line")) || (cboChartType.Text.Equals("Mountain")))
                {
                    type = "Line";
                }

                // The per-symbol current templates, e.g. "CurrentTemplateOHLC" + symbol + ".scf"
                // and the same name with "2" appended, are deleted so a closed chart leaves none
                // behind.
                string fileName = "CurrentTemplate" + type + stockChartX.Symbol + ".scf";
                // Deleted only when present, e.g. type "OHLC" and symbol "DABC" give
                // "CurrentTemplateOHLCDABC.scf" in the templates folder.
                if (System.IO.File.Exists(CompanyFolder + "\\" + fileName))
                {
                    System.IO.File.Delete(CompanyFolder + "\\" + fileName);
                }
                // The second file is the same name with "2" after the extension, e.g.
                // "CurrentTemplateOHLCDABC.scf2".
                if (System.IO.File.Exists(CompanyFolder + "\\" + fileName + "2"))
                {
                    System.IO.File.Delete(CompanyFolder + "\\" + fileName + "2");
                }
            }
            catch
            {
            }
            // Second try: releasing the key, storing attributes and shutting the view down.
            try
            {
                //Remove Added Scrip into AddedChartScrip List
                // when x button is clicked from the Chart
                
                if (ConfigurationService.AddedChartScripList.Contains(AddedChartScrip))
                {
                    // Frees the one-window-per-security key so the same security can be opened
                    // again.
                    ConfigurationService.AddedChartScripList.Remove(AddedChartScrip);
                }

                // Null on the file, bitmap and cancel paths, where no attributes were loaded.
                if (_chartAttributes != null)
                {
                    _chartAttributes.updateAtributeData(this.Size, this.Top, this.Left);

                }

                if (_stockChartView != null)
                {
                    // The view is closed and cleared before the reference is dropped, and
                    // CloseForms disposes the form afterwards.
                    _stockChartView.CloseView();

                    _stockChartView.ClearData();
                    _stockChartView = null;
                }
                // CloseForms runs once the view is gone and ends by disposing this form.
                CloseForms();

                // Reset on every close so the next chart does not inherit the same-script state.
                EltaDor.UI.Controllers.CommonServiceUtility.IsSameScript = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the FormClosing event of the StockChartXForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StockChartXForm_FormClosing(object sender, System.EventArgs e)
        {
            // Runs only when a view exists; the form is disposed only in that case.
            try
            {
                if (_stockChartView != null)
                {
                    // Data is cleared before the view is closed and the form disposed.
                    _stockChartView.ClearData();
                    _stockChartView.CloseView();
                    this.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Load event of the StockChartXForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StockChartXForm_Load(object sender, System.EventArgs e)
        {
            // DropDown style lets the user type a day count as well as pick one; the designer's
            // MaxLength of 2 caps it at two characters.
            this.cboFiveDayData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // The replay button is hidden on every load.
            this.btnReplay.Visible = false;

            // ChartLoad stays false for the whole setup below.
            ChartLoad = false;
            try
            {
                // Day count controls apply only to intraday charts, so they are disabled for EOD.
                if (_chartType != null && _chartType.Equals("D"))
                {
                    this.cboFiveDayData.Enabled = false;
                    this.lblDays.Enabled = false;
                    this.lblTradingday.Enabled = false;
                }

                //Applyin Theam.
                ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);

                // A snapshot window has no live chart or controller, so the chart setup below is
                // skipped.
                if (IsChartLoadedFromFile) return;

                // Both branches select "Candle" and the first entries of cboIn and cboPriceStyle;
                // only EOD also sets the interval text to "1".
                if (_chartType == "I")
                {
                    // Index 1 of the chart type list is "Candle", the initial style for both chart
                    // kinds.
                    this.cboChartType.SelectedIndex = 1;
                    this.cboIn.SelectedIndex = 0;
                    // cboPriceStyle's entries come from the control's EnumPriceStyle events, so
                    // index 0 is the first style the control reported.
                    this.cboPriceStyle.SelectedIndex = 0;
                }
                else
                {
                    this.cboChartType.SelectedIndex = 1;
                    this.cboIn.SelectedIndex = 0;
                    this.cboPriceStyle.SelectedIndex = 0;
                    // The text is set before the interval list is filled below.
                    this.cboTimeDuration.Text = "1";
                }
                // Intervals are filled only once: 1 to 30 for intraday, 1 to 10 for EOD.
                if (cboTimeDuration.Items.Count <= 0)
                {
                    if (_chartType == "I")
                    {
                        this.cboTimeDuration.Items.Add("1");
                        this.cboTimeDuration.Items.Add("5");
                        this.cboTimeDuration.Items.Add("10");
                        this.cboTimeDuration.Items.Add("15");
                        this.cboTimeDuration.Items.Add("30");
                    }
                    else
                    {
                        this.cboTimeDuration.Items.Add("1");
                        this.cboTimeDuration.Items.Add("5");
                        this.cboTimeDuration.Items.Add("10");
                    }
                }
                // Selected again once the interval list has been filled.
                this.cboIn.SelectedIndex = 0;
                // Setup runs inside one try; the first failure skips the rest, yet ChartLoad is
                // still set to true afterwards.
                this._controllerClass.LoadDefaultTemplate();

                //Customizing th Toolbar items.
                formCustomize("Stock Chart", true);

                // The chart's own security is entered in the compare map so that dropping it again
                // is reported as a duplicate.
                if (!this._stockChartView.CompareScrips.ContainsKey(_quotePacket.ScripCode))
                {
                    // The window's own security is stored with its short name as value, while
                    // AddScrip stores the source name for compared ones.
                    this._stockChartView.CompareScrips.Add(_quotePacket.ScripCode, _quotePacket.ShortName);                    
                }
            }
            catch
            {
            }
            // Set outside the try, so it becomes true whether or not the setup finished.
            ChartLoad = true;

        }

        /// <summary>
        /// Handles the Click event of the stockChartx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stockChartx_Click(object sender, System.EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Closes the forms.
        /// </summary>
        private void CloseForms()
        {
            try
            {
                // Counts open chart windows under the MDI parent; only when this is the last one
                // are the shared image and data windows closed.
                int chartAccount = 0;
                // Without an MDI parent nothing is counted and the shared image and data windows
                // are left open.
                if (this.ParentForm != null)
                {
                    foreach (System.Windows.Forms.Form form in this.ParentForm.MdiChildren)
                    {
                        // Every instance gets the Name "StockChartXForm" from InitializeComponent,
                        // so the name identifies chart windows among the MDI children.
                        if (form.Name.Equals("StockChartXForm"))
                        {
                            chartAccount = chartAccount + 1;
                        }
                    }

                    if (chartAccount == 1)
                    {
                        ControllerClass.CloseImageAndDataWindow(true);
                    }
                }
                // Disposed whether or not the form had an MDI parent.
                this.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the EnumPriceStyle event of the stockChartX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEvent"/> instance containing the event data.</param>
        private void stockChartX_EnumPriceStyle(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEvent e)
        {
            // The price style list is filled as the control reports each style name.
            this.cboPriceStyle.Items.Add(e.priceStyleName);
        }

        #region Toolbar

        /// <summary>
        /// Toolstrip Tip ZoomIn Button Click handler
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The step value 10 is handed to the control unchanged; _ZoomIn is not updated
                // here.
                this.stockChartX.ZoomIn(10);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toolstrip Tip ZoomOut Button Click handler
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors zoom in with the same step of 10.
                this.stockChartX.ZoomOut(10);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toolstrip Tip Reset Button Click handler
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripReset_Click(object sender, EventArgs e)
        {
            try
            {
                // The control drops any zoom and shows its full range again.
                this.stockChartX.ResetZoom();
                // Resetting zoom also clears the zoom counter and the user-defined zoom flag.
                this._ZoomIn = 0;
                UserDefinedZoom = false;
            }
            catch
            {
            }
        }

        /// <summary>
        ///Toolstrip Tip Next Button Click handler
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripBtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // 20 is passed to the control as the scroll amount.
                this.stockChartX.ScrollRight(20);
            }
            catch
            {
            }
        }

        /// <summary>
        ///Toolstrip Tip Previous Button Click handler
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripBtnPrv_Click(object sender, EventArgs e)
        {
            try
            {
                // The same amount of 20, to the left.
                this.stockChartX.ScrollLeft(20);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toolstrip Tip User Defined Zoom Button Click handler
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolZoomUserdefiend_Click(object sender, EventArgs e)
        {
            try
            {
                // The control starts its user-defined zoom, and the flag records this until the
                // next reset.
                this.stockChartX.ZoomUserDefined();
                UserDefinedZoom = true;
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            // The class lists IDisposable again, so calls through that interface reach this method
            // instead of Component.Dispose; it disposes the form first and the chart control
            // after.
            try
            {
                Dispose(true);
                // stockChartX is null when InitializeComponent never ran, as on the dialog cancel
                // paths.
                if (stockChartX != null)
                {
                    stockChartX.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components holds contextMenuStrip1 and toolTipControllers, which
                // InitializeComponent creates with it as container; it is null when
                // InitializeComponent never ran.
                if (disposing && components != null)
                {
                    components.Dispose();                    
                }
                // base.Dispose runs only once even when Dispose is reached from several close
                // paths.
                if (!IsDisposed)
                {
                    base.Dispose(disposing);
                }
            }
            catch
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Created first in InitializeComponent; it owns the context menu and the tool tip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Footer docked at the bottom with the zoom, scroll, colour, interval and day controls;
        /// basic charts hide it.
        /// </summary>
        internal System.Windows.Forms.Panel pnlFooter;
        /// <summary>
        /// Public; the constructors clear its text before the view is built.
        /// </summary>
        public System.Windows.Forms.Label lblDataNotAvailable;
        private System.Windows.Forms.Panel pnlStockChartx;
        internal System.Windows.Forms.Button btnZoom;
        internal System.Windows.Forms.Button btnZoomOut;
        internal System.Windows.Forms.Button btnZoomIn;
        internal System.Windows.Forms.Button btnResumeZoom;
        internal System.Windows.Forms.Button btnScrollLeftLarge;
        internal System.Windows.Forms.Button btnScrollLeftSmall;
        private System.Windows.Forms.ToolTip toolTipControllers;
        internal System.Windows.Forms.Button btnScrollRightSmall;
        internal System.Windows.Forms.Button btnScrollRightLarge;
        internal EltaDor.CustomControls.ColorButton btnClrSeries;
        internal System.Windows.Forms.Button btnScrollToLeftFirst;
        internal System.Windows.Forms.Button btnScrollToRightLast;
        /// <summary>
        /// The ActiveX chart; it stays null until InitializeComponent runs, which the dialog
        /// constructors delay until a security is picked.
        /// </summary>
        private AxSTOCKCHARTXLib.AxStockChartX stockChartX;
        /// <summary>
        /// Toolbar panel docked at the top; basic charts hide it and the snapshot constructor
        /// disables it.
        /// </summary>
        internal System.Windows.Forms.Panel pnlToolStrip;
        private System.Windows.Forms.Label lblForeground;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Label lblSeriesColor;
        internal EltaDor.CustomControls.ColorButton clrBtnBack;
        internal EltaDor.CustomControls.ColorButton clrBtnFore;
        /// <summary>
        /// Interval list, filled in Load with 1, 5, 10, 15 and 30 for intraday and 1, 5 and 10 for
        /// EOD; typed text is limited to two characters.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboTimeDuration;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Panel pnlOHLCValue;
        /// <summary>
        /// Shows the Open, High, Low, Close, Volume and date-time panels, which the mouse-move
        /// handlers reset to bare labels.
        /// </summary>
        internal System.Windows.Forms.StatusBar statusBarShowOHLC;
        internal System.Windows.Forms.StatusBarPanel stBarOpen;
        internal System.Windows.Forms.StatusBarPanel stBarHigh;
        internal System.Windows.Forms.StatusBarPanel stBarLow;
        internal System.Windows.Forms.StatusBarPanel stBarClose;
        internal System.Windows.Forms.StatusBarPanel stBarVolume;
        internal System.Windows.Forms.StatusBarPanel stBarDateTime;
        internal System.Windows.Forms.ToolStrip toolStripHeader;
        internal System.Windows.Forms.ToolStripButton btnLoadChart;
        internal System.Windows.Forms.ToolStripDropDownButton btnSaveChart;
        internal System.Windows.Forms.ToolStripMenuItem saveChartMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveChartAsMenuItem;
        internal System.Windows.Forms.ToolStripButton btnPrintchart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Items in order Line, Candle, Bar-OHLC, Mountain; index 0 is Line, which AddScrip
        /// selects, and 1 is Candle, which Load selects.
        /// </summary>
        internal System.Windows.Forms.ToolStripComboBox cboChartType;
        /// <summary>
        /// Empty in the designer; filled from the control's EnumPriceStyle events.
        /// </summary>
        internal System.Windows.Forms.ToolStripComboBox cboPriceStyle;
        internal System.Windows.Forms.ToolStripComboBox cboSeriesWieght;
        internal System.Windows.Forms.ToolStripComboBox cboObjectWieght;
        internal System.Windows.Forms.ToolStripComboBox cboIndicatorList;
        public System.Windows.Forms.ToolStripButton btnImages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripButton btnCrossHair;
        internal System.Windows.Forms.ToolStripButton btnHorizonalLine;
        internal System.Windows.Forms.ToolStripButton btnAddText;
        internal System.Windows.Forms.ToolStripButton btnTrendLine;
        internal System.Windows.Forms.ToolStripButton btnRectangleSL;
        internal System.Windows.Forms.ToolStripButton btnEllipseSL;
        internal System.Windows.Forms.ToolStripButton btnFibonacciFanSL;
        internal System.Windows.Forms.ToolStripButton btnFibonacciArcsSL;
        internal System.Windows.Forms.ToolStripButton btnGannFanSL;
        internal System.Windows.Forms.ToolStripButton btnFibonacciRetracementSL;
        internal System.Windows.Forms.ToolStripButton btnFibonacciTimeZoneSL;
        internal System.Windows.Forms.ToolStripButton btnTironneLevelsSL;
        internal System.Windows.Forms.ToolStripButton btnQuandrantLinesSL;
        internal System.Windows.Forms.ToolStripButton btnRaffRegressionChannelSL;
        internal System.Windows.Forms.ToolStripButton btnErrorChannelsSL;
        internal System.Windows.Forms.ToolStripButton btnSpeedFibonacciLines;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal System.Windows.Forms.Button btnDataWindow;
        /// <summary>
        /// Has no designer items; Load and AddScrip select its index 0.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboIn;
        /// <summary>
        /// Hidden until the snapshot constructor docks it to fill the window with the bitmap.
        /// </summary>
        public System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.StatusBarPanel statusBarPanel1;
        internal System.Windows.Forms.StatusBarPanel statusBarPanel2;
        internal System.Windows.Forms.StatusBarPanel statusBarPanel3;
        internal System.Windows.Forms.StatusBarPanel statusBarPanel4;
        internal System.Windows.Forms.StatusBarPanel statusBarPanel5;
        internal System.Windows.Forms.StatusBarPanel statusBarPanel6;
        internal System.Windows.Forms.ToolStripButton btnChannelLine;
        internal System.Windows.Forms.Label lblindicatorDetails;
        internal System.Windows.Forms.Button btnReplay;
        /// <summary>
        /// Day choices 0, 1, 2, 3, 4, 5, 15 and 30 with the text "0" at start; Load disables it for
        /// EOD charts.
        /// </summary>
        public System.Windows.Forms.ComboBox cboFiveDayData;
        public System.Windows.Forms.Label lblTradingday;
        public System.Windows.Forms.Label lblDays;
        internal System.Windows.Forms.Button btnActiveIndicatorList;
        internal System.Windows.Forms.Label lblS2;
        internal System.Windows.Forms.Label lblS1;
        internal System.Windows.Forms.Label lblR2;
        internal System.Windows.Forms.Label lblR1;
        internal System.Windows.Forms.Label lblPivotPoint;
        /// <summary>
        /// Pivot point settings panel, hidden by default.
        /// </summary>
        internal System.Windows.Forms.Panel pnlPivotPoint;
        private System.Windows.Forms.GroupBox gbxChartScaleDisplay;
        internal System.Windows.Forms.RadioButton rbChartData;
        internal System.Windows.Forms.RadioButton rbPivotPoint;
        private System.Windows.Forms.GroupBox gbxOHLCforPivotPoint;
        internal System.Windows.Forms.RadioButton rbCDay;
        internal System.Windows.Forms.RadioButton rbPDay;
        internal System.Windows.Forms.Button btnPivotPointCancel;
        internal System.Windows.Forms.Button btnApplyPivotPointSetting;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblPPIndicator;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockChartXForm));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnActiveIndicatorList = new System.Windows.Forms.Button();
            this.lblTradingday = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.cboFiveDayData = new System.Windows.Forms.ComboBox();
            this.btnReplay = new System.Windows.Forms.Button();
            this.lblindicatorDetails = new System.Windows.Forms.Label();
            this.btnDataWindow = new System.Windows.Forms.Button();
            this.cboIn = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.cboTimeDuration = new System.Windows.Forms.ComboBox();
            this.clrBtnFore = new EltaDor.CustomControls.ColorButton();
            this.lblForeground = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.lblSeriesColor = new System.Windows.Forms.Label();
            this.clrBtnBack = new EltaDor.CustomControls.ColorButton();
            this.btnScrollToRightLast = new System.Windows.Forms.Button();
            this.btnScrollToLeftFirst = new System.Windows.Forms.Button();
            this.btnClrSeries = new EltaDor.CustomControls.ColorButton();
            this.btnScrollRightSmall = new System.Windows.Forms.Button();
            this.btnScrollRightLarge = new System.Windows.Forms.Button();
            this.btnScrollLeftLarge = new System.Windows.Forms.Button();
            this.btnScrollLeftSmall = new System.Windows.Forms.Button();
            this.btnResumeZoom = new System.Windows.Forms.Button();
            this.btnZoom = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.pnlToolStrip = new System.Windows.Forms.Panel();
            this.toolStripHeader = new System.Windows.Forms.ToolStrip();
            this.btnLoadChart = new System.Windows.Forms.ToolStripButton();
            this.btnSaveChart = new System.Windows.Forms.ToolStripDropDownButton();
            this.saveChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveChartAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPrintchart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cboChartType = new System.Windows.Forms.ToolStripComboBox();
            this.cboPriceStyle = new System.Windows.Forms.ToolStripComboBox();
            this.cboSeriesWieght = new System.Windows.Forms.ToolStripComboBox();
            this.cboObjectWieght = new System.Windows.Forms.ToolStripComboBox();
            this.cboIndicatorList = new System.Windows.Forms.ToolStripComboBox();
            this.btnImages = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCrossHair = new System.Windows.Forms.ToolStripButton();
            this.btnHorizonalLine = new System.Windows.Forms.ToolStripButton();
            this.btnAddText = new System.Windows.Forms.ToolStripButton();
            this.btnTrendLine = new System.Windows.Forms.ToolStripButton();
            this.btnRectangleSL = new System.Windows.Forms.ToolStripButton();
            this.btnEllipseSL = new System.Windows.Forms.ToolStripButton();
            this.btnFibonacciFanSL = new System.Windows.Forms.ToolStripButton();
            this.btnFibonacciArcsSL = new System.Windows.Forms.ToolStripButton();
            this.btnGannFanSL = new System.Windows.Forms.ToolStripButton();
            this.btnFibonacciRetracementSL = new System.Windows.Forms.ToolStripButton();
            this.btnFibonacciTimeZoneSL = new System.Windows.Forms.ToolStripButton();
            this.btnTironneLevelsSL = new System.Windows.Forms.ToolStripButton();
            this.btnQuandrantLinesSL = new System.Windows.Forms.ToolStripButton();
            this.btnRaffRegressionChannelSL = new System.Windows.Forms.ToolStripButton();
            this.btnErrorChannelsSL = new System.Windows.Forms.ToolStripButton();
            this.btnSpeedFibonacciLines = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnChannelLine = new System.Windows.Forms.ToolStripButton();
            this.lblDataNotAvailable = new System.Windows.Forms.Label();
            this.pnlStockChartx = new System.Windows.Forms.Panel();
            this.lblPPIndicator = new System.Windows.Forms.Label();
            this.pnlPivotPoint = new System.Windows.Forms.Panel();
            this.gbxChartScaleDisplay = new System.Windows.Forms.GroupBox();
            this.rbChartData = new System.Windows.Forms.RadioButton();
            this.rbPivotPoint = new System.Windows.Forms.RadioButton();
            this.gbxOHLCforPivotPoint = new System.Windows.Forms.GroupBox();
            this.rbCDay = new System.Windows.Forms.RadioButton();
            this.rbPDay = new System.Windows.Forms.RadioButton();
            this.btnPivotPointCancel = new System.Windows.Forms.Button();
            this.btnApplyPivotPointSetting = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblS2 = new System.Windows.Forms.Label();
            this.lblS1 = new System.Windows.Forms.Label();
            this.lblR2 = new System.Windows.Forms.Label();
            this.lblR1 = new System.Windows.Forms.Label();
            this.lblPivotPoint = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.stockChartX = new AxSTOCKCHARTXLib.AxStockChartX();
            this.toolTipControllers = new System.Windows.Forms.ToolTip(this.components);
            this.pnlOHLCValue = new System.Windows.Forms.Panel();
            this.statusBarShowOHLC = new System.Windows.Forms.StatusBar();
            this.stBarOpen = new System.Windows.Forms.StatusBarPanel();
            this.stBarHigh = new System.Windows.Forms.StatusBarPanel();
            this.stBarLow = new System.Windows.Forms.StatusBarPanel();
            this.stBarClose = new System.Windows.Forms.StatusBarPanel();
            this.stBarVolume = new System.Windows.Forms.StatusBarPanel();
            this.stBarDateTime = new System.Windows.Forms.StatusBarPanel();
            this.pnlFooter.SuspendLayout();
            this.pnlToolStrip.SuspendLayout();
            this.toolStripHeader.SuspendLayout();
            this.pnlStockChartx.SuspendLayout();
            this.pnlPivotPoint.SuspendLayout();
            this.gbxChartScaleDisplay.SuspendLayout();
            this.gbxOHLCforPivotPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockChartX)).BeginInit();
            this.pnlOHLCValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stBarOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarDateTime)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFooter.Controls.Add(this.btnActiveIndicatorList);
            this.pnlFooter.Controls.Add(this.lblTradingday);
            this.pnlFooter.Controls.Add(this.lblDays);
            this.pnlFooter.Controls.Add(this.cboFiveDayData);
            this.pnlFooter.Controls.Add(this.btnReplay);
            this.pnlFooter.Controls.Add(this.lblindicatorDetails);
            this.pnlFooter.Controls.Add(this.btnDataWindow);
            this.pnlFooter.Controls.Add(this.cboIn);
            this.pnlFooter.Controls.Add(this.lblMin);
            this.pnlFooter.Controls.Add(this.cboTimeDuration);
            this.pnlFooter.Controls.Add(this.clrBtnFore);
            this.pnlFooter.Controls.Add(this.lblForeground);
            this.pnlFooter.Controls.Add(this.lblBack);
            this.pnlFooter.Controls.Add(this.lblSeriesColor);
            this.pnlFooter.Controls.Add(this.clrBtnBack);
            this.pnlFooter.Controls.Add(this.btnScrollToRightLast);
            this.pnlFooter.Controls.Add(this.btnScrollToLeftFirst);
            this.pnlFooter.Controls.Add(this.btnClrSeries);
            this.pnlFooter.Controls.Add(this.btnScrollRightSmall);
            this.pnlFooter.Controls.Add(this.btnScrollRightLarge);
            this.pnlFooter.Controls.Add(this.btnScrollLeftLarge);
            this.pnlFooter.Controls.Add(this.btnScrollLeftSmall);
            this.pnlFooter.Controls.Add(this.btnResumeZoom);
            this.pnlFooter.Controls.Add(this.btnZoom);
            this.pnlFooter.Controls.Add(this.btnZoomOut);
            this.pnlFooter.Controls.Add(this.btnZoomIn);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 440);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1051, 21);
            this.pnlFooter.TabIndex = 16;
            // 
            // btnActiveIndicatorList
            // 
            this.btnActiveIndicatorList.Enabled = false;
            this.btnActiveIndicatorList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnActiveIndicatorList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActiveIndicatorList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnActiveIndicatorList.Location = new System.Drawing.Point(807, -2);
            this.btnActiveIndicatorList.Margin = new System.Windows.Forms.Padding(0);
            this.btnActiveIndicatorList.Name = "btnActiveIndicatorList";
            this.btnActiveIndicatorList.Size = new System.Drawing.Size(108, 21);
            this.btnActiveIndicatorList.TabIndex = 40;
            this.btnActiveIndicatorList.Text = "Active Indicator List";
            this.btnActiveIndicatorList.UseVisualStyleBackColor = true;
            // 
            // lblTradingday
            // 
            this.lblTradingday.AutoSize = true;
            this.lblTradingday.Location = new System.Drawing.Point(715, 3);
            this.lblTradingday.Name = "lblTradingday";
            this.lblTradingday.Size = new System.Drawing.Size(20, 13);
            this.lblTradingday.TabIndex = 39;
            this.lblTradingday.Text = "+T";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(606, 3);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(68, 13);
            this.lblDays.TabIndex = 38;
            this.lblDays.Text = "No. Of Days:";
            // 
            // cboFiveDayData
            // 
            this.cboFiveDayData.DropDownWidth = 15;
            this.cboFiveDayData.FormattingEnabled = true;
            this.cboFiveDayData.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "15",
            "30"});
            this.cboFiveDayData.Location = new System.Drawing.Point(674, -1);
            this.cboFiveDayData.MaxLength = 2;
            this.cboFiveDayData.Name = "cboFiveDayData";
            this.cboFiveDayData.Size = new System.Drawing.Size(38, 21);
            this.cboFiveDayData.TabIndex = 37;
            this.cboFiveDayData.Text = "0";
            // 
            // btnReplay
            // 
            this.btnReplay.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnReplay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnReplay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnReplay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReplay.Location = new System.Drawing.Point(965, -2);
            this.btnReplay.Name = "btnReplay";
            this.btnReplay.Size = new System.Drawing.Size(73, 20);
            this.btnReplay.TabIndex = 36;
            this.btnReplay.Text = "Chart Flow";
            this.btnReplay.UseCompatibleTextRendering = true;
            this.btnReplay.UseVisualStyleBackColor = true;
            // 
            // lblindicatorDetails
            // 
            this.lblindicatorDetails.AutoSize = true;
            this.lblindicatorDetails.Location = new System.Drawing.Point(920, 2);
            this.lblindicatorDetails.Name = "lblindicatorDetails";
            this.lblindicatorDetails.Size = new System.Drawing.Size(0, 13);
            this.lblindicatorDetails.TabIndex = 35;
            // 
            // btnDataWindow
            // 
            this.btnDataWindow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDataWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnDataWindow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnDataWindow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDataWindow.Location = new System.Drawing.Point(744, -2);
            this.btnDataWindow.Name = "btnDataWindow";
            this.btnDataWindow.Size = new System.Drawing.Size(65, 20);
            this.btnDataWindow.TabIndex = 34;
            this.btnDataWindow.Text = "Data Point";
            this.btnDataWindow.UseCompatibleTextRendering = true;
            this.btnDataWindow.UseVisualStyleBackColor = true;
            // 
            // cboIn
            // 
            this.cboIn.FormattingEnabled = true;
            this.cboIn.Location = new System.Drawing.Point(456, -1);
            this.cboIn.Name = "cboIn";
            this.cboIn.Size = new System.Drawing.Size(55, 21);
            this.cboIn.TabIndex = 33;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(513, 3);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(45, 13);
            this.lblMin.TabIndex = 32;
            this.lblMin.Text = "Interval:";
            // 
            // cboTimeDuration
            // 
            this.cboTimeDuration.FormattingEnabled = true;
            this.cboTimeDuration.Location = new System.Drawing.Point(558, -1);
            this.cboTimeDuration.MaxLength = 2;
            this.cboTimeDuration.Name = "cboTimeDuration";
            this.cboTimeDuration.Size = new System.Drawing.Size(44, 21);
            this.cboTimeDuration.TabIndex = 31;
            // 
            // clrBtnFore
            // 
            this.clrBtnFore.Automatic = "Automatic";
            this.clrBtnFore.Color = System.Drawing.Color.Black;
            this.clrBtnFore.ForeColor = System.Drawing.Color.Black;
            this.clrBtnFore.Location = new System.Drawing.Point(409, -1);
            this.clrBtnFore.MoreColors = "More Colors...";
            this.clrBtnFore.Name = "clrBtnFore";
            this.clrBtnFore.Size = new System.Drawing.Size(44, 21);
            this.clrBtnFore.TabIndex = 30;
            this.toolTipControllers.SetToolTip(this.clrBtnFore, "Foreground color");
            this.clrBtnFore.UseVisualStyleBackColor = true;
            // 
            // lblForeground
            // 
            this.lblForeground.AutoSize = true;
            this.lblForeground.Location = new System.Drawing.Point(380, 3);
            this.lblForeground.Name = "lblForeground";
            this.lblForeground.Size = new System.Drawing.Size(28, 13);
            this.lblForeground.TabIndex = 29;
            this.lblForeground.Text = "Fore";
            // 
            // lblBack
            // 
            this.lblBack.AutoSize = true;
            this.lblBack.Location = new System.Drawing.Point(301, 3);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(32, 13);
            this.lblBack.TabIndex = 28;
            this.lblBack.Text = "Back";
            // 
            // lblSeriesColor
            // 
            this.lblSeriesColor.AutoSize = true;
            this.lblSeriesColor.Location = new System.Drawing.Point(233, 3);
            this.lblSeriesColor.Name = "lblSeriesColor";
            this.lblSeriesColor.Size = new System.Drawing.Size(22, 13);
            this.lblSeriesColor.TabIndex = 27;
            this.lblSeriesColor.Text = "Ind";
            // 
            // clrBtnBack
            // 
            this.clrBtnBack.Automatic = "Automatic";
            this.clrBtnBack.Color = System.Drawing.Color.Black;
            this.clrBtnBack.Location = new System.Drawing.Point(334, -1);
            this.clrBtnBack.MoreColors = "More Colors...";
            this.clrBtnBack.Name = "clrBtnBack";
            this.clrBtnBack.Size = new System.Drawing.Size(44, 21);
            this.clrBtnBack.TabIndex = 26;
            this.toolTipControllers.SetToolTip(this.clrBtnBack, "Background Color");
            this.clrBtnBack.UseVisualStyleBackColor = true;
            // 
            // btnScrollToRightLast
            // 
            this.btnScrollToRightLast.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnScrollToRightLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnScrollToRightLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnScrollToRightLast.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollToRightLast.Location = new System.Drawing.Point(205, 1);
            this.btnScrollToRightLast.Name = "btnScrollToRightLast";
            this.btnScrollToRightLast.Size = new System.Drawing.Size(26, 20);
            this.btnScrollToRightLast.TabIndex = 25;
            this.btnScrollToRightLast.Text = ">|";
            this.toolTipControllers.SetToolTip(this.btnScrollToRightLast, "Move to Last Record");
            this.btnScrollToRightLast.UseCompatibleTextRendering = true;
            this.btnScrollToRightLast.UseVisualStyleBackColor = true;
            // 
            // btnScrollToLeftFirst
            // 
            this.btnScrollToLeftFirst.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnScrollToLeftFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnScrollToLeftFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnScrollToLeftFirst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollToLeftFirst.Location = new System.Drawing.Point(87, 1);
            this.btnScrollToLeftFirst.Name = "btnScrollToLeftFirst";
            this.btnScrollToLeftFirst.Size = new System.Drawing.Size(26, 20);
            this.btnScrollToLeftFirst.TabIndex = 24;
            this.btnScrollToLeftFirst.Text = "|<";
            this.toolTipControllers.SetToolTip(this.btnScrollToLeftFirst, "Move to first Record");
            this.btnScrollToLeftFirst.UseCompatibleTextRendering = true;
            this.btnScrollToLeftFirst.UseVisualStyleBackColor = true;
            // 
            // btnClrSeries
            // 
            this.btnClrSeries.Automatic = "Automatic";
            this.btnClrSeries.Color = System.Drawing.Color.White;
            this.btnClrSeries.Location = new System.Drawing.Point(255, 0);
            this.btnClrSeries.MoreColors = "More Colors...";
            this.btnClrSeries.Name = "btnClrSeries";
            this.btnClrSeries.Size = new System.Drawing.Size(44, 21);
            this.btnClrSeries.TabIndex = 23;
            this.toolTipControllers.SetToolTip(this.btnClrSeries, "Change Series and Indicator colors");
            this.btnClrSeries.UseVisualStyleBackColor = true;
            // 
            // btnScrollRightSmall
            // 
            this.btnScrollRightSmall.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnScrollRightSmall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnScrollRightSmall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnScrollRightSmall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollRightSmall.Location = new System.Drawing.Point(159, 1);
            this.btnScrollRightSmall.Name = "btnScrollRightSmall";
            this.btnScrollRightSmall.Size = new System.Drawing.Size(20, 20);
            this.btnScrollRightSmall.TabIndex = 8;
            this.btnScrollRightSmall.Text = ">";
            this.toolTipControllers.SetToolTip(this.btnScrollRightSmall, "Move to Right by 1 Record");
            this.btnScrollRightSmall.UseCompatibleTextRendering = true;
            this.btnScrollRightSmall.UseVisualStyleBackColor = true;
            // 
            // btnScrollRightLarge
            // 
            this.btnScrollRightLarge.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnScrollRightLarge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnScrollRightLarge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnScrollRightLarge.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollRightLarge.Location = new System.Drawing.Point(179, 1);
            this.btnScrollRightLarge.Name = "btnScrollRightLarge";
            this.btnScrollRightLarge.Size = new System.Drawing.Size(26, 20);
            this.btnScrollRightLarge.TabIndex = 7;
            this.btnScrollRightLarge.Text = ">>";
            this.toolTipControllers.SetToolTip(this.btnScrollRightLarge, "Move to Right by 5 Records");
            this.btnScrollRightLarge.UseCompatibleTextRendering = true;
            this.btnScrollRightLarge.UseVisualStyleBackColor = true;
            // 
            // btnScrollLeftLarge
            // 
            this.btnScrollLeftLarge.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnScrollLeftLarge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnScrollLeftLarge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnScrollLeftLarge.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollLeftLarge.Location = new System.Drawing.Point(113, 1);
            this.btnScrollLeftLarge.Name = "btnScrollLeftLarge";
            this.btnScrollLeftLarge.Size = new System.Drawing.Size(26, 20);
            this.btnScrollLeftLarge.TabIndex = 6;
            this.btnScrollLeftLarge.Text = "<<";
            this.toolTipControllers.SetToolTip(this.btnScrollLeftLarge, "Move to Left by 5 Records");
            this.btnScrollLeftLarge.UseCompatibleTextRendering = true;
            this.btnScrollLeftLarge.UseVisualStyleBackColor = true;
            // 
            // btnScrollLeftSmall
            // 
            this.btnScrollLeftSmall.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnScrollLeftSmall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnScrollLeftSmall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnScrollLeftSmall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollLeftSmall.Location = new System.Drawing.Point(139, 1);
            this.btnScrollLeftSmall.Name = "btnScrollLeftSmall";
            this.btnScrollLeftSmall.Size = new System.Drawing.Size(20, 20);
            this.btnScrollLeftSmall.TabIndex = 5;
            this.btnScrollLeftSmall.Text = "<";
            this.toolTipControllers.SetToolTip(this.btnScrollLeftSmall, "Move to Left by 1 Record");
            this.btnScrollLeftSmall.UseCompatibleTextRendering = true;
            this.btnScrollLeftSmall.UseVisualStyleBackColor = true;
            // 
            // btnResumeZoom
            // 
            this.btnResumeZoom.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnResumeZoom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnResumeZoom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnResumeZoom.Location = new System.Drawing.Point(61, 1);
            this.btnResumeZoom.Name = "btnResumeZoom";
            this.btnResumeZoom.Size = new System.Drawing.Size(20, 20);
            this.btnResumeZoom.TabIndex = 3;
            this.btnResumeZoom.Text = "R";
            this.toolTipControllers.SetToolTip(this.btnResumeZoom, "Reset Zoom");
            this.btnResumeZoom.UseCompatibleTextRendering = true;
            this.btnResumeZoom.UseVisualStyleBackColor = true;
            // 
            // btnZoom
            // 
            this.btnZoom.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnZoom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnZoom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnZoom.Location = new System.Drawing.Point(41, 1);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(20, 20);
            this.btnZoom.TabIndex = 2;
            this.btnZoom.Text = "Z";
            this.toolTipControllers.SetToolTip(this.btnZoom, "Zoom");
            this.btnZoom.UseCompatibleTextRendering = true;
            this.btnZoom.UseVisualStyleBackColor = true;
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnZoomOut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnZoomOut.Location = new System.Drawing.Point(21, 1);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(20, 20);
            this.btnZoomOut.TabIndex = 1;
            this.btnZoomOut.Text = "-";
            this.toolTipControllers.SetToolTip(this.btnZoomOut, "Zoom Out ");
            this.btnZoomOut.UseCompatibleTextRendering = true;
            this.btnZoomOut.UseVisualStyleBackColor = true;
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnZoomIn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.btnZoomIn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.btnZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnZoomIn.Location = new System.Drawing.Point(1, 1);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(20, 20);
            this.btnZoomIn.TabIndex = 0;
            this.btnZoomIn.Text = "+";
            this.toolTipControllers.SetToolTip(this.btnZoomIn, "Zoom In");
            this.btnZoomIn.UseCompatibleTextRendering = true;
            this.btnZoomIn.UseVisualStyleBackColor = true;
            // 
            // pnlToolStrip
            // 
            this.pnlToolStrip.AllowDrop = true;
            this.pnlToolStrip.Controls.Add(this.toolStripHeader);
            this.pnlToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolStrip.Location = new System.Drawing.Point(0, 0);
            this.pnlToolStrip.Name = "pnlToolStrip";
            this.pnlToolStrip.Size = new System.Drawing.Size(1051, 24);
            this.pnlToolStrip.TabIndex = 19;
            this.pnlToolStrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlToolStrip_MouseMove);
            // 
            // toolStripHeader
            // 
            this.toolStripHeader.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLoadChart,
            this.btnSaveChart,
            this.btnPrintchart,
            this.toolStripSeparator4,
            this.cboChartType,
            this.cboPriceStyle,
            this.cboSeriesWieght,
            this.cboObjectWieght,
            this.cboIndicatorList,
            this.btnImages,
            this.toolStripSeparator5,
            this.btnCrossHair,
            this.btnHorizonalLine,
            this.btnAddText,
            this.btnTrendLine,
            this.btnRectangleSL,
            this.btnEllipseSL,
            this.btnFibonacciFanSL,
            this.btnFibonacciArcsSL,
            this.btnGannFanSL,
            this.btnFibonacciRetracementSL,
            this.btnFibonacciTimeZoneSL,
            this.btnTironneLevelsSL,
            this.btnQuandrantLinesSL,
            this.btnRaffRegressionChannelSL,
            this.btnErrorChannelsSL,
            this.btnSpeedFibonacciLines,
            this.toolStripSeparator6,
            this.btnChannelLine});
            this.toolStripHeader.Location = new System.Drawing.Point(0, 0);
            this.toolStripHeader.Name = "toolStripHeader";
            this.toolStripHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripHeader.Size = new System.Drawing.Size(933, 25);
            this.toolStripHeader.TabIndex = 0;
            this.toolStripHeader.TabStop = true;
            this.toolStripHeader.Text = "toolStrip1";
            // 
            // btnLoadChart
            // 
            this.btnLoadChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLoadChart.Image = global::EltaDor.UI.Properties.Resources.open1;
            this.btnLoadChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadChart.Name = "btnLoadChart";
            this.btnLoadChart.Size = new System.Drawing.Size(23, 22);
            this.btnLoadChart.Text = "Load Chart";
            // 
            // btnSaveChart
            // 
            this.btnSaveChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveChartMenuItem,
            this.saveChartAsMenuItem});
            this.btnSaveChart.Image = global::EltaDor.UI.Properties.Resources.save;
            this.btnSaveChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveChart.Name = "btnSaveChart";
            this.btnSaveChart.Size = new System.Drawing.Size(29, 22);
            this.btnSaveChart.Text = "Save chart";
            // 
            // saveChartMenuItem
            // 
            this.saveChartMenuItem.Name = "saveChartMenuItem";
            this.saveChartMenuItem.Size = new System.Drawing.Size(155, 22);
            this.saveChartMenuItem.Text = "Save Chart";
            // 
            // saveChartAsMenuItem
            // 
            this.saveChartAsMenuItem.Name = "saveChartAsMenuItem";
            this.saveChartAsMenuItem.Size = new System.Drawing.Size(155, 22);
            this.saveChartAsMenuItem.Text = "Save Chart As...";
            // 
            // btnPrintchart
            // 
            this.btnPrintchart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrintchart.Image = global::EltaDor.UI.Properties.Resources.print;
            this.btnPrintchart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintchart.Name = "btnPrintchart";
            this.btnPrintchart.Size = new System.Drawing.Size(23, 22);
            this.btnPrintchart.Text = "Print chart";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // cboChartType
            // 
            this.cboChartType.AutoSize = false;
            this.cboChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChartType.DropDownWidth = 50;
            this.cboChartType.Items.AddRange(new object[] {
            "Line",
            "Candle",
            "Bar-OHLC",
            "Mountain"});
            this.cboChartType.Name = "cboChartType";
            this.cboChartType.Size = new System.Drawing.Size(69, 23);
            this.cboChartType.ToolTipText = "Chart Type QuickList";
            // 
            // cboPriceStyle
            // 
            this.cboPriceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceStyle.Name = "cboPriceStyle";
            this.cboPriceStyle.Size = new System.Drawing.Size(110, 25);
            this.cboPriceStyle.ToolTipText = "Price Style List";
            // 
            // cboSeriesWieght
            // 
            this.cboSeriesWieght.AutoSize = false;
            this.cboSeriesWieght.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeriesWieght.Items.AddRange(new object[] {
            "Solid",
            "Dash Dot",
            "Dot"});
            this.cboSeriesWieght.Name = "cboSeriesWieght";
            this.cboSeriesWieght.Size = new System.Drawing.Size(66, 23);
            this.cboSeriesWieght.ToolTipText = "Line List";
            // 
            // cboObjectWieght
            // 
            this.cboObjectWieght.AutoSize = false;
            this.cboObjectWieght.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboObjectWieght.DropDownWidth = 60;
            this.cboObjectWieght.Items.AddRange(new object[] {
            "Thin",
            "Med",
            "Thick",
            "Very thick"});
            this.cboObjectWieght.Name = "cboObjectWieght";
            this.cboObjectWieght.Size = new System.Drawing.Size(70, 23);
            this.cboObjectWieght.ToolTipText = "Weight List";
            // 
            // cboIndicatorList
            // 
            this.cboIndicatorList.AutoSize = false;
            this.cboIndicatorList.DropDownHeight = 500;
            this.cboIndicatorList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndicatorList.IntegralHeight = false;
            this.cboIndicatorList.Items.AddRange(new object[] {
            "Default",
            "5",
            "10",
            "20",
            "40"});
            this.cboIndicatorList.Name = "cboIndicatorList";
            this.cboIndicatorList.Size = new System.Drawing.Size(150, 23);
            this.cboIndicatorList.ToolTipText = "Indicator List";
            // 
            // btnImages
            // 
            this.btnImages.AutoSize = false;
            this.btnImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImages.Image = global::EltaDor.UI.Properties.Resources.App;
            this.btnImages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImages.Name = "btnImages";
            this.btnImages.Size = new System.Drawing.Size(20, 20);
            this.btnImages.Text = "Images";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(5, 25);
            // 
            // btnCrossHair
            // 
            this.btnCrossHair.AutoSize = false;
            this.btnCrossHair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCrossHair.Image = global::EltaDor.UI.Properties.Resources.Cross_Hair;
            this.btnCrossHair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCrossHair.Name = "btnCrossHair";
            this.btnCrossHair.Size = new System.Drawing.Size(20, 20);
            this.btnCrossHair.ToolTipText = "Cross Hair";
            // 
            // btnHorizonalLine
            // 
            this.btnHorizonalLine.AutoSize = false;
            this.btnHorizonalLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHorizonalLine.Image = global::EltaDor.UI.Properties.Resources.Horizontal_Line;
            this.btnHorizonalLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHorizonalLine.Name = "btnHorizonalLine";
            this.btnHorizonalLine.Size = new System.Drawing.Size(20, 20);
            this.btnHorizonalLine.ToolTipText = "Horizontal Line";
            // 
            // btnAddText
            // 
            this.btnAddText.AutoSize = false;
            this.btnAddText.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddText.Image = global::EltaDor.UI.Properties.Resources.ABC;
            this.btnAddText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddText.Name = "btnAddText";
            this.btnAddText.Size = new System.Drawing.Size(20, 20);
            this.btnAddText.Text = "abc";
            // 
            // btnTrendLine
            // 
            this.btnTrendLine.AutoSize = false;
            this.btnTrendLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTrendLine.Image = global::EltaDor.UI.Properties.Resources.TrendLine;
            this.btnTrendLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTrendLine.Name = "btnTrendLine";
            this.btnTrendLine.Size = new System.Drawing.Size(20, 20);
            this.btnTrendLine.Text = "Trend Line";
            // 
            // btnRectangleSL
            // 
            this.btnRectangleSL.AutoSize = false;
            this.btnRectangleSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRectangleSL.Image = global::EltaDor.UI.Properties.Resources.Rectangle;
            this.btnRectangleSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRectangleSL.Name = "btnRectangleSL";
            this.btnRectangleSL.Size = new System.Drawing.Size(20, 20);
            this.btnRectangleSL.Text = "Rectangle";
            this.btnRectangleSL.ToolTipText = "Rectangle";
            // 
            // btnEllipseSL
            // 
            this.btnEllipseSL.AutoSize = false;
            this.btnEllipseSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEllipseSL.Image = global::EltaDor.UI.Properties.Resources.Ellipse;
            this.btnEllipseSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEllipseSL.Name = "btnEllipseSL";
            this.btnEllipseSL.Size = new System.Drawing.Size(20, 20);
            this.btnEllipseSL.Text = "Ellipse";
            this.btnEllipseSL.ToolTipText = "Ellipse";
            // 
            // btnFibonacciFanSL
            // 
            this.btnFibonacciFanSL.AutoSize = false;
            this.btnFibonacciFanSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFibonacciFanSL.Image = global::EltaDor.UI.Properties.Resources.Fibonacci_Fan;
            this.btnFibonacciFanSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFibonacciFanSL.Name = "btnFibonacciFanSL";
            this.btnFibonacciFanSL.Size = new System.Drawing.Size(20, 20);
            this.btnFibonacciFanSL.Text = "Fibonacci Fan";
            // 
            // btnFibonacciArcsSL
            // 
            this.btnFibonacciArcsSL.AutoSize = false;
            this.btnFibonacciArcsSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFibonacciArcsSL.Image = global::EltaDor.UI.Properties.Resources.Fibonacci_Arc;
            this.btnFibonacciArcsSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFibonacciArcsSL.Name = "btnFibonacciArcsSL";
            this.btnFibonacciArcsSL.Size = new System.Drawing.Size(20, 20);
            this.btnFibonacciArcsSL.Text = "Fibonacci Arcs";
            // 
            // btnGannFanSL
            // 
            this.btnGannFanSL.AutoSize = false;
            this.btnGannFanSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGannFanSL.Image = global::EltaDor.UI.Properties.Resources.Gann_Fan;
            this.btnGannFanSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGannFanSL.Name = "btnGannFanSL";
            this.btnGannFanSL.Size = new System.Drawing.Size(20, 20);
            this.btnGannFanSL.Text = "Gann Fan";
            // 
            // btnFibonacciRetracementSL
            // 
            this.btnFibonacciRetracementSL.AutoSize = false;
            this.btnFibonacciRetracementSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFibonacciRetracementSL.Image = global::EltaDor.UI.Properties.Resources.Fibonacci_Retracement;
            this.btnFibonacciRetracementSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFibonacciRetracementSL.Name = "btnFibonacciRetracementSL";
            this.btnFibonacciRetracementSL.Size = new System.Drawing.Size(20, 20);
            this.btnFibonacciRetracementSL.Text = "Fibonacci Retracement";
            // 
            // btnFibonacciTimeZoneSL
            // 
            this.btnFibonacciTimeZoneSL.AutoSize = false;
            this.btnFibonacciTimeZoneSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFibonacciTimeZoneSL.Image = global::EltaDor.UI.Properties.Resources.Fibonacci_Timezone;
            this.btnFibonacciTimeZoneSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFibonacciTimeZoneSL.Name = "btnFibonacciTimeZoneSL";
            this.btnFibonacciTimeZoneSL.Size = new System.Drawing.Size(20, 20);
            this.btnFibonacciTimeZoneSL.Text = "Fibonacci Time Zones";
            // 
            // btnTironneLevelsSL
            // 
            this.btnTironneLevelsSL.AutoSize = false;
            this.btnTironneLevelsSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTironneLevelsSL.Image = global::EltaDor.UI.Properties.Resources.Tironne_Level;
            this.btnTironneLevelsSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTironneLevelsSL.Name = "btnTironneLevelsSL";
            this.btnTironneLevelsSL.Size = new System.Drawing.Size(20, 20);
            this.btnTironneLevelsSL.Text = "Tirone Levels";
            // 
            // btnQuandrantLinesSL
            // 
            this.btnQuandrantLinesSL.AutoSize = false;
            this.btnQuandrantLinesSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnQuandrantLinesSL.Image = global::EltaDor.UI.Properties.Resources.Quandrant_Lines;
            this.btnQuandrantLinesSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQuandrantLinesSL.Name = "btnQuandrantLinesSL";
            this.btnQuandrantLinesSL.Size = new System.Drawing.Size(20, 20);
            this.btnQuandrantLinesSL.Text = "Quadrant Lines";
            // 
            // btnRaffRegressionChannelSL
            // 
            this.btnRaffRegressionChannelSL.AutoSize = false;
            this.btnRaffRegressionChannelSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRaffRegressionChannelSL.Image = global::EltaDor.UI.Properties.Resources.Raff_Regression;
            this.btnRaffRegressionChannelSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRaffRegressionChannelSL.Name = "btnRaffRegressionChannelSL";
            this.btnRaffRegressionChannelSL.Size = new System.Drawing.Size(20, 20);
            this.btnRaffRegressionChannelSL.Text = "Raff Regression";
            // 
            // btnErrorChannelsSL
            // 
            this.btnErrorChannelsSL.AutoSize = false;
            this.btnErrorChannelsSL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnErrorChannelsSL.Image = global::EltaDor.UI.Properties.Resources.Error_Channels;
            this.btnErrorChannelsSL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnErrorChannelsSL.Name = "btnErrorChannelsSL";
            this.btnErrorChannelsSL.Size = new System.Drawing.Size(20, 20);
            this.btnErrorChannelsSL.Text = "Error Channels";
            // 
            // btnSpeedFibonacciLines
            // 
            this.btnSpeedFibonacciLines.AutoSize = false;
            this.btnSpeedFibonacciLines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpeedFibonacciLines.Image = global::EltaDor.UI.Properties.Resources.Speed_Fibonacci_Lines;
            this.btnSpeedFibonacciLines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpeedFibonacciLines.Name = "btnSpeedFibonacciLines";
            this.btnSpeedFibonacciLines.Size = new System.Drawing.Size(20, 20);
            this.btnSpeedFibonacciLines.Text = "Speed Lines";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnChannelLine
            // 
            this.btnChannelLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChannelLine.Image = global::EltaDor.UI.Properties.Resources.ChannelLine;
            this.btnChannelLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChannelLine.Name = "btnChannelLine";
            this.btnChannelLine.Size = new System.Drawing.Size(23, 22);
            this.btnChannelLine.Text = "Channel Line";
            // 
            // lblDataNotAvailable
            // 
            this.lblDataNotAvailable.AutoSize = true;
            this.lblDataNotAvailable.BackColor = System.Drawing.Color.Transparent;
            this.lblDataNotAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataNotAvailable.ForeColor = System.Drawing.Color.Black;
            this.lblDataNotAvailable.Location = new System.Drawing.Point(5, 28);
            this.lblDataNotAvailable.Name = "lblDataNotAvailable";
            this.lblDataNotAvailable.Size = new System.Drawing.Size(0, 20);
            this.lblDataNotAvailable.TabIndex = 2;
            // 
            // pnlStockChartx
            // 
            this.pnlStockChartx.AllowDrop = true;
            this.pnlStockChartx.Controls.Add(this.lblPPIndicator);
            this.pnlStockChartx.Controls.Add(this.pnlPivotPoint);
            this.pnlStockChartx.Controls.Add(this.lblS2);
            this.pnlStockChartx.Controls.Add(this.lblS1);
            this.pnlStockChartx.Controls.Add(this.lblR2);
            this.pnlStockChartx.Controls.Add(this.lblR1);
            this.pnlStockChartx.Controls.Add(this.lblPivotPoint);
            this.pnlStockChartx.Controls.Add(this.pictureBox1);
            this.pnlStockChartx.Controls.Add(this.stockChartX);
            this.pnlStockChartx.Controls.Add(this.lblDataNotAvailable);
            this.pnlStockChartx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStockChartx.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlStockChartx.Location = new System.Drawing.Point(0, 24);
            this.pnlStockChartx.Name = "pnlStockChartx";
            this.pnlStockChartx.Size = new System.Drawing.Size(1051, 393);
            this.pnlStockChartx.TabIndex = 20;
            // 
            // lblPPIndicator
            // 
            this.lblPPIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPPIndicator.AutoSize = true;
            this.lblPPIndicator.BackColor = System.Drawing.Color.Black;
            this.lblPPIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPPIndicator.ForeColor = System.Drawing.Color.White;
            this.lblPPIndicator.Location = new System.Drawing.Point(135, 3);
            this.lblPPIndicator.Name = "lblPPIndicator";
            this.lblPPIndicator.Size = new System.Drawing.Size(49, 15);
            this.lblPPIndicator.TabIndex = 24;
            this.lblPPIndicator.Text = "PP Ind.:";
            // 
            // pnlPivotPoint
            // 
            this.pnlPivotPoint.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlPivotPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPivotPoint.Controls.Add(this.gbxChartScaleDisplay);
            this.pnlPivotPoint.Controls.Add(this.gbxOHLCforPivotPoint);
            this.pnlPivotPoint.Controls.Add(this.btnPivotPointCancel);
            this.pnlPivotPoint.Controls.Add(this.btnApplyPivotPointSetting);
            this.pnlPivotPoint.Controls.Add(this.label4);
            this.pnlPivotPoint.Location = new System.Drawing.Point(417, 56);
            this.pnlPivotPoint.Name = "pnlPivotPoint";
            this.pnlPivotPoint.Size = new System.Drawing.Size(217, 182);
            this.pnlPivotPoint.TabIndex = 23;
            this.pnlPivotPoint.Visible = false;
            // 
            // gbxChartScaleDisplay
            // 
            this.gbxChartScaleDisplay.Controls.Add(this.rbChartData);
            this.gbxChartScaleDisplay.Controls.Add(this.rbPivotPoint);
            this.gbxChartScaleDisplay.Location = new System.Drawing.Point(7, 82);
            this.gbxChartScaleDisplay.Name = "gbxChartScaleDisplay";
            this.gbxChartScaleDisplay.Size = new System.Drawing.Size(200, 62);
            this.gbxChartScaleDisplay.TabIndex = 6;
            this.gbxChartScaleDisplay.TabStop = false;
            this.gbxChartScaleDisplay.Text = "Chart Scale Display";
            // 
            // rbChartData
            // 
            this.rbChartData.AutoSize = true;
            this.rbChartData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbChartData.Checked = true;
            this.rbChartData.Location = new System.Drawing.Point(18, 19);
            this.rbChartData.Name = "rbChartData";
            this.rbChartData.Size = new System.Drawing.Size(169, 17);
            this.rbChartData.TabIndex = 4;
            this.rbChartData.TabStop = true;
            this.rbChartData.Text = " Scale resize as per Chart data";
            this.rbChartData.UseVisualStyleBackColor = true;
            // 
            // rbPivotPoint
            // 
            this.rbPivotPoint.AutoSize = true;
            this.rbPivotPoint.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbPivotPoint.Location = new System.Drawing.Point(19, 39);
            this.rbPivotPoint.Name = "rbPivotPoint";
            this.rbPivotPoint.Size = new System.Drawing.Size(168, 17);
            this.rbPivotPoint.TabIndex = 3;
            this.rbPivotPoint.Text = "Scale resize as per Pivot Point";
            this.rbPivotPoint.UseVisualStyleBackColor = true;
            // 
            // gbxOHLCforPivotPoint
            // 
            this.gbxOHLCforPivotPoint.Controls.Add(this.rbCDay);
            this.gbxOHLCforPivotPoint.Controls.Add(this.rbPDay);
            this.gbxOHLCforPivotPoint.Location = new System.Drawing.Point(7, 26);
            this.gbxOHLCforPivotPoint.Name = "gbxOHLCforPivotPoint";
            this.gbxOHLCforPivotPoint.Size = new System.Drawing.Size(200, 48);
            this.gbxOHLCforPivotPoint.TabIndex = 5;
            this.gbxOHLCforPivotPoint.TabStop = false;
            this.gbxOHLCforPivotPoint.Text = "OHLC for Pivot Point";
            // 
            // rbCDay
            // 
            this.rbCDay.AutoSize = true;
            this.rbCDay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbCDay.Location = new System.Drawing.Point(6, 19);
            this.rbCDay.Name = "rbCDay";
            this.rbCDay.Size = new System.Drawing.Size(81, 17);
            this.rbCDay.TabIndex = 2;
            this.rbCDay.Text = "Current Day";
            this.rbCDay.UseVisualStyleBackColor = true;
            // 
            // rbPDay
            // 
            this.rbPDay.AutoSize = true;
            this.rbPDay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbPDay.Checked = true;
            this.rbPDay.Location = new System.Drawing.Point(96, 19);
            this.rbPDay.Name = "rbPDay";
            this.rbPDay.Size = new System.Drawing.Size(91, 17);
            this.rbPDay.TabIndex = 1;
            this.rbPDay.TabStop = true;
            this.rbPDay.Text = "Previous Day ";
            this.rbPDay.UseVisualStyleBackColor = true;
            // 
            // btnPivotPointCancel
            // 
            this.btnPivotPointCancel.Location = new System.Drawing.Point(155, 153);
            this.btnPivotPointCancel.Name = "btnPivotPointCancel";
            this.btnPivotPointCancel.Size = new System.Drawing.Size(53, 23);
            this.btnPivotPointCancel.TabIndex = 4;
            this.btnPivotPointCancel.Text = "Cancel";
            this.btnPivotPointCancel.UseVisualStyleBackColor = true;
            // 
            // btnApplyPivotPointSetting
            // 
            this.btnApplyPivotPointSetting.Location = new System.Drawing.Point(112, 153);
            this.btnApplyPivotPointSetting.Name = "btnApplyPivotPointSetting";
            this.btnApplyPivotPointSetting.Size = new System.Drawing.Size(40, 23);
            this.btnApplyPivotPointSetting.TabIndex = 3;
            this.btnApplyPivotPointSetting.Text = "Ok";
            this.btnApplyPivotPointSetting.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Pivot Point Configuration";
            // 
            // lblS2
            // 
            this.lblS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblS2.AutoSize = true;
            this.lblS2.BackColor = System.Drawing.Color.Black;
            this.lblS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblS2.ForeColor = System.Drawing.Color.White;
            this.lblS2.Location = new System.Drawing.Point(845, 1);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(28, 15);
            this.lblS2.TabIndex = 22;
            this.lblS2.Text = "S2 :";
            // 
            // lblS1
            // 
            this.lblS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = System.Drawing.Color.Black;
            this.lblS1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblS1.ForeColor = System.Drawing.Color.White;
            this.lblS1.Location = new System.Drawing.Point(755, 1);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(28, 15);
            this.lblS1.TabIndex = 21;
            this.lblS1.Text = "S1 :";
            // 
            // lblR2
            // 
            this.lblR2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblR2.AutoSize = true;
            this.lblR2.BackColor = System.Drawing.Color.Black;
            this.lblR2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblR2.ForeColor = System.Drawing.Color.White;
            this.lblR2.Location = new System.Drawing.Point(664, 1);
            this.lblR2.Name = "lblR2";
            this.lblR2.Size = new System.Drawing.Size(29, 15);
            this.lblR2.TabIndex = 20;
            this.lblR2.Text = "R2 :";
            // 
            // lblR1
            // 
            this.lblR1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblR1.AutoSize = true;
            this.lblR1.BackColor = System.Drawing.Color.Black;
            this.lblR1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblR1.ForeColor = System.Drawing.Color.White;
            this.lblR1.Location = new System.Drawing.Point(573, 1);
            this.lblR1.Name = "lblR1";
            this.lblR1.Size = new System.Drawing.Size(29, 15);
            this.lblR1.TabIndex = 19;
            this.lblR1.Text = "R1 :";
            // 
            // lblPivotPoint
            // 
            this.lblPivotPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPivotPoint.AutoSize = true;
            this.lblPivotPoint.BackColor = System.Drawing.Color.Black;
            this.lblPivotPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPivotPoint.ForeColor = System.Drawing.Color.White;
            this.lblPivotPoint.Location = new System.Drawing.Point(422, 1);
            this.lblPivotPoint.Name = "lblPivotPoint";
            this.lblPivotPoint.Size = new System.Drawing.Size(29, 15);
            this.lblPivotPoint.TabIndex = 18;
            this.lblPivotPoint.Text = "PP :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(234, 312);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // stockChartX
            // 
            this.stockChartX.AccessibleRole = System.Windows.Forms.AccessibleRole.Chart;
            this.stockChartX.AllowDrop = true;
            this.stockChartX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChartX.Enabled = true;
            this.stockChartX.Location = new System.Drawing.Point(0, 0);
            this.stockChartX.Name = "stockChartX";
            this.stockChartX.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("stockChartX.OcxState")));
            this.stockChartX.Size = new System.Drawing.Size(1051, 393);
            this.stockChartX.TabIndex = 0;
            this.stockChartX.SelectSeries += new AxSTOCKCHARTXLib._DStockChartXEvents_SelectSeriesEventHandler(this.stockChartX_SelectSeries_1);
            this.stockChartX.EnumPriceStyle += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEventHandler(this.stockChartX_EnumPriceStyle);
            this.stockChartX.ClickEvent += new System.EventHandler(this.stockChartx_Click);
            this.stockChartX.OnRButtonDown += new System.EventHandler(this.stockChartx_Click);
            // 
            // pnlOHLCValue
            // 
            this.pnlOHLCValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOHLCValue.Controls.Add(this.statusBarShowOHLC);
            this.pnlOHLCValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOHLCValue.Location = new System.Drawing.Point(0, 417);
            this.pnlOHLCValue.Name = "pnlOHLCValue";
            this.pnlOHLCValue.Size = new System.Drawing.Size(1051, 23);
            this.pnlOHLCValue.TabIndex = 21;
            // 
            // statusBarShowOHLC
            // 
            this.statusBarShowOHLC.Location = new System.Drawing.Point(0, -3);
            this.statusBarShowOHLC.Name = "statusBarShowOHLC";
            this.statusBarShowOHLC.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.stBarOpen,
            this.stBarHigh,
            this.stBarLow,
            this.stBarClose,
            this.stBarVolume,
            this.stBarDateTime});
            this.statusBarShowOHLC.ShowPanels = true;
            this.statusBarShowOHLC.Size = new System.Drawing.Size(1047, 22);
            this.statusBarShowOHLC.SizingGrip = false;
            this.statusBarShowOHLC.TabIndex = 0;
            this.statusBarShowOHLC.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBarShowOHLC_PanelClick);
            this.statusBarShowOHLC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.statusBarShowOHLC_MouseMove);
            // 
            // stBarOpen
            // 
            this.stBarOpen.Name = "stBarOpen";
            this.stBarOpen.Text = "Open : ";
            // 
            // stBarHigh
            // 
            this.stBarHigh.Name = "stBarHigh";
            this.stBarHigh.Text = "High : ";
            // 
            // stBarLow
            // 
            this.stBarLow.Name = "stBarLow";
            this.stBarLow.Text = "Low : ";
            // 
            // stBarClose
            // 
            this.stBarClose.Name = "stBarClose";
            this.stBarClose.Text = "Close :";
            // 
            // stBarVolume
            // 
            this.stBarVolume.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.stBarVolume.Name = "stBarVolume";
            this.stBarVolume.Text = "Volume :";
            this.stBarVolume.Width = 574;
            // 
            // stBarDateTime
            // 
            this.stBarDateTime.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stBarDateTime.Name = "stBarDateTime";
            this.stBarDateTime.Text = "Date Time :";
            this.stBarDateTime.Width = 73;
            // 
            // StockChartXForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1051, 461);
            this.Controls.Add(this.pnlStockChartx);
            this.Controls.Add(this.pnlOHLCValue);
            this.Controls.Add(this.pnlToolStrip);
            this.Controls.Add(this.pnlFooter);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "StockChartXForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StockChartXForm_FormClosed);
            this.Load += new System.EventHandler(this.StockChartXForm_Load);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.StockChartXForm_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StockChartXForm_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.StockChartXForm_MouseMove);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlToolStrip.ResumeLayout(false);
            this.pnlToolStrip.PerformLayout();
            this.toolStripHeader.ResumeLayout(false);
            this.toolStripHeader.PerformLayout();
            this.pnlStockChartx.ResumeLayout(false);
            this.pnlStockChartx.PerformLayout();
            this.pnlPivotPoint.ResumeLayout(false);
            this.pnlPivotPoint.PerformLayout();
            this.gbxChartScaleDisplay.ResumeLayout(false);
            this.gbxChartScaleDisplay.PerformLayout();
            this.gbxOHLCforPivotPoint.ResumeLayout(false);
            this.gbxOHLCforPivotPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockChartX)).EndInit();
            this.pnlOHLCValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stBarOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stBarDateTime)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Handles the SelectSeries event of the stockChartX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stockChartX_SelectSeries(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_SelectSeriesEvent e)
        {
        }

        /// <summary>
        /// Handles the SelectSeries event of the stockChartX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stockChartX_SelectSeries_1(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_SelectSeriesEvent e)
        {
        }

        /// <summary>
        /// Handles the PanelClick event of the statusBarShowOHLC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void statusBarShowOHLC_PanelClick(object sender, StatusBarPanelClickEventArgs e)
        {

        }

        /// <summary>
        /// Handles the MouseMove event of the StockChartXForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StockChartXForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over the form rather than the chart resets the status bar to empty labels.
            stBarOpen.Text = "Open : ";
            stBarHigh.Text = "High : ";
            stBarLow.Text = "Low : ";
            stBarClose.Text = "Close : ";
            stBarVolume.Text = "Volume : ";
            // Unlike statusBarShowOHLC_MouseMove, this uses the "Close" label whatever the chart
            // type.
            stBarDateTime.Text = "DateTime : ";
        }

        /// <summary>
        /// Handles the MouseMove event of the statusBarShowOHLC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void statusBarShowOHLC_MouseMove(object sender, MouseEventArgs e)
        {
            // The same reset as the form's handler, except that the close label depends on the
            // chart type.
            stBarOpen.Text = "Open : ";
            stBarHigh.Text = "High : ";
            stBarLow.Text = "Low : ";
            // Intraday bars are labelled "Price" in place of "Close".
            if (_chartType == "I")
            {
                stBarClose.Text = "Price: ";
            }
            else
            {
                stBarClose.Text = "Close : ";
            }
            stBarVolume.Text = "Volume : ";
            stBarDateTime.Text = "DateTime : ";
        }

        /// <summary>
        /// Handles the MouseMove event of the pnlToolStrip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pnlToolStrip_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over the toolbar clears the readout the same way moving over the form does.
            stBarOpen.Text = "Open : ";
            stBarHigh.Text = "High : ";
            stBarLow.Text = "Low : ";
            stBarClose.Text = "Close : ";
            stBarVolume.Text = "Volume : ";
            stBarDateTime.Text = "DateTime : ";
        }

        /// <summary>
        /// Add ScripsAdd Scrips
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <param name="Umc"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // The whole compare runs in one try; only the duplicate-key case can show a message,
            // and any other failure ends the compare silently.
            try
            {
                // Comparing is skipped while the user is editing and on five-day charts.
                if (IsUserEditing || _isFiveDayChart)
                    return;
                // The source name "1" means "use this window's own security"; every field is then
                // taken from its quote.
                if (sourceName == "1")
                {
                    // Needs this window's _quotePacket; without one these reads throw and the
                    // catch below ends the compare without a message.
                    sourceName = this._quotePacket.SourceName;
                    scripCode = this._quotePacket.ScripCode;
                    Umc = this._quotePacket.Umc;
                    shortName = this._quotePacket.ShortName;
                    longName = this._quotePacket.LongName;
                }
                // An empty reply means no data for the security; nothing is registered or drawn.
                string outMessage = _stockChartView.GetCompareChartData(_chartType, sourceName, scripCode, shortName);
                if (string.IsNullOrEmpty(outMessage))
                {
                    return;
                }
                else
                {
                    // The scrip code is registered before drawing so a second drop of the same
                    // security is refused.
                    if (!_stockChartView.CompareScrips.ContainsKey(scripCode))
                    {
                        // The value stored is the source name, e.g. code "ABC" from source "EX"
                        // adds the pair ABC and EX.
                        _stockChartView.CompareScrips.Add(scripCode, sourceName);
                    }
                    else
                    {
                        // This class's own dialog, not the library message box.
                        MessageBox("Scrip is already added for compare.");
                        return;
                    }
                }
                // Public flag set before the chart type is switched to Line.
                _isChangeChart = true;
                //"chart type is bar so convert to line chart"
                if (this.cboChartType.SelectedIndex == 0)
                {
                    // With Line already selected, only cboIn is reset to its first entry.
                    this.cboIn.SelectedIndex = 0;
                }
                else
                {
                    // Otherwise the chart type list moves to Line, index 0, so the compared series
                    // share a line chart.
                    this.cboChartType.SelectedIndex = 0;
                }
                if (this.cboChartType.SelectedIndex == 0)
                {
                    this.cboIn.SelectedIndex = 0;
                }
                else
                {
                    this.cboChartType.SelectedIndex = 0;
                }

                if (_stockChartView.StockChartCtrl.SeriesCount == 1)
                {
                    MessageBox("You cannot compare more than 5 charts.");
                    return;
                }
                // The chart style is switched for comparison only the first time a security is
                // compared.
                if (!_stockChartView.isCompare)
                {
                    _stockChartView.UpdateChartStyle();
                }
                if (_stockChartView != null)
                {
                    // The security's five fields are passed in the order source, code, Umc, short
                    // name, long name, the same order as this method's parameters.
                    bool IsError = this._stockChartView.DrawCompareChart(outMessage, _chartType, sourceName, scripCode, new string[] { sourceName, scripCode, Umc, shortName, longName });
                    // When drawing fails the code is removed from the compare map so the same
                    // security can be tried again.
                    if (!IsError)
                    {
                        if (_stockChartView.CompareScrips.ContainsKey(scripCode))
                        {
                            _stockChartView.CompareScrips.Remove(scripCode);
                        }
                        return;
                    }
                }
                // Reached only after a successful draw; the view then reloads the compare chart.
                this._stockChartView.Wrp_LoadCompareChart();
            }
            catch (Exception ex)
            {
                // The duplicate-key message is shown only when the compare was started from the
                // filter.
                if (ex.Message.Contains(" An item with the same key has already been added") && _controllerClass.isCompareByFilter)
                {
                    // Every other exception, and this one outside a filter-started compare, ends
                    // the compare without a message.
                    MessageBox("Scrip is already added for compare.");
                }
            }
        }

        /// <summary>
        /// To Save WorkspaceDetails
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Each key is a fixed string added once, so Hashtable.Add cannot meet a duplicate
            // here.
            Hashtable hashTable = new Hashtable();

            hashTable.Add("Top", this.Top);
            hashTable.Add("Left", this.Left);
            hashTable.Add("Width", this.Size.Width);
            hashTable.Add("Height", this.Size.Height);
            // The border style enum is stored as is and cast back in LoadWorkspaceDetails.
            hashTable.Add("TitleBar", this.FormBorderStyle);
            hashTable.Add("QuotePacket", this._quotePacket);
            hashTable.Add("ScripDetails", this._scripDetails);
            hashTable.Add("ChartType", this._chartType);
            // Stored as a bool; LoadWorkspaceDetails turns it into text and parses it back with
            // Convert.ToBoolean.
            hashTable.Add("IsAdvanceChart", this._isAdvanceChart);

            // The file name marks advanced charts "A" and basic ones "N", e.g. scrip "ABC",
            // intraday advanced, Umc "12" give "wksp_ABC_AI_12".
            string sAdvancedUmc = "";
            if (_isAdvanceChart)
            {
                sAdvancedUmc = "A";
            }
            else
            {
                sAdvancedUmc = "N";
            }
            string ChartFileNameToSave = "";
            if (_quotePacket != null)
            {
                // Umc must be non-null here, as ToString is called on it; a null _chartType adds
                // nothing to the name.
                ChartFileNameToSave = "wksp_" + _quotePacket.ScripCode + "_" + sAdvancedUmc + _chartType + "_" + _quotePacket.Umc.ToString();
            }
            // An empty name is stored when there is no quote, and LoadWorkspaceDetails then skips
            // reopening a saved chart.
            hashTable.Add("WorkSpaceChartFileName", ChartFileNameToSave);
            // The chart files are written under this name in the Chart folder beside the
            // executable.
            this.SaveWorkSpaceChart(ChartFileNameToSave);

            return hashTable;
        }

        /// <summary>
        /// To saveWorkSpace Chart
        /// </summary>
        /// <param name="ChartFileNameToSave"></param>
        private void SaveWorkSpaceChart(string ChartFileNameToSave)
        {
            // Any failure in the lookup, the writing or the control saves is swallowed, leaving
            // whatever files were written so far.
            try
            {
                // Stays empty with neither source or with a null lookup, and the saved line then
                // has eight fields instead of sixteen.
                string sInputToDAT = "";
                if (_quotePacket != null)
                {
                    // A Umc starting with "-" is written from the quote directly without a lookup,
                    // leaving expiry and instrument empty.
                    if (_quotePacket.Umc.StartsWith("-"))
                    {
                        // Nine fields in the order the reader takes from index 2: source as
                        // exchange, code as symbol, series, short name, empty expiry and
                        // instrument, long name, Umc, and the code again as scrip code.
                        sInputToDAT = _quotePacket.SourceName + "#" + _quotePacket.ScripCode + "#" + _quotePacket.Series + "#" + _quotePacket.ShortName + "#" + string.Empty + "#" + string.Empty + "#" + _quotePacket.LongName + "#" + _quotePacket.Umc + "#" + _quotePacket.ScripCode;
                    }
                    else
                    {
                        ExternalFields scripInfo = null;
                        // The lookup supplies the nine fields in the order the file constructor
                        // reads them back from index 2 on.
                        scripInfo = LookUpService.GetLookUpValue(_quotePacket.SourceName, _quotePacket.Umc, null, null, true);
                        if (scripInfo != null)
                        {
                            string exchange = scripInfo.GetFieldValue("Exchange").ToString();
                            string symbol = scripInfo.GetFieldValue("Symbol").ToString();
                            string series = scripInfo.GetFieldValue("Series").ToString();
                            string shortname = scripInfo.GetFieldValue("ShortName").ToString();
                            string expirydate = scripInfo.GetFieldValue("ExpiryDate").ToString();
                            string Instr = scripInfo.GetFieldValue("InstrumentGroup").ToString();
                            string longname = scripInfo.GetFieldValue("SCRIPNAME").ToString();
                            string umc = scripInfo.GetFieldValue("Token").ToString();
                            string scripCode = scripInfo.GetFieldValue("DFCSCRIPCODE").ToString();

                            // The same nine-field order as the direct branch, each value taken
                            // from the lookup's named fields.
                            sInputToDAT = exchange + "#" + symbol + "#" + series + "#" + shortname + "#" + expirydate + "#";
                            sInputToDAT = sInputToDAT + Instr + "#" + longname + "#" + umc + "#" + scripCode;
                        }
                    }
                }
                else if (_scripDetails != null)
                {
                    ExternalFields scripInfo = null;
                    // The details path always goes through the lookup, keyed by Exchange and Umc.
                    scripInfo = LookUpService.GetLookUpValue(_scripDetails.Exchange, _scripDetails.Umc, null, null, true);
                    if (scripInfo != null)
                    {
                        string exchange = scripInfo.GetFieldValue("Exchange").ToString();
                        string symbol = scripInfo.GetFieldValue("Symbol").ToString();
                        string series = scripInfo.GetFieldValue("Series").ToString();
                        string shortname = scripInfo.GetFieldValue("ShortName").ToString();
                        string expirydate = scripInfo.GetFieldValue("ExpiryDate").ToString();
                        string Instr = scripInfo.GetFieldValue("InstrumentGroup").ToString();
                        string longname = scripInfo.GetFieldValue("SCRIPNAME").ToString();
                        string umc = scripInfo.GetFieldValue("Token").ToString();
                        string scripCode = scripInfo.GetFieldValue("DFCSCRIPCODE").ToString();

                        sInputToDAT = exchange + "#" + symbol + "#" + series + "#" + shortname + "#" + expirydate + "#";
                        sInputToDAT = sInputToDAT + Instr + "#" + longname + "#" + umc + "#" + scripCode;
                    }
                }

                // Base path without extension; the four files below differ only in their
                // extension.
                string CommonFolderName = GetChartNameWithPathForWorkspace(ChartFileNameToSave);
                // These locals hide the fields of the same names, so saving does not change
                // TemplateFileName or ObjectFileName.
                string _templateFileName = CommonFolderName + ".scf";
                string _templateFileName2 = CommonFolderName + ".scf1";
                string _objectFileName = CommonFolderName + ".obj";
                string _scrips = CommonFolderName + ".dat";

                // List positions and colour indexes are stored rather than texts, so reordering
                // those lists changes what a saved workspace restores.
                int cboSelectedIndex = this.cboIn.SelectedIndex;
                int cboTimeDuration = this.cboTimeDuration.SelectedIndex;
                int cboPriceStyles = this.cboPriceStyle.SelectedIndex;
                int cboChartStyles = this.cboChartType.SelectedIndex;
                // Colour buttons are stored by ColorIndex rather than by colour value.
                int colBackIndex = this.clrBtnBack.ColorIndex;
                int colForeIndex = this.clrBtnFore.ColorIndex;
                // Field order must stay in step with the indices read by the file constructor.
                string sDefault = cboSelectedIndex + "#" + cboTimeDuration + "#" + sInputToDAT + "#" + this.stockChartX.Symbol + "#" + cboPriceStyles + "#" + cboChartStyles + "#" + colBackIndex + "#" + colForeIndex;

                // Opening a StreamWriter on an existing path replaces its content.
                StreamWriter sw = new StreamWriter(_scrips);
                try
                {
                    sw.WriteLine(sDefault);
                    sw.Close();
                    sw.Dispose();
                }
                finally
                {
                    if (sw != null)
                        ((IDisposable)sw).Dispose();
                }
                // Object template, general template and ".scf1" data are saved under the same base
                // name as the ".dat" file.
                this.stockChartX.SaveObjectTemplate(_objectFileName);
                this.stockChartX.SaveGeneralTemplate(_templateFileName);
                // SaveFile writes the ".scf1" data that the file constructor loads through
                // fileName + "1".
                this.stockChartX.SaveFile(_templateFileName2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// To Load WorkspaceDetails
        /// </summary>
        /// <param name="wspTable"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Each key is optional; a missing one leaves the matching field of this instance
            // unchanged.
            if (wspTable.ContainsKey("QuotePacket"))
            {
                this._quotePacket = (QuotePacket)wspTable["QuotePacket"];
            }
            if (wspTable.ContainsKey("ChartType"))
            {
                this._chartType = wspTable["ChartType"].ToString();
            }
            if (wspTable.ContainsKey("IsAdvanceChart"))
            {
                // The stored bool is turned into text and parsed back, so "True" or "False" is
                // expected.
                this._isAdvanceChart = Convert.ToBoolean(wspTable["IsAdvanceChart"].ToString());
            }
            string ChartFileNameToSave = "";
            if (wspTable.ContainsKey("WorkSpaceChartFileName"))
            {
                ChartFileNameToSave = Convert.ToString(wspTable["WorkSpaceChartFileName"].ToString());
            }
            try
            {
                // Charting permission is checked before any window is built.
                if (ConfigurationService.AllowedCharting)
                {
                    // Passed to the new window as its isScrip argument.
                    bool IsOpenMdiForm = true;
                    StockChartXForm chartForm = null;

                    // The workspace is restored into a new window built from this instance's saved
                    // quote, type and advanced flag.
                    chartForm = new StockChartXForm(this._quotePacket, null, IsOpenMdiForm, this._chartType, this._isAdvanceChart);
                    // Geometry from the table is applied after construction and before the window
                    // is shown.
                    if (wspTable.ContainsKey("Top"))
                    {
                        chartForm.Top = Convert.ToInt32(wspTable["Top"]);
                    }
                    if (wspTable.ContainsKey("Left"))
                    {
                        chartForm.Left = Convert.ToInt32(wspTable["Left"]);
                    }
                    if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
                    {
                        chartForm.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
                    }
                    if (wspTable.ContainsKey("TitleBar"))
                    {
                        // The stored value is cast back to FormBorderStyle.
                        chartForm.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
                    }

                    // Reassigned after construction, since the five-argument constructor resets
                    // _chartType to the letter its controller used.
                    chartForm._chartType = this._chartType;
                    chartForm.IsAdvanceChart = this._isAdvanceChart;

                    // A window whose setup was cancelled is not attached to the main form.
                    if (chartForm.IsFormOpen)
                        chartForm.MdiParent = mainFormInstance;

                    // An empty name, stored when the saved window had no quote, skips loading any
                    // saved chart files.
                    if (!string.IsNullOrEmpty(ChartFileNameToSave))
                    {
                        // The controller is created against the new window's control and view so
                        // the saved files load into that window.
                        if (this._chartType.StartsWith("D"))
                        {
                            // The controller is kept in this instance's field but works on the new
                            // window's control and view; chartForm's private members are reachable
                            // because it is the same class.
                            this._controllerClass = new ControllerClass(chartForm, chartForm.stockChartX, "D", true, chartForm._stockChartView, chartForm._isAdvanceChart);
                        }
                        else
                        {
                            this._controllerClass = new ControllerClass(chartForm, chartForm.stockChartX, "I", true, chartForm._stockChartView, chartForm._isAdvanceChart);
                        }
                        // The ".scf" path of the saved group is passed; its ".dat", ".obj" and
                        // ".scf1" siblings share the base name.
                        this._controllerClass.OpenSavedChartByfile(this.GetChartNameWithPathForWorkspace(ChartFileNameToSave) + ".scf");
                    }

                    // Shown after the saved chart has been loaded into it.
                    chartForm.Show();
                }
                else if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    // Trading source "7" gets the client message; any other source gets the dealer
                    // one.
                    System.Windows.Forms.MessageBox.Show("Client doesn’t have permission to view the Charts.");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the full path without extension, e.g. an executable in folder X and the name
        /// "wksp_ABC_AI_12" give X\Chart\wksp_ABC_AI_12.
        /// </summary>
        private string GetChartNameWithPathForWorkspace(string ChartFileNameToSave)
        {
            // Workspace charts live in a "Chart" folder beside the executable, created on first
            // use.
            string fileLocation = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Chart";
            System.IO.DirectoryInfo CommonFolderInfo = new System.IO.DirectoryInfo(fileLocation);
            if (!CommonFolderInfo.Exists)
            {
                CommonFolderInfo.Create();
            }
            // The same folder path as above with the name appended directly.
            string CommonFolderName = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Chart\" + ChartFileNameToSave;
            return CommonFolderName;
        }

        /// <summary>
        /// The compare starts when the drag enters the form, since this handler does the work
        /// itself.
        /// </summary>
        private void StockChartXForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only quote packets are accepted; a dropped security is added for comparison.
            if (e.Data.GetDataPresent(typeof(EltaDor.DataFeed.QuotePacket)))
            {
                // The Move effect tells the drag source the data is accepted.
                e.Effect = DragDropEffects.Move;
                QuotePacket droppedQuote = (EltaDor.DataFeed.QuotePacket)e.Data.GetData(typeof(EltaDor.DataFeed.QuotePacket));
                if (droppedQuote != null)
                {
                    // Set on the view before the compare is queued.
                    this._stockChartView.isCompareMultiple = true;
                    // The delegate's five strings match AddScrip's parameters.
                    delComapareChart del = new delComapareChart(AddScrip);
                    // BeginInvoke runs the compare after the drag event returns; all values are
                    // passed in upper case.
                    this.BeginInvoke(del, new object[] { droppedQuote.SourceName.ToUpper(), droppedQuote.ScripCode.ToUpper(), droppedQuote.Umc.ToUpper(), droppedQuote.ShortName.ToUpper(), droppedQuote.LongName.ToUpper() });
                }
            }
        }
        /// <summary>
        /// Delegate type used to queue AddScrip through BeginInvoke.
        /// </summary>
        delegate void delComapareChart(String sourceName, String scripCode, String Umc, String shortName, String longName);

        /// <summary>
        /// Holds the most recent dialog so btnOk_Click can close it.
        /// </summary>
        Form frm;

        /// <summary>
        /// A small modal dialog used for compare messages; btnOk_Click closes the most recent one
        /// through frm.
        /// </summary>
        public void MessageBox(String Message)
        {
            // Inside this class the name MessageBox means this method, which is why the library
            // box is written as System.Windows.Forms.MessageBox everywhere here.
            frm = new System.Windows.Forms.Form();
            System.Windows.Forms.Label lblMessage = new System.Windows.Forms.Label();
            System.Windows.Forms.Button btnOk = new System.Windows.Forms.Button();

            lblMessage.AutoSize = true;
            lblMessage.Location = new System.Drawing.Point(12, 24);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(21, 13);
            lblMessage.TabIndex = 0;
            lblMessage.Text = Message;

            btnOk.Location = new System.Drawing.Point(88, 62);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            // The handler closes the dialog through frm, not through the button's parent.
            btnOk.Click += new EventHandler(btnOk_Click);
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.Name = "Form1";
            frm.Text = "Market Pulse";
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ClientSize = new System.Drawing.Size(272, 97);
            frm.ResumeLayout(false);
            frm.Controls.Add(lblMessage);
            frm.Controls.Add(btnOk);
            // Blocks until Ok or the close box ends the dialog.
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed by Close, so it is disposed here.
            frm.Dispose();

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Closes the dialog held in frm, which is the one currently shown.
            frm.Close();
        }

        private void StockChartXForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // DoEvents lets the wait cursor show before the blocking call.
                    Application.DoEvents();
                    // Snapshot windows have no controller; the call then throws and the error is
                    // swallowed.
                    _controllerClass.OpenIntradayToEODChart();
                }
                catch
                {
                }
                // Reset outside the try, so the cursor returns to normal after a failure too.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
