/*
 * Turns incoming alert and broadcast text into user feedback and updates parts of the main window.
 * prefUtilServilanceAlert and ServilanceAlertPopupNotification look for marker substrings, strip
 * or rewrite them, and then beep, flash, pop up or show a taskbar notice as the
 * PreferencesController flags allow. ShowPopUp hands the text to the DelPopUpMsg delegate
 * asynchronously, and DisplayPopUpBox parses alert, research basket and research call text. For a
 * research call, DisplayPopUpBox looks up the scrip token, fills the shared
 * ConfigurationService.arrResearchCall list and opens the matching order entry form. The remaining
 * methods log scrip alerts to the alert report cache, set net value panels in the status bar,
 * refresh MDI children after report downloads and refresh the client dashboard.
 */
namespace EltaDor.UI.Controllers
{
    using System;
    using System.Collections.Concurrent;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.UI.Forms;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Orders;
    using EltaDor.UI.Forms.View;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using EltaDor.Utility.Enums;

    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Tools;

    partial class MainFormController : IMainController
    {
        #region Surveillance alert and Security Alert popup notification

        /// <summary>
        /// Prefs the util servilance alert.
        /// </summary>
        /// <param name="message">The message.</param>
        private void prefUtilServilanceAlert(String message)
        {

            // Every run of three question marks becomes an apostrophe before any marker is tested,
            // so both the marker checks and the displayed text see the converted string.
            message = message.Replace("???", "'");

            // The branches are tested in order and only the first match runs, so a message
            // carrying two markers is handled by the earlier one.
            if (message.Contains("Intraday Calls$[#]") || message.Contains("Intraday Calls$[-]"))
            {
                // Both intraday markers are removed entirely, so the text passed to flash, popup
                // and taskbar no longer carries its category prefix.
                message = message.Replace("Intraday Calls$[#]", string.Empty);
                message = message.Replace("Intraday Calls$[-]", string.Empty);

                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                // Research calls are kept out of the plain flash here because the research call
                // block below flashes a reformatted version of the same message instead.
                if (PreferencesController.OnSurveiilanceAlertFlashMessage && (!message.Contains("Research Calls")))
                {
                    this.FlashOrderTradeMSG(message);
                }

                if (message.Contains("Research Calls"))
                {
                    // With research calls disabled the method returns before ShowPopUp and the
                    // taskbar notice, so a disabled research call produces at most the beep.
                    if (!PreferencesController.IsDisableResearchCall)
                    {
                        try
                        {
                            // The flash text is rebuilt from a copy of the message, so the
                            // original message, with its labels still in place, is what reaches
                            // ShowPopUp further down.
                            string str = message;
                            // The part after the first "] :" is the call body, and whatever
                            // follows its first underscore is split off. Element 0 of the space
                            // split is the text before the first field, empty when the body starts
                            // with a space, which is why the fields are read from index 1.
                            string str1 = str.Split(new string[] { "] :" }, StringSplitOptions.RemoveEmptyEntries)[1];
                            string str2 = str1.Split(new char[] { '_' })[1];
                            str1 = str1.Split(new char[] { '_' })[0];
                            string[] splitArr = str1.Split(new char[] { ' ' });

                            string buysell = string.Empty;
                            buysell = splitArr[1];
                            buysell.Replace("BuySellInd:", "");

                            string exc = splitArr[2];
                            exc = exc.Replace("Exchange:", "");
                            string symbol = splitArr[3];
                            symbol = symbol.Replace("Scrip:", "");

                            // A dash in the scrip marks a derivative contract, so NSE and BSE are
                            // moved to their FO exchange names. This mirrors the same rule in
                            // DisplayPopUpBox.
                            if (exc.Equals("NSE") && symbol.Contains("-"))
                            {
                                exc = "FONSE";
                            }

                            if (exc.Equals("BSE") && symbol.Contains("-"))
                            {
                                exc = "FOBSE";
                            }

                            string Qty = splitArr[4];
                            Qty.Replace("Quantity:", "");
                            string EntryPrice = splitArr[5];
                            EntryPrice = EntryPrice.Replace("Price:", "");
                            string CoverTargetPrice = splitArr[6];
                            CoverTargetPrice = CoverTargetPrice.Replace("CoverTargetPrice:", "");
                            string CoverTriggerPrice = splitArr[7];
                            CoverTriggerPrice = CoverTriggerPrice.Replace("CoverTriggerPrice:", "");
                            string Validity = splitArr[8];
                            Validity = Validity.Replace("Validity:", "");

                            str = str.Replace("BuySellInd:", "");
                            str = str.Replace("Exchange:", "");
                            str = str.Replace("Scrip:", "");

                            // A label is removed from the flashed text only when its value is
                            // empty, so a field with no value does not show a bare label. Labels
                            // that carry values stay visible.
                            if (string.IsNullOrEmpty(Validity))
                            {
                                str = str.Replace("Validity:", "");
                            }

                            if (string.IsNullOrEmpty(CoverTriggerPrice))
                            {
                                str = str.Replace("CoverTriggerPrice:", "");
                            }

                            if (string.IsNullOrEmpty(CoverTargetPrice))
                            {
                                str = str.Replace("CoverTargetPrice:", "");
                            }

                            if (string.IsNullOrEmpty(EntryPrice))
                            {
                                str = str.Replace("Price:", "");
                            }

                            // Underscores are dropped in the flashed text, whereas DisplayPopUpBox
                            // turns them into dashes.
                            this.FlashOrderTradeMSG(str.Replace("_", ""));
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Returning here skips the generic popup and taskbar steps that every
                        // other intraday message reaches.
                        return;
                    }
                }

                // For intraday calls the popup is shown regardless of
                // OnSurveiilanceAlertMessageBox, unlike the plain alert branches below.
                this.ShowPopUp(message);

                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                {
                    this.ShowNotifyIcon("Intraday Calls", message);
                }
            }
            else if (message.Contains("Alert Messages$[#]"))
            {
                // "Alert Messages$[#]" is tested before "Alert Messages$" because the second is a
                // prefix of the first. In this branch the popup is not gated by the message box
                // preference.
                message = message.Replace("Alert Messages$[#]", "Alert Messages:");

                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnSurveiilanceAlertFlashMessage)
                {
                    this.FlashOrderTradeMSG(message);
                }

                this.ShowPopUp(message);

                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                {
                    this.ShowNotifyIcon("Alert Messages", message);
                }
            }
            else if (message.Contains("Alert Messages$"))
            {
                if (message.Contains("Alert Messages$"))
                {
                    // This inner test always holds, because the enclosing branch was entered only
                    // on the same substring.
                    message = message.Replace("Alert Messages$", "Alert Messages:");
                }

                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnSurveiilanceAlertFlashMessage)
                {
                    this.FlashOrderTradeMSG(message);
                }

                if (PreferencesController.OnSurveiilanceAlertMessageBox)
                {
                    this.ShowPopUp(message);
                }

                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                {
                    this.ShowNotifyIcon("Alert Messages", message);
                }
            }
            else if (message.Contains("Default Frontend Alert Message:"))
            {
                // Default frontend alerts are only flashed, and only when IsDefaultSecurityAlert
                // is set. They never raise a popup, beep or taskbar notice.
                message = message.Replace("Default Frontend Alert Message:", "Alert Message:");

                if (PreferencesController.IsDefaultSecurityAlert)
                {
                    this.FlashOrderTradeMSG(message);
                }
            }
            else if (message.Contains("Security Alert Message:") || message.Contains("Security Alert:"))
            {
                // Both security alert labels are normalised to "Alert Message:", so that
                // DisplayPopUpBox, if it is the target of DelPopUpMsg, can match them by that
                // label.
                message = message.Replace("Security Alert Message:", "Alert Message:")
                    .Replace("Security Alert:", "Alert Message:");

                // The popup receives the text with exchange prefixes intact, and only the flashed
                // copy has them stripped.
                this.ShowPopUp(message);
                // An exchange name followed by "!" just after an opening parenthesis is collapsed,
                // for example "(NSE!ABC)" becomes "(ABC)" in the flash bar.
                string changeMessage = message.Replace("(NSE!", "(").Replace("(BSE!", "(")
                    .Replace("(MCX!", "(").Replace("(NCDEX!", "(").Replace("(CDNSE!", "(")
                    .Replace("(CDBSE!", "(").Replace("(MCXSX!", "(");

                this.FlashOrderTradeMSG(changeMessage);
            }
            else if (message.Contains("Scrip Alert$"))
            {
                string alertMessage = string.Empty;
                if (message.Contains("Scrip Alert$"))
                {
                    // Only colon-separated fields 3 to 5 are kept and rejoined with colons. A
                    // message with fewer than six such fields throws here, and this method does
                    // not catch that.
                    message = message.Split(':')[3] + ":" + message.Split(':')[4] + ":" + message.Split(':')[5];
                }

                message = "Scrip Alert : " + message;
                // alertMessage holds the "Scrip Alert : " text that is written to the alert log
                // after the UI steps.
                alertMessage = message;

                if (PreferencesController.OnSurveiilanceAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnSurveiilanceAlertFlashMessage)
                {
                    this.FlashOrderTradeMSG(message);
                }

                if (PreferencesController.OnSurveiilanceAlertMessageBox)
                {
                    this.ShowPopUp(message);
                }

                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                {
                    this.ShowNotifyIcon("Scrip Alert", message);
                }

                // Server-side scrip alerts are the only branch here that also persists the message
                // through InsertAlertMessage.
                this.InsertAlertMessage(alertMessage, "Serverside Scrip", "UserDefined on Serverside");
            }
            else if (message.Contains("Server Messages$"))
            {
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
                    this.FlashOrderTradeMSG(message);
                }

