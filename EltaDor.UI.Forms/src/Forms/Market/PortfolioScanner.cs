namespace EltaDor.UI.Forms.Market
{
    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Services;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.View;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;

    /// <summary>Defines the <see cref="PortfolioScanner" />.</summary>
    public partial class PortfolioScanner : BaseForm
    {
        /// <summary>Defines the strerrormsg.</summary>
        private readonly string strerrormsg = "EltaDor.UI.Forms.Market.PortfolioScanner";

        /// <summary>Defines the _portfolioCount.</summary>
        public static int _portfolioCount = 0;

        /// <summary>Initializes a new instance of the <see cref="PortfolioScanner" /> class.</summary>
        public PortfolioScanner()
        {
            // InitializeComponent connects the Load, KeyDown and FormClosed handlers, the Apply
            // button and the context menu's Click handler. The menu's Opening handler is attached
            // later, in Load.
            this.InitializeComponent();
        }

        /// <summary>The EscapeSqlValue.</summary>
        /// <param name="value">The value<see cref="string" />.</param>
        /// <returns>The <see cref="string" />.</returns>
        private static string EscapeSqlValue(string value)
        {
            // Backslashes are doubled and single quotes are doubled so that the value can sit
            // inside a single-quoted SQL literal. For example, O'Neil\X becomes O''Neil\\X. A null
            // value gives an empty string, so the query then compares against ''. Every query in
            // this form that is built from combo or grid text passes its values through here.
            return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>The PortfolioScanner_Load.</summary>
        /// <param name="sender">The sender<see cref="object" />.</param>
        /// <param name="e">The e<see cref="EventArgs" />.</param>
        private void PortfolioScanner_Load(object sender, EventArgs e)
        {
            // The Opening handler shows Stop Scanning only when a grid cell is selected. Load runs
            // once for each form instance, so the handler is attached once.
            this.cxtMenuPortfolioScanner.Opening += new CancelEventHandler(this.cxtMenuPortfolioScanner_Opening);
            // The condition and portfolio lists are filled before the grid of saved scans is
            // shown.
            this.FillCombo();
            this.FillDataGrid();
            // FormClosed decreases this count, so it holds the number of scanner forms that have
            // loaded and not yet closed.
            _portfolioCount++;
        }

        /// <summary>The FillDataGrid.</summary>
        private void FillDataGrid()
        {
            // Failures are logged and not rethrown, so Load goes on and the form opens even when
            // the read fails.
            try
            {
                // This empty DataSet is replaced by the result of GetInfo.
                DataSet ds = new DataSet();
                using (MesssageLogDAL dalLog = new MesssageLogDAL())
                {
                    // Reads every saved scan. The grid shows whatever columns the table has, and
                    // SetCellColor colours the third of them.
                    ds = dalLog.GetInfo("Select * from PortfolioScanner");
                }

                // When there are rows, the first table is bound and coloured. A null or empty
                // result clears the grid so that no earlier rows stay on screen.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    this.grdPortfolioScanner.DataSource = ds.Tables[0];
                    this.SetCellColor();
                }
                else
                {
                    this.grdPortfolioScanner.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnApplyScanner_Click", ex, this.strerrormsg);
            }
        }

        /// <summary>The btnApplyScanner_Click.</summary>
        /// <param name="sender">The sender<see cref="object" />.</param>
        /// <param name="e">The e<see cref="EventArgs" />.</param>
        private void btnApplyScanner_Click(object sender, EventArgs e)
        {
            // Any exception below is logged through HandleError. Work already done by then stays
            // in place, such as AlertCache entries that were added or scanning that was started.
            try
            {
                // portalname receives the result of the duplicate check. A non-empty value means
                // the pair is already recorded.
                string portalname = string.Empty;
                DataSet ds;
                string userSetData = string.Empty;
                string exchange = string.Empty;
                using (SecurityMasterDAL securityDAL = new SecurityMasterDAL())
                {
                    // Looks for a saved row with the same condition and portfolio text. The same
                    // pair therefore cannot be recorded twice, while the same portfolio with
                    // another condition can.
                    portalname = securityDAL.GetProfileData("select ConditionName from PortfolioScanner where ConditionName='" + EscapeSqlValue(this.cboConditionName.Text) + "' and PortfolioName = '" + EscapeSqlValue(this.cboPortfolioName.Text) + "'");
                }

                if (!string.IsNullOrEmpty(portalname))
                {
                    CommonUtility.ShowMessage("Same Portfolio " + this.cboPortfolioName.Text + " and Scanner " + this.cboConditionName.Text + " is already running.");
                    return;
                }

                // FillCombo inserts these three divider entries, and a DropDownList lets the user
                // select them, so they are rejected here. The duplicate check has already run at
                // this point.
                if (this.cboPortfolioName.Text.Equals(" - - - - - Portfolio - - - - - ") || this.cboPortfolioName.Text.Equals(" - - - - - NSE UserSet - - - - - ") || this.cboPortfolioName.Text.Equals(" - - - - - BSE UserSet - - - - - "))
                {
                    CommonUtility.ShowMessage("Please Select Portfolio.");
                    return;
                }

                // When no condition was loaded into the list, its Text is empty, and the user is
                // asked to pick a scanner.
                if (this.cboConditionName.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Please Select Scanner.");
                    return;
                }

                // The set name is all the text after the first hyphen, trimmed, so "NSE -
                // Mid-cap" gives "Mid-cap", hyphens in the name included. An
                // ampersand becomes "%26" because this value is put into a query string by
                // GetUserSetdata, where a bare "&" would start a new parameter: "NSE - R&D"
                // becomes "R%26D".
                string setName = this.cboPortfolioName.Text.Split(new char[] { '-' }, 2)[1].Trim();
                // tName is used only for the user-set ticker lookups through GetUserSetdata.
                string tName = setName.Replace("&", "%26");
                string alertString = string.Empty;
                // alertString receives the cached alert text for this condition. When the cache
                // has no entry, TryGetValue sets it to null, and null is what gets stored in
                // AlertCache below.
                AlertServices.PortfolioScanningCache.TryGetValue(this.cboConditionName.Text, out alertString);
                // exchange receives the name before the suffix: "Nifty - Portfolio" gives "Nifty".
                // That name is used as the portfolio name in the queries and calls below.
                if (this.cboPortfolioName.Text.EndsWith(" - Portfolio"))
                {
                    exchange = this.cboPortfolioName.Text.Split(new string[] { " - Portfolio" }, StringSplitOptions.None)[0];
                }
                else if (this.cboPortfolioName.Text.EndsWith(" - Server Side Portfolio"))
                {
                    // For a server template, "Alpha - Server Side Portfolio" gives "Alpha", which
                    // is sent as the TemplateName.
                    exchange = this.cboPortfolioName.Text.Split(new string[] { " - Server Side Portfolio" }, StringSplitOptions.None)[0];
                }
                else if (this.cboPortfolioName.Text.StartsWith("NSE - ") || this.cboPortfolioName.Text.StartsWith("BSE - "))
                {
                    // For a user set, exchange takes the set name without escaping: "NSE -
                    // Mid-cap" gives "Mid-cap".
                    exchange = setName;
                }

                // The DayHighLowScan branch never writes to AlertCache. It only starts scanning,
                // passing a portfolio name, a ticker string or user-set data.
                if (this.cboConditionName.Text.Equals("DayHighLowScan"))
                {
                    // Trading source "7" is the only case in which FillCombo lists server-side
                    // templates, so only here does a selection need the LoadMWatch lookup.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        if (this.cboPortfolioName.Text.EndsWith(" - Portfolio"))
                        {
                            // The scan key is the condition text followed by the portfolio text,
                            // such as "DayHighLowScanNifty - Portfolio". The stop handler builds
                            // the same key again from the grid row.
                            EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, exchange);
                        }
                        else if (this.cboPortfolioName.Text.EndsWith(" - Server Side Portfolio"))
                        {
                            // When this preference is off, "^ExpiryDateWiseMWatch=1" is added to
                            // the template name that is sent, so "Alpha" becomes
                            // "Alpha^ExpiryDateWiseMWatch=1".
                            if (!PreferencesController.IsExpiryScripMonthWiseInPortfolio)
                            {
                                exchange += "^" + "ExpiryDateWiseMWatch=1";
                            }

                            // The LoadMWatch request carries the dealer's session fields and the
                            // template name, serialized as one JSON object.
                            Dictionary<string, string> parameters = new Dictionary<string, string>();
                            parameters.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                            parameters.Add("Source", EltaDorApplication.DealerInfo.Source);
                            parameters.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                            parameters.Add("TemplateName", exchange);
                            parameters.Add("Columns", string.Empty);
                            parameters.Add("compressed", "false");
                            parameters.Add("withFeed", string.Empty);

                            JavaScriptSerializer jsonserialize = new JavaScriptSerializer();
                            var json = jsonserialize.Serialize(parameters);
                            string serviceUrlPath = "/FeedAPI/Services.ProcessRequest";
                            // The reply is read from FetchedData. When it is null, nothing is
                            // parsed and tickerList stays an empty string.
                            var request = new WebRequestProcessor(serviceUrlPath, "POST", json, "LoadMWatch", "Mwatch");
                            var templatesFetchedData = request.FetchedData;
                            string tickerList = string.Empty;
                            if (templatesFetchedData != null)
                            {
                                try
                                {
                                    // Tickers are read only when TickerList is present and
                                    // ErrorCode converts to 0. A non-numeric ErrorCode throws into
                                    // the catch below.
                                    if (templatesFetchedData["TickerList"] != null)
                                    {
                                        int error = Convert.ToInt32(templatesFetchedData["ErrorCode"].ToString());
                                        if (error.Equals(0))
                                        {
                                            string exch = string.Empty;
                                            string tckr = string.Empty;
                                            // Each entry adds "EXCH." and then its ticker, with
                                            // "^" between entries. For example, {NSE, A} and {BSE,
                                            // B} give "NSE.A^BSE.B". An entry that has no exchange
                                            // adds its ticker to the end of the previous piece.
                                            List<Dictionary<string, string>> tickerlist = jsonserialize.Deserialize<List<Dictionary<string, string>>>(templatesFetchedData["TickerList"].ToString());
                                            foreach (var tickerEntry in tickerlist)
                                            {
                                                exch = string.Empty;
                                                tckr = string.Empty;
                                                if (tickerEntry.TryGetValue("exchange", out exch) && !string.IsNullOrEmpty(exch))
                                                {
                                                    if (string.IsNullOrEmpty(tickerList))
                                                    {
                                                        tickerList = exch + ".";
                                                    }
                                                    else
                                                    {
                                                        tickerList = tickerList + "^" + exch + ".";
                                                    }
                                                }

                                                if (tickerEntry.TryGetValue("ticker", out tckr) && !string.IsNullOrEmpty(tckr))
                                                {
                                                    tickerList = tickerList + tckr;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A parse failure is logged, and whatever tickerList held by
                                    // then is still used below.
                                    ErrorLogger.Errorlog("BtnApplyScanner " + ex + ex.StackTrace);
                                }
                            }

                            if (tickerList != null)
                            {
                                string tickListvalue = tickerList.Split('|')[0];
                                if (tickListvalue.Split('^').Length > 0)
                                {
                                    // Scanning is started with the whole ticker string, such as
                                    // "NSE.A^BSE.B", and that string is passed even when it is
                                    // empty.
                                    EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, tickerList);
                                }
                            }
                        }
                        else
                        {
                            // The remaining selections are user sets. The getUsersetTickers reply
                            // is passed on as it stands. When neither prefix matches, userSetData
                            // stays empty and is passed as empty.
                            if (this.cboPortfolioName.Text.StartsWith("NSE - "))
                            {
                                userSetData = this.GetUserSetdata("AddUserTicker", "NSE", tName);
                            }
                            else if (this.cboPortfolioName.Text.StartsWith("BSE - "))
                            {
                                userSetData = this.GetUserSetdata("AddUserTicker", "BSE", tName);
                            }

                            EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, userSetData);
                        }
                    }
                    else
                    {
                        // Without source "7", only local portfolios and user sets are listed, so
                        // any text that does not end in " - Portfolio" is handled as a user set.
                        if (this.cboPortfolioName.Text.EndsWith(" - Portfolio"))
                        {
                            EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, exchange);
                        }
                        else
                        {
                            if (this.cboPortfolioName.Text.StartsWith("NSE - "))
                            {
                                userSetData = this.GetUserSetdata("AddUserTicker", "NSE", tName);
                            }
                            else if (this.cboPortfolioName.Text.StartsWith("BSE - "))
                            {
                                userSetData = this.GetUserSetdata("AddUserTicker", "BSE", tName);
                            }

                            EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, userSetData);
                        }
                    }
                }
                else
                {
                    // Scanner conditions other than DayHighLowScan first add each instrument to
                    // AlertCache and only then start scanning.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        if (this.cboPortfolioName.Text.EndsWith(" - Portfolio"))
                        {
                            using (MesssageLogDAL dalLog = new MesssageLogDAL())
                            {
                                // Each portfolio detail is mapped to a key. FONSE gives "NSE!"
                                // plus ExpiryText, FOBSE gives "BSE!" plus ExpiryText, and any
                                // other code gives that code, "!" and ExpiryText. For example,
                                // FONSE with ExpiryText X gives "NSE!X". The column is named
                                // mapKey and read as "MapKey", and DataTable falls back to a
                                // case-insensitive column lookup, so the read still finds it.
                                ds = dalLog.GetInfo("select case when ExchangeCode='FONSE' then Concat('NSE!',ExpiryText) when ExchangeCode='FOBSE' then Concat('BSE!',ExpiryText) else concat(ExchangeCode,'!',ExpiryText) end as mapKey from portfoliodetails PD INNER Join portfoliomaster PM On PD.PortfolioId = PM.PortfolioId where PM.PortfolioName = '" + EscapeSqlValue(exchange) + "'");
                            }
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    // Each instrument has one inner dictionary keyed
                                    // "condition^mapKey", holding the alert text. An instrument
                                    // already held by another scan keeps its entry, and this
                                    // condition is added to that entry.
                                    ConcurrentDictionary<string, string> dicNewTicker = AlertServices.AlertCache.GetOrAdd(dr["MapKey"].ToString(), new ConcurrentDictionary<string, string>());
                                    // TryAdd leaves an existing inner key unchanged. Applying the
                                    // same condition to an instrument again therefore keeps the
                                    // first alert text.
                                    dicNewTicker.TryAdd(this.cboConditionName.Text + "^" + dr["MapKey"].ToString(), alertString);
                                }

                                // Scanning only starts when the portfolio has at least one detail
                                // row. An empty portfolio is neither started nor recorded.
                                EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, exchange);
                            }
                            else
                            {
                                // An empty portfolio returns here, before BindGrid and before the
                                // alert log is opened.
                                return;
                            }
                        }
                        else if (this.cboPortfolioName.Text.EndsWith(" - Server Side Portfolio"))
                        {
                            // The template name gets the same ExpiryDateWiseMWatch suffix as in
                            // the DayHighLowScan path, so both paths ask LoadMWatch for the same
                            // tickers.
                            if (!PreferencesController.IsExpiryScripMonthWiseInPortfolio)
                            {
                                exchange += "^" + "ExpiryDateWiseMWatch=1";
                            }

                            Dictionary<string, string> parameters = new Dictionary<string, string>();
                            parameters.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                            parameters.Add("Source", EltaDorApplication.DealerInfo.Source);
                            parameters.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                            parameters.Add("TemplateName", exchange);
                            parameters.Add("Columns", string.Empty);
                            parameters.Add("compressed", "false");
                            parameters.Add("withFeed", string.Empty);

                            JavaScriptSerializer jsonserialize = new JavaScriptSerializer();
                            var json = jsonserialize.Serialize(parameters);
                            string serviceUrlPath = "/FeedAPI/Services.ProcessRequest";
                            var request = new WebRequestProcessor(serviceUrlPath, "POST", json, "LoadMWatch", "Mwatch");
                            var templatesFetchedData = request.FetchedData;
                            string tickerList = string.Empty;
                            if (templatesFetchedData != null)
                            {
                                try
                                {
                                    if (templatesFetchedData["TickerList"] != null)
                                    {
                                        int error = Convert.ToInt32(templatesFetchedData["ErrorCode"].ToString());
                                        if (error.Equals(0))
                                        {
                                            string exch = string.Empty;
                                            string tckr = string.Empty;
                                            List<Dictionary<string, string>> tickerlist = jsonserialize.Deserialize<List<Dictionary<string, string>>>(templatesFetchedData["TickerList"].ToString());
                                            foreach (var tickerEntry in tickerlist)
                                            {
                                                exch = string.Empty;
                                                tckr = string.Empty;
                                                if (tickerEntry.TryGetValue("exchange", out exch) && !string.IsNullOrEmpty(exch))
                                                {
                                                    if (string.IsNullOrEmpty(tickerList))
                                                    {
                                                        tickerList = exch + ".";
                                                    }
                                                    else
                                                    {
                                                        tickerList = tickerList + "^" + exch + ".";
                                                    }
                                                }

                                                if (tickerEntry.TryGetValue("ticker", out tckr) && !string.IsNullOrEmpty(tckr))
                                                {
                                                    tickerList = tickerList + tckr;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure while reading the template tickers is logged, and
                                    // the pieces read so far are still registered below.
                                    ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                                }
                            }

                            // Only the text before the first "|" is split into pieces. The pieces
                            // are then used as AlertCache keys, while StartPortfolioScanning still
                            // receives the full tickerList.
                            string tickListvalue = tickerList.Split('|')[0];
                            string[] allticker = tickListvalue.Split('^');
                            // Split always returns at least one element. An empty tickerList gives
                            // one empty piece, which is skipped, and scanning still starts with
                            // the empty string.
                            if (allticker != null && allticker.Length > 0)
                            {
                                foreach (var ticker in allticker)
                                {
                                    if (!string.IsNullOrEmpty(ticker))
                                    {
                                        // Each "EXCH.TICKER" piece becomes "EXCH!TICKER" at its
                                        // first dot, so "NSE.A.B" gives "NSE!A.B". For a piece
                                        // with no dot, IndexOf returns -1 and Substring throws,
                                        // and the outer catch logs it.
                                        var tickermap = ticker.Substring(0, ticker.IndexOf('.')) + "!" + ticker.Substring(ticker.IndexOf('.') + 1, ticker.Length - (ticker.IndexOf('.') + 1));
                                        ConcurrentDictionary<string, string> dicNewTicker = AlertServices.AlertCache.GetOrAdd(tickermap, new ConcurrentDictionary<string, string>());
                                        dicNewTicker.TryAdd(this.cboConditionName.Text + "^" + tickermap, alertString);
                                    }
                                }

                                // Unlike the local-portfolio branch, this branch starts scanning
                                // even when no ticker was registered.
                                EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, tickerList);
                            }
                        }
                        else
                        {
                            // The user-set reply is parsed below. A result that is empty, or that
                            // has no "#", ends the handler without starting a scan.
                            if (this.cboPortfolioName.Text.StartsWith("NSE - "))
                            {
                                userSetData = this.GetUserSetdata("AddUserTicker", "NSE", tName);
                            }
                            else if (this.cboPortfolioName.Text.StartsWith("BSE - "))
                            {
                                userSetData = this.GetUserSetdata("AddUserTicker", "BSE", tName);
                            }

                            // The reply is split into records at "#", and the loop stops before
                            // the last piece, which is the text after the final "#". The third "^"
                            // field of each record is the instrument key. For example,
                            // "a^b^NSE!X#c^d^BSE!Y#" registers NSE!X and BSE!Y. A record with
                            // fewer than three fields throws, and the outer catch logs it.
                            if (!string.IsNullOrEmpty(userSetData) && userSetData.Contains("#"))
                            {
                                string[] tOKipNfo = Regex.Split(userSetData, "#");
                                for (int i = 0; i < tOKipNfo.Length - 1; i++)
                                {
                                    if (!string.IsNullOrEmpty(tOKipNfo[i].Split('^')[2]))
                                    {
                                        // Only third fields that contain "!" are treated as
                                        // "EXCH!ITEM" keys and added to AlertCache.
                                        if (tOKipNfo[i].Split('^')[2].Contains("!"))
                                        {
                                            ConcurrentDictionary<string, string> dicNewTicker = AlertServices.AlertCache.GetOrAdd(tOKipNfo[i].Split('^')[2], new ConcurrentDictionary<string, string>());
                                            dicNewTicker.TryAdd(this.cboConditionName.Text + "^" + tOKipNfo[i].Split('^')[2], alertString);
                                        }
                                    }
                                }

                                // The raw user-set reply, not the extracted keys, becomes the
                                // scanning data.
                                EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, userSetData);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else if (this.cboPortfolioName.Text.EndsWith(" - Portfolio"))
                    {
                        // This is the same portfolio lookup as in the source "7" branch, used when
                        // that source is not configured.
                        using (MesssageLogDAL dalLog = new MesssageLogDAL())
                        {
                            ds = dalLog.GetInfo("select case when ExchangeCode='FONSE' then Concat('NSE!',ExpiryText) when ExchangeCode='FOBSE' then Concat('BSE!',ExpiryText) else concat(ExchangeCode,'!',ExpiryText) end as mapKey from portfoliodetails PD INNER Join portfoliomaster PM On PD.PortfolioId = PM.PortfolioId where PM.PortfolioName = '" + EscapeSqlValue(exchange) + "'");
                        }

                        // An empty portfolio returns here, so it is neither scanned nor recorded.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                ConcurrentDictionary<string, string> dicNewTicker = AlertServices.AlertCache.GetOrAdd(dr["MapKey"].ToString(), new ConcurrentDictionary<string, string>());
                                dicNewTicker.TryAdd(this.cboConditionName.Text + "^" + dr["MapKey"].ToString(), alertString);
                            }

                            EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, exchange);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // This is the user-set path for other trading sources. It parses the reply
                        // into records and keys just as in the source "7" branch above.
                        if (this.cboPortfolioName.Text.StartsWith("NSE - "))
                        {
                            userSetData = this.GetUserSetdata("AddUserTicker", "NSE", tName);
                        }
                        else if (this.cboPortfolioName.Text.StartsWith("BSE - "))
                        {
                            userSetData = this.GetUserSetdata("AddUserTicker", "BSE", tName);
                        }

                        // The records are separated by "#", and the piece after the last "#" is
                        // not read.
                        if (!string.IsNullOrEmpty(userSetData) && userSetData.Contains("#"))
                        {
                            string[] tOKipNfo = Regex.Split(userSetData, "#");
                            for (int i = 0; i < tOKipNfo.Length - 1; i++)
                            {
                                if (!string.IsNullOrEmpty(tOKipNfo[i].Split('^')[2]))
                                {
                                    if (tOKipNfo[i].Split('^')[2].Contains("!"))
                                    {
                                        ConcurrentDictionary<string, string> dicNewTicker = AlertServices.AlertCache.GetOrAdd(tOKipNfo[i].Split('^')[2], new ConcurrentDictionary<string, string>());
                                        dicNewTicker.TryAdd(this.cboConditionName.Text + "^" + tOKipNfo[i].Split('^')[2], alertString);
                                    }
                                }
                            }

                            EltaDorApplication.MainFormController.StartPortfolioScanning(this.cboConditionName.Text + this.cboPortfolioName.Text, userSetData);
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // BindGrid records the pair through InsertPortfolioScanner. It runs only on
                // paths where scanning was started.
                this.BindGrid();
                // The alert log window opens only while no instance is counted as open. That
                // counter belongs to AlertLog.
                if (AlertLog._alertlogCount == 0)
                {
                    AlertLog frmAlertLog = new AlertLog();
                    // OpenOutSide decides whether the log opens as a top-level window or as an MDI
                    // child of the parent of the market-watch container.
                    if (frmAlertLog.OpenOutSide)
                    { frmAlertLog.MdiParent = null; }
                    else
                    { frmAlertLog.MdiParent = EltaDor.UI.Controllers.MainFormController._MktWatchContainer.MdiParent; }
                    frmAlertLog.Show();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnApplyScanner_Click", ex, this.strerrormsg);
            }
        }

        /// <summary>The ReadDataURL.</summary>
        /// <param name="URL">The URL<see cref="string" />.</param>
        /// <returns>The <see cref="string" />.</returns>
        private string ReadDataURL(string URL)
        {
            // ReadDataURL fetches a URL through DataURL with the application's proxy credentials.
            string message;
            try
            {
                DataURL objDataURL = new DataURL(URL, null, EltaDorApplication.ProxyCredientials);
                message = objDataURL.ExecuteUrl(true);
            }
            catch
            {
                // Any exception from DataURL gives an empty string, so callers cannot tell a
                // failure from an empty reply.
                message = string.Empty;
            }

            return message;
        }

        /// <summary>The BindGrid.</summary>
        private void BindGrid()
        {
            // BindGrid stores the current combo pair and shows the table that
            // InsertPortfolioScanner returns. Failures are logged, and the grid is left as it was.
            try
            {
                DataTable dt = new DataTable();
                using (MesssageLogDAL dalLog = new MesssageLogDAL())
                {
                    // The combo text is stored exactly as shown, suffix included, because the stop
                    // handler reads it back to rebuild the scan key and the lookups.
                    dt = dalLog.InsertPortfolioScanner(this.cboConditionName.Text, this.cboPortfolioName.Text, 0);
                }

                // When there are rows, they replace the grid's source. A null or empty result
                // clears the grid.
                if (dt != null && dt.Rows.Count > 0)
                {
                    this.grdPortfolioScanner.DataSource = dt;
                    this.SetCellColor();
                }
                else
                {
                    this.grdPortfolioScanner.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnApplyScanner_Click", ex, this.strerrormsg);
            }
        }

        /// <summary>The FillCombo.</summary>
        private void FillCombo()
        {
            // FillCombo rebuilds both lists. Failures are logged, and whatever was filled before
            // the failure is kept.
            try
            {
                // The DataSet is replaced by the query result. dList collects the portfolio combo
                // entries in display order.
                DataSet ds = new DataSet();
                ArrayList dList = new ArrayList();
                // The condition list is rebuilt from scratch on each call.
                this.cboConditionName.Items.Clear();
                // When the preference is set, DayHighLowScan is added first, so it becomes the
                // default selection.
                if (PreferencesController.IsDayHighLowScan)
                {
                    this.cboConditionName.Items.Add("DayHighLowScan");
                }

                using (MesssageLogDAL dalInfo = new MesssageLogDAL())
                {
                    // The condition names come from SecurityAlertColor, leaving out four default
                    // names. In LIKE, "_" matches any single character, and SUBSTRING_INDEX keeps
                    // the text before the first underscore, so "Breakout_PortfolioScanner" is
                    // listed as "Breakout".
                    ds = dalInfo.GetInfo("select DISTINCT SUBSTRING_INDEX(ConditionName, '_', 1) as ConditionName FROM SecurityAlertColor where ConditionName not in('Default Yearly High','Default LTP High-Change Percent','Default Yearly Low','Default LTP Low- Change Percent') and ConditionName like '%_PortfolioScanner'");
                }

                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                this.cboConditionName.Items.Add(dr["ConditionName"].ToString());
                            }
                        }
                    }
                }

                // The first condition is selected whenever any exist. Otherwise Apply reports that
                // no scanner was chosen.
                if (this.cboConditionName.Items.Count > 0)
                {
                    this.cboConditionName.SelectedIndex = 0;
                }

                // With source "7", server templates and local portfolios are listed together under
                // one Portfolio header.
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    // The data source is cleared before Items.Clear, because a ComboBox's items
                    // cannot be changed while it is bound.
                    this.cboPortfolioName.DataSource = null;
                    this.cboPortfolioName.Items.Clear();
                    Dictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                    parameters.Add("Source", EltaDorApplication.DealerInfo.Source);
                    parameters.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                    JavaScriptSerializer jsonserialize = new JavaScriptSerializer();
                    var json = jsonserialize.Serialize(parameters);
                    string serviceUrlPath = "/FeedAPI/Services.ProcessRequest";
                    // ListMWatches returns the user's market-watch templates in its "data" field.
                    var request = new WebRequestProcessor(serviceUrlPath, "POST", json, "ListMWatches", "Mwatch");
                    var templatesFetchedData = request.FetchedData;
                    string templates = string.Empty;
                    if (templatesFetchedData != null)
                    {
                        try
                        {
                            object objdata;
                            // Templates are read only when "data" is present and ErrorCode is 0.
                            if (templatesFetchedData.TryGetValue("data", out objdata))
                            {
                                int error = Convert.ToInt32(templatesFetchedData["ErrorCode"]);
                                if (error == 0)
                                {
                                    string templateName = string.Empty;
                                    string marketWatchName = string.Empty;
                                    string systemtag = string.Empty;
                                    List<Dictionary<string, string>> templateList = jsonserialize.Deserialize<List<Dictionary<string, string>>>(objdata.ToString());
                                    // Each template is written as "name,default,tag", with "^"
                                    // between templates, so {Template_Name A, Default_marketWatch
                                    // B, SystemTag 0} gives "A,B,0". Empty fields are skipped, so
                                    // a template with no tag ends in a comma.
                                    foreach (var templateEntry in templateList)
                                    {
                                        templateName = string.Empty;
                                        marketWatchName = string.Empty;
                                        systemtag = string.Empty;
                                        if (!string.IsNullOrEmpty(templates))
                                        {
                                            templates += "^";
                                        }

                                        if (templateEntry.TryGetValue("Template_Name", out templateName) && !string.IsNullOrEmpty(templateName))
                                        {
                                            templates = templates + templateName + ",";
                                        }

                                        if (templateEntry.TryGetValue("Default_marketWatch", out marketWatchName) && !string.IsNullOrEmpty(marketWatchName))
                                        {
                                            templates = templates + marketWatchName + ",";
                                        }

                                        if (templateEntry.TryGetValue("SystemTag", out systemtag) && !string.IsNullOrEmpty(systemtag))
                                        {
                                            templates = templates + systemtag;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is logged, and the templates gathered before it are still
                            // listed.
                            ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                        }
                    }

                    // "A,B,0" gives the entry "A - Server Side Portfolio". Empty pieces are
                    // skipped.
                    string[] t1 = templates.Split('^');
                    for (int i = 0; i <= t1.Length - 1; i++)
                    {
                        if (!string.IsNullOrEmpty(t1[i].ToString()))
                        {
                            if (!dList.Contains(t1[i].Split(',')[0].Trim()))
                            {
                                // The last comma field is the system tag. Templates tagged "1"
                                // are left out of the list.
                                if (!t1[i].Split(',')[t1[i].Split(',').Length - 1].Equals("1"))
                                {
                                    dList.Add(t1[i].Split(',')[0].Trim() + " - Server Side Portfolio");
                                }
                            }
                        }
                    }

                    ArrayList dSubList = new ArrayList();
                    using (var _serviceCall = new MesssageLogDAL())
                    {
                        // Local portfolios are listed with a " - Portfolio" suffix, which tells
                        // Apply and Stop which lookup to use.
                        dSubList = _serviceCall.GetListdata("select DISTINCT Concat(PortfolioName,' - Portfolio') as PortfolioName FROM portfoliomaster");
                    }

                    if (dSubList.Count > 0)
                    {
                        foreach (string portfolio in dSubList)
                        {
                            dList.Add(portfolio);
                        }
                    }

                    // The Portfolio header is added at the top only when some entry exists.
                    if (dList.Count > 0)
                    {
                        dList.Insert(0, " - - - - - Portfolio - - - - - ");
                    }
                }
                else
                {
                    // Without source "7", only local portfolios are listed under the Portfolio
                    // header.
                    using (var _serviceCall = new MesssageLogDAL())
                    {
                        dList = _serviceCall.GetListdata("select DISTINCT Concat(PortfolioName,' - Portfolio') as PortfolioName FROM portfoliomaster");
                    }

                    if (dList.Count > 0)
                    {
                        dList.Insert(0, " - - - - - Portfolio - - - - - ");
                    }
                }

                DataTable dt = new DataTable();
                // User sets are fetched for each exchange. Each exchange gets its own header,
                // followed by "NSE - name" or "BSE - name" entries taken from the UserSetName
                // column.
                dt = this.GetAPIUserSetdata("AddUserSets", "NSE", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    dList.Add(" - - - - - NSE UserSet - - - - - ");
                    foreach (DataRow dr in dt.Rows)
                    {
                        dList.Add("NSE - " + dr["UserSetName"].ToString());
                    }
                }

                dt = this.GetAPIUserSetdata("AddUserSets", "BSE", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    dList.Add(" - - - - - BSE UserSet - - - - - ");
                    foreach (DataRow dr in dt.Rows)
                    {
                        dList.Add("BSE - " + dr["UserSetName"].ToString());
                    }
                }

                // The list is bound only when it has entries. Without source "7", the earlier
                // binding is not cleared, so an empty list leaves the old items showing.
                if (dList != null && dList.Count > 0)
                {
                    this.cboPortfolioName.DataSource = dList;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("FillCombo", ex, this.strerrormsg);
            }
        }

        /// <summary>The GetUserSetdata.</summary>
        /// <param name="UserGroup">The UserGroup<see cref="string" />.</param>
        /// <param name="Exchange">The Exchange<see cref="string" />.</param>
        /// <param name="portfolioname">The portfolioname<see cref="string" />.</param>
        /// <returns>The <see cref="string" />.</returns>
        private string GetUserSetdata(string UserGroup, string Exchange, string portfolioname)
        {
            // Calls the getUsersetTickers service and returns its "data" text. portfolioname is
            // placed into the query string as given, so callers pass it with "&" already written
            // as "%26". An unknown UserGroup leaves the parameters empty.
            string url = string.Empty;
            string paramt = string.Empty;
            try
            {
                switch (UserGroup)
                {
                    case "AddUserSets":
                        // The AddUserSets parameters have no Userset field.
                        paramt = "Category=Indices&MaxRows=" + 10000 + "&Exchange=" + Exchange + "&userID=" + EltaDorApplication.DealerInfo.ClientCode + "&SessionNo=" + EltaDorApplication.DealerInfo.SessionNo + "&Source=" + ConfigurationService.getTradingSource();
                        break;
                    case "AddUserTicker":
                        url = ConfigurationService.getDataURLForUsersetTickers();
                        // MaxRows is fixed at 10000, and the session fields come from the
                        // logged-in dealer.
                        paramt = "Category=Indices&MaxRows=" + 10000 + "&Exchange=" + Exchange + "&Userset=" + portfolioname + "&userID=" + EltaDorApplication.DealerInfo.ClientCode + "&SessionNo=" + EltaDorApplication.DealerInfo.SessionNo + "&Source=" + ConfigurationService.getTradingSource();
                        break;
                }

                JavaScriptSerializer jsonserialize = new JavaScriptSerializer();
                // Whatever the case assigned to url is replaced here. For example, with a set
                // "R&D" the URL ends with
                // "getUsersetTickers?Category=Indices&MaxRows=10000&Exchange=NSE&Userset=R%26D&userID=...".
                url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getUsersetTickers?" + paramt + string.Empty;
                var request = new WebRequestProcessor(url);
                var data = request.GetResponse();
                // The reply is read as a flat string dictionary, and its "data" value is what
                // callers parse.
                var dictlogin = jsonserialize.Deserialize<Dictionary<string, string>>(data);
                string data1 = string.Empty;
                if (dictlogin != null)
                {
                    data1 = dictlogin["data"];
                }

                url = data1;
            }
            catch
            {
                url = string.Empty;
            }

            // Any failure, including a missing "data" key or a reply that is not JSON, returns
            // an empty string. Callers treat an empty result as "no tickers".
            return url;
        }

        /// <summary>The GetAPIUserSetdata.</summary>
        /// <param name="UserGroup">The UserGroup<see cref="string" />.</param>
        /// <param name="Exchange">The Exchange<see cref="string" />.</param>
        /// <param name="portfolioname">The portfolioname<see cref="string" />.</param>
        /// <returns>The <see cref="DataTable" />.</returns>
        private DataTable GetAPIUserSetdata(string UserGroup, string Exchange, string portfolioname)
        {
            // Calls getUsersetNames for one exchange and turns its "data" JSON into a DataTable
            // with Json.NET. Only the Exchange argument is used.
            DataTable dt = new DataTable();
            try
            {
                // The parameters match the AddUserSets case of GetUserSetdata.
                string paramt = "Category=Indices&MaxRows=" + 10000 + "&Exchange=" + Exchange + "&userID=" + EltaDorApplication.DealerInfo.ClientCode + "&SessionNo=" + EltaDorApplication.DealerInfo.SessionNo + "&Source=" + ConfigurationService.getTradingSource();
                JavaScriptSerializer jsonserialize = new JavaScriptSerializer();
                string url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getUsersetNames?" + paramt + string.Empty;
                var request = new WebRequestProcessor(url);
                var data = request.GetResponse();
                var dictlogin = jsonserialize.Deserialize<Dictionary<string, string>>(data);
                if (dictlogin != null)
                {
                    // FillCombo expects a UserSetName column in this table.
                    dt = JsonConvert.DeserializeObject<DataTable>(dictlogin["data"].ToString());
                }
            }
            catch
            {
            }

            // On any failure, the empty DataTable created at the start is returned. FillCombo then
            // adds no header and no sets for that exchange.
            return dt;
        }

        /// <summary>The PortfolioScanner_KeyDown.</summary>
        /// <param name="sender">The sender<see cref="object" />.</param>
        /// <param name="e">The e<see cref="KeyEventArgs" />.</param>
        private void PortfolioScanner_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is handled by the KeyDown handler connected in the designer.
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form, and closing the form decreases the count.
                this.Close();
            }
        }

        /// <summary>The cxtMenuPortfolioScanner_Click.</summary>
        /// <param name="sender">The sender<see cref="object" />.</param>
        /// <param name="e">The e<see cref="EventArgs" />.</param>
        private void cxtMenuPortfolioScanner_Click(object sender, EventArgs e)
        {
            // Stops the scan in the selected row. The handler is attached to the menu strip's
            // Click. Any exception is swallowed, so a failed stop leaves no log.
            try
            {
                // ds receives the portfolio lookup, and userSetData receives the user-set reply.
                DataSet ds = new DataSet();
                string userSetData = string.Empty;
                // Nothing happens unless a grid row is selected. FullRowSelect makes a clicked
                // cell select its whole row.
                if (this.grdPortfolioScanner.SelectedRows.Count > 0)
                {
                    // The condition and portfolio are read from the row that holds the current
                    // cell.
                    DataGridViewRow dr = this.grdPortfolioScanner.Rows[this.grdPortfolioScanner.CurrentCell.RowIndex];
                    string conditionName = Convert.ToString(dr.Cells["ConditionName"].Value);
                    string portfolioname = Convert.ToString(dr.Cells["PortfolioName"].Value);
                    // The designer sets this text to "Stop Scanning", and ToUpper makes the
                    // comparison ignore case.
                    if (this.toolStripMenuStopScanning.Text.ToUpper().Equals("STOP SCANNING"))
                    {
                        // The instruments are found the same way as when scanning started, so the
                        // same AlertCache keys are removed.
                        if (portfolioname.EndsWith(" - Portfolio"))
                        {
                            using (MesssageLogDAL dalLog = new MesssageLogDAL())
                            {
                                // The suffix is cut off to give the portfolio name, and the query
                                // yields the same mapKey values as at start.
                                ds = dalLog.GetInfo("select case when ExchangeCode='FONSE' then Concat('NSE!',ExpiryText) when ExchangeCode='FOBSE' then Concat('BSE!',ExpiryText) else concat(ExchangeCode,'!',ExpiryText) end as mapKey from portfoliodetails PD INNER Join portfoliomaster PM On PD.PortfolioId = PM.PortfolioId where PM.PortfolioName = '" + EscapeSqlValue(portfolioname.Split(new string[] { " - Portfolio" }, StringSplitOptions.None)[0]) + "'");
                            }

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow drm in ds.Tables[0].Rows)
                                {
                                    this.RemoveScanAlert(drm["MapKey"].ToString(), conditionName);
                                }
                            }
                        }
                        else if (portfolioname.EndsWith(" - Server Side Portfolio"))
                        {
                            // The template name comes from the grid text and gets the same
                            // ExpiryDateWiseMWatch suffix, so LoadMWatch returns the same tickers
                            // as at start.
                            string tName = portfolioname.Split(new string[] { " - Server Side Portfolio" }, StringSplitOptions.None)[0];
                            if (!PreferencesController.IsExpiryScripMonthWiseInPortfolio)
                            {
                                tName += "^" + "ExpiryDateWiseMWatch=1";
                            }

                            Dictionary<string, string> parameters = new Dictionary<string, string>();
                            parameters.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                            parameters.Add("Source", EltaDorApplication.DealerInfo.Source);
                            parameters.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                            parameters.Add("TemplateName", tName);
                            parameters.Add("Columns", string.Empty);
                            parameters.Add("compressed", "false");
                            parameters.Add("withFeed", string.Empty);

                            JavaScriptSerializer jsonserialize = new JavaScriptSerializer();
                            var json = jsonserialize.Serialize(parameters);
                            string serviceUrlPath = "/FeedAPI/Services.ProcessRequest";
                            var request = new WebRequestProcessor(serviceUrlPath, "POST", json, "LoadMWatch", "Mwatch");
                            var templatesFetchedData = request.FetchedData;
                            string tickerList = string.Empty;
                            if (templatesFetchedData != null)
                            {
                                try
                                {
                                    if (templatesFetchedData["TickerList"] != null)
                                    {
                                        int error = Convert.ToInt32(templatesFetchedData["ErrorCode"].ToString());
                                        if (error.Equals(0))
                                        {
                                            string exch = string.Empty;
                                            string tckr = string.Empty;
                                            List<Dictionary<string, string>> tickerlist = jsonserialize.Deserialize<List<Dictionary<string, string>>>(templatesFetchedData["TickerList"].ToString());
                                            foreach (var tickerEntry in tickerlist)
                                            {
                                                exch = string.Empty;
                                                tckr = string.Empty;
                                                if (tickerEntry.TryGetValue("exchange", out exch) && !string.IsNullOrEmpty(exch))
                                                {
                                                    if (string.IsNullOrEmpty(tickerList))
                                                    {
                                                        tickerList = exch + ".";
                                                    }
                                                    else
                                                    {
                                                        tickerList = tickerList + "^" + exch + ".";
                                                    }
                                                }

                                                if (tickerEntry.TryGetValue("ticker", out tckr) && !string.IsNullOrEmpty(tckr))
                                                {
                                                    tickerList = tickerList + tckr;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure is logged, and the keys parsed so far are still
                                    // removed.
                                    ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                                }
                            }

                            // The pieces are turned into "EXCH!TICKER" keys just as at start, so
                            // they match the keys that were added.
                            string tickListvalue = tickerList.Split('|')[0];
                            string[] allticker = tickListvalue.Split('^');
                            if (allticker != null && allticker.Length > 0)
                            {
                                foreach (var ticker in allticker)
                                {
                                    if (!string.IsNullOrEmpty(ticker))
                                    {
                                        // A piece with no dot throws here, and the outer catch
                                        // swallows the exception.
                                        var tickermap = ticker.Substring(0, ticker.IndexOf('.')) + "!" + ticker.Substring(ticker.IndexOf('.') + 1, ticker.Length - (ticker.IndexOf('.') + 1));
                                        this.RemoveScanAlert(tickermap, conditionName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A selection that matches neither prefix leaves userSetData empty,
                            // and nothing is removed from AlertCache.
                            if (portfolioname.StartsWith("NSE - "))
                            {
                                // Uses the set name after the first hyphen, with
                                // "&" written as "%26" as at start.
                                userSetData = this.GetUserSetdata("AddUserTicker", "NSE", portfolioname.Split(new char[] { '-' }, 2)[1].Trim().Replace("&", "%26"));
                            }
                            else if (portfolioname.StartsWith("BSE - "))
                            {
                                userSetData = this.GetUserSetdata("AddUserTicker", "BSE", portfolioname.Split(new char[] { '-' }, 2)[1].Trim().Replace("&", "%26"));
                            }

                            // The reply is parsed into records the same way as at start: the third
                            // "^" field of each record, before the last "#", is taken when it
                            // contains "!".
                            if (!string.IsNullOrEmpty(userSetData) && userSetData.Contains("#"))
                            {
                                string[] tOKipNfo = Regex.Split(userSetData, "#");
                                for (int i = 0; i < tOKipNfo.Length - 1; i++)
                                {
                                    if (!string.IsNullOrEmpty(tOKipNfo[i].Split('^')[2]))
                                    {
                                        if (tOKipNfo[i].Split('^')[2].Contains("!"))
                                        {
                                            this.RemoveScanAlert(tOKipNfo[i].Split('^')[2], conditionName);
                                        }
                                    }
                                }
                            }
                        }

                        // The key must match the one used at start, the condition followed by the
                        // portfolio text, such as "BreakoutNifty - Portfolio".
                        EltaDorApplication.MainFormController.StopPortfolioScanning(conditionName + portfolioname);
                        using (MesssageLogDAL dalLog = new MesssageLogDAL())
                        {
                            // TruncateTable runs this delete. It removes only the row for this
                            // condition and portfolio.
                            dalLog.TruncateTable("Delete From PortfolioScanner where ConditionName = '" + EscapeSqlValue(conditionName) + "' and PortfolioName = '" + EscapeSqlValue(portfolioname) + "'");
                        }

                        // The grid is reloaded from the table, so the stopped scan no longer
                        // appears.
                        this.FillDataGrid();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the condition out of the instrument's AlertCache entry, so a scan or alert of
        /// another condition on the same instrument keeps its own. The entry itself is dropped
        /// once no condition is left in it.
        /// </summary>
        /// <param name="mapKey">The instrument's "EXCH!ITEM" key.</param>
        /// <param name="conditionName">The condition of the scan being stopped.</param>
        private void RemoveScanAlert(string mapKey, string conditionName)
        {
            // The inner key has the same "condition^mapKey" form as at start, so stopping
            // "Breakout" on "NSE!X" removes "Breakout^NSE!X".
            ConcurrentDictionary<string, string> dicNewTicker;
            if (AlertServices.AlertCache.TryGetValue(mapKey, out dicNewTicker))
            {
                string alertText;
                dicNewTicker.TryRemove(conditionName + "^" + mapKey, out alertText);
                // The outer entry is dropped only after its last condition is gone. A key that is
                // not in the cache is ignored.
                if (dicNewTicker.IsEmpty)
                {
                    AlertServices.AlertCache.TryRemove(mapKey, out dicNewTicker);
                }
            }
        }

        /// <summary>The SetCellColor.</summary>
        private void SetCellColor()
        {
            // Colours the third column green in each row whose cell value is not null. A database
            // null is DBNull, not null, so those cells are coloured too. Errors are swallowed.
            try
            {
                // AllowUserToAddRows is false, so Rows.Count counts only data rows.
                int tot = this.grdPortfolioScanner.Rows.Count;
                if (tot > 0)
                {
                    for (int i = 0; i < tot; i++)
                    {
                        if (this.grdPortfolioScanner.Rows[i].Cells[2].Value != null)
                        {
                            this.grdPortfolioScanner.Rows[i].Cells[2].Style.ForeColor = System.Drawing.Color.Green;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>The cxtMenuPortfolioScanner_Opening.</summary>
        /// <param name="sender">The sender<see cref="object" />.</param>
        /// <param name="e">The e<see cref="CancelEventArgs" />.</param>
        private void cxtMenuPortfolioScanner_Opening(object sender, CancelEventArgs e)
        {
            // Errors here are swallowed, and the menu then opens with the item's previous
            // visibility.
            try
            {
                // The Stop Scanning item is shown only when a cell is selected, because the Click
                // handler needs a selected row.
                if (this.grdPortfolioScanner.SelectedCells.Count > 0)
                {
                    this.toolStripMenuStopScanning.Visible = true;
                }
                else
                {
                    this.toolStripMenuStopScanning.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>The PortfolioScanner_FormClosed.</summary>
        /// <param name="sender">The sender<see cref="object" />.</param>
        /// <param name="e">The e<see cref="FormClosedEventArgs" />.</param>
        private void PortfolioScanner_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This balances the increment in Load, so the count includes only forms that are still
            // open.
            _portfolioCount--;
        }
    }
}
