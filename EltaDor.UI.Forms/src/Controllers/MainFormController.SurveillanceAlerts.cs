/*
 * Routes incoming alert and broadcast text to the outputs the user has enabled, and drives the
 * prompts and status-bar updates that follow from those alerts. prefUtilServilanceAlert picks a
 * branch from marker substrings in the text. Each branch checks PreferencesController flags to
 * decide whether to beep, flash the message, show a popup through ShowPopUp, show a taskbar
 * notification, or log a server-side scrip alert into the ALERTLOG cache. DisplayPopUpBox handles
 * the popup text itself. For a research call it looks up the scrip's token with SecuritiesDAL,
 * fills the shared ConfigurationService.arrResearchCall list, and then opens an order-entry
 * command or the multi-leg form. Status-bar net values, report-download refreshes and the client
 * dashboard are updated here too, with calls from other threads marshalled onto the main form's
 * thread first.
 */
namespace EltaDor.UI.Controllers
{
    using System;
    using System.Collections.Concurrent;
    using System.Data;
    using System.Windows;
    using System.Windows.Forms;
    using EltaDor.DAL;
    using EltaDor.DataFeed;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.UI.Forms;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Orders;
    using EltaDor.UI.Forms.View;
    using EltaDor.TradeAPI;
    using EltaDor.UI.Utility;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;

    /// <summary>
    /// MainFormController contains methods that are used for display popups in status bar region.
    /// </summary>
    internal partial class MainFormController : IMainController
    {
        /// <summary>
        /// PrefUtilServilanceAlert
        /// </summary>
        /// <param name="message">passing  Message</param>
        private void prefUtilServilanceAlert(string message)
        {
            // Every ¶ is turned back into an apostrophe before any marker test, so all branches
            // below match and show the restored text.
            message = message.Replace("¶", "'");
            // Only the first matching branch runs, so order matters. "Intraday Calls$[#]" is
            // tested here, and plain "Intraday Calls$" falls through to the final else. "Alert
            // Messages$[#]" is tested before "Alert Messages$" because the second is a prefix of
            // the first.
            if (message.Contains("Intraday Calls$[#]") || message.Contains("Intraday Calls$[-]"))
            {
                message = message.Replace("Intraday Calls$[#]", string.Empty);
                message = message.Replace("Intraday Calls$[-]", string.Empty);
                if (PreferencesController.OnSurveiilanceAlertEventBeep)    
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                // Research calls are kept out of this plain flash because the block below flashes
                // a cleaned-up version of them instead.
                if (PreferencesController.OnSurveiilanceAlertFlashMessage && !message.Contains("Research Calls"))
                {
                    FlashOrderTradeMSG(message);
                }

                if (message.Contains("Research Calls"))
                {
                    // When research calls are disabled, the method returns at once, so a research
                    // call gets no popup or taskbar notification at all.
                    if (!PreferencesController.IsDisableResearchCall)
                    {
                        try
                        {
                            string researchMessage = message;
                            // The call text after the first "] :" holds space-separated
                            // "Label:value" fields, optionally followed by "_" and a trailing
                            // part. Given " BuySellInd:BUY Exchange:NSE Scrip:ABC-I ...", index 0
                            // of the space split is the empty text before the leading space, and
                            // indexes 1 to 8 are read by position. With fewer fields or no "_",
                            // the indexing throws, the catch skips the research flash, and the
                            // plain popup below still runs.
                            string dataSuggestion = researchMessage.Split(new string[] { "] :" }, StringSplitOptions.RemoveEmptyEntries)[1];
                            string coverunit = dataSuggestion.Split('_')[1];
                            dataSuggestion = dataSuggestion.Split('_')[0];
                            string[] suggestion = dataSuggestion.Split(' ');
                            string exch, symbol = string.Empty;
                            string buyOrSell = suggestion[1].Replace("BuySellInd:", "");
                            exch = suggestion[2].Replace("Exchange:", "");
                            symbol = suggestion[3].Replace("Scrip:", "");
                            // A cash exchange with a hyphenated symbol is treated as its
                            // derivatives segment. For example, Exchange:NSE with Scrip:ABC-I
                            // becomes FONSE.
                            if (exch.Equals("NSE") && symbol.Contains("-"))
                                exch = "FONSE";
                            if (exch.Equals("BSE") && symbol.Contains("-"))
                                exch = "FOBSE";
                            string quantity = suggestion[4].Replace("Quantity:", "");
                            string price = suggestion[5].Replace("Price:", "");
                            string cover = suggestion[6].Replace("CoverTargetPrice:", "");
                            string coverTrigger = suggestion[7].Replace("CoverTriggerPrice:", "");
                            string validity = suggestion[8].Replace("Validity:", "");
                            researchMessage = researchMessage.Replace("BuySellInd:", "");
                            researchMessage = researchMessage.Replace("Exchange:", "");
                            researchMessage = researchMessage.Replace("Scrip:", "");

                            // A label is removed only when its value is empty, so empty fields
                            // don't leave bare labels in the flashed text. "Price:" is also the
                            // tail of both cover labels, so when the price is empty this Replace
                            // also shortens any remaining cover labels to "CoverTarget" and
                            // "CoverTrigger".
                            if (string.IsNullOrEmpty(validity)) researchMessage = researchMessage.Replace("Validity:", "");
                            if (string.IsNullOrEmpty(coverTrigger)) researchMessage = researchMessage.Replace("CoverTriggerPrice:", "");
                            if (string.IsNullOrEmpty(cover)) researchMessage = researchMessage.Replace("CoverTargetPrice:", "");
                            if (string.IsNullOrEmpty(price)) researchMessage = researchMessage.Replace("Price:", "");
                            // Underscores are dropped here. The confirmation dialog in
                            // DisplayPopUpBox replaces them with "-" instead.
                            researchMessage = researchMessage.Replace("_", "");

                            FlashOrderTradeMSG(researchMessage);
                        }
                        catch
                        {
                        }
                    }
                    else
                        return;
                }

                // In this branch the popup is shown whatever the OnSurveiilanceAlertMessageBox
                // preference says. The later branches check that flag first.
                ShowPopUp(message);
                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    ShowNotifyIcon("Intraday Calls", message);
            }
            else if (message.Contains("Alert Messages$[#]"))
            {
                // Alerts marked with "[#]" get their marker turned into a readable "Alert
                // Messages:" heading and, like intraday "[#]" calls, always show the popup.
                message = message.Replace("Alert Messages$[#]", "Alert Messages:");
                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnSurveiilanceAlertFlashMessage)
                {
                    FlashOrderTradeMSG(message);
                }

                ShowPopUp(message);
                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    ShowNotifyIcon("Alert Messages", message);
            }