                if (PreferencesController.ServerMessageMessageBox)
                {
                    // Server and market messages use DisplayPopUpMessageBoxAutoClose rather than
                    // ShowPopUp. They are also governed by their own preference flags instead of
                    // the surveillance ones.
                    this.DisplayPopUpMessageBoxAutoClose(message);
                }

                if (PreferencesController.ServerMessageNotificationOnTaskbar)
                {
                    this.ShowNotifyIcon("Server Messages", message);
                }
            }
            else if (message.Contains("Market Messages$"))
            {
                if (PreferencesController.OnMarketStatuseAlertEventBeep)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (PreferencesController.OnMarketStatuseAlertFlashMessage)
                {
                    // Market messages are passed on unchanged, with their "Market Messages$"
                    // marker still in the text.
                    this.FlashOrderTradeMSG(message);
                }

                if (PreferencesController.OnMarketStatuseAlertMessageBox)
                {
                    this.DisplayPopUpMessageBoxAutoClose(message);
                }

                if (PreferencesController.OnMarketStatuseAlertNotificationOnTaskbar)
                {
                    this.ShowNotifyIcon("Market Messages", message);
                }
            }
            else
            {
                // Any message that matched none of the markers is treated as an intraday call.
                // Only a plain "Intraday Calls$" marker is removed from it.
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
                    this.FlashOrderTradeMSG(message);
                }

