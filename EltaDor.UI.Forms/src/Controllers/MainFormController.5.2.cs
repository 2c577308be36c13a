/*
 * Opens modal lookup dialogs for clients, client groups and participants, routes broadcast packets
 * into message-log tables and the main form's message windows, opens or refocuses report windows,
 * and shows or hides the margin ticker on the toolbar. The static _mainForm is the owner or MDI
 * parent of every window opened here, and ObjMsgLog inserts are wrapped in the static
 * _MessageLoglock. The packet overload of SetBroadcastMessage classifies by MessageCategory,
 * writes the log row, builds the display text and passes it to the string overload. That overload
 * writes and clears any pending sMsgSystem text, then hands the text to displayBroadCastMessages.
 * The margin ticker methods re-post themselves through BeginInvoke when called off the UI thread,
 * and most methods end in an empty catch, so failures stop the work without reaching the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using Syncfusion.Tools.Windows;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// This class represents MainFormController.
    /// </summary>
    partial class MainFormController : IMainController
    {
        /// <summary>
        /// Represents NetPositionIntegratedForm.
        /// </summary>
        NetPositionIntegratedForm _netPositionIntegratedForm;

        /// <summary>
        /// Represents DPHoldingReport.
        /// </summary>
        DPHoldingReport _AssetReport = null;

        /// <summary>
        /// Replaced with a fresh, empty DataSet at the start of each call to the two-argument
        /// lookup methods.
        /// </summary>
        DataSet _dsForSingleClientDetail;

        /// <summary>
        /// Represents MainForm.
        /// </summary>
        public static MainForm _mainForm;

        /// <summary>
        /// Represents MapClients.
        /// </summary>
        MapClients _clientMap;

        /// <summary>
        /// Represents MesssageLogDAL.
        /// </summary>
        MesssageLogDAL ObjMsgLog;

        /// <summary>
        /// Conditional test variable (string)
        /// Records broadcast message, if started by "Intraday Calls" category.
        /// </summary>
        string sMsgSystem = string.Empty;

        /// <summary>
        /// Static, so a single lock object is shared by every controller instance; it wraps the
        /// message-log inserts and the clearing of sMsgSystem.
        /// </summary>
        internal static object _MessageLoglock = new Object();

        /// <summary>
        /// This method is used to open the Client Map Form.
        /// </summary>
        /// <param name="searchString">This is of string type.</param>
        /// <returns>This returns string object.</returns>
        public string OpenClientMapForm(string searchString)
        {
            // A new DAL object is created per call and disposed in the finally block straight
            // after the presence check, so it is released before the modal dialog opens, even when
            // the check throws.
            MapClientDAL mapClient = new MapClientDAL();

            bool isPresent;
            // No catch here: an exception from the check reaches the caller after disposal.
            try { isPresent = mapClient.IsClientIdPresent(searchString); }
            finally { mapClient.Dispose(); }
            // A code that already exists is returned unchanged and no dialog is shown.
            if (isPresent)
            {
                return searchString;
            }
            else
            {
                // Unknown text is not passed on: the dialog receives an empty search string, and
                // cancelling it returns that empty string.
                searchString = string.Empty;
            }

            _clientMap = new MapClients(EltaDor.Utility.Enums.MapClient.Trader, searchString);

            _clientMap.TopLevel = true;
            // ShowDialog blocks until the dialog closes, with the main form as owner; only OK
            // replaces the result. Example: "ABC" is not found and the user cancels, so the result
            // is "".
            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
            }

            return searchString;
        }

        /// <summary>
        /// This method is used to open the Client Map Form.
        /// </summary>
        /// <param name="searchString">This is of string type.</param>
        /// <param name="proCient">This is passed to get the pro client list.</param>
        /// <returns>This returns string object.</returns>
        public string OpenClientMapForm(string searchString, string proClient)
        {
            _dsForSingleClientDetail = new DataSet();
            MapClientDAL mapClient = new MapClientDAL();

            // A search string that is exactly one apostrophe becomes a double quote, and that
            // replaced value is what gets checked and possibly returned.
            if (searchString.Equals("'"))
            {
                searchString = "\"";
            }

            bool isPresent;
            try { isPresent = mapClient.IsClientIdPresent(searchString); }
            finally { mapClient.Dispose(); }
            if (isPresent)
            {
                return searchString;
            }

            // When the dealer's own client code equals the broker client ID and proClient is "PRO"
            // in any letter case, the dealer's code is returned without a dialog. A null proClient
            // throws here, and the exception reaches the caller.
            if (EltaDorApplication.DealerInfo.ClientCode == EltaDorApplication.DealerInfo.BrokerClientID)
            {
                if (proClient.ToUpper() == "PRO")
                {
                    return EltaDorApplication.DealerInfo.ClientCode;
                }
            }

            // Unlike the one-argument overload, the unmatched search text is passed to the dialog
            // as typed, together with proClient.
            _clientMap = new MapClients(EltaDor.Utility.Enums.MapClient.Trader, searchString, proClient);

            _clientMap.TopLevel = true;

            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
            }
            else
            {
                // A cancelled or closed dialog gives an empty result rather than the original
                // text.
                searchString = "";
            }

            return searchString;
        }

        /// <summary>
        /// This method is used to open the Client Group Map Form.
        /// </summary>
        /// <param name="searchString">This is of string type.</param>
        /// <param name="proCient">This is passed to get the pro client list.</param>
        /// <returns>This returns string object.</returns>
        public string OpenClientGroupMapForm(string searchString, string proClient)
        {

            _dsForSingleClientDetail = new DataSet();
            MapClientDAL mapClient = new MapClientDAL();

            if (searchString.Equals("'"))
            {
                searchString = "\"";
            }

            bool isPresent;
            // Group presence is checked instead of client presence, and there is no PRO shortcut.
            // The dialog below still opens in Trader mode.
            try { isPresent = mapClient.IsClientGroupPresent(searchString); }
            finally { mapClient.Dispose(); }
            if (isPresent)
            {
                return searchString;
            }

            _clientMap = new MapClients(EltaDor.Utility.Enums.MapClient.Trader, searchString, proClient);

            _clientMap.TopLevel = true;

            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
            }
            else
            {
                searchString = "";
            }

            return searchString;
        }

        /// <summary>
        /// This method is used to open the Participant Map Form.
        /// </summary>
        /// <param name="exchange">This is of string type.</param>
        /// <param name="searchString">This is of string type.</param>
        /// <param name="proCient">This is passed to get the pro client list.</param>
        /// <returns>This returns string object.</returns>
        public string OpenParticipantMapForm(string exchange, string searchString, string proClient)
        {
            // No presence check: the Participant dialog always opens, filtered by exchange, search
            // text and proClient.
            _clientMap = new MapClients(EltaDor.Utility.Enums.MapClient.Participant, exchange, searchString, proClient);

            _clientMap.TopLevel = true;
            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
            }
            else
            {
                // Any result other than OK returns an empty string.
                searchString = "";
            }

            return searchString;
        }

        /// <summary>
        /// This method is used to open the Family Map Form.
        /// </summary>
        /// <param name="searchString">This is of string type.</param>
        /// <param name="proCient">This is passed to get the pro client list.</param>
        /// <returns>This returns string object.</returns>
        public string OpenFamilyMapForm(string searchString, string proClient)
        {
            // Returns the input unchanged without opening any dialog.
            return searchString;
        }

        /// <summary>
        /// SecurityToolbar redraws the Treeview on download of SM
        /// </summary>
        public void UploadSecurtyMaster()
        {
            try
            {
                // Any exception from rebinding the toolbar is swallowed, so callers never see a
                // failed rebind.
                rebindSecurityToolbarAfterDownload();
            }
            catch { }
        }

        /// <summary>
        /// Formats and displays broadcast packet for all Message Windows.
        /// Writes broadcast packets corresponding to certain datafeed categories to Message Log tables.
        /// UserControl: ucAdminMessage - AdminMessage Window, Database Table: AdminMessageLog.
        /// UserControl: ucAlertMessage - AlertMessage Window, Database Table: AlertMessageLog.
        /// UserControl: ucBroadcastMessage - BroadcastMessage Window, Database Table: AuctionMessage.
        /// UserControl: ucSystemMessage - SystemMessage Window, Database Table: SystemMessageLog.
        /// </summary>
        /// <param name="broadcastPacket">Packet received from Datafeed Broadcast Data.</param>
        public void SetBroadcastMessage(BroadcastPacket broadcastPacket)
        {
            // A null packet does nothing. The whole body sits in a try with an empty catch, so any
            // parse failure, such as a missing '$' making a Split index throw, drops the rest of
            // the handling, including display.
            if (broadcastPacket != null)
            {
                try
                {
                    // lenMsg is the length of the text after the last "] : ". Example: for "A$B[C]
                    // : hi" the marker is at 5, so 11 - (5 + 4) = 2, giving "hi". Without the
                    // marker, LastIndexOf gives -1, so the tail is everything after the first
                    // three characters.
                    int lenMsg = (broadcastPacket.Message.Length - (broadcastPacket.Message.LastIndexOf("] : ") + 4));
                    string msg = "";

                    // Categories are matched by exact string in this branch and the next, but by
                    // Contains in the Market Indicator and exchange branches; only the first
                    // matching branch runs.
                    if (broadcastPacket.MessageCategory.ToString() == "Intraday Calls")
                    {
                        DataRow dr = null;
                        string message = null;
                        // The "[#]" markers are removed only from this copy, which is used for the
                        // prefix. The tail and the sub-message parsing below still read the
                        // original packet text.
                        if (broadcastPacket.Message.Contains("[#]"))
                        {
                            message = broadcastPacket.Message.Replace("[#]", "");
                        }
                        else
                        {
                            message = broadcastPacket.Message;
                        }


                        // The prefix is the text between the first '$' and the next '[' of the
                        // cleaned message. Example: "Intraday Calls$ Tip [1] : go" gives " Tip " +
                        // " : " + "go". With no '$', index [1] throws and the packet is dropped.
                        msg = message.Split('$')[1].Split('[')[0] + " : " + broadcastPacket.Message.Substring(broadcastPacket.Message.LastIndexOf("] : ") + 4, lenMsg);
                        // Every "???" in the built text becomes an apostrophe before logging.
                        msg = msg.Replace("???", "'");

                        // The sub-message parsing and both inserts run inside the shared lock, so
                        // log writes from this and other controller instances do not interleave.
                        lock (_MessageLoglock)
                        {
                            string intraSubMessage = "";

                            // Markers are tried in the order "[-]", "[#]", "Intraday Calls$", and
                            // the first one present wins. Split(...)[1] is the segment between the
                            // first and second occurrence, not everything after the first. With no
                            // marker, the whole message is used.
                            if (broadcastPacket.Message.Contains("[-]"))
                            {
                                intraSubMessage = broadcastPacket.Message.Split(new string[] { "[-]" }, StringSplitOptions.None)[1];
                            }
                            else if (broadcastPacket.Message.Contains("[#]"))
                            {
                                intraSubMessage = broadcastPacket.Message.Split(new string[] { "[#]" }, StringSplitOptions.None)[1];
                            }
                            else if (broadcastPacket.Message.Contains("Intraday Calls$"))
                            {
                                intraSubMessage = broadcastPacket.Message.Split(new string[] { "Intraday Calls$" }, StringSplitOptions.None)[1];
                            }
                            else { intraSubMessage = broadcastPacket.Message; }

                            if (intraSubMessage.StartsWith("Research Calls"))
                            {
                                // The fields come after the first "] :". The part before the first
                                // '_' is split on single spaces, and positions 1 to 8 are read as
                                // labelled fields with their labels stripped, e.g. "Exchange:NSE"
                                // becomes "NSE". Fewer than nine tokens throws IndexOutOfRange and
                                // drops the packet.
                                string message1 = intraSubMessage.Split(new string[] { "] :" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                string BuySellInd = message1.Split('_')[1];
                                message1 = message1.Split('_')[0];
                                string[] researchMessage = message1.Split(' ');
                                string BSInd = researchMessage[1].Replace("BuySellInd:", "");
                                string Exch = researchMessage[2].Replace("Exchange:", "");

                                string Scrip = researchMessage[3].Replace("Scrip:", "");

                                // An NSE or BSE scrip that contains '-' is logged under FONSE or
                                // FOBSE instead. Both tests run, but at most one can match.
                                if ((Exch.Equals("NSE")) && (Scrip.Contains("-")))
                                {
                                    Exch = "FONSE";
                                }
                                if ((Exch.Equals("BSE")) && (Scrip.Contains("-")))
                                {
                                    Exch = "FOBSE";
                                }

                                string Qty = researchMessage[4].Replace("Quantity:", "");
                                string Price = researchMessage[5].Replace("Price:", "");
                                string CoverTargetPrice = researchMessage[6].Replace("CoverTargetPrice:", "");
                                string CoverTriggerPrice = researchMessage[7].Replace("CoverTriggerPrice:", "");
                                string Validity = researchMessage[8].Replace("Validity:", "");


                                // If the part of msg before its first ':' is blank, the logged
                                // text is intraSubMessage up to its first '[', trimmed, plus msg;
                                // otherwise it is msg alone. The same expression is rebuilt for
                                // UpdateMessageLog, so both receive identical text.
                                dr = ObjMsgLog.InsertAdminMessageLog("", "AdminMessages", !string.IsNullOrEmpty(msg.Split(':')[0].Trim().ToString()) ? msg : intraSubMessage.Split('[')[0].ToString().Trim() + msg, Exch, Scrip, Price, Qty, CoverTargetPrice, CoverTriggerPrice, Validity, BSInd, "");
                                // The trade controller is told of the insert only when the DAL
                                // returned a row.
                                if (dr != null)
                                {
                                    EltaDorApplication.TradeController.UpdateMessageLog(!string.IsNullOrEmpty(msg.Split(':')[0].Trim().ToString()) ? msg : intraSubMessage.Split('[')[0].ToString().Trim() + msg, UpdateType.INSERT, dr);
                                }
                            }
                            else if (intraSubMessage.StartsWith("Research Basket Call"))
                            {
                                // A basket call leaves every order field empty and passes, as the
                                // last argument, the text after "(Basket:" with every ')' removed,
                                // e.g. "(Basket:B1)" gives "B1". If msg has no "(Basket:", index
                                // [1] throws and the packet is dropped.
                                dr = ObjMsgLog.InsertAdminMessageLog("", "AdminMessages", !string.IsNullOrEmpty(msg.Split(':')[0].Trim().ToString()) ? msg : intraSubMessage.Split('[')[0].ToString().Trim() + msg, "", "", "", "", "", "", "", "", msg.Split(new string[] { "(Basket:" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace(")", ""));
                                if (dr != null)
                                {
                                    EltaDorApplication.TradeController.UpdateMessageLog(!string.IsNullOrEmpty(msg.Split(':')[0].Trim().ToString()) ? msg : intraSubMessage.Split('[')[0].ToString().Trim() + msg, UpdateType.INSERT, dr);
                                }
                            }
                            else
                            {
                                // Any other intraday text goes to the plain AdminMessages insert.
                                // Here the fallback prefix is the cleaned message before its first
                                // '$', not the sub-message before '['.
                                dr = ObjMsgLog.InsertMessageLog("AdminMessages", !string.IsNullOrEmpty(msg.Split(':')[0].Trim().ToString()) ? msg : message.Split('$')[0].ToString().Trim() + msg);
                                if (dr != null)
                                {
                                    EltaDorApplication.TradeController.UpdateMessageLog(!string.IsNullOrEmpty(msg.Split(':')[0].Trim().ToString()) ? msg : message.Split('$')[0].ToString().Trim() + msg, UpdateType.INSERT, dr);
                                }

                            }
                        }
                    }
                    //If the Broadcast category is an "Alert Messages" or "Scrip Alert"
                    //Appends message to #AlertMessageLog#
                    else if (broadcastPacket.MessageCategory.ToString() == "Alert Messages" || broadcastPacket.MessageCategory.ToString() == "Scrip Alert")
                    {
                        string sAlert = null;

                        if (broadcastPacket.Message.Contains("[#]"))
                        {
                            sAlert = broadcastPacket.Message.Replace("[#]", "");
                        }
                        else
                        {
                            sAlert = broadcastPacket.Message;
                        }


                        // Built the same way as the intraday text: cleaned prefix between '$' and
                        // '[', then " : ", then the tail after the last "] : ".
                        msg = sAlert.Split('$')[1].Split('[')[0] + " : " + broadcastPacket.Message.Substring(broadcastPacket.Message.LastIndexOf("] : ") + 4, lenMsg);
                        msg = msg.Replace("???", "'");
                        lock (_MessageLoglock)
                        {
                            // Alert inserts return nothing to the trade controller, unlike the
                            // intraday branch.
                            ObjMsgLog.InsertMessageLog("AlertMessages", msg);
                        }
                    }

                    //If the Broadcast category is "Market Indicator"
                    //Appends message to #AlertMessageLog#
                    else if (broadcastPacket.MessageCategory.ToString().Contains("Market Indicator"))
                    {
                        // The fixed header is replaced by '#', so the text splits into the part
                        // before the header and the body after it. The log shows that '#' as '-'.
                        msg = broadcastPacket.Message.Replace("$ Broadcast Message [Market Indicator]", "#");
                        lock (_MessageLoglock)
                        {
                            ObjMsgLog.InsertMessageLog("AlertMessages", msg.Replace("#", "-"));
                        }

                        // This inner try means a failure while building the alert-log row skips
                        // only that row. Display of the message still goes ahead below.
                        try
                        {
                            string exchange = string.Empty;
                            string scrip = string.Empty;
                            // With no '#' in msg, message1[1] throws and the inner catch skips the
                            // alert row.
                            string[] message1 = msg.Split('#');

                            // The scrip is the token at index 1 when the body is split on single
                            // spaces. A body without a space leaves the scrip empty.
                            if (message1[1].ToString().Contains(' '))
                            {
                                scrip = message1[1].ToString().Split(' ')[1];
                            }
                            else
                            {
                                scrip = "";
                            }

                            // Only one suffix kind is rewritten, "-F" first; every occurrence of
                            // it is replaced, e.g. "ABC-F1" becomes "ABC~F1".
                            if (scrip.Contains("-F"))
                            {
                                scrip = scrip.Replace("-F", "~F");
                            }
                            else if (scrip.Contains("-O"))
                            {
                                scrip = scrip.Replace("-O", "~O");
                            }

                            // The exchange is the first tag found anywhere in msg, in this order.
                            // If no tag is found, it stays empty. "MCX " with its space does not
                            // match "MCXSX ", because 'S' follows "MCX" there.
                            if (msg.Contains("NSE-CM"))
                            {
                                exchange = "NSE";                                                                
                            }
                            else if (msg.Contains("BSE-CM"))
                            {
                                exchange = "BSE";                                
                            }
                            else if (msg.Contains("BSE-CD"))
                            {
                                exchange = "CDBSE";                                
                            }
                            else if (msg.Contains("NSE-CD"))
                            {
                                exchange = "CDNSE";                                
                            }
                            else if (msg.Contains("MCX "))
                            {
                                exchange = "MCX";
                            }
                            else if (msg.Contains("MCXSX "))
                            {
                                exchange = "MCXSX";
                            }
                            else if (msg.Contains("NCDEX "))
                            {
                                exchange = "NCDEX";
                            }
                            else if (msg.Contains("OFSNSE "))
                            {
                                exchange = "OFSNSE";
                            }
                            else if (msg.Contains("COMBSE "))
                            {
                                exchange = "COMBSE";
                            }
                            else if (msg.Contains("COMNSE "))
                            {
                                exchange = "COMNSE";
                            }

                            // The default type is kept unless one of these phrases, with
                            // surrounding spaces, occurs in the lower-cased message; the first
                            // phrase found wins.
                            string alertType = "Market Indicator";                            
                            if (msg.ToLower().Contains(" yearly high "))
                            {
                                alertType  = "Yearly High";
                            }
                            else if (msg.ToLower().Contains(" yearly low "))
                            {
                                alertType = "Yearly Low";
                            }
                            else if (msg.ToLower().Contains(" dpr(upper circuit) "))
                            {
                                alertType = "DPR(Upper Circuit)";
                            }
                            else if (msg.ToLower().Contains(" dpr(lower circuit) "))
                            {
                                alertType = "DPR(Lower Circuit)";
                            }

                            //AlertLogId	Exchange	Scrip			Message	AlertType	AlertSubType	Code	Symbol	Series	ExpiryDate	StrikePrice	OptionType	AlertTime	AlertCondition	AlertDate	AlertName                    

                            DataTable dtAlertLog = EltaDorApplication.ReportDataCache.GetFilteredDataTable("ALERTLOG", "1=2");
                            // The ALERTLOG table is requested with the condition "1=2", which no
                            // row satisfies. The result is used only to create a row with the
                            // cache's columns.
                            if (dtAlertLog != null)
                            {                                
                                DataRow drAlertLog = dtAlertLog.NewRow();
                                // Every market-indicator row gets the fixed id "1". Symbol repeats
                                // the scrip, and time and date come from the local clock.
                                drAlertLog["AlertLogId"] = "1";
                                drAlertLog["Exchange"] = exchange;                                
                                drAlertLog["Scrip"] = scrip;
                                drAlertLog["AlertType"] = alertType;
                                drAlertLog["AlertSubType"] = "Market Indicator";
                                drAlertLog["Code"] = "";
                                drAlertLog["Symbol"] = scrip;                                
                                drAlertLog["Series"] = "";
                                drAlertLog["ExpiryDate"] = "";
                                drAlertLog["StrikePrice"] = "";
                                drAlertLog["OptionType"] = "";
                                drAlertLog["AlertTime"] = DateTime.Now.ToString("HH:mm:ss");
                                drAlertLog["AlertCondition"] = "";
                                drAlertLog["AlertName"] = "MarketIndicator";
                                // The message is the segment between the first and second '#', so
                                // the header text before the replaced marker is left out.
                                drAlertLog["Message"] = msg.Split('#')[1];
                                drAlertLog["AlertDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                                if (drAlertLog != null)
                                {
                                    // The row goes into the report cache as an insert, and then
                                    // ConfigurationService.isRefreshAlertLog is set to true.
                                    EltaDorApplication.ReportDataCache.InsertUpdateRow("ALERTLOG", drAlertLog, UpdateType.INSERT);
                                    ConfigurationService.isRefreshAlertLog = true;
                                }
                            }
                        }
                        catch { }
                    }

                    //If the Broadcast category is "Market Messages"
                    //Appends message to #MarketMessageLog#
                    else if (broadcastPacket.MessageCategory.ToString().Contains("Market Messages") ||
                        broadcastPacket.MessageCategory.ToString().Contains("NSE Messages") ||
                        broadcastPacket.MessageCategory.ToString().Contains("NSE CD ") ||
                        broadcastPacket.MessageCategory.ToString().Contains("NSE FO ") ||
                        broadcastPacket.MessageCategory.ToString().Contains("BSE Messages") ||
                        broadcastPacket.MessageCategory.ToString().Contains("MCX Messages") ||
                        broadcastPacket.MessageCategory.ToString().Contains("MCXSX Messages") ||
                        broadcastPacket.MessageCategory.ToString().Contains("NCDEX Messages"))
                    {
                        // The exchange is the category's first word, e.g. "NSE CD Messages" gives
                        // "NSE" and "Market Messages" gives "Market". Every category matched above
                        // contains a space, so IndexOf finds one.
                        string sExchange = broadcastPacket.MessageCategory.Substring(0, broadcastPacket.MessageCategory.IndexOf(" "));
                        lock (_MessageLoglock)
                        {
                            // Apostrophes are stripped from the message before it is stored.
                            ObjMsgLog.InsertMessageLogWithExch("MarketMessages", broadcastPacket.Message.Replace("'", ""), sExchange);
                        }
                    }
                    else if (broadcastPacket.MessageCategory.ToString() == "Other")
                    {
                        lock (_MessageLoglock)
                        {
                            // The "Other" category is logged to AuctionMessages.
                            ObjMsgLog.InsertMessageLog("AuctionMessages", broadcastPacket.Message.Replace("'", ""));
                        }

                    }
                    else if (broadcastPacket.MessageCategory.ToString() == "Alert Messages")
                    {
                        lock (_MessageLoglock)
                        {
                            ObjMsgLog.InsertMessageLog("AlertMessages", broadcastPacket.Message.Replace("'", ""));
                        }
                    }
                    else if (broadcastPacket.MessageCategory.ToString() != "Diag")
                    {
                        msg = broadcastPacket.Message.Substring(broadcastPacket.Message.LastIndexOf("] : ") + 4, lenMsg);
                        // The full packet text with apostrophes removed is logged, not the tail
                        // held in msg. "Diag" packets skip logging but are still displayed below.
                        lock (_MessageLoglock)
                        {
                            ObjMsgLog.InsertMessageLog("SystemMessages", broadcastPacket.Message.Replace("'", ""));
                        }
                    }

                    String Time = String.Empty;
                    try
                    {
                        // Time stays empty when the packet carries no date string. The catch fills
                        // in the local time only when reading the value throws.
                        if (!string.IsNullOrEmpty(broadcastPacket.DateTime))
                        {
                            Time = broadcastPacket.DateTime.ToString();
                        }
                    }
                    catch
                    {
                        Time = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                    }

                    string msgToDisplay = Time + " " + broadcastPacket.Message;
                    int exIndex = 0;
                    // IndexOf searches only the first 18 characters. For messages of 17 characters
                    // or fewer, exIndex stays 0, so the check below uses up to their first 9
                    // characters.
                    if (broadcastPacket.Message.Length > 17)
                    {
                        exIndex = broadcastPacket.Message.IndexOf(" Messages", 0, 18);
                    }
                    if (exIndex != -1)
                    {
                        // The prefix runs up to and including " Messages". Example: "NSE Messages$
                        // ..." finds index 3, so the prefix is "NSE Messages" (3 + 9 = 12
                        // characters).
                        string exchangeInTabMessage = broadcastPacket.Message.Substring(0, Math.Min(exIndex + 9, broadcastPacket.Message.Length));
                        if (ListService.GetListValue("UNASSIGNEDEXCHANGELIST").Contains(exchangeInTabMessage))
                        {
                            // Tabs for exchanges in UNASSIGNEDEXCHANGELIST are not displayed. The
                            // log insert above has already happened.
                            return;
                        }
                    }

                    // Hands the time-prefixed text to the string overload, which may write the
                    // pending system text before display.
                    SetBroadcastMessage(msgToDisplay);

                    // The flash pop-up appears only for this exact market-status text and only
                    // when the preference flag is set.
                    if ((broadcastPacket.Message.Contains("Market Messages$ Broadcast Message [1]")) && (PreferencesController.OnMarketStatuseAlertFlashMessage == true))
                    {
                        MessageBoxEx.Show(msgToDisplay, "EltaDor", 1000);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// This method is used to add the incremented client.
        /// </summary>
        public void AddIncrementedClient()
        {
            // Forwards straight to the main form; no thread marshalling is done here.
            _mainForm.UpdateActiveClientComboBox();
        }

        /// <summary>
        /// Broadcast Messages delegated to MainForm, Message also entered as#message# to the Auction-#Broadcast# Message Window.
        /// </summary>
        /// <param name="message">Formatted message received from the SetBroadcastMessage.</param>
        public void SetBroadcastMessage(string message)
        {
            try
            {
                // An empty string does nothing. A null string would throw in the checks below, and
                // the empty catch swallows that.
                if (message == "")
                {
                    return;
                }

                // After the main form is disposed, the diag and pending-text steps are skipped,
                // but displayBroadCastMessages is still called.
                if (!_mainForm.IsDisposed)
                {
                    // The diag capture, the packet filter and the pending-text write run only
                    // while at least one of the six message lists is visible.
                    if (_mainForm.ucBroadcastMessage.lstStatusMsg.IsVisible || _mainForm.ucSystemMessage.lstStatusMsg.IsVisible || _mainForm.ucOrderTradeMessage.lstStatusMsg.IsVisible || _mainForm.ucAdminMessage.lstStatusMsg.IsVisible || _mainForm.ucAlertMessage.lstStatusMsg.IsVisible || _mainForm.ucExchangeMessage.lstStatusMsg.IsVisible)
                    {
                        // Text that starts with "DIAG$" in any letter case is stored in
                        // CommonServiceUtility.IsDiagMessage. Text built by the packet overload
                        // starts with the time and a space, so this test matches only text passed
                        // in without that prefix.
                        if (message.ToUpper().StartsWith("DIAG$"))
                        {
                            CommonServiceUtility.IsDiagMessage = message;
                        }
                        // Messages containing "DIAG$PACKETS" stop here and are never displayed.
                        if (message.ToUpper().Contains("DIAG$PACKETS"))
                        {
                            return;
                        }

                        // Pending system text is written to SystemMessages unless it is blank,
                        // starts with a research basket call, or names one of the exchange-message
                        // categories. It is cleared inside the lock after the insert.
                        if (!string.IsNullOrEmpty(sMsgSystem.Trim()) && !sMsgSystem.StartsWith("Research Basket Call") && !sMsgSystem.Contains("Market Messages") && !sMsgSystem.Contains("NSE Messages") && !sMsgSystem.Contains("NSE CD ") && !sMsgSystem.Contains("NSE FO ") && !sMsgSystem.Contains("BSE Messages") && !sMsgSystem.Contains("MCX Messages") && !sMsgSystem.Contains("MCXSX Messages") && !sMsgSystem.Contains("NCDEX Messages"))
                        {
                            lock (_MessageLoglock)
                            {
                                ObjMsgLog.InsertMessageLog("SystemMessages", sMsgSystem);
                                sMsgSystem = string.Empty;
                            }
                        }
                    }
                }
                // Reached for every non-empty message that was not filtered above, whether or not
                // the form is disposed or a list is visible.
                displayBroadCastMessages(message);
            }
            catch { }
        }
        /// <summary>
        /// This method is used to check selectedNetPosition.
        /// </summary>
        void securityToolbar1_OpenNetPosition()
        {
            try
            {
                // The window is refused while either NetPosition report key is present in
                // RptExtenedProp, and the user gets a message shown with 5000 as its last
                // argument.
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPosition") || EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPositionToday"))
                {
                    MessageBoxEx.Show("Report download in progress, wait for NetPosition download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }

                // Only one instance is kept: a new window is made only when none exists or the old
                // one is disposed; otherwise the existing one is brought forward.
                if (_netPositionIntegratedForm == null || _netPositionIntegratedForm.IsDisposed)
                {
                    _netPositionIntegratedForm = new NetPositionIntegratedForm();
                    // NPCount is incremented on the new instance right after it is constructed,
                    // before any of its display settings are read.
                    _netPositionIntegratedForm.NPCount++;
                    // With AboveAll set, the window is owned by the main form instead of being an
                    // MDI child, is left out of the taskbar, and the main form's TopMost is turned
                    // off.
                    if (_netPositionIntegratedForm.AboveAll)
                    {
                        _netPositionIntegratedForm.ShowInTaskbar = false;
                        _netPositionIntegratedForm.MdiParent = null;
                        _netPositionIntegratedForm.Show(_mainForm);
                        _netPositionIntegratedForm.BringToFront();
                        _mainForm.TopMost = false;
                        _netPositionIntegratedForm.SetFocusOnControl();
                    }
                    else
                    {
                        // Otherwise OpenOutSide decides between a free-standing window and an MDI
                        // child of the main form.
                        if (_netPositionIntegratedForm.OpenOutSide)
                        {
                            _netPositionIntegratedForm.MdiParent = null;
                        }
                        else
                        {
                            _netPositionIntegratedForm.MdiParent = _mainForm;
                        }
                        _netPositionIntegratedForm.Show();
                        _netPositionIntegratedForm.BringToFront();
                    }
                }
                else
                {
                    _netPositionIntegratedForm.BringToFront();
                }
            }
            catch { }
        }

        void securityToolbar1_OpenAssetsReport()
        {
            try
            {
                // The report is refused while its download key is present in RptExtenedProp.
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DPHoldingReport"))
                {
                    MessageBoxEx.Show("Report download in progress, wait for Assets download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }
                // Every MDI child named "DPHoldingReport" is closed first. If _AssetReport is one
                // of them, Close disposes it and the check below creates a fresh report.
                foreach (Form i in _mainForm.MdiChildren)
                {
                    if (i.Name.Equals("DPHoldingReport"))
                        i.Close();
                }
                if (_AssetReport == null || _AssetReport.IsDisposed)
                {
                    _AssetReport = new DPHoldingReport();
                    _AssetReport.MdiParent = _mainForm;
                    _AssetReport.Show();
                    _AssetReport.BringToFront();
                }
                else
                {
                    _AssetReport.BringToFront();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// This method is used to open the Client Margin Report.
        /// </summary>
        public void OpenMarginReport()
        {
            try
            {
                // Reuses an MDI child of the report's type if one is already open; a new instance
                // is created only when none is.
                Form objOrderForm = null;
                // Matching is by exact runtime type, so the first open ClientMarginReportForm is
                // reused.
                foreach (Form i in _mainForm.MdiChildren)
                {
                    if (i.GetType() == typeof(ClientMarginReportForm))
                    {
                        objOrderForm = i;
                        break;
                    }
                }
                {
                    // A download in progress blocks even bringing an open report to the front.
                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("ClientMargin"))
                    {
                        MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                        return;
                    }
                    // Whether reused or new, the form is made an MDI child of the main form, shown
                    // and brought to the front.
                    if (objOrderForm == null)
                        objOrderForm = new ClientMarginReportForm();
                    objOrderForm.MdiParent = _mainForm;
                    objOrderForm.Show();
                    objOrderForm.BringToFront();
                }
            }
            catch { }
        }

        /// <summary>
        /// This method is used to Diplay M2MBPL In Toolbar.
        /// </summary>
        public void DisplayM2MBPLInSecuritytoolBar()
        {
            try
            {
                // The ticker is shown only when the preference is set; this method does no thread
                // marshalling.
                if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar == true)
                {
                    _mainForm.securityToolbar1.ShowM2MBPL();
                }
            }
            catch { }
        }

        /// <summary>
        /// This method is used to Hide M2MBPL In Toolbar.
        /// </summary>
        public void HideM2MBPLInSecuritytoolBar()
        {
            try
            {
                // Each of the three controls is checked on its own. From a worker thread, the
                // whole method can be posted back up to three times, once per control, and each
                // posted run repeats every step on the UI thread.
                if (_mainForm.securityToolbar1.rchM2MBPL.InvokeRequired)
                {
                    ASyncDataDownloadDelegate messageAsyncDelegate = HideM2MBPLInSecuritytoolBar;
                    _mainForm.securityToolbar1.rchM2MBPL.BeginInvoke(messageAsyncDelegate);
                }
                else
                {
                    // The text is cleared before the control is hidden, so a later show starts
                    // from empty text.
                    _mainForm.securityToolbar1.rchM2MBPL.Text = "";
                    _mainForm.securityToolbar1.rchM2MBPL.Visible = false;
                }

                if (_mainForm.rchAvailableMargin.InvokeRequired)
                {
                    ASyncDataDownloadDelegate messageAsyncDelegate = HideM2MBPLInSecuritytoolBar;
                    _mainForm.rchAvailableMargin.BeginInvoke(messageAsyncDelegate);
                }
                else
                {
                    _mainForm.rchAvailableMargin.Text = "";
                    _mainForm.rchAvailableMargin.Visible = false;
                }

                if (_mainForm.AvlMargin.InvokeRequired)
                {
                    ASyncDataDownloadDelegate messageAsyncDelegate = HideM2MBPLInSecuritytoolBar;
                    _mainForm.AvlMargin.BeginInvoke(messageAsyncDelegate);
                }
                else
                {
                    // Only visibility is changed here; its text is set by LoadMarginTicker.
                    _mainForm.AvlMargin.Visible = false;
                }

            }
            catch { }
        }
        /// <summary>
        /// This method is used to Display LiveData and Table On ribbon Tab.
        /// </summary>
        /// <param name="val">string</param>
        public void LoadMarginTicker(string val)
        {
            try
            {
                // Off the UI thread, the method re-posts itself with the same argument and
                // returns. val is not otherwise read.
                if (_mainForm.rchAvailableMargin.InvokeRequired)
                {
                    DisplayPopUpMessage messageAsyncDelegate = LoadMarginTicker;
                    _mainForm.rchAvailableMargin.BeginInvoke(messageAsyncDelegate, val);
                }
                else
                {
                    DataTable dtM2MBPLCashAvlbl;
                    using (MapClientDAL objClientDAL = new MapClientDAL())
                    {
                        string client = string.Empty;

                        // The active client is used when the client type is "A", even if it is
                        // empty, or when it is set. Otherwise the dealer's own client code is
                        // used.
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                        {
                            client = EltaDorApplication.DealerInfo.ActiveClient;
                        }
                        else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            client = EltaDorApplication.DealerInfo.ActiveClient;
                        }
                        else
                        {
                            client = EltaDorApplication.DealerInfo.ClientCode;
                        }
                        // The DAL object is disposed by the using block once the rows are read;
                        // the ticker is then built from the returned table.
                        dtM2MBPLCashAvlbl = objClientDAL.GetM2MBPLCashAvailable(client);
                        // With rows, the text becomes "Margin Avl.-[ seg : amt | seg : amt ]".
                        // Example: rows A 100 and B -5 give "Margin Avl.-[ A : 100 | B : -5 ]",
                        // with "A : 100" blue, "B : -5" red and " | " black.
                        if (dtM2MBPLCashAvlbl != null && dtM2MBPLCashAvlbl.Rows.Count > 0)
                        {
                            _mainForm.AvlMargin.Visible = true;
                            _mainForm.rchAvailableMargin.Visible = true;

                            _mainForm.rchAvailableMargin.Text = "";
                            _mainForm.rchAvailableMargin.Text = "Margin Avl.-[ ";
                            // x counts rows from 1, and x equal to the row count marks the last
                            // row, which gets the closing " ]".
                            int x = 1;
                            int startIndex = 0;
                            foreach (DataRow dr in dtM2MBPLCashAvlbl.Rows)
                            {
                                startIndex = 0;
                                if (x.Equals(dtM2MBPLCashAvlbl.Rows.Count))
                                {


                                    // A ':' already in the text means an earlier row was written,
                                    // so a black separator goes first. A single row has no ':' yet
                                    // and gets none.
                                    if (!_mainForm.rchAvailableMargin.Text.Contains(":"))
                                    {
                                        startIndex = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString() + " ]");
                                        // The selection covers "segment : amount" but not the "
                                        // ]", so the colour set below applies to the whole pair.
                                        _mainForm.rchAvailableMargin.Select(startIndex, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }
                                    else
                                    {
                                        startIndex = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(" | ");
                                        _mainForm.rchAvailableMargin.Select(startIndex, 3);
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Black;



                                        startIndex = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString() + " ]");
                                        _mainForm.rchAvailableMargin.Select(startIndex, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }
                                    // Amounts of zero or more are blue and negative ones red. A
                                    // DBNull or non-numeric value throws, and the outer catch
                                    // leaves the ticker partly built.
                                    if (Convert.ToDouble(dr["AvailableMargin"]) >= 0)
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.FromArgb(10, 10, 255);
                                    }
                                    else
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    // Rows after the first get a black " | " separator before
                                    // their text; the first row is appended directly after the
                                    // opening bracket.
                                    if (x > 1)
                                    {
                                        startIndex = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(" | ");
                                        _mainForm.rchAvailableMargin.Select(startIndex, 3);
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Black;


                                        startIndex = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString());
                                        _mainForm.rchAvailableMargin.Select(startIndex, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }
                                    else
                                    {
                                        startIndex = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString());
                                        _mainForm.rchAvailableMargin.Select(startIndex, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }
                                    if (Convert.ToDouble(dr["AvailableMargin"]) >= 0)
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.FromArgb(10, 10, 255);
                                    }
                                    else
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Red;
                                    }
                                }
                                x = x + 1;
                            }
                            // The selection is cleared so that the last colour span is not left
                            // highlighted.
                            _mainForm.rchAvailableMargin.DeselectAll();
                        }
                        else
                        {
                            // With no rows, Select(14, 3) covers "0.0", because "Margin Avl.-[ "
                            // is 14 characters long.
                            _mainForm.rchAvailableMargin.Text = "Margin Avl.-[ 0.0 ]";
                            _mainForm.rchAvailableMargin.Select(14, 3);
                            _mainForm.rchAvailableMargin.SelectionColor = Color.FromArgb(10, 10, 255);
                        }
                    }
                    // The plain control gets the ticker's text without its colours, whether or not
                    // rows were found.
                    _mainForm.AvlMargin.Text = _mainForm.rchAvailableMargin.Text;
                }
            }
            catch { }
        }

        /// <summary>
        /// This method is used to reload menus after the download is completed.
        /// </summary>
        public void ReportsDownloadCompleted()
        {
            // Forwards to reloadMenusAfterDownload with no thread check or exception handling of
            // its own.
            reloadMenusAfterDownload();
        }

    }
}
