/*
 * Runs background worker threads that keep mark-to-market prices current in cached position
 * tables. Each start/stop method sets or clears a running flag field and then starts a new worker
 * thread or aborts the stored one. The combined net position worker loops while its flag is set.
 * Each pass fetches positions through a stored procedure, requests last traded prices from the
 * configured feed service in batches, and folds the quotes into a per-instrument table of the
 * lowest and highest price seen. It then writes those prices into the cached COMBINEDNETPOSITION
 * rows under LockObjCombinedNetPositionCache and asks the watch controller to recompute M2M. The
 * flags, the thread fields and DataCache are shared with other parts of the class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Services
{
    public partial class ReportDataCache : IReportDataCache
    {
        /// <summary>
        /// Starts UpdateNetPosition on its own thread, or stops it. A start is ignored while
        /// IsM2MCalRunning is already true, and a stop is ignored while it is false. Any exception
        /// is logged with the word Start or Stop and is not rethrown.
        /// </summary>
        public void UpdateM2MCalculation(bool isStart)
        {
            try
            {
                if (isStart)
                {
                    if (!IsM2MCalRunning)
                    {
                        // The flag is set before the thread starts, so a second start call made
                        // while it is set does not create a second worker.
                        IsM2MCalRunning = true;
                        tProcessM2M = new Thread(UpdateNetPosition);
                        tProcessM2M.Start();

                    }
                }
                else
                {
                    if (IsM2MCalRunning)
                    {
                        // The flag is cleared first and the thread is then aborted. Abort raises
                        // ThreadAbortException inside the worker wherever it is currently running.
                        IsM2MCalRunning = false;
                        if (tProcessM2M != null)
                        {
                            tProcessM2M.Abort();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                string signal = isStart ? "Start" : "Stop";
                ErrorLogger.HandleError(string.Format("ReportDataCache-UpdateM2MCalculation() During {0} ", signal), ex);
            }
        }

        /// <summary>
        /// Starts or stops the combined net position M2M worker. Repeated starts are ignored while
        /// the flag is set.
        /// </summary>
        public void UpdateM2MCalculationOnCombinedNetposition(bool isStart)
        {
            try
            {
                if (isStart)
                {
                    if (!IsM2MCalRunningOnCombinedNetposition)
                    {
                        IsM2MCalRunningOnCombinedNetposition = true;
                        tProcessM2MOnCombinedNetposition = new Thread(UpdateCombinedNetPosition);
                        tProcessM2MOnCombinedNetposition.Start();
                    }
                }
                else
                {
                    // Unlike the other stop paths, this one does not check the flag first. It
                    // clears the flag and aborts the last created thread on every stop call.
                    IsM2MCalRunningOnCombinedNetposition = false;
                    if (tProcessM2MOnCombinedNetposition != null)
                    {
                        tProcessM2MOnCombinedNetposition.Abort();
                    }

                }
            }
            catch (Exception ex)
            {
                string signal = isStart ? "Start" : "Stop";
                ErrorLogger.HandleError(string.Format("ReportDataCache-UpdateM2MCalculationOnAsset() During {0} ", signal), ex);
            }
        }
        /// <summary>
        /// Worker loop for the combined net position cache. Each pass ends in one of two ways. A
        /// successful pass recalculates M2M and then sleeps 2 or 5 seconds. A pass that meets
        /// missing data or an error sleeps 1 second and uses continue, which skips both the
        /// recalculation and the interval sleep.
        /// </summary>
        public void UpdateCombinedNetPosition()
        {
            // Waits briefly before the first pass.
            Thread.Sleep(100);
            string TableName = string.Empty;
            TableName = "COMBINEDNETPOSITION";
            DataSet dsCombinedNetPosition = null;
            string localExchange = string.Empty;
            // The flag is read only at the top of each pass, so clearing it lets the current pass
            // finish. Abort ends the thread sooner.
            while (IsM2MCalRunningOnCombinedNetposition)
            {

                // When best-LTP mode is off, the preferred exchange is passed to the stored
                // procedure.
                try
                {
                    // When best-LTP mode is on, localExchange is empty and an empty exchange is
                    // passed to the stored procedure.
                    if (!PreferencesController.CombinedNetpositionM2MSqrOffBestLTP)
                    {
                        localExchange = PreferencesController.PreferredExchange;
                    }
                    else
                    {
                        localExchange = string.Empty;
                    }
                    // The DAL object is disposed right after the fetch. Each table in the returned
                    // set is handled as a separate group further down.
                    using (NetPositionDAL objTradeInfo = new NetPositionDAL())
                    {
                        dsCombinedNetPosition = objTradeInfo.GetStoreProcedureTable("USP_fetchNetPositionDFCScripCode", localExchange);
                    }
                    LTPCache.GetUpdatedLTPCache();
                    // If the cache table is absent or has no rows, the pass waits 1 second and
                    // starts over without recalculating.
                    if (DataCache.Tables.Contains(TableName))
                    {
                        if (DataCache.Tables[TableName].Rows.Count == 0)
                        {
                            System.Threading.Thread.Sleep(1000);
                            continue;
                        }
                        try
                        {
                            // With no session number, quote fetching and merging are skipped
                            // entirely, but the pass still reaches the recalculation and interval
                            // sleep below.
                            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.SessionNo))
                            {
                                string symbol = "";

                                // Holds the part of each Scrip before '!' for the current batch,
                                // kept in the same order as the requested tickers.
                                ArrayList exchanges = new ArrayList();
                                // Built fresh on every pass and keyed on (MarketSegment, ScripId),
                                // so Rows.Find can take the two-element words array as its key.
                                // ExchBuy/LTPBuy hold the lowest quote seen for an instrument and
                                // ExchSell/LTPSell hold the highest.
                                DataTable dtExchLTP = new DataTable("LTPCache");
                                dtExchLTP.Columns.Add("MarketSegment", typeof(String));
                                dtExchLTP.Columns.Add("ScripId", typeof(String));
                                dtExchLTP.Columns.Add("ExchBuy", typeof(String));
                                dtExchLTP.Columns.Add("LTPBuy", typeof(double));
                                dtExchLTP.Columns.Add("ExchSell", typeof(String));
                                dtExchLTP.Columns.Add("LTPSell", typeof(double));
                                dtExchLTP.PrimaryKey = new DataColumn[] { dtExchLTP.Columns["MarketSegment"], dtExchLTP.Columns["ScripId"] };
                                int SymbolCount = 0;
                                // Batch size for one quote request. It is lowered to the row count
                                // when a table has fewer than 50 rows.
                                int MaxSymbolCount = 50;
                                string data = string.Empty;
                                var strBuilder = new System.Text.StringBuilder();
                                string[] linesScript = null;
                                // Reused across lines and tables: [0] is the segment name and [1]
                                // is the ScripId used as the lookup key.
                                string[] words = new string[2];
                                string localExch = string.Empty;

                                // The default system proxy is given the current user's
                                // credentials.
                                IWebProxy webProxy = WebRequest.DefaultWebProxy;
                                webProxy.Credentials = CredentialCache.DefaultCredentials;

                                WebClient client = new WebClient();
                                client.Proxy = webProxy;

                                #region Changes
                                // An empty or null result skips the rest of the pass, including
                                // the recalculation.
                                if (dsCombinedNetPosition == null || dsCombinedNetPosition.Tables.Count == 0)
                                {
                                    continue;
                                }
                                // Counters and the string builder are reset for each table, so the
                                // builder only ever holds quote lines for the current table.
                                for (int i = 0; i < dsCombinedNetPosition.Tables.Count; i++)
                                {
                                    MaxSymbolCount = 50;
                                    SymbolCount = 0;
                                    strBuilder.Clear();
                                    if (dsCombinedNetPosition.Tables[i].Rows.Count > 0)
                                    {
                                        // Example: a table with 120 rows sends batches of 50 and
                                        // 50 from inside the row loop, and the last 20 are sent by
                                        // the block after the loop. A table with 30 rows sets the
                                        // batch size to 30, so the single request goes out inside
                                        // the loop and the trailing block sends nothing.
                                        if (dsCombinedNetPosition.Tables[i].Rows.Count < 50)
                                        {
                                            MaxSymbolCount = dsCombinedNetPosition.Tables[i].Rows.Count;
                                        }
                                        else
                                        {
                                            MaxSymbolCount = 50;
                                        }
                                        // The first row's Exchange is used as the ticker prefix
                                        // for every row in this table.
                                        localExch = dsCombinedNetPosition.Tables[i].Rows[0]["Exchange"].ToString();
                                        foreach (DataRow rIn in dsCombinedNetPosition.Tables[i].Rows)
                                        {
                                            
                                            // Scrip must contain '!'; without it, index 1 throws
                                            // and the outer catch skips the whole pass. Rows
                                            // with an empty part after '!' are left out of the
                                            // request.
                                            if (!string.IsNullOrEmpty(rIn["Scrip"].ToString().Split('!')[1].ToString()))
                                            {
                                                // Quotes in the reply are matched back to these
                                                // entries by position. Item n of the reply is paired
                                                // with exchanges[n], which assumes the reply lists
                                                // quotes in request order.
                                                exchanges.Add(rIn["Scrip"].ToString().ToUpper().Split('!')[0]);
                                                // Builds a comma-separated ticker list. Example:
                                                // exchange E and Scrip "a!b" add "E.B," to the list,
                                                // and the trailing comma is kept in the request.
                                                symbol = symbol + localExch + "." + rIn["Scrip"].ToString().ToUpper().Split('!')[1] + ",";
                                                SymbolCount++;
                                                if (SymbolCount >= MaxSymbolCount)
                                                {
                                                    data = string.Empty;
                                                    // The whole ticker list is URL-encoded into the
                                                    // query string, and only the LTP column is
                                                    // requested.
                                                    data = "Tickers=" + HttpUtility.UrlEncode(symbol) + "&Columns=LTP";
                                                    var javaScriptSerializer = new JavaScriptSerializer();
                                                    // The feed service base address comes from
                                                    // configuration on each request.
                                                    string apiUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + data;
                                                    var response = new WebRequestProcessor(apiUrl);
                                                    string sResponse = response.GetResponse();
                                                    Dictionary<string, string> Items = javaScriptSerializer.Deserialize<Dictionary<string, string>>(sResponse);
                                                    if (Items != null)
                                                    {
                                                        // The quote list arrives as a JSON string inside the
                                                        // "data" field, so it is deserialized a second time.
                                                        // A reply without "data" throws KeyNotFoundException
                                                        // and ends this pass through the outer catch.
                                                        List<Dictionary<string, string>> apiItems = javaScriptSerializer.Deserialize<List<Dictionary<string, string>>>(Items["data"].ToString());
                                                        if (apiItems != null && apiItems.Count > 0)
                                                        {
                                                            int _index = 0;
                                                            foreach (Dictionary<string, string> item in apiItems)
                                                            {
                                                                // Each quote becomes one text line of the form
                                                                // prefix!ticker|LTP. These lines are parsed again
                                                                // after all batches for the table are sent.
                                                                strBuilder.AppendFormat(exchanges[_index] + "!" + item["ticker"].ToString() + "|" + item["LTP"].ToString() + "\n");
                                                                _index++;
                                                            }
                                                        }
                                                    }
                                                    // Resets the batch state so the next 50 rows start a
                                                    // new request.
                                                    SymbolCount = 0;
                                                    symbol = "";
                                                    exchanges.Clear();
                                                    Thread.Sleep(1);
                                                }
                                            }
                                        }
                                        // Sends whatever remains after the last full batch. This
                                        // handles the same reply format as the in-loop request,
                                        // and a reply without "data" throws here in the same way.
                                        if (SymbolCount > 0)
                                        {
                                            data = string.Empty;
                                            data = "Tickers=" + HttpUtility.UrlEncode(symbol) + "&Columns=LTP";
                                            var javaScriptSerializer = new JavaScriptSerializer();
                                            string apiUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + data;
                                            var response = new WebRequestProcessor(apiUrl);
                                            string sResponse = response.GetResponse();
                                            Dictionary<string, string> Items = javaScriptSerializer.Deserialize<Dictionary<string, string>>(sResponse);
                                            if (Items != null)
                                            {
                                                List<Dictionary<string, string>> apiItems = javaScriptSerializer.Deserialize<List<Dictionary<string, string>>>(Items["data"].ToString());
                                                if (apiItems != null && apiItems.Count > 0)
                                                {
                                                    int _index = 0;
                                                    foreach (Dictionary<string, string> item in apiItems)
                                                    {
                                                        strBuilder.AppendFormat(exchanges[_index] + "!" + item["ticker"].ToString() + "|" + item["LTP"].ToString() + "\n");
                                                        _index++;
                                                    }
                                                }
                                            }
                                            SymbolCount = 0;
                                            symbol = "";
                                            exchanges.Clear();
                                            Thread.Sleep(1);
                                            SymbolCount = 0;
                                        }
                                        // Parses the collected lines back into segment, ticker and
                                        // price before they are merged into dtExchLTP.
                                        if (!string.IsNullOrEmpty(strBuilder.ToString()))
                                        {
                                            linesScript = strBuilder.ToString().Split('\n');
                                            if (linesScript != null)
                                            {
                                                foreach (string lineScript in linesScript)
                                                {
                                                    if (!string.IsNullOrEmpty(lineScript) && lineScript.Contains("!"))
                                                    {
                                                        // Item[0] is the ticker returned by the feed and
                                                        // Item[1] is its LTP text. A line without '|' leaves
                                                        // Item with one element.
                                                        string[] Item = lineScript.Split('!')[1].ToString().Split('|');
                                                        // The segment is chosen from the line prefix, and a
                                                        // '~' in the ticker separates derivatives from
                                                        // equity for prefixes 4.1 and 1.1. If no prefix
                                                        // matches, words[0] keeps the value from an earlier
                                                        // line.
                                                        if ((lineScript.StartsWith("4.1!") || lineScript.StartsWith("1.1!")) && !Item[0].Contains("~"))
                                                        {
                                                            words[0] = "EQUITY";
                                                        }
                                                        else if ((lineScript.StartsWith("4.1!") || lineScript.StartsWith("1.1!")) && Item[0].Contains("~"))
                                                        {
                                                            words[0] = "DERIVATIVE";
                                                        }
                                                        else if (lineScript.StartsWith("14.1!") || lineScript.StartsWith("13.1!"))
                                                        {
                                                            words[0] = "CURRENCY";
                                                        }
                                                        else if (lineScript.StartsWith("7.1!") || lineScript.StartsWith("8.1!"))
                                                        {
                                                            words[0] = "COMMODITY";
                                                        }
                                                        if (lineScript.Trim().StartsWith("4.1!") && !Item[0].Contains("~"))
                                                        {
                                                            // For segment "4.1" non-derivative tickers, the last
                                                            // two characters are cut before matching. A ticker
                                                            // shorter than two characters throws here, and the
                                                            // outer catch drops the rest of this pass.
                                                            words[1] = Item[0].Substring(0, Item[0].Length - 2);
                                                        }
                                                        else
                                                        {
                                                            words[1] = Item[0];
                                                        }
                                                        // Only a present, positive price updates the table.
                                                        // An empty or zero price goes to the placeholder
                                                        // branch, and a non-numeric price throws into the
                                                        // outer catch.
                                                        if (Item.Length > 1 && !string.IsNullOrEmpty(Item[1]) && Convert.ToDecimal(Item[1]) > 0)
                                                        {
                                                            // The first positive quote for a key seeds both the
                                                            // buy side and the sell side with the same exchange
                                                            // and price.
                                                            DataRow dr = dtExchLTP.Rows.Find(words);
                                                            if (dr == null)
                                                            {
                                                                DataRow _dr = dtExchLTP.NewRow();
                                                                _dr[0] = words[0];
                                                                _dr[1] = words[1];
                                                                _dr[2] = localExch;
                                                                _dr[3] = Item[1];
                                                                _dr[4] = localExch;
                                                                _dr[5] = Item[1];
                                                                dtExchLTP.Rows.Add(_dr);
                                                            }
                                                            else
                                                            {
                                                                // Column 3 holds the lower and column 5 the higher
                                                                // price seen so far for the instrument. A quote at
                                                                // or above the stored high moves the sell side, and
                                                                // anything below the stored low moves the buy side.
                                                                // Example: first quote 100 sets both to 100; then
                                                                // 102 sets LTPSell to 102; then 98 sets LTPBuy to
                                                                // 98. A quote between the two (101) changes neither.
                                                                if (Convert.ToDouble(dr[5]) <= Convert.ToDouble(Item[1]))
                                                                {
                                                                    dr[4] = localExch;
                                                                    dr[5] = Item[1];
                                                                }
                                                                else if (Convert.ToDouble(dr[3]) > Convert.ToDouble(Item[1]))
                                                                {
                                                                    dr[2] = localExch;
                                                                    dr[3] = Item[1];
                                                                }
                                                            }
                                                            // SymbolCount is reused here to yield for 1 ms after
                                                            // every 100 priced lines.
                                                            SymbolCount++;
                                                            if (SymbolCount >= 100)
                                                            {
                                                                SymbolCount = 0;
                                                                Thread.Sleep(1);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Instruments without a usable price get a "0.0" row
                                                            // only if no row exists yet, so a price already
                                                            // stored from another line is not overwritten. The
                                                            // exchange label is chosen from the line prefix.
                                                            if (words[0].Equals("EQUITY"))
                                                            {
                                                                DataRow dr = dtExchLTP.Rows.Find(words);
                                                                if (dr == null)
                                                                {
                                                                    DataRow _dr = dtExchLTP.NewRow();
                                                                    _dr[0] = words[0];
                                                                    _dr[1] = words[1];
                                                                    _dr[2] = PreferencesController.PreferredExchange;
                                                                    _dr[3] = "0.0";
                                                                    _dr[4] = PreferencesController.PreferredExchange;
                                                                    _dr[5] = "0.0";
                                                                    dtExchLTP.Rows.Add(_dr);
                                                                }
                                                            }
                                                            else if (words[0].Equals("DERIVATIVE"))
                                                            {
                                                                DataRow dr = dtExchLTP.Rows.Find(words);
                                                                if (dr == null)
                                                                {
                                                                    DataRow _dr = dtExchLTP.NewRow();
                                                                    _dr[0] = words[0];
                                                                    _dr[1] = words[1];
                                                                    // Lines starting with "4.1" are labelled FONSE and
                                                                    // all other derivative lines FOBSE.
                                                                    _dr[2] = (lineScript.StartsWith("4.1") ? "FONSE" : "FOBSE");
                                                                    _dr[3] = "0.0";
                                                                    _dr[4] = (lineScript.StartsWith("4.1") ? "FONSE" : "FOBSE");
                                                                    _dr[5] = "0.0";
                                                                    dtExchLTP.Rows.Add(_dr);
                                                                }
                                                            }
                                                            else if (words[0].Equals("CURRENCY"))
                                                            {
                                                                DataRow dr = dtExchLTP.Rows.Find(words);
                                                                if (dr == null)
                                                                {
                                                                    DataRow _dr = dtExchLTP.NewRow();
                                                                    _dr[0] = words[0];
                                                                    _dr[1] = words[1];
                                                                    // Lines starting with "13.1" are labelled CDNSE and
                                                                    // all other currency lines CDBSE.
                                                                    _dr[2] = (lineScript.StartsWith("13.1") ? "CDNSE" : "CDBSE");
                                                                    _dr[3] = "0.0";
                                                                    _dr[4] = (lineScript.StartsWith("13.1") ? "CDNSE" : "CDBSE");
                                                                    _dr[5] = "0.0";
                                                                    dtExchLTP.Rows.Add(_dr);
                                                                }
                                                            }
                                                            else if (words[0].Equals("COMMODITY"))
                                                            {
                                                                DataRow dr = dtExchLTP.Rows.Find(words);
                                                                if (dr == null)
                                                                {
                                                                    DataRow _dr = dtExchLTP.NewRow();
                                                                    _dr[0] = words[0];
                                                                    _dr[1] = words[1];
                                                                    // Lines starting with "7.1" are labelled MCX and all
                                                                    // other commodity lines NCDEX.
                                                                    _dr[2] = (lineScript.StartsWith("7.1") ? "MCX" : "NCDEX");
                                                                    _dr[3] = "0.0";
                                                                    _dr[4] = (lineScript.StartsWith("7.1") ? "MCX" : "NCDEX");
                                                                    _dr[5] = "0.0";
                                                                    dtExchLTP.Rows.Add(_dr);
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                #endregion
                                // Cache rows are changed only while holding the shared lock, and
                                // only when at least one price row was built.
                                if (dtExchLTP != null && dtExchLTP.Rows.Count > 0)
                                {
                                    lock (LockObjCombinedNetPositionCache)
                                    {
                                        try
                                        {
                                            // The join matches on ScripId alone, so one cache row
                                            // can join rows from more than one segment, and the
                                            // last match written wins. Rows with OpenPosition "B"
                                            // get the highest price seen (the sell side).
                                            DataCache.Tables[TableName].Rows.Cast<DataRow>()
                                                        .Join(dtExchLTP.Rows.Cast<DataRow>(),
                                                            r1 => new { ScripId = r1["ScripId"] },
                                                            r2 => new { ScripId = r2["ScripId"]
                                                            },
                                                            (r1, r2) => new { r1, r2 })
                                                        .Where(r => r.r1.Field<string>("OpenPosition") == "B")
                                                        .ToList()
                                                     .ForEach(o =>
                                                     {
                                                         o.r1.SetField("MarketPrice", o.r2["LTPSell"]);
                                                         o.r1.SetField("MarketPriceOf", o.r2["ExchSell"]);
                                                     });

                                            // Short pause between the two update passes. The lock
                                            // is still held during it.
                                            Thread.Sleep(10);

                                            // Rows with OpenPosition "S" get the lowest price seen
                                            // (the buy side).
                                            DataCache.Tables[TableName].Rows.Cast<DataRow>()
                                                        .Join(dtExchLTP.Rows.Cast<DataRow>(),
                                                            r1 => new { ScripId = r1["ScripId"] },
                                                            r2 => new { ScripId = r2["ScripId"]
                                                            },
                                                            (r1, r2) => new { r1, r2 })
                                                        .Where(r => r.r1.Field<string>("OpenPosition") == "S")
                                                        .ToList()
                                                     .ForEach(o =>
                                                     {
                                                         o.r1.SetField("MarketPrice", o.r2["LTPBuy"]);
                                                         o.r1.SetField("MarketPriceOf", o.r2["ExchBuy"]);
                                                     });
                                        }
                                        catch
                                        {
                                            // A failure while updating the cache waits 1 second
                                            // and skips the recalculation for this pass.
                                            System.Threading.Thread.Sleep(1000);
                                            continue;
                                        }
                                    }
                                }
                                else
                                {
                                    // No quote rows were built, so the pass waits and retries
                                    // without recalculating.
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                dtExchLTP = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from quote fetching or parsing are logged with the table
                            // name. The pass then waits 1 second and skips the recalculation.
                            ErrorLogger.Errorlog("UpdateCombinedNetPosition (" + TableName + ") :::" + ex.Message);
                            System.Threading.Thread.Sleep(1000);
                            continue;
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    Thread.Sleep(1);
                    // The flag is checked again because a stop may have cleared it during the
                    // pass.
                    if (IsM2MCalRunningOnCombinedNetposition)
                    {
                        EltaDorApplication.WatchController.RecalculateCombinedNetPositionM2M();
                    }
                    // Interval between passes: 5 seconds for client type "A" with
                    // DynamicDealerAllClientsData on, 5 seconds for client type "G", and 2 seconds
                    // otherwise.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.DynamicDealerAllClientsData)
                    {
                        Thread.Sleep(5000);//5Second
                    }
                    else if (EltaDorApplication.DealerInfo.ClientType.Equals("G"))
                    {
                        Thread.Sleep(5000);//5Second
                    }
                    else
                    {
                        Thread.Sleep(2000);//2Second
                    }
                }
                catch (ThreadAbortException) { }
                catch (Exception ex)
                {
                    // Any other error is logged and the loop continues after a 1-second wait.
                    ErrorLogger.Errorlog("UpdateCombinedNetPosition (" + TableName + ") :::" + ex.Message);
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }
        /// <summary>
        /// Starts or stops the asset report worker (UpdateAssetReport). A start always goes ahead
        /// when the flag is clear. A stop is ignored in three cases: the trading source is "7"; the
        /// client type is "A" with an active client and DynamicDealerAllClientsData off; or
        /// inMemoryAssetReport is set. In those cases the worker keeps running.
        /// </summary>
        public void UpdateM2MCalculationOnAsset(bool isStart)
        {
            try
            {
                if (!isStart)
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryAssetReport)
                    {
                        return;
                    }
                }
                if (isStart)
                {
                    if (!IsM2MCalRunningOnAsset)
                    {
                        IsM2MCalRunningOnAsset = true;
                        tProcessM2MOnAsset = new Thread(UpdateAssetReport);
                        tProcessM2MOnAsset.Start();
                    }
                }
                else
                {
                    if (IsM2MCalRunningOnAsset)
                    {
                        // The flag is cleared before the abort, as in the other stop paths.
                        IsM2MCalRunningOnAsset = false;
                        if (tProcessM2MOnAsset != null)
                        {
                            tProcessM2MOnAsset.Abort();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string signal = isStart ? "Start" : "Stop";
                ErrorLogger.HandleError(string.Format("ReportDataCache-UpdateM2MCalculationOnAsset() During {0} ", signal), ex);
            }
        }
    }
}