                if (PreferencesController.OnSurveiilanceAlertMessageBox)
                {
                    this.ShowPopUp(message);
                }

                if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                {
                    this.ShowNotifyIcon("Intraday Calls", message);
                }
            }
        }

        /// <summary>
        /// Builds one ALERTLOG row from a scrip alert message and inserts it into the report cache.
        /// Any failure while parsing or inserting is swallowed, so nothing is logged in that case.
        /// </summary>
        private void InsertAlertMessage(string message, string AlertType, string AlertSubType)
        {
            try
            {
                string exchange = string.Empty;
                string scrip = string.Empty;
                string str = message;
                // One pass collapses each pair of spaces, then the remaining spaces become commas.
                // Index 7 counts every element, empty ones included, so the spacing of the message
                // decides which token is read as the scrip.
                str = str.Replace("  ", " ");
                str = str.Replace(" ", ",");
                string[] strArr = str.Split(new char[] { ',' });
                str = strArr[7].ToString();
                // When the token carries a "!" separator, the scrip is the part after the first
                // "!", for example "X!ABC" yields "ABC". Otherwise the whole token is used.
                if (str.Contains("!"))
                {
                    scrip = str.Split(new char[] { '!' })[1];
                }
                else
                {
                    scrip = str;
                }

                // Substring tests overlap, so order matters. "14.1!" also contains "4.1!" and is
                // excluded explicitly, and "17.1!" is tested before "7.1!". A message matching
                // none of them leaves exchange empty.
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

                // The always-false filter "1=2" returns a table with the ALERTLOG columns but no
                // rows. That table is needed only for NewRow to build a row with the right schema.
                var tbl = EltaDorApplication.ReportDataCache.GetFilteredDataTable(ReportsType.ALERTLOG, "1=2");
                DataRow row = tbl.NewRow();
                row["AlertLogId"] = "1";
                row["Exchange"] = exchange;
                row["Scrip"] = scrip;
                row["AlertType"] = AlertType;
                row["AlertSubType"] = AlertSubType;
                row["Code"] = "";
                row["Symbol"] = scrip;
                row["Series"] = "";
                row["ExpiryDate"] = "";
                row["StrikePrice"] = "";
                row["OptionType"] = "";
                // Time and date are stored as formatted strings of the local clock, for example
                // "14:05:09" and "2020-01-31" style values.
                row["AlertTime"] = DateTime.Now.ToString("HH:mm:ss");
                row["AlertCondition"] = "";
                row["AlertName"] = "Server Scrip Alert";
                row["Message"] = message;
                row["AlertDate"] = DateTime.Now.ToString("yyyy-MM-dd");

                if (row != null)
                {
                    EltaDorApplication.ReportDataCache.InsertUpdateRow(
                             ReportsType.ALERTLOG, row, UpdateType.INSERT);
                    // The flag is raised only after the insert call returns, so a failed insert
                    // does not signal an alert log refresh.
                    ConfigurationService.isRefreshAlertLog = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This is a popup-only counterpart of prefUtilServilanceAlert. It applies the same marker
        /// tests and rewrites, but never beeps or flashes, and it swallows any exception.
        /// </summary>
        private void ServilanceAlertPopupNotification(String message)
        {
            try
            {
                message = message.Replace("???", "'");

                // Only the "[#]" variant is tested here, and its popup is unconditional. Plain
                // intraday text falls to the final branch, where the popup depends on
                // OnSurveiilanceAlertMessageBox.
                if (message.Contains("Intraday Calls$[#]"))
                {
                    message = message.Replace("Intraday Calls$[#]", string.Empty);
                    this.ShowPopUp(message);
                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    {
                        this.ShowNotifyIcon("Intraday Calls", message);
                    }
                }
                else if (message.Contains("Alert Messages$[#]"))
                {
                    message = message.Replace("Alert Messages$[#]", "Alert Messages:");
                    this.ShowPopUp(message);
                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    {
                        this.ShowNotifyIcon("Alert Messages", message);
                    }
                }
                else if (message.Contains("Alert Messages$"))
                {
                    if (message.Contains("Alert Messages$"))
                    {
                        message = message.Replace("Alert Messages$", "Alert Messages:");
                    }

                    if (PreferencesController.OnSurveiilanceAlertMessageBox)
                    {
                        this.ShowPopUp(message);
                    }

                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    {
                        this.ShowNotifyIcon("Alert Messages", message);
                    }
                }
                else
                {
                    if (message.Contains("Intraday Calls$"))
                    {
                        message = message.Replace("Intraday Calls$", string.Empty);
                    }

                    if (PreferencesController.OnSurveiilanceAlertMessageBox)
                    {
                        this.ShowPopUp(message);
                    }

                    if (PreferencesController.OnSurveiilanceAlertNotificationOnTaskbar)
                    {
                        this.ShowNotifyIcon("Intraday Calls", message);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// BeginInvoke on the delegate returns at once without waiting, and its result is never
        /// collected, so the caller is not blocked while the message is shown.
        /// </summary>
        private void ShowPopUp(string message)
        {
            DelPopUpMsg.BeginInvoke(message, null, null);
        }

        /// <summary>
        /// Displays the popup message box for alerts and research calls.
        /// </summary>
        /// <param name="sMessage">The message.</param>
        private void DisplayPopUpBox(string sMessage)
        {
            // The M2M test must come first because "M2M Alert Message:" also contains "Alert
            // Message:".
            if (sMessage.Contains("M2M Alert Message:"))
            {
                if (PreferencesController.IsMTMPopupMessage)
                {
                    CommonUtility.ShowMessage(sMessage, "M2M Alert Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (sMessage.Contains("Alert Message: "))
            {
                if (sMessage.Contains(" for "))
                {
                    // The scrip key is the text after " for " and before "(", trimmed and with "-"
                    // turned into "!". For example " for ABC-EQ (x)" gives "ABC!EQ". The box is
                    // shown only if that key exists in AlertServices.AlertCache.
                    ConcurrentDictionary<string, ConcurrentDictionary<string, string>> alertsCache = AlertServices.AlertCache;
                    string scripSymbol = sMessage.Split(':')[1];
                    string scrip = scripSymbol.Split(new string[] { " for " }, StringSplitOptions.RemoveEmptyEntries)[1];
                    if (alertsCache.ContainsKey(scrip.Split('(')[0].Replace("-", "!").Trim()))
                    {
                        // Only the text after "Message:" is shown, with 5000 passed as the last
                        // MessageBoxEx argument.
                        MessageBoxEx.Show(sMessage.Split(new string[] { "Message:" }, StringSplitOptions.RemoveEmptyEntries)[1], " EltaDor", MessageBoxButtons.OK, 5000);
                    }
                }
            }
            else if (sMessage.Contains("Research Basket Call "))
            {
                // The basket text after "] : " is asked about with No as the default button, so
                // pressing Enter declines.
                string basketMessage = sMessage.Split(new string[] { "] : " }, StringSplitOptions.RemoveEmptyEntries)[1];
                string popMessage = basketMessage;
                basketMessage = basketMessage + ", Do You want to open Research Basket . . . ?";
                DialogResult res = CommonUtility.ShowMessage(basketMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    // The text between the last "(" and the final character is taken and its part
                    // after ":" names the basket. For example "... (Basket:ABC)" gives
                    // "Basket:ABC" and then "ABC".
                    popMessage = popMessage.Substring(popMessage.LastIndexOf('(') + 1, (popMessage.Length - (popMessage.LastIndexOf('(') + 1)) - 1).Trim();
                    this.OpenResearchBasketRpt(popMessage.Split(':')[1].ToString());
                }
            }
            else if (sMessage.Contains("Research Call"))
            {
                if (PreferencesController.IsDisableResearchCall)
                {
                    return;
                }

                // The shared list is cleared before parsing, so an early return below leaves it
                // empty rather than holding a previous call.
                ConfigurationService.arrResearchCall.Clear();
                string researchCall = sMessage.Split(new string[] { "] :" }, StringSplitOptions.RemoveEmptyEntries)[1];
                string callFlag = researchCall.Split('_')[1];
                researchCall = researchCall.Split('_')[0];
                string[] strarr = researchCall.Split(' ');

                string itoken = string.Empty;

                string buysell = strarr[1].Replace("BuySellInd:", "");
                string exc = strarr[2].Replace("Exchange:", "");
                string symbol = strarr[3].Replace("Scrip:", "");

                if (exc.Equals("NSE") && symbol.Contains("-"))
                {
                    exc = "FONSE";
                }

                if (exc.Equals("BSE") && symbol.Contains("-"))
                {
                    exc = "FOBSE";
                }

                // The exchange name is joined directly into the table name below, and only names
                // made purely of letters and digits are queried on that path.
                bool isValidExchange = exc.All(char.IsLetterOrDigit);

                if (!exc.Equals("NSE") && !exc.Equals("BSE"))
                {
                    // Derivative scrips have the dash before their F, O or S segment changed to
                    // "~" so they match the form used in the scrip master.
                    symbol = symbol.Replace("-F:", "~F:").Replace("-O:", "~O:").Replace("-S:", "~S:");
                    try
                    {
                        if (isValidExchange)
                        {
                            using (SecuritiesDAL securitiesDal = new SecuritiesDAL())
                            {
                                // The result has the form "Token-ShortName". Any lookup failure is
                                // swallowed and leaves itoken empty, which leads to the "not
                                // found" message.
                                itoken = securitiesDal.GetIndexToken("Select Concat(cast(`Token` as char (50) charset utf8), '-', ShortName) As Token from " + exc + "ScripMaster Where Scrip = '" + EscapeSqlValue(symbol) + "'");
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    string newsymbol = string.Empty;
                    if (exc.Equals("NSE"))
                    {
                        // For NSE the last two characters are cut off before the ShortName lookup,
                        // for example "ABCXY" becomes "ABC". BSE symbols are used unchanged.
                        newsymbol = symbol.Substring(0, symbol.Length - 2);
                    }

                    if (exc.Equals("BSE"))
                    {
                        newsymbol = symbol;
                    }

                    try
                    {
                        using (SecuritiesDAL securitiesDal = new SecuritiesDAL())
                        {
                            // The NSE and BSE lookup adds the series, giving
                            // "Token-ShortName-Series". That third part is what the extra list
                            // entry at the end reads.
                            itoken = securitiesDal.GetIndexToken("Select Concat(cast(`Token` as char (50) charset utf8), '-', ShortName, '-', Series) As Token from " + exc + "ScripMaster Where ShortName = '" + EscapeSqlValue(newsymbol) + "'");
                        }
                    }
                    catch
                    {
                    }
                }

                // An empty token stops the flow before anything is added to arrResearchCall, so
                // the list stays empty.
                if (string.IsNullOrEmpty(itoken))
                {
                    CommonUtility.ShowMessage("Scrip details not found for the research call.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string Qty = strarr[4].Replace("Quantity:", "");
                string EntryPrice = strarr[5].Replace("Price:", "");
                string CoverTargetPrice = strarr[6].Replace("CoverTargetPrice:", "");
                string CoverTriggerPrice = strarr[7].Replace("CoverTriggerPrice:", "");
                string Validity = strarr[8].Replace("Validity:", "");

                // The order of these Add calls fixes each value's position in the shared list. The
                // order is buy/sell, exchange, symbol, entry price, trigger, target, validity,
                // token, short name, quantity, and then the series for NSE and BSE only.
                ConfigurationService.arrResearchCall.Add(buysell);
                ConfigurationService.arrResearchCall.Add(exc);
                ConfigurationService.arrResearchCall.Add(symbol);
                ConfigurationService.arrResearchCall.Add(EntryPrice);
                ConfigurationService.arrResearchCall.Add(CoverTriggerPrice);
                ConfigurationService.arrResearchCall.Add(CoverTargetPrice);
                ConfigurationService.arrResearchCall.Add(Validity);
                ConfigurationService.arrResearchCall.Add(itoken.Split('-')[0].ToString().Trim());
                ConfigurationService.arrResearchCall.Add(itoken.Split('-')[1].ToString().Trim());
                ConfigurationService.arrResearchCall.Add(Qty);
                if (exc.Equals("NSE") || exc.Equals("BSE"))
                {
                    ConfigurationService.arrResearchCall.Add(itoken.Split('-')[2].ToString().Trim());
                }

                sMessage = sMessage.Replace("BuySellInd:", "");
                sMessage = sMessage.Replace("Exchange:", "");
                sMessage = sMessage.Replace("Scrip:", "");
                if (string.IsNullOrEmpty(Validity))
                {
                    sMessage = sMessage.Replace("Validity:", "");
                }

                if (string.IsNullOrEmpty(CoverTriggerPrice))
                {
                    sMessage = sMessage.Replace("CoverTriggerPrice:", "");
                }

                if (string.IsNullOrEmpty(CoverTargetPrice))
                {
                    sMessage = sMessage.Replace("CoverTargetPrice:", "");
                }

                if (string.IsNullOrEmpty(EntryPrice))
                {
                    sMessage = sMessage.Replace("Price:", "");
                }

                // Underscores become dashes and a question is appended. No is the default button,
                // so dismissing the box with Enter opens nothing.
                sMessage = sMessage.Replace("_", "-");
                sMessage = sMessage + "\n\nWant to Open OrderEntry as per above suggestion...?";

                DialogResult res = CommonUtility.ShowMessage(sMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    // A positive cover target or trigger price sends the call to the multi-leg
                    // order form instead of a single order entry. This decision is made before the
                    // buy or sell side is resolved.
                    if ((!string.IsNullOrEmpty(CoverTargetPrice) && Convert.ToDecimal(CoverTargetPrice) > 0) || (!string.IsNullOrEmpty(CoverTriggerPrice) && Convert.ToDecimal(CoverTriggerPrice) > 0))
                    {
                        this.OpenMultiLegOrderFormBroadcastMsg();
                        return;
                    }

                    // An empty side or exactly "BUY" means Buy, and any other value means Sell.
                    BuyOrSellType buyOrSell = (string.IsNullOrEmpty(buysell) || buysell.Equals("BUY")) ? BuyOrSellType.Buy : BuyOrSellType.Sell;

                    // The exchange picks the order entry command. NSE, BSE and OFSNSE use equity
                    // entry; the FO, currency and MCXSX exchanges use derivative entry; everything
                    // else, MCX and NCDEX included, uses commodity entry.
                    if (exc.Equals("NSE") || exc.Equals("BSE") || exc.Equals("OFSNSE"))
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.BROADCASTMSG, Commands.EquityOrderEntry, buyOrSell, null));
                    }
                    else if (exc.Equals("FONSE") || exc.Equals("FOBSE") || exc.Equals("CDNSE") || exc.Equals("CDBSE") || exc.Equals("MCXSX"))
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.BROADCASTMSG, Commands.DerivativeOrderEntry, buyOrSell, null));
                    }
                    else
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.BROADCASTMSG, Commands.CommodityOrderEntry, buyOrSell, null));
                    }
                }
            }
            else
            {
                // Text matching none of the known labels is shown as a plain OK message box.
                CommonUtility.ShowMessage(sMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // A null value is returned as null. Otherwise each backslash is doubled first and then
            // each single quote is doubled, for example O'Neil becomes O''Neil.
            if (value == null)
            {
                return value;
            }

            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public void OpenMultiLegOrderFormBroadcastMsg()
        {
            try
            {
                // When called off the UI thread, the method re-enters itself synchronously on the
                // main form's thread, so all form work below runs on the UI thread.
                if (_mainForm.InvokeRequired)
                {
                    dreloadMenusAfterDownload del = new dreloadMenusAfterDownload(this.OpenMultiLegOrderFormBroadcastMsg);
                    _mainForm.Invoke(del, null);
                }
                else
                {
                    // A live previous instance is closed, disposed and dropped so that only one
                    // broadcast-opened form exists. A non-null but already disposed instance is
                    // simply replaced.
                    if (_multiLegOrderEntry != null)
                    {
                        if (!_multiLegOrderEntry.IsDisposed)
                        {
                            _multiLegOrderEntry.Close();
                            _multiLegOrderEntry.Dispose();
                            _multiLegOrderEntry = null;
                        }
                    }

                    // The form is created with the broadcast-message argument and shown as an MDI
                    // child of the main form.
                    _multiLegOrderEntry = new MultiLegOrderEntry("OPENFROMBROADCASTMSG");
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
        /// Sets the status bar nv.
        /// </summary>
        public void setStatusBarNV(System.Data.DataTable dt)
        {
            // Off the UI thread, the update is queued with BeginInvoke and the caller returns
            // without waiting.
            if (_mainForm.statusBarAdv1.InvokeRequired)
            {
                DisplayNPValue del = new DisplayNPValue(this.setStatusBarNV);
                _mainForm.statusBarAdv1.BeginInvoke(del, new object[] { dt });
            }
            else
            {
                try
                {
                    string NVvalue = string.Empty;

                    // Each exchange in the dealer's list is matched against the first row whose
                    // Exchange column equals it. Exchanges with no row, or with no case in the
                    // switch, leave their panel unchanged.
                    foreach (string eachExchange in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        NVvalue = string.Empty;
                        if (dt != null && dt.Select("Exchange='" + eachExchange + "'").Length > 0)
                        {
                            NVvalue = dt.Select("Exchange='" + eachExchange + "'")[0]["NetValue"].ToString();

                            // An empty NetValue shows as "0.00". Otherwise it is parsed as a
                            // double and formatted to two places, for example "1234.5" becomes
                            // "1234.50". A value that cannot be parsed throws and is swallowed,
                            // ending the loop.
                            if (string.IsNullOrEmpty(NVvalue))
                            {
                                NVvalue = "0.00";
                            }
                            else
                            {
                                NVvalue = Convert.ToDouble(NVvalue).ToString("0.00");
                            }

                            switch (eachExchange)
                            {
                                case "BSE":
                                    _mainForm.sbAdvPnlBSE_NV.Text = "BSE NV:" + NVvalue;
                                    _mainForm.sbAdvPnlBSE_NV.ToolTip = "BSE Net Value: " + NVvalue;
                                    break;
                                case "FONSE":
                                    _mainForm.sbAdvPnlFONSE_NV.Text = "NSEFO NV:" + NVvalue;
                                    _mainForm.sbAdvPnlFONSE_NV.ToolTip = "NSEFO Net Value: " + NVvalue;
                                    break;
                                case "MCX":
                                    _mainForm.sbAdvPnlMCX_NV.Text = "MCX NV:" + NVvalue;
                                    _mainForm.sbAdvPnlMCX_NV.ToolTip = "MCX Net Value: " + NVvalue;
                                    break;
                                case "MCXSX":
                                    _mainForm.sbAdvPnlMCXSX_NV.Text = "MCXSX NV:" + NVvalue;
                                    _mainForm.sbAdvPnlMCXSX_NV.ToolTip = "MCXSX Net Value: " + NVvalue;
                                    break;
                                case "NCDEX":
                                    _mainForm.sbAdvPnlNCDEX_NV.Text = "NCDEX NV:" + NVvalue;
                                    _mainForm.sbAdvPnlNCDEX_NV.ToolTip = "NCDEX Net Value: " + NVvalue;
                                    break;
                                case "NSE":
                                    _mainForm.sbAdvPnlNSE_NV.Text = "NSE NV:" + NVvalue;
                                    _mainForm.sbAdvPnlNSE_NV.ToolTip = "NSE Net Value: " + NVvalue;
                                    break;
                                case "FOBSE":
                                    _mainForm.sbAdvPnlFOBSE_NV.Text = "FOBSE NV:" + NVvalue;
                                    _mainForm.sbAdvPnlFOBSE_NV.ToolTip = "FOBSE Net Value: " + NVvalue;
                                    break;
                                case "CDNSE":
                                    _mainForm.sbAdvPnlCDNSE_NV.Text = "CDNSE NV:" + NVvalue;
                                    _mainForm.sbAdvPnlCDNSE_NV.ToolTip = "CDNSE Net Value: " + NVvalue;
                                    break;
                                case "CDBSE":
                                    _mainForm.sbAdvPnlCDBSE_NV.Text = "CDBSE NV:" + NVvalue;
                                    _mainForm.sbAdvPnlCDBSE_NV.ToolTip = "CDBSE Net Value: " + NVvalue;
                                    break;
                                default:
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

        /// <summary>
        /// Download_s the across thread.
        /// </summary>
        private void Download_AcrossThread()
        {
            // The download object is given this controller's ExchangeList and does the fetching
            // itself.
            _downLoadFile.DownLoadFtpFile(this.ExchangeList);
        }

        /// <summary>
        /// Reportses the download completed.
        /// </summary>
        /// <param name="reportName">Name of the report.</param>
        public void ReportsDownloadCompleted(string reportName)
        {
            // The report name is matched case-insensitively against the bhav copy and trade log
            // history names. Other reports trigger no refresh.
            if (reportName.ToUpper().Equals(EltaDor.Utility.Enums.ReportsType.BhavCopyReport.ToUpper()) ||
                reportName.ToUpper().Equals(EltaDor.Utility.Enums.ReportsType.TradeLogHistory.ToUpper()))
            {
                foreach (Form child in _mainForm.MdiChildren)
                {
                    if (child is IRefreshForm)
                    {
                        ((IRefreshForm)child).RefreshForm();
                        // Only the first MDI child that implements IRefreshForm is refreshed, and
                        // any later ones are left as they are.
                        break;
                    }
                }
            }
        }

        #endregion Surveillance alert and Security Alert popup notification

        /// <summary>
        /// Opens the Scrip map form.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        /// <returns>Unmapped scrip value</returns>
        public string OpenScripMapForm(string searchString)
        {
            return string.Empty;
        }

        public void RefreshClientDashboard(string reportName, object returnRow)
        {
            // The dashboard is refreshed only while it exists and is not disposed. Otherwise the
            // call does nothing.
            if (_ClientDashboard != null)
            {
                if (!_ClientDashboard.IsDisposed)
                {
                    _ClientDashboard.RefreshForm(reportName, returnRow);
                }
            }
        }
    }
}