            else if (message.Contains("Alert Messages$"))
            {
                if (message.Contains("Alert Messages$"))
                {
                    message = message.Replace("Alert Messages$", "Alert Messages:");
                }
                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnSurveiilanceAlertFlashMessage)
                {
                    FlashOrderTradeMSG(message);
                }
                if (PreferencesController.OnSurveiilanceAlertMessageBox)
                {
                    ShowPopUp(message);
                }
                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    ShowNotifyIcon("Alert Messages", message);
            }
            else if (message.Contains("Default Frontend Alert Message:"))
            {
                // Default frontend alerts are only flashed, and only when IsDefaultSecurityAlert
                // is set. They never beep, pop up or notify.
                message = message.Replace("Default Frontend Alert Message:", "Alert Message:");
                if (PreferencesController.IsDefaultSecurityAlert)
                {
                    FlashOrderTradeMSG(message);
                }

            }
            else if (message.Contains("Security Alert Message:") || message.Contains("Security Alert:"))
            {
                // Security alerts ignore the surveillance preferences. The popup and the flash
                // always run.
                message = message.Replace("Security Alert Message:", "Alert Message:");
                message = message.Replace("Security Alert:", "Alert Message:");
                ShowPopUp(message);
                // Only the flashed copy loses the exchange prefix inside brackets, so "(NSE!ABC)"
                // flashes as "(ABC)" while the popup keeps the full text.
                string flashMessage = message.Replace("(NSE!", "(").Replace("(BSE!", "(")
                         .Replace("(MCX!", "(").Replace("(NCDEX!", "(")
                         .Replace("(CDNSE!", "(").Replace("(CDBSE!", "(").Replace("(MCXSX!", "(");

                FlashOrderTradeMSG(flashMessage);
            }
            else if (message.Contains("Scrip Alert$"))
            {
                String msg = String.Empty;
                if (message.Contains("Scrip Alert$"))
                {
                    // Keeps the fourth to sixth ':'-separated fields and rejoins them with ':'.
                    // For example, "a:b:c:X:Y:Z:W" becomes "X:Y:Z", and anything after the sixth
                    // field is dropped. Text with fewer than six fields throws here, since no try
                    // surrounds this branch.
                    message = message.Split(':')[3] + ":" + message.Split(':')[4] + ":" + message.Split(':')[5];
                }
                message = "Scrip Alert : " + message;
                msg = message;
                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnSurveiilanceAlertFlashMessage)
                {
                    FlashOrderTradeMSG(message);
                }
                if (PreferencesController.OnSurveiilanceAlertMessageBox)
                {
                    ShowPopUp(message);
                }
                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    ShowNotifyIcon("Scrip Alert", message);
                // After the alert is displayed, it is also written to the alert log with fixed
                // type and subtype labels.
                InsertAlertMessage(msg, "Serverside Scrip", "UserDefined on Serverside");
                
            }
            else if (message.Contains("Server Messages$"))
            {
                // Server messages use their own ServerMessage* preferences, and show an
                // auto-closing box instead of ShowPopUp.
                if (message.Contains("Server Messages$"))
                {
                    message = message.Replace("Server Messages$", "Server Messages:");
                }
                if (PreferencesController.ServerMessageEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                if (PreferencesController.ServerMessageFlashMessage)
                {
                    FlashOrderTradeMSG(message);
                }
                if (PreferencesController.ServerMessageMessageBox)
                {
                    DisplayPopUpMessageBoxAutoClose(message);
                }
                if (PreferencesController.ServerMessageNotificationOnTaskbar)
                    ShowNotifyIcon("Server Messages", message);
            }
            else if (message.Contains("Market Messages$"))
            {
                // Market messages are passed on unchanged, with the "Market Messages$" marker
                // still in the text, and are gated by the market-status preferences.
                if (PreferencesController.OnMarketStatuseAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                if (PreferencesController.OnMarketStatuseAlertFlashMessage)
                {
                    FlashOrderTradeMSG(message);
                }
                if (PreferencesController.OnMarketStatuseAlertMessageBox)
                {
                    DisplayPopUpMessageBoxAutoClose(message);
                }
                if (PreferencesController.OnMarketStatuseAlertNotificationOnTaskbar)
                    ShowNotifyIcon("Market Messages", message);
                
            }
            else
            {
                // Any text that no earlier branch claims is handled as an intraday call, with its
                // "Intraday Calls$" marker removed if present.
                if (message.Contains("Intraday Calls$"))
                {
                    message = message.Replace("Intraday Calls$", string.Empty);
                }
                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnSurveiilanceAlertFlashMessage)
                {
                    FlashOrderTradeMSG(message);
                }
                if (PreferencesController.OnSurveiilanceAlertMessageBox)
                {
                    ShowPopUp(message);
                    
                }
                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    ShowNotifyIcon("Intraday Calls", message);
            }
        }

        /// <summary>
        /// Pulls an exchange and a scrip out of the alert text, builds one ALERTLOG row and inserts
        /// it into the report cache. Any parsing or insert failure is swallowed, and then nothing
        /// is logged.
        /// </summary>
        private void InsertAlertMessage(string message, string AlertType,string AlertSubType)
        {
            try
            {
                string exchange = String.Empty; string scrip = string.Empty;
                string msg = message;
                // One pass turns each pair of spaces into one (three spaces become two), then
                // spaces become commas for the split. The eighth token is taken as the scrip
                // field. Text with fewer than eight tokens throws, and the catch drops the entry.
                msg = msg.Replace("  ", " ");
                msg = msg.Replace(" ", ",");
                string[] words = msg.Split(',');
                msg = words[7].ToString();
                // For a token such as "X!ABC", the scrip is the part after the first '!', here
                // "ABC". A token without '!' is used whole.
                if (msg.Contains("!"))
                {
                    scrip = msg.Split('!')[1];

                }
                else
                {
                    scrip = msg;
                }
                // These are substring tests, so order matters. "14.1!" contains "4.1!", so it is
                // excluded from the NSE test, and "17.1!" contains "7.1!", so CDBSE is tested
                // before MCX. When no pattern matches, the exchange stays empty.
                if (message.Contains("4.1!") && !message.Contains("14.1!"))
                {
                    exchange = "NSE";
                }
                else if (message.Contains("1.1!"))
                {
                    exchange = "BSE";
                }
                else if (message.Contains("17.1!"))
                {
                    exchange = "CDBSE";
                }
                else if (message.Contains("13.1!"))
                {
                    exchange = "CDNSE";
                }
                else if (message.Contains("7.1!"))
                {
                    exchange = "MCX";
                }
                else if (message.Contains("14.1!"))
                {
                    exchange = "MCXSX";
                }
                else if (message.Contains("8.1!"))
                {
                    exchange = "NCDEX";
                }
                else if (message.Contains("20.1!"))
                {
                    exchange = "OFSNSE";
                }
                else if (message.Contains("2.1!"))
                {
                    exchange = "COMBSE";
                }
                else if (message.Contains("5.1!"))
                {
                    exchange = "COMNSE";
                }

                // The always-false "1=2" filter returns an empty table with the ALERTLOG columns,
                // used only to create a row of the right shape.
                DataTable dtAlertMessage = EltaDorApplication.ReportDataCache.GetFilteredDataTable("ALERTLOG", "1=2");
                DataRow rowAlertMessage = dtAlertMessage.NewRow();
                rowAlertMessage["AlertLogId"] = "1";
                rowAlertMessage["Exchange"] = exchange;
                rowAlertMessage["Scrip"] = scrip;
                rowAlertMessage["AlertType"] = AlertType;
                rowAlertMessage["AlertSubType"] = AlertSubType;
                rowAlertMessage["Code"] = "";
                rowAlertMessage["Symbol"] = scrip;
                rowAlertMessage["Series"] = "";
                rowAlertMessage["ExpiryDate"] = "";
                rowAlertMessage["StrikePrice"] = "";
                rowAlertMessage["OptionType"] = "";
                // Time and date come from the local clock and are stored as formatted strings, for
                // example "14:05:09" and "2024-01-31" in the two columns.
                rowAlertMessage["AlertTime"] = DateTime.Now.ToString("HH:mm:ss");
                rowAlertMessage["AlertCondition"] = "";
                rowAlertMessage["AlertName"] = "Server Scrip Alert";
                rowAlertMessage["Message"] = message;
                rowAlertMessage["AlertDate"] = DateTime.Now.ToString("yyyy-MM-dd");

                if (rowAlertMessage != null)
                {
                    EltaDorApplication.ReportDataCache.InsertUpdateRow("ALERTLOG", rowAlertMessage, UpdateType.InsertAlwaysOnHistory);
                    // The shared refresh flag is raised only after the insert has run.
                    ConfigurationService.isRefreshAlertLog = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used to Show Popup and taskbar notification for surveillance alert messages
        /// </summary>
        /// <param name="message">alert message</param>
        private void ServilanceAlertPopupNotification(string message)
        {
            try
            {
                message = message.Replace("¶", "'");
                // Shows only the popup and taskbar outputs of prefUtilServilanceAlert's matching
                // branches, with no beep, flash, research-call handling or logging. Its "[#]"
                // branches likewise show the popup without checking OnSurveiilanceAlertMessageBox.
                if (message.Contains("Intraday Calls$[#]"))
                {
                    message = message.Replace("Intraday Calls$[#]", string.Empty);
                    ShowPopUp(message);
                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                        ShowNotifyIcon("Intraday Calls", message);
                }
                else if (message.Contains("Alert Messages$[#]"))
                {
                    message = message.Replace("Alert Messages$[#]", "Alert Messages:");
                    ShowPopUp(message);
                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                        ShowNotifyIcon("Alert Messages", message);
                }
                else if (message.Contains("Alert Messages$"))
                {
                    if (message.Contains("Alert Messages$"))
                    {
                        message = message.Replace("Alert Messages$", "Alert Messages:");
                    }
                    if (PreferencesController.OnSurveiilanceAlertMessageBox)
                    {
                        ShowPopUp(message);
                    }
                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                        ShowNotifyIcon("Alert Messages", message);
                }
                else
                {
                    if (message.Contains("Intraday Calls$"))
                    {
                        message = message.Replace("Intraday Calls$", string.Empty);
                    }
                    if (PreferencesController.OnSurveiilanceAlertMessageBox)
                    {
                        ShowPopUp(message);
                    }
                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                        ShowNotifyIcon("Intraday Calls", message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the popup message asynchronously
        /// </summary>
        /// <param name="message">Passing popup Message</param>
        private void ShowPopUp(string message)
        {
            // Delegate BeginInvoke queues the call and returns at once, so the caller does not
            // wait for the popup to be handled.
            DelPopUpMsg.BeginInvoke(message, null, null);
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        /// <param name="value">value to escape</param>
        /// <returns>escaped value</returns>
        private static string EscapeSqlValue(string value)
        {
            // Backslashes and single quotes are doubled, so "O'Neil" becomes "O''Neil" and "a\b"
            // becomes "a\\b". A null value becomes an empty string.
            return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Keeps only letters and digits of a name used in SQL
        /// </summary>
        /// <param name="value">name to clean</param>
        /// <returns>cleaned name</returns>
        private static string EscapeSqlName(string value)
        {
            // Removes every character except ASCII letters and digits, so "CD-NSE" becomes "CDNSE"
            // and null becomes an empty string. The result is used as the table-name prefix in
            // front of "ScripMaster".
            return System.Text.RegularExpressions.Regex.Replace(value ?? string.Empty, "[^A-Za-z0-9]", string.Empty);
        }

        /// <summary>
        /// DisplayPopUp Box
        /// </summary>
        /// <param name="sMessage">passing Italic message</param>
        private void DisplayPopUpBox(string sMessage)
        {
            // Branch order matters: "M2M Alert Message:" also contains "Alert Message:", so M2M
            // text must be tested first.
            if (sMessage.Contains("M2M Alert Message:"))
            {
                if (PreferencesController.IsMTMPopupMessage)
                {
                    CommonUtility.ShowMessage(sMessage, "M2M Alert Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (sMessage.Contains("Alert Message: "))
            {
                if (sMessage.Contains(" for "))
                {
                    ConcurrentDictionary<string, ConcurrentDictionary<string, string>> keys = AlertServices.AlertCache;
                    // For example, "Alert Message: LTP above 100 for ABC-EQ(NSE)" gives
                    // "ABC-EQ(NSE)" after " for ", then "ABC-EQ" before '(', then the key
                    // "ABC!EQ". The box is shown only when AlertCache holds that key. Because
                    // index 1 of the ':' split ends at the next colon, a colon in the alert text
                    // cuts off what follows it.
                    string alertMsg = sMessage.Split(':')[1];
                    string strAlert = alertMsg.Split(new string[] { " for " }, StringSplitOptions.RemoveEmptyEntries)[1];
                    if (keys.ContainsKey(strAlert.Split('(')[0].Replace("-", "!").Trim()))
                        MessageBoxEx.Show(sMessage.Split(new string[] { "Message:" }, StringSplitOptions.RemoveEmptyEntries)[1], " EltaDor", MessageBoxButtons.OK, 5000);
                }
            }
            else if (sMessage.Contains("Research Basket Call "))
            {
                // The prompt is the text after the first "] : ". Its default button is the second
                // one (No), so pressing Enter does not open the basket.
                string prompt = sMessage.Split(new string[] { "] : " }, StringSplitOptions.RemoveEmptyEntries)[1];
                string basketCall = prompt;
                prompt += ", Do You want to open Research Basket . . . ?";
                DialogResult openBasketAnswer = CommonUtility.ShowMessage(prompt, "", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (openBasketAnswer == DialogResult.Yes)
                {
                    // Takes the text between the last '(' and the final character. For example,
                    // "Basket X (Id:42)" gives "Id:42", and the part after ':' ("42") is passed to
                    // OpenResearchBasketRpt.
                    basketCall = basketCall.Substring
                        (basketCall.LastIndexOf('(') + 1, basketCall.Length - (basketCall.LastIndexOf('(') + 1) - 1).Trim();
                    OpenResearchBasketRpt(basketCall.Split(':')[1].ToString());
                }
            }
            else if (sMessage.Contains("Research Call"))
            {
                if (PreferencesController.IsDisableResearchCall)
                    return;
                // The shared list is cleared before parsing, so if this call stops at the lookup
                // below, the list stays empty rather than keeping a previous call's values.
                ConfigurationService.arrResearchCall.Clear();
                string sMessageResearch = sMessage.Split(new string[] { "] :" }, StringSplitOptions.RemoveEmptyEntries)[1];
                string coverunit = sMessageResearch.Split('_')[1];
                sMessageResearch = sMessageResearch.Split('_')[0];
                string[] strResearch = sMessageResearch.Split(' ');

                string SolrSymbol = string.Empty;
                string strBS = strResearch[1].Replace("BuySellInd:", "");
                string strExch = strResearch[2].Replace("Exchange:", "");
                string strSymbol = strResearch[3].Replace("Scrip:", "");

                #region To Understand Call is for Future or Option suffix will become like NTPC-I and NTP-I-JUL2012-256-CE
               
                if (strExch.Equals("NSE") && strSymbol.Contains("-"))
                    strExch = "FONSE";
                if (strExch.Equals("BSE") && strSymbol.Contains("-"))
                    strExch = "FOBSE";
                #endregion

                #region Solr Symbol generation
                // Derivative and other segments are looked up by the Scrip column, after "-F:",
                // "-O:" and "-S:" are rewritten to "~F:", "~O:" and "~S:". The query returns
                // "Token-ShortName". Cash segments take the else path and also return the series.
                if (!strExch.Equals("NSE") && !strExch.Equals("BSE"))
                {
                    strSymbol = strSymbol.Replace("-F:", "~F:");
                    strSymbol = strSymbol.Replace("-O:", "~O:");
                    strSymbol = strSymbol.Replace("-S:", "~S:");
                    try
                    {
                        using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                        {
                            SolrSymbol = objSecuritiesDAL.GetIndexToken("Select Concat(cast(`Token` as char (50) charset utf8), '-', ShortName) As Token from " + EscapeSqlName(strExch) + "ScripMaster Where Scrip = '" + EscapeSqlValue(strSymbol) + "'");
                        }
                    }
                    catch
                    {
                    }
                    
                }
                else
                {
                    String InstName = String.Empty;
                    if (strExch.Equals("NSE"))
                        InstName = strSymbol.Substring(0, strSymbol.Length - 2);
                    if (strExch.Equals("BSE"))
                        InstName = strSymbol;
                    try
                    {
                        using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                        {
                            SolrSymbol = objSecuritiesDAL.GetIndexToken("Select Concat(cast(`Token` as char (50) charset utf8), '-', ShortName, '-', Series) As Token from " + EscapeSqlName(strExch) + "ScripMaster Where ShortName = '" + EscapeSqlValue(InstName) + "'");
                        }
                    }
                    catch
                    {
                    }
                   
                }
                #endregion

                // Lookup failures are swallowed above and leave SolrSymbol empty, which ends the
                // call here with an information box.
                if (string.IsNullOrEmpty(SolrSymbol))
                {
                    CommonUtility.ShowMessage("Scrip details not found for the research call.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string strQnty = strResearch[4].Replace("Quantity:", "");
                string strPrice = strResearch[5].Replace("Price:", "");
                string cover = strResearch[6].Replace("CoverTargetPrice:", "");
                string coverTrigger = strResearch[7].Replace("CoverTriggerPrice:", "");
                string validity = strResearch[8].Replace("Validity:", "");

                // The list is read by position: side, exchange, symbol, price, trigger, target,
                // validity, token, short name, quantity, and for NSE or BSE cash an eleventh
                // entry, the series. Changing this order changes what each position means to the
                // code that reads it.
                ConfigurationService.arrResearchCall.Add(strBS);
                ConfigurationService.arrResearchCall.Add(strExch);
                ConfigurationService.arrResearchCall.Add(strSymbol);
                ConfigurationService.arrResearchCall.Add(strPrice);
                ConfigurationService.arrResearchCall.Add(coverTrigger);
                ConfigurationService.arrResearchCall.Add(cover);
                ConfigurationService.arrResearchCall.Add(validity);
                // The lookup result is split on '-'. For "123-ABC-EQ", index 0 is the token "123",
                // index 1 is the short name "ABC", and index 2 is the series "EQ".
                ConfigurationService.arrResearchCall.Add(SolrSymbol.Split('-')[0].ToString().Trim()); // Token
                ConfigurationService.arrResearchCall.Add(SolrSymbol.Split('-')[1].ToString().Trim()); // Short Name
                ConfigurationService.arrResearchCall.Add(strQnty); // QTy

                if (strExch.Equals("NSE") || strExch.Equals("BSE"))
                {
                    ConfigurationService.arrResearchCall.Add(SolrSymbol.Split('-')[2].ToString().Trim()); // Series
                }

                sMessage = sMessage.Replace("BuySellInd:", "");
                sMessage = sMessage.Replace("Exchange:", "");
                sMessage = sMessage.Replace("Scrip:", "");

                if (string.IsNullOrEmpty(validity)) sMessage = sMessage.Replace("Validity:", "");
                if (string.IsNullOrEmpty(coverTrigger)) sMessage = sMessage.Replace("CoverTriggerPrice:", "");
                if (string.IsNullOrEmpty(cover)) sMessage = sMessage.Replace("CoverTargetPrice:", "");
                if (string.IsNullOrEmpty(strPrice)) sMessage = sMessage.Replace("Price:", "");
                // Unlike the flashed copy, underscores here become '-' in the dialog text.
                sMessage = sMessage.Replace("_", "-");
                sMessage += "\n\nWant to Open OrderEntry as per above suggestion...?";

                DialogResult dr = CommonUtility.ShowMessage(sMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    // A positive cover target or trigger opens the multi-leg form instead of a
                    // single order. A non-empty value that is not a number makes Convert.ToDecimal
                    // throw here.
                    if ((!string.IsNullOrEmpty(cover) && Convert.ToDecimal(cover) > 0) || (!string.IsNullOrEmpty(coverTrigger) && Convert.ToDecimal(coverTrigger) > 0))
                    {
                        OpenMultiLegOrderFormBroadcastMsg();
                    }
                    else
                    {
                        // An empty side or "BUY" gives a buy order, and any other value gives a
                        // sell order.
                        if (string.IsNullOrEmpty(strBS) || strBS.Equals("BUY"))
                        {
                            // NSE, BSE and OFSNSE use the cash order command. FONSE, FOBSE, CDNSE,
                            // CDBSE and MCXSX use the futures-and-options command. Every other
                            // exchange, such as MCX or NCDEX, falls to the currency order command.
                            if (strExch.Equals("NSE") || strExch.Equals("BSE") || strExch.Equals("OFSNSE"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CONTROLLER, EltaDor.Utility.Enums.Commands.CASH_ORDER, BuyOrSellType.BUY, null));
                            }
                            else if ((strExch.Equals("FONSE") || strExch.Equals("FOBSE")) || (strExch.Equals("CDNSE") || strExch.Equals("CDBSE")) || strExch.Equals("MCXSX"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CONTROLLER, EltaDor.Utility.Enums.Commands.FUTURE_OPTION_ORDER, BuyOrSellType.BUY, null));
                            }
                            else
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CONTROLLER, EltaDor.Utility.Enums.Commands.CURRENCY_ORDER, BuyOrSellType.BUY, null));
                            }
                        }
                        else
                        {
                            if (strExch.Equals("NSE") || strExch.Equals("BSE") || strExch.Equals("OFSNSE"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CONTROLLER, EltaDor.Utility.Enums.Commands.CASH_ORDER, BuyOrSellType.SELL, null));
                            }
                            else if ((strExch.Equals("FONSE") || strExch.Equals("FOBSE")) || (strExch.Equals("CDNSE") || strExch.Equals("CDBSE")) || strExch.Equals("MCXSX"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CONTROLLER, EltaDor.Utility.Enums.Commands.FUTURE_OPTION_ORDER, BuyOrSellType.SELL, null));
                            }
                            else
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CONTROLLER, EltaDor.Utility.Enums.Commands.CURRENCY_ORDER, BuyOrSellType.SELL, null));
                            }
                        }
                    }
                }
            }
            else
            {
                // Text that matches no known pattern is shown as a plain OK message box.
                CommonUtility.ShowMessage(sMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Open MultiLegOrderForm Broadcast Msg
        /// </summary>
        public void OpenMultiLegOrderFormBroadcastMsg()
        {

            try
            {
                // Calls from other threads re-run this method on the main form's thread through a
                // synchronous Invoke. The parameterless delegate type is reused only for that.
                if (_mainForm.InvokeRequired)
                {
                    dreloadMenusAfterDownload Objreload = new dreloadMenusAfterDownload(OpenMultiLegOrderFormBroadcastMsg);
                    _mainForm.Invoke(Objreload, null);
                }
                else
                {
                    // Any existing multi-leg form is closed and disposed first, so only one
                    // instance opened this way exists at a time.
                    if (this._multiLegOrderEntry != null && !this._multiLegOrderEntry.IsDisposed)
                    {
                        this._multiLegOrderEntry.Close();
                        this._multiLegOrderEntry.Dispose();
                        this._multiLegOrderEntry = null;
                    }

                    this._multiLegOrderEntry = new MultiLegOrderEntry("OPENFROMBROADCASTMSG");
                    _multiLegOrderEntry.MdiParent = _mainForm;
                    _multiLegOrderEntry.Show();
                    _multiLegOrderEntry.BringToFront();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// set Status Bar net values
        /// </summary>
        /// <param name="dt">net value data table</param>
        public void setStatusBarNV(DataTable dt)
        {
            // Calls from other threads are re-posted asynchronously to the status bar's thread
            // with the same table, and the caller does not wait.
            if (_mainForm.statusBarAdv1.InvokeRequired)
            {
                DisplayNPValue dnvv = new DisplayNPValue(setStatusBarNV);
                _mainForm.statusBarAdv1.BeginInvoke(dnvv, new object[] { dt });
            }
            else
            {
                try
                {
                    string NetValue = string.Empty;
                    // Only exchanges in the dealer's list are updated. A panel whose exchange has
                    // no row in the table, or is missing from the list, keeps its previous text.
                    foreach (var exch in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        NetValue = "";
                        if (dt != null && dt.Select("Exchange='" + exch + "'").Length > 0)
                        {
                            // An empty value shows as "0.00", and a number is formatted to two
                            // decimals, so "1234.5" becomes "1234.50". A value that cannot be
                            // parsed throws into the catch below and stops the panels for the
                            // remaining exchanges.
                            NetValue = dt.Select("Exchange='" + exch + "'")[0]["NetValue"].ToString();
                            if (string.IsNullOrEmpty(NetValue))
                            {
                                NetValue = "0.00";
                            }
                            else
                            {
                                NetValue = Convert.ToDouble(NetValue).ToString("0.00");
                            }

                            // Exchanges without a case here, such as OFSNSE, have no panel and are
                            // skipped. FONSE is labelled "NSEFO" on its panel.
                            switch (exch)
                            {
                                case "BSE":
                                    _mainForm.sbAdvPnlBSE_NV.Text = "BSE NV:" + NetValue;
                                    _mainForm.sbAdvPnlBSE_NV.ToolTip = "BSE Net Value: " + NetValue;
                                    break;
                                case "FONSE":
                                    _mainForm.sbAdvPnlFONSE_NV.Text = "NSEFO NV:" + NetValue;
                                    _mainForm.sbAdvPnlFONSE_NV.ToolTip = "NSEFO Net Value: " + NetValue;
                                    break;
                                case "MCX":
                                    _mainForm.sbAdvPnlMCX_NV.Text = "MCX NV:" + NetValue;
                                    _mainForm.sbAdvPnlMCX_NV.ToolTip = "MCX Net Value: " + NetValue;
                                    break;
                                case "MCXSX":
                                    _mainForm.sbAdvPnlMCXSX_NV.Text = "MCXSX NV:" + NetValue;
                                    _mainForm.sbAdvPnlMCXSX_NV.ToolTip = "MCXSX Net Value: " + NetValue;
                                    break;
                                case "NCDEX":
                                    _mainForm.sbAdvPnlNCDEX_NV.Text = "NCDEX NV:" + NetValue;
                                    _mainForm.sbAdvPnlNCDEX_NV.ToolTip = "NCDEX Net Value: " + NetValue;
                                    break;
                                case "NSE":
                                    _mainForm.sbAdvPnlNSE_NV.Text = "NSE NV:" + NetValue;
                                    _mainForm.sbAdvPnlNSE_NV.ToolTip = "NSE Net Value: " + NetValue;
                                    break;
                                case "FOBSE":
                                    _mainForm.sbAdvPnlFOBSE_NV.Text = "FOBSE NV:" + NetValue;
                                    _mainForm.sbAdvPnlFOBSE_NV.ToolTip = "FOBSE Net Value: " + NetValue;
                                    break;
                                case "CDNSE":
                                    _mainForm.sbAdvPnlCDNSE_NV.Text = "CDNSE NV:" + NetValue;
                                    _mainForm.sbAdvPnlCDNSE_NV.ToolTip = "CDNSE Net Value: " + NetValue;
                                    break;
                                case "CDBSE":
                                    _mainForm.sbAdvPnlCDBSE_NV.Text = "CDBSE NV:" + NetValue;
                                    _mainForm.sbAdvPnlCDBSE_NV.ToolTip = "CDBSE Net Value: " + NetValue;
                                    break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        #region Download Method

        /// <summary>
        /// this function is used for downloading
        /// import call through thread
        /// </summary>
        private void Download_AcrossThread()
        {
            // Passes the controller's ExchangeList to the downloader on whatever thread calls this
            // method.
            _downLoadFile.DownLoadFtpFile(ExchangeList);
        }

        /// <summary>
        /// After finishing download reports the first open form which implements the RefreshForm interface will be refreshed.
        /// </summary>
        /// <param name="reportName">Name of the report which is being downloaded</param>
        public void ReportsDownloadCompleted(string reportName)
        {
            // Both sides are upper-cased, so the report name matches without regard to case. Only
            // these two reports cause a refresh.
            if (reportName.ToUpper().Equals("BhavCopyReport".ToUpper()) || reportName.ToUpper().Equals("TradeLogHistory".ToUpper()))
            {
                foreach (Form form in _mainForm.MdiChildren)
                {
                    if (form is IRefreshForm)
                    {
                        ((IRefreshForm)form).RefreshForm();
                        // The loop stops after the first MDI child that implements IRefreshForm,
                        // in MdiChildren order, so other such forms are not refreshed.
                        break;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Open Scrip Map Form
        /// </summary>
        /// <param name="searchString">string searchString</param>
        /// <returns>String Type</returns>
        public string OpenScripMapForm(String searchString)
        {
            return string.Empty;
        }

        /// <summary>
        /// Refresh ClientDashboard.
        /// </summary>
        /// <param name="reportName">string reportName</param>
        /// <param name="returnRow">object returnRow</param>
        public void RefreshClientDashboard(string reportName, object returnRow)
        {
            // When the dashboard is not open or has been disposed, the update is dropped.
            if (_ClientDashboard != null && !_ClientDashboard.IsDisposed)
            {
                _ClientDashboard.RefreshForm(reportName, returnRow);
            }
        }
    }
}
