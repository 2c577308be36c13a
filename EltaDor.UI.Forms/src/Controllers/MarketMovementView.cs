/*
 * Fetches price data for one instrument and exposes it as a DataTable, plus the raw response text
 * on the historical path. ScripDetails carries the instrument's identifying strings;
 * MarketMovementView takes one in its constructor and fetches at once, so the result is ready as
 * soon as the object exists. The boolean constructor calls FetchURLData, which asks the feed API
 * for either market-movement data or 90 days of chart bars. The string constructor calls
 * FetchURLDataHistoricalMovement, which fills a configured URL template through
 * BuildMarketMoveNewURLMApp and reads it. Each fetch swallows its exceptions, so if one throws,
 * tableURLData keeps the empty table the constructor made.
 */
using System;
using System.Data;
using System.Web.Script.Serialization;
using System.Web;
using System.Collections.Generic;
using System.Text;
using System.DirectoryServices;
using EltaDor.Framework.Services;
using EltaDor.Utility;
using static EltaDor.Framework.EltaDorApplication;
using Newtonsoft.Json;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// hold the values for scrip details from xml.
    /// </summary>
    public class ScripDetails
    {
        /// <summary>
        /// Every field is a plain string, including StrikePrice and ExpiryDate; nothing here parses
        /// or validates them, and the URL code below compares them against literal codes such as
        /// "E", "FUTCOM" and "COMDTY".
        /// </summary>
        private string _exchange;
        private string _scriptSymbol;
        private string _series;
        private string _instrumentName;
        private string _expiryDate;
        private string _shortName;
        private string _umc;
        private string _instrumentType;
        private string _optionType;
        private string _strikePrice;
        private string _scripCode;
        private string _longName;

        #region properties

        public string LongName
        {
            get
            {
                return _longName;
            }
            set
            {
                _longName = value;
            }
        }
        public string ScripCode
        {
            get
            { return _scripCode; }
            set
            { _scripCode = value; }
        }
        public string OptionType
        {
            get
            { return _optionType; }
            set
            { _optionType = value; }
        }
        public string StrikePrice
        {
            get
            { return _strikePrice; }
            set
            { _strikePrice = value; }
        }
        public string ShortName
        {
            get
            { return _shortName; }
            set
            { _shortName = value; }
        }
        public string ExpiryDate
        {
            get
            { return _expiryDate; }
            set
            { _expiryDate = value; }
        }
        public string InstrumentName
        {
            get
            { return _instrumentName; }
            set
            { _instrumentName = value; }
        }
        public string ScriptSymbol
        {
            get
            { return _scriptSymbol; }
            set
            { _scriptSymbol = value; }                                                            
        }
        public string Exchange
        {
            get
            { return _exchange; }
            set            {
                _exchange = value; 
            }
        }
        public string Series
        {
            get
            { return _series; }
            set
            { _series = value; }
        }
        public string Umc
        {
            get
            { return _umc; }
            set
            { _umc = value; }
        }
        public string InstrumentType
        {
            get
            { return _instrumentType; }
            set
            { _instrumentType = value; }
        }        

        #endregion 
    }

    public class MarketMovementView
    {
        private ScripDetails _scripDetails;
        /// <summary>
        /// Starts as an empty table and is replaced only when a fetch path finishes parsing its
        /// data.
        /// </summary>
        private DataTable _tableURLData;
        /// <summary>
        /// Picks the API method in FetchURLData, and in BuildMarketMoveNewURLMApp picks the URL
        /// template and decides whether an empty InstrumentName still gets its markers filled.
        /// </summary>
        private bool _isMarketMovement;
        /// <summary>
        /// Raw response text, set only by FetchURLDataHistoricalMovement; after the boolean
        /// constructor, HistoryData returns null.
        /// </summary>
        private string _chartdata;

        #region Properties
        /// <summary>
        /// Gets the table url data.
        /// </summary>
        /// <value>The table url data.</value>
        public DataTable tableURLData
        {
            get
            {
                return _tableURLData;
            }
        }
        public string HistoryData
        {
            get { return _chartdata; }          
        }

        #endregion
        /// <summary>
        /// Set only by the string constructor and compared in BuildMarketMoveNewURLMApp to choose
        /// the historical template.
        /// </summary>
        private string _callingFrom = string.Empty;
        /// <summary>
        /// Fetches at once through FetchURLData; true selects the market-movement API, false the
        /// chart-bar API.
        /// </summary>
        public MarketMovementView(ScripDetails scripDetails, bool ismarketMovement)
        {
            _isMarketMovement = ismarketMovement;
            _scripDetails = scripDetails;
            _tableURLData = new DataTable();
            _tableURLData.Clear();           
            FetchURLData();
        }
        /// <summary>
        /// Any callingFrom other than "HistoricalMarketMovement" leaves _isMarketMovement false,
        /// but either way the historical URL path runs. A null callingFrom throws a
        /// NullReferenceException here, outside any try block, before anything is fetched.
        /// </summary>
        public MarketMovementView(ScripDetails scripDetails, string callingFrom)
        {
            _callingFrom = callingFrom;
            if (callingFrom.Equals("HistoricalMarketMovement"))
            {
                _isMarketMovement = true; 
            }
            _scripDetails = scripDetails;
            _tableURLData = new DataTable();
            _tableURLData.Clear();
            FetchURLDataHistoricalMovement();
        }
       
        /// <summary>
        /// builds the market movement / chart URL for the given exchange type
        /// </summary>
        /// <returns></returns>
        private string BuildMarketMoveNewURLMApp(string ExType)
        {
            // Picks a URL template, then fills its $Exchange$, $Scrip$ and $Duration$ markers
            // according to ExType and the instrument fields. The ExType tests use case-sensitive
            // Equals and name distinct values, so at most one block runs, and an ExType not listed
            // returns the template with its markers unfilled. Any exception, such as a null
            // ExType, returns "" instead of a URL.
            string url = string.Empty;
            string scripName = string.Empty;

            try
            {
                // The historical test comes first, so it wins even though the string constructor
                // also sets _isMarketMovement for that caller.
                if (_callingFrom.Equals("HistoricalMarketMovement"))
                {
                    url = ConfigurationService.getDataURLForChart();
                    // Replace is ordinal and case-sensitive, so only a template containing exactly
                    // "ChartType=I" is changed.
                    url = url.Replace("ChartType=I", "chartType=D");
                }
                else if (_isMarketMovement)
                {
                    url = ConfigurationService.getDataURLForMarketMovement();
                }
                else
                {
                    url = ConfigurationService.getDataURLForChart();
                }

                // Equity and non-equity BSE instruments are filled alike, with the literal
                // exchange "BSE" and the URL-encoded symbol without its series.
                if (ExType.Equals("BSE"))
                {
                    //fill the URL for BSE Cash
                    if (_scripDetails.InstrumentType == "E")
                    {
                        if (_scripDetails != null)
                        {
                            scripName = HttpUtility.UrlEncode(_scripDetails.ScriptSymbol);
                            url = url.Replace("$Exchange$", "BSE");
                            url = url.Replace("$Scrip$", scripName);
                            url = url.Replace("$Duration$",ConfigurationService.TimeIntervalMktMovement);
                        }
                    }  
                    else //still added Index Expiry etc
                    {
                        scripName = HttpUtility.UrlEncode(_scripDetails.ScriptSymbol);
                        url = url.Replace("$Exchange$", "BSE");
                        url = url.Replace("$Scrip$", scripName);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                    
                }
                // NSE equity uses symbol plus series as the scrip (symbol "ABC" with series "EQ"
                // gives "ABCEQ" before encoding) and takes the exchange from the details; other
                // NSE instruments use ScripCode in place of the symbol.
                if (ExType.Equals("NSE"))
                {
                    //fill the URL for NSE Cash
                    if (_scripDetails.InstrumentType == "E")
                    {
                        if (_scripDetails != null)
                        {
                            scripName = HttpUtility.UrlEncode(_scripDetails.ScriptSymbol + _scripDetails.Series);
                            url = url.Replace("$Exchange$", _scripDetails.Exchange);
                            url = url.Replace("$Scrip$", scripName);
                            url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                        }
                    }                    
                    else
                    {
                        scripName = HttpUtility.UrlEncode(_scripDetails.ScripCode);
                        url = url.Replace("$Scrip$", scripName);
                        url = url.Replace("$Exchange$", "NSE");
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                }

                if (ExType.Equals("FONSE"))
                {
                    //fill the URL for TOM FUT
                    if (_scripDetails != null)
                    {
                        scripName = HttpUtility.UrlEncode(_scripDetails.ScriptSymbol);
                        url = url.Replace("$Scrip$", scripName);
                        url = url.Replace("$Exchange$", "NSE");
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                }

                // FUTCOM, OPTFUT and COMDTY are filled from the details, and an empty name only in
                // chart mode; any other name leaves the markers in place. The symbol goes in
                // without URL encoding here, and once a marker is replaced, later Replace calls
                // find nothing to change.
                if (ExType.Equals("NCDEX"))
                {
                    //fill the URL for FUTCOM
                    if (!string.IsNullOrEmpty(_scripDetails.InstrumentName))
                    {
                        if (_scripDetails.InstrumentName.Equals("FUTCOM") || _scripDetails.InstrumentName.Equals("OPTFUT"))
                        {
                            url = url.Replace("$Exchange$", _scripDetails.Exchange);
                            url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                            url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                        }                          
                    }
                    if (!string.IsNullOrEmpty(_scripDetails.InstrumentName) && _scripDetails.InstrumentName.Equals("COMDTY"))
                    {
                        url = url.Replace("$Exchange$", _scripDetails.Exchange);
                        url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                    else
                        if (!_isMarketMovement && string.IsNullOrEmpty(_scripDetails.InstrumentName))
                        {
                            url = url.Replace("$Exchange$", _scripDetails.Exchange);
                            url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                            url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                        }
                }
                if (ExType.Equals("MCXSXFO"))
                {
                    //fill the URL for TOM FUT
                    if (_scripDetails != null)
                    {
                        scripName = HttpUtility.UrlEncode(_scripDetails.ScriptSymbol);
                        url = url.Replace("$Scrip$", scripName);
                        url = url.Replace("$Exchange$", _scripDetails.Exchange);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                }

                // The first two tests together cover every non-empty InstrumentName, so each named
                // MCX instrument is filled; an empty name is filled only in chart mode.
                if (ExType.Equals("MCX"))
                {
                    //fill the URL for FUTCOM
                    if (!string.IsNullOrEmpty(_scripDetails.InstrumentName) && _scripDetails.InstrumentName.Equals("FUTCOM"))
                    {
                        url = url.Replace("$Exchange$", _scripDetails.Exchange);
                        url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                    else
                        if (!string.IsNullOrEmpty(_scripDetails.InstrumentName) && !_scripDetails.InstrumentName.Equals("FUTCOM"))
                        {
                            url = url.Replace("$Exchange$", _scripDetails.Exchange);
                            url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                            url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                        }
                        else
                            if (!_isMarketMovement && string.IsNullOrEmpty(_scripDetails.InstrumentName))
                            {
                                url = url.Replace("$Exchange$", _scripDetails.Exchange);
                                url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                                url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                            }
                }

                // Names starting with "FUT" are filled using the literal exchange "COMNSE"; other
                // non-empty names leave the markers unfilled.
                if (ExType.Equals("COMNSE"))
                {
                    //fill the URL for FUTCOM
                    if (!string.IsNullOrEmpty(_scripDetails.InstrumentName) && _scripDetails.InstrumentName.StartsWith("FUT"))
                    {
                        url = url.Replace("$Exchange$", "COMNSE");
                        url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                    else
                        if (!_isMarketMovement && string.IsNullOrEmpty(_scripDetails.InstrumentName))
                        {
                            // Chart mode with no instrument name fills the same markers.
                            url = url.Replace("$Exchange$", "COMNSE");
                            url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                            url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                        }
                }

                // These three exchange types share one rule: exchange and symbol as stored, with
                // no URL encoding.
                if (ExType.Equals("CDNSE") || ExType.Equals("CDBSE") || ExType.Equals("MCXSX"))
                {
                    if (_scripDetails != null)
                    {
                        url = url.Replace("$Exchange$", _scripDetails.Exchange);
                        url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                }
                //MCXSX equity
                if (ExType.Equals("MCXSXEQ"))
                {
                    if (_scripDetails != null)
                    {
                        url = url.Replace("$Exchange$", _scripDetails.Exchange);
                        // Symbol and series are joined as for NSE equity, but without URL
                        // encoding.
                        url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol + _scripDetails.Series);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                }
                if (ExType.Equals("NSEL"))
                {
                    if (_scripDetails != null)
                    {
                        url = url.Replace("$Exchange$", _scripDetails.Exchange);
                        url = url.Replace("$Scrip$", _scripDetails.ScriptSymbol);
                        url = url.Replace("$Duration$", ConfigurationService.TimeIntervalMktMovement);
                    }
                }
            }
            catch (Exception Ex)
            {                
                // The historical fetch then finds no unCompressed flag in "" and passes the empty
                // string to ReadURL.
                return "";
            }
            return url;
        }

        /// <summary>
        /// Fetches the URL data.
        /// </summary>
        private void FetchURLData()
        {
            #region V2 Version

            // Both branches send the exchange and the URL-encoded scrip to the feed API. The
            // market-movement branch takes a JSON DataTable straight from the response; the chart
            // branch turns the returned bars into CSV text and parses that.
            try
            {
                string scripname = _scripDetails.ScriptSymbol;
                
                    //For NSE Equity the ScriptName has to be sent with series
                    if (_isMarketMovement)
                    {
                        // Exchange "NSE" with type "E", symbol "ABC" and series "EQ" sends
                        // Scrip=ABCEQ; any other exchange sends the bare symbol. A null field here
                        // throws, and the catch below swallows it.
                        if (_scripDetails.Exchange.Equals("NSE") && _scripDetails.InstrumentType.Equals("E"))
                        {
                            scripname = _scripDetails.ScriptSymbol + _scripDetails.Series;
                        }
                        // The boolean false is concatenated as the text "False"; the session
                        // number and trading source come from application-wide settings.
                        string strQS = "Exchange=" + _scripDetails.Exchange + "&Scrip=" + HttpUtility.UrlEncode(scripname) + "&Duration=" + ConfigurationService.TimeIntervalMktMovement + "&excludeLastGroup=" + false + "&SessionNo=" + EltaDor.Framework.EltaDorApplication.DealerInfo.SessionNo + "&Source=" + ConfigurationService.getTradingSource();
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        string apiUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetMarketMovementData?" + strQS;
                        WebRequestProcessor apiProcessor = new WebRequestProcessor(apiUrl);
                        string apiResponse = apiProcessor.GetResponse();
                        // The response is read as a flat string map whose "data" entry is itself
                        // JSON text, which JsonConvert turns into a DataTable. A missing "data"
                        // key throws KeyNotFoundException, which the catch below swallows.
                        Dictionary<string, string> responseFields = serializer.Deserialize<Dictionary<string, string>>(apiResponse);

                        if (responseFields != null)
                        {
                            //Create Datatable from JSON datatable..
                            _tableURLData = JsonConvert.DeserializeObject<DataTable>(responseFields["data"].ToString());
                        }
                    }
                    else
                    {
                        // Asks for bars from 09:00:00 ninety days before today up to 23:55:00
                        // today, each timestamp written as yyyyMMdd followed by HHmmss digits.
                        string strQS = "Exchange=" + _scripDetails.Exchange + "&Scrip=" + HttpUtility.UrlEncode(scripname) +
                                "&FromDate=" + System.DateTime.Today.AddDays(-90).ToString("yyyyMMdd") + "090000&ToDate =" + System.DateTime.Today.ToString("yyyyMMdd") +
                                "235500&CountBack=50000 &FirstCall=true";


                        string apiUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetTVChartData?" + strQS;

                        WebRequestProcessor apiProcessor = new WebRequestProcessor(apiUrl);
                        string oAPIResponse = apiProcessor.GetResponse();
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        Dictionary<string, object> responseFields = serializer.DeserializeObject(oAPIResponse) as Dictionary<string, object>;

                        // Fixed six-column header; the rows built below must follow the same
                        // column order for ParseCSVFile to line them up.
                        string strHeader = "PriceDate,OpenPrice,HighPrice,LowPrice,CurrentPrice,Volume\n";

                        StringBuilder sbCSVData = new StringBuilder();
                        sbCSVData.Append(strHeader);

                        if (responseFields != null)
                        {
                            if (responseFields["data"] != null)
                            {
                                // Only ErrorCode 0 goes on; a missing key or a non-numeric value
                                // throws and ends in the catch.
                                int iErrorCode = Convert.ToInt32(responseFields["ErrorCode"].ToString());
                                if (iErrorCode.Equals(0))
                                {
                                    // Serializes "data" back to JSON so that each bar can be read
                                    // again as a map of strings.
                                    string dataJson = serializer.Serialize(responseFields["data"]);
                                    List<Dictionary<string, string>> bars = serializer.Deserialize<List<Dictionary<string, string>>>(dataJson);

                                    if (bars != null)
                                    {
                                        // Each bar becomes one CSV row: its values are joined with
                                        // commas in the order the bar lists them, and the "v"
                                        // entry ends the row with a newline. A bar with five other
                                        // entries followed by "v" yields six values and a line
                                        // break, matching the header only when "v" comes last.
                                        foreach (Dictionary<string, string> values in bars)
                                        {
                                            foreach (KeyValuePair<string, string> val in values)
                                            {
                                                if (val.Key != "v")
                                                {
                                                    sbCSVData.AppendFormat(val.Value + ",");
                                                }
                                                else
                                                {
                                                    sbCSVData.AppendFormat(val.Value + "\n");
                                                }
                                            }
                                        }

                                        strHeader = sbCSVData.ToString();

                                        // The service's marker texts are searched for in the
                                        // assembled CSV; if either appears, the table keeps its
                                        // empty state.
                                        if (!strHeader.Contains("No data available.") && !strHeader.Contains("Service not implemented..."))
                                        {
                                            _tableURLData = EltaDor.Framework.EltaDorApplication.ProcessCSVFile.ParseCSVFile(strHeader, "\n", ",");
                                        }
                                    }
                                }
                            }
                        }                        
                    }
            }
            catch (Exception Ex)
            {  
             
            }
            #endregion
        }

        /// <summary>
        /// Builds the URL with the instrument's own Exchange value as the exchange type and reads
        /// it through ReadURL. In the uncompressed form the first line is replaced with a fixed
        /// eight-column header before parsing.
        /// </summary>
        private void FetchURLDataHistoricalMovement()
        {
            try
            {
                string strMarketMovement = BuildMarketMoveNewURLMApp(_scripDetails.Exchange);
                ReadURL objReadURL;
                string strHeader= string.Empty;
               
                // Only these three spellings of the flag are recognized; the compressed response
                // is kept as raw text in _chartdata, and strHeader stays empty.
                if (strMarketMovement.Contains("&unCompressed=False") || strMarketMovement.Contains("&unCompressed=FALSE") || strMarketMovement.Contains("&unCompressed=false"))
                {
                    objReadURL = new ReadURL(strMarketMovement, true);
                    string[] chartdata = objReadURL.UrlData.Split('$');
                    _chartdata = objReadURL.UrlData;

                }
                else
                { 
                    objReadURL = new ReadURL(strMarketMovement);
                    strHeader = objReadURL.UrlData;
                    // Without a newline, _chartdata stays unset and the raw text reaches the check
                    // below unchanged.
                    if (strHeader.Contains("\n"))
                    {
                        _chartdata = objReadURL.UrlData;
                    
                        // Keeps everything from the first newline on, dropping the service's own
                        // header line. Example: "a,b\n1,2" becomes "\n1,2", and the next line puts
                        // the fixed header in front of it.
                        strHeader = strHeader.Remove(0, strHeader.IndexOf("\n"));
                        strHeader = "Edate,Open,High,Low,Close,TradedQuantity,Number Of Trades,TradedValue" + strHeader;
                    }      
                }
                // In the compressed branch strHeader is still empty, so this check passes and
                // ParseCSVFile is given an empty string.
                if (!strHeader.Contains("No data available.") && !strHeader.Contains("Service not implemented..."))
                {
                    _tableURLData = EltaDor.Framework.EltaDorApplication.ProcessCSVFile.ParseCSVFile(strHeader, "\n", ",");
                }

                            
            }
            catch (Exception Ex)
            {
            }
        }
    }
}
