/*
 * Connects the main form to client lookup dialogs, the broadcast message logs and several report
 * windows and margin displays. SetBroadcastMessage(BroadcastPacket) picks a branch by the packet's
 * category and writes the parsed text into ObjMsgLog while holding _MessageLoglock. It then stamps
 * the text with a time and drops categories listed in UNASSIGNEDEXCHANGELIST. What is left goes to
 * SetBroadcastMessage(string), which may first flush the pending sMsgSystem text and then hands
 * the message to displayBroadCastMessages. The client map methods ask MapClientDAL first and show
 * the MapClients dialog, kept in _clientMap, only when the code is not found. Methods that touch
 * toolbar controls from another thread re-queue themselves with BeginInvoke, and most methods
 * swallow their exceptions.
 */
#region USING DIRECTIVES

using System;
using System.Linq;

using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.Framework.Interfaces;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Utility;

using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.DataFeed;


#endregion

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// MainFormController manages the flow of processing and has all the necessary interactions with
    /// the out side world for the main form. It implements the IMainController interface.
    /// </summary>
    internal partial class MainFormController : IMainController
    {
        #region MAPCLIENT CODE
        /// <summary>
        /// Returns searchString unchanged when the database knows it as a client id; otherwise it
        /// shows the client lookup dialog and returns the chosen ClientCode on OK, or "" when the
        /// dialog is cancelled.
        /// </summary>
        public string OpenClientMapForm(string searchString)
        {
            // A new DAL is created for this one check and disposed in the finally, so it is
            // released even when IsClientIdPresent throws.
            MapClientDAL _mapClientsDAL = new MapClientDAL();
            bool isPresent;
            try { isPresent = _mapClientsDAL.IsClientIdPresent(searchString); }
            finally { _mapClientsDAL.Dispose(); }
            if(isPresent)
            {
                return searchString;
            }
            // The unknown text is dropped, so the dialog opens with an empty search and a cancel
            // returns "".
            searchString = "";

            // The dialog is stored in the _clientMap field, which the other lookup methods below
            // also overwrite, so it holds the most recent lookup.
            _clientMap = new EltaDor.UI.Forms.Tools.MapClients(EltaDor.Utility.Enums.MapClient.Clientid, searchString);
            _clientMap.TopLevel = true;
            // ShowDialog with _mainForm as owner blocks here until the user closes the dialog.
            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
            }
            return searchString;
        }

        /// <summary>
        /// Same lookup as the overload above with three differences: a lone quote is swapped before
        /// the check, the dealer's own code can be returned directly for "PRO", and the dialog
        /// receives the original text and proClient.
        /// </summary>
        public string OpenClientMapForm(string searchString, string proClient)
        {
            // _dsForSingleClientDetail is replaced by a new empty DataSet on every call, whether
            // or not a dialog follows.
            _dsForSingleClientDetail = new DataSet();
            MapClientDAL _mapClientsDAL = new MapClientDAL();
            // Only a search text that is exactly one single quote is changed, to one double quote,
            // and that changed text is what the lookup and the dialog receive.
            if (searchString.Equals("'"))
                searchString = "\"";
            bool isPresent;
            try { isPresent = _mapClientsDAL.IsClientIdPresent(searchString); }
            finally { _mapClientsDAL.Dispose(); }
            if (isPresent)
            {
                return searchString;
            }

            // When the dealer's client code equals the broker client id and proClient is "PRO" in
            // any case, for example "pro", that code is returned without a lookup dialog.
            if (EltaDorApplication.DealerInfo.ClientCode == EltaDorApplication.DealerInfo.BrokerClientID && proClient.ToUpper() == "PRO")
            {
                return EltaDorApplication.DealerInfo.ClientCode;
            }
            else
            {
                // Here the unknown text is not cleared, so the dialog opens with the user's search
                // and with proClient.
                _clientMap = new EltaDor.UI.Forms.Tools.MapClients(EltaDor.Utility.Enums.MapClient.Clientid, searchString, proClient);
            
            _clientMap.TopLevel = true;
            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
                }
                else
                    searchString = "";
            }
            // The result is the matched text, the dealer's code, a code picked in the dialog, or
            // "" after a cancel.
            return searchString;
        }

        /// <summary>
        /// Works like the two-argument client lookup above, but the check is IsClientGroupPresent
        /// and there is no "PRO" shortcut; the dialog itself still opens in MapClient.Clientid
        /// mode.
        /// </summary>
        public string OpenClientGroupMapForm(string searchString, string proClient)
        {
            _dsForSingleClientDetail = new DataSet();
            MapClientDAL _mapClientsDAL = new MapClientDAL();
            if (searchString.Equals("'"))
                searchString = "\"";
            bool isPresent;
            try { isPresent = _mapClientsDAL.IsClientGroupPresent(searchString); }
            finally { _mapClientsDAL.Dispose(); }
            if (isPresent)
            {
                return searchString;
            }
            // Reached only for a group name the database does not know; the dialog gets the
            // swapped search text and proClient.
            _clientMap = new EltaDor.UI.Forms.Tools.MapClients(EltaDor.Utility.Enums.MapClient.Clientid, searchString, proClient);

            _clientMap.TopLevel = true;
            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
            }
        else
                searchString = "";
            return searchString;
        }

        /// <summary>
        /// No database check is made here: the dialog always opens in ParticipantCode mode for the
        /// given exchange, and "" is returned on cancel.
        /// </summary>
        public string OpenParticipantMapForm(string exchange, string searchString, string proClient)
        {
            _clientMap = new EltaDor.UI.Forms.Tools.MapClients(EltaDor.Utility.Enums.MapClient.ParticipantCode, exchange, searchString, proClient);
            _clientMap.TopLevel = true;
            if (DialogResult.OK == _clientMap.ShowDialog(_mainForm))
            {
                searchString = _clientMap.ClientCode;
            }
            else
                searchString = "";

            return searchString;

        }


        public string OpenFamilyMapForm(string searchString, string proClient)
        {
            return searchString;

        }
        #endregion

        #region ----- MAIN FORM RELATED CODE -----
        /// <summary>
        /// Rebinds the security toolbar after the security master has been downloaded; any
        /// exception from the rebind is ignored.
        /// </summary>
        public void UploadSecurtyMaster()
        {
            try
            {
                rebindSecurityToolbarAfterDownload();
            }
            catch { }
        }
        #endregion

        #region BROADCAST MESSAGE DATA CODE

        /// <summary>
        /// Message Add to Broadcast MessageBox Listview in EltaDor Application
        /// </summary>
        /// <param name="broadcastPacket"></param>
        public void SetBroadcastMessage(BroadcastPacket broadcastPacket)
        {


            // A null packet is ignored. Any exception thrown while splitting the message is caught
            // at the end, which ends handling, so a badly formed packet is neither logged nor
            // shown.
            if (broadcastPacket != null)
            {
                #region Message Spliting
                try
                {
                    // Length counts the characters after the last "] : ". For "A$B [1] : hi" (12
                    // characters) the marker is at 6, the text starts at 10 and Length is 2,
                    // giving "hi". If the marker is missing, LastIndexOf gives -1, so the text
                    // starts at index 3.
                    int Length = broadcastPacket.Message.Length - (broadcastPacket.Message.LastIndexOf("] : ") + 4);
                    string singleMessage = "";
                    if (broadcastPacket.MessageCategory.ToString() == "Intraday Calls")
                    {
                        DataRow drow = null;
                        string fullMessage = null;
                        // The "[#]" markers are removed only from fullMessage; the Substring below
                        // still reads the original Message, which matches the offsets used to
                        // compute Length.
                        if (broadcastPacket.Message.Contains("[#]"))
                            fullMessage = broadcastPacket.Message.Replace("[#]", "");

                        else
                            fullMessage = broadcastPacket.Message;

                        // The title is the text between the first '$' and the next '[' of
                        // fullMessage, followed by " : " and the tail. For "Intraday Calls$ Tip
                        // [X] : Buy" the title is " Tip " and the result is " Tip  : Buy". A
                        // message without '$' makes Split(...)[1] throw, and the outer catch then
                        // drops the packet.
                        singleMessage = fullMessage.Split('$')[1].Split('[')[0] + " : " + broadcastPacket.Message.Substring(broadcastPacket.Message.LastIndexOf("] : ") + 4, Length);
                        singleMessage = singleMessage.Replace("???", "'");
                        // The lock serializes these ObjMsgLog writes with every other writer that
                        // uses _MessageLoglock, including the sMsgSystem flush in
                        // SetBroadcastMessage(string).
                        lock (_MessageLoglock)
                        {
                            string sMessage = "";
                            // sMessage is the text after the first marker found, checked in this
                            // order: "[-]", "[#]", "Intraday Calls$". Index [1] is the part
                            // between the first and second occurrence of that marker. With none of
                            // them present, the whole message is used.
                            if (broadcastPacket.Message.Contains("[-]"))
                                sMessage = broadcastPacket.Message.Split(new string[] { "[-]" }, StringSplitOptions.None)[1];

                            else if (broadcastPacket.Message.Contains("[#]"))
                                sMessage = broadcastPacket.Message.Split(new string[] { "[#]" }, StringSplitOptions.None)[1];
                            else if (broadcastPacket.Message.Contains("Intraday Calls$"))
                                sMessage = broadcastPacket.Message.Split(new string[] { "Intraday Calls$" }, StringSplitOptions.None)[1];
                            else
                                sMessage = broadcastPacket.Message;


                            if (sMessage.StartsWith("Research Calls"))
                            {
                                // RemoveEmptyEntries with [1] takes the piece after the first "]
                                // :" and before any later one, and the text after the first '_' is
                                // then cut off.
                                string fullStringMessage = sMessage.Split(new string[] { "] :" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                string FutureDiff = fullStringMessage.Split('_')[1];
                                fullStringMessage = fullStringMessage.Split('_')[0];
                                // The fields are read by position, 1 through 8, with each label
                                // stripped. Index 0 holds whatever comes before the first space,
                                // which is "" when the text after "] :" begins with a space, as in
                                // " BuySellInd:B Exchange:NSE ...".
                                string[] singlePacketResearchMessage = fullStringMessage.Split(' ');
                                string BuySell = singlePacketResearchMessage[1].Replace("BuySellInd:", "");
                                string exchange = singlePacketResearchMessage[2].Replace("Exchange:", "");
                                string scrip = singlePacketResearchMessage[3].Replace("Scrip:", "");
                                // A scrip containing '-' moves the call to the F&O exchange code:
                                // "NSE" becomes "FONSE" and "BSE" becomes "FOBSE", for example
                                // with "Scrip:ABC-X".
                                if (exchange.Equals("NSE") && scrip.Contains("-"))
                                    exchange = "FONSE";
                                if (exchange.Equals("BSE") && scrip.Contains("-"))
                                    exchange = "FOBSE";
                                string Quantity = singlePacketResearchMessage[4].Replace("Quantity:", "");
                                string Price = singlePacketResearchMessage[5].Replace("Price:", "");
                                string CoverPrice = singlePacketResearchMessage[6].Replace("CoverTargetPrice:", "");
                                string Trigger = singlePacketResearchMessage[7].Replace("CoverTriggerPrice:", "");
                                string ValidityType = singlePacketResearchMessage[8].Replace("Validity:", "");

                                // When nothing sits between '$' and '[', the part of sMessage
                                // before '[' is put in front so the entry still has a title. The
                                // same expression is passed to UpdateMessageLog below, and the two
                                // must stay identical. A call of a research basket names it as the
                                // basket's call does, "(Basket:NAME)", and is one of its scrips.
                                drow = ObjMsgLog.InsertAdminMessageLog("", "AdminMessages", (string.IsNullOrEmpty(singleMessage.Split(':')[0].Trim().ToString()) ? sMessage.Split('[')[0].ToString().Trim() + singleMessage : singleMessage),
                                                        exchange, scrip, Price, Quantity, CoverPrice,
                                                        Trigger, ValidityType, BuySell, singleMessage.Contains("(Basket:") ? singleMessage.Split(new string[] { "(Basket:" }, StringSplitOptions.RemoveEmptyEntries)[1].Split(')')[0] : "");

                                // The log view is updated only when a row was inserted, and it
                                // receives the same row.
                                if (drow != null)
                                    EltaDor.Framework.EltaDorApplication.TradeController.UpdateMessageLog((string.IsNullOrEmpty(singleMessage.Split(':')[0].Trim().ToString()) ? sMessage.Split('[')[0].ToString().Trim() + singleMessage : singleMessage), UpdateType.RowInsert, drow);

                            }
                            else if (sMessage.StartsWith("Research Basket Call"))
                            {
                                // A basket call has no order fields, so they are all passed as "".
                                // The basket name is everything after the first "(Basket:" with
                                // every ')' removed, so "(Basket:B1)" gives "B1". Without
                                // "(Basket:" there is no [1], and the outer catch drops the
                                // packet.
                                drow = ObjMsgLog.InsertAdminMessageLog("", "AdminMessages", (string.IsNullOrEmpty(singleMessage.Split(':')[0].Trim().ToString()) ? sMessage.Split('[')[0].ToString().Trim() + singleMessage : singleMessage),
                                                        "", "", "", "", "", "", "", "",
                                                        singleMessage.Split(new string[] { "(Basket:" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace(")", ""));
                                if (drow != null)
                                    EltaDor.Framework.EltaDorApplication.TradeController.UpdateMessageLog((string.IsNullOrEmpty(singleMessage.Split(':')[0].Trim().ToString()) ? sMessage.Split('[')[0].ToString().Trim() + singleMessage : singleMessage), UpdateType.RowInsert, drow);
                            }
                            else
                            {
                                // Other intraday calls carry no order fields. When the title is
                                // empty, the prefix here is the part of fullMessage before the
                                // first '$', not the part before '['.
                                drow = ObjMsgLog.InsertMessageLog("AdminMessages", (string.IsNullOrEmpty(singleMessage.Split(':')[0].Trim().ToString()) ? fullMessage.Split('$')[0].ToString().Trim() + singleMessage : singleMessage));
                                if (drow != null)
                                    EltaDor.Framework.EltaDorApplication.TradeController.UpdateMessageLog((string.IsNullOrEmpty(singleMessage.Split(':')[0].Trim().ToString()) ? fullMessage.Split('$')[0].ToString().Trim() + singleMessage : singleMessage), UpdateType.RowInsert, drow);
                            }
                            
                        }

                        
                    }
                    else if (broadcastPacket.MessageCategory.ToString() == "Alert Messages" || broadcastPacket.MessageCategory.ToString() == "Scrip Alert")
                    {
                        // Alert and scrip-alert packets build their title exactly as the intraday
                        // branch does, but they are only logged under "AlertMessages", with no log
                        // view update.
                        string fullMessage = null;
                        if (broadcastPacket.Message.Contains("[#]"))
                            fullMessage = broadcastPacket.Message.Replace("[#]", "");

                        else
                            fullMessage = broadcastPacket.Message;

                        singleMessage = fullMessage.Split('$')[1].Split('[')[0] + " : " + broadcastPacket.Message.Substring(broadcastPacket.Message.LastIndexOf("] : ") + 4, Length);
                        singleMessage = singleMessage.Replace("???", "'");
                        lock (_MessageLoglock)
                        {
                            ObjMsgLog.InsertMessageLog("AlertMessages", singleMessage);
                        }
                    }
                    else if (broadcastPacket.MessageCategory.ToString().Contains("Market Indicator"))
                    {
                        // The fixed "$ Broadcast Message [Market Indicator]" header becomes '#',
                        // so the text after it becomes strMsg[1] below. The logged copy shows that
                        // '#' as '-'.
                        singleMessage = broadcastPacket.Message.Replace("$ Broadcast Message [Market Indicator]", "#");
                        lock (_MessageLoglock)
                        {
                            ObjMsgLog.InsertMessageLog("AlertMessages", singleMessage.Replace("#", "-"));
                        }

                        // This inner try keeps a failure while building the alert-log row local:
                        // the message above is already logged, and the timestamp and display steps
                        // still run.
                        try
                        {
                            string exch = string.Empty;
                            string scrip = string.Empty;
                            string[] strMsg = singleMessage.Split('#');
                            if (strMsg[1].ToString().Contains(' '))
                            {
                                // The scrip is the second space-separated token after '#'. For "
                                // ABC-F yearly high" the tokens are "", "ABC-F", ..., so the scrip
                                // is "ABC-F", which the step below turns into "ABC~F".
                                scrip = strMsg[1].ToString().Split(' ')[1];
                            }
                            else
                            {
                                scrip = "";
                            }
                            // Only one of the two is replaced: when "-F" is present, any "-O" is
                            // left as it is.
                            if (scrip.Contains("-F"))
                            {
                                scrip = scrip.Replace("-F", "~F");
                            }
                            else if (scrip.Contains("-O"))
                            {
                                scrip = scrip.Replace("-O", "~O");
                            }

                            // The first tag found wins, in this order. The trailing spaces in "MCX
                            // " and the tags after it stop "MCXSX " from matching "MCX ". With no
                            // tag found, exch stays "".
                            if (singleMessage.Contains("NSE-CM"))
                            {
                                exch = "NSE";
                            }
                            else if (singleMessage.Contains("BSE-CM"))
                            {
                                exch = "BSE";
                            }
                            else if (singleMessage.Contains("BSE-CD"))
                            {
                                exch = "CDBSE";
                            }
                            else if (singleMessage.Contains("NSE-CD"))
                            {
                                exch = "CDNSE";
                            }
                            else if (singleMessage.Contains("MCX "))
                            {
                                exch = "MCX";
                            }
                            else if (singleMessage.Contains("MCXSX "))
                            {
                                exch = "MCXSX";
                            }
                            else if (singleMessage.Contains("NCDEX "))
                            {
                                exch = "NCDEX";
                            }
                            else if (singleMessage.Contains("OFSNSE "))
                            {
                                exch = "OFSNSE";
                            }
                            else if (singleMessage.Contains("COMBSE "))
                            {
                                exch = "COMBSE";
                            }
                            else if (singleMessage.Contains("COMNSE "))
                            {
                                exch = "COMNSE";
                            }

                            string alerttype = "Market Indicator";
                            // The comparisons run on lowercase text with a space on each side, so
                            // "Yearly High" in any case matches. When none match, the type stays
                            // "Market Indicator".
                            if (singleMessage.ToLower().Contains(" yearly high "))
                                alerttype = "Yearly High";
                            else if (singleMessage.ToLower().Contains(" yearly low "))
                                alerttype = "Yearly Low";
                            else if (singleMessage.ToLower().Contains(" dpr(upper circuit) "))
                                alerttype = "DPR(Upper Circuit)";
                            else if (singleMessage.ToLower().Contains(" dpr(lower circuit) "))
                                alerttype = "DPR(Lower Circuit)";

                            // Only the table's columns are needed here, because a single new row
                            // is built from them. The "1=2" filter is a condition that no row can
                            // meet. A null table skips the alert-log entry.
                            DataTable dt = EltaDorApplication.ReportDataCache.GetFilteredDataTable("ALERTLOG", "1=2");
                            if (dt != null)
                            {
                                DataRow dr = dt.NewRow();
                                dr["AlertLogId"] = "1";
                                dr["Exchange"] = exch;
                                dr["Scrip"] = scrip;
                                dr["AlertType"] = alerttype;
                                dr["AlertSubType"] = "Market Indicator";
                                dr["Code"] = "";
                                dr["Symbol"] = scrip;
                                dr["Series"] = "";
                                dr["ExpiryDate"] = "";
                                dr["StrikePrice"] = "";
                                dr["OptionType"] = "";
                                // Time and date come from the local clock when the packet is
                                // handled, not from the packet's own DateTime.
                                dr["AlertTime"] = DateTime.Now.ToString("HH:mm:ss");
                                dr["AlertCondition"] = "";
                                dr["AlertName"] = "MarketIndicator";
                                // The stored message is the text between the first and second '#',
                                // that is, the part after the header.
                                dr["Message"] = singleMessage.Split('#')[1];
                                dr["AlertDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                                if (dr != null)
                                {
                                    EltaDorApplication.ReportDataCache.InsertUpdateRow("ALERTLOG", dr, UpdateType.RowInsert);
                                    // The row is written through ReportDataCache, and the flag is
                                    // then raised so that code reading isRefreshAlertLog can see
                                    // that a new alert row exists.
                                    EltaDor.Utility.ConfigurationService.isRefreshAlertLog = true;
                                }
                            }

                        }
                        catch { }
                    }
                    else if (broadcastPacket.MessageCategory.ToString().Contains("Market Messages")
                        || broadcastPacket.MessageCategory.ToString().Contains("NSE Messages") || broadcastPacket.MessageCategory.ToString().Contains("NSE CD ") || broadcastPacket.MessageCategory.ToString().Contains("NSE FO ")
                        || broadcastPacket.MessageCategory.ToString().Contains("BSE Messages") || broadcastPacket.MessageCategory.ToString().Contains("MCX Messages")
                        || broadcastPacket.MessageCategory.ToString().Contains("MCXSX Messages") || broadcastPacket.MessageCategory.ToString().Contains("NCDEX Messages"))
                    {
                        // The exchange is the category up to its first space, so "BSE Messages"
                        // gives "BSE" and "Market Messages" gives "Market". Every category tested
                        // above contains a space, so IndexOf finds one.
                        string Exchange = broadcastPacket.MessageCategory.Substring(0, broadcastPacket.MessageCategory.IndexOf(" "));
                        lock (_MessageLoglock)
                        {                         
                            // Apostrophes are removed from the text before it is stored.
                            ObjMsgLog.InsertMessageLogWithExch("MarketMessages", broadcastPacket.Message.Replace("'", ""), Exchange);

                        }
                    }
                    else if (broadcastPacket.MessageCategory.ToString() == "Other")
                    {
                        lock (_MessageLoglock)
                        {                           
                            // Category "Other" is stored as an auction message, with apostrophes
                            // removed.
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
                        singleMessage = broadcastPacket.Message.Substring(broadcastPacket.Message.LastIndexOf("] : ") + 4, Length);

                        lock (_MessageLoglock)
                        {
                            // Any category not matched above except "Diag" is stored whole under
                            // "SystemMessages". "Diag" packets are not logged here, but they still
                            // reach the display step below.
                            ObjMsgLog.InsertMessageLog("SystemMessages", broadcastPacket.Message.Replace("'", ""));
                        }


                    }
                    // The packet's DateTime is used when it is not empty; if reading it throws,
                    // the current time is used instead. An empty DateTime leaves the stamp "", and
                    // the stamped text then starts with a space.
                    string msgTimeStamp = string.Empty;
                    try
                    {
                        if (!String.IsNullOrEmpty(broadcastPacket.DateTime))
                            msgTimeStamp = broadcastPacket.DateTime.ToString();
                    }
                    catch
                    {
                        msgTimeStamp = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                    }

                    string stampedMessage = msgTimeStamp + " " + broadcastPacket.Message;

                    int messagesIndex = 0;
                    // " Messages" is searched for only within the first 18 characters, so it must
                    // start at index 9 or earlier. For "MCX Messages$..." it is found at 3 and the
                    // category becomes "MCX Messages". A message of 17 characters or fewer keeps
                    // index 0 and uses its first nine characters, or all of a shorter one, as the
                    // category.
                    if (broadcastPacket.Message.Length > 17)
                    {
                        messagesIndex = broadcastPacket.Message.IndexOf(" Messages", 0, 18);
                    }

                    // The prefix runs up to the end of " Messages". Logging has already happened,
                    // so a category listed in UNASSIGNEDEXCHANGELIST only suppresses the display.
                    // A 5-character message such as "Hello" keeps index 0 and checks Min(9, 5) = 5
                    // characters, the whole "Hello".
                    if (messagesIndex != -1)
                    {
                        string strMsgCat = broadcastPacket.Message.Substring(0, Math.Min(messagesIndex + 9, broadcastPacket.Message.Length));
                        if (ListService.GetListValue("UNASSIGNEDEXCHANGELIST").Contains(strMsgCat))
                            return;
                    }
                    // The stamped text goes through the string overload, which handles the DIAG
                    // checks, the sMsgSystem flush and the display.
                    SetBroadcastMessage(stampedMessage);

                    // The flash pop-up is shown only for the market status broadcast "[1]", and
                    // only when the preference OnMarketStatuseAlertFlashMessage is on.
                    if (broadcastPacket.Message.Contains("Market Messages$ Broadcast Message [1]") &&
                        PreferencesController.OnMarketStatuseAlertFlashMessage)
                    {
                        MessageBoxEx.Show(stampedMessage, "EltaDor", 1000);
                    }
                }
                catch
                {

                }
                #endregion
            }


        }

        public void AddIncrementedClient()
        {
            // Refreshes the main form's active-client combo box so that it includes a newly added
            // client.
            _mainForm.UpdateActiveClientComboBox();
        }

        /// <summary>
        /// Message Display in EltaDor Application
        /// </summary>
        /// <param name="message"></param>
        /// <summary>
        /// Kept out of SetBroadcastMessage: its message lists are MainForm's WPF controls, and Mono, which has no WPF,
        /// cannot compile a method that names them (nor, once it has failed to load MainForm, a form that holds it).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsAnyMessageListVisible()
        {
            // True when at least one of the six message list controls reports IsVisible, so when
            // all of them are hidden the caller skips its DIAG and flush work.
            return _mainForm.ucBroadcastMessage.lstStatusMsg.IsVisible == true ||
                    _mainForm.ucSystemMessage.lstStatusMsg.IsVisible == true || _mainForm.ucOrderTradeMessage.lstStatusMsg.IsVisible == true ||
                    _mainForm.ucAdminMessage.lstStatusMsg.IsVisible == true || _mainForm.ucAlertMessage.lstStatusMsg.IsVisible == true
                    || _mainForm.ucExchangeMessage.lstStatusMsg.IsVisible == true;
        }

        /// <summary>
        /// An empty message is ignored. The DIAG checks and the sMsgSystem flush run only while the
        /// form is alive and a message list is visible, but displayBroadCastMessages is called in
        /// every other case too. Errors are swallowed.
        /// </summary>
        public void SetBroadcastMessage(String message)
        {
            try
            {
                if (message == "")
                    return;

                if (!_mainForm.IsDisposed && IsAnyMessageListVisible())
                {
                    // A message starting with "DIAG$", in any case, is saved in
                    // CommonServiceUtility.IsDiagMessage. One containing "DIAG$PACKETS" also
                    // returns before the display step.
                    if (message.ToUpper().StartsWith("DIAG$"))
                    {
                        CommonServiceUtility.IsDiagMessage = message;
                    }
                    if (message.ToUpper().Contains("DIAG$PACKETS"))
                        return;
                    // Pending sMsgSystem text is written once as a system message and then cleared
                    // inside the lock. Text that starts with "Research Basket Call" or names an
                    // exchange message category is neither written nor cleared here.
                    if (!string.IsNullOrEmpty(sMsgSystem.Trim()) && (!sMsgSystem.StartsWith("Research Basket Call") && !sMsgSystem.Contains("Market Messages")
                        && !sMsgSystem.Contains("NSE Messages") && !sMsgSystem.Contains("NSE CD ")
                        && !sMsgSystem.Contains("NSE FO ") && !sMsgSystem.Contains("BSE Messages") && !sMsgSystem.Contains("MCX Messages")
                        && !sMsgSystem.Contains("MCXSX Messages")
                        && !sMsgSystem.Contains("NCDEX Messages")))
                        lock (_MessageLoglock)
                        {
                            ObjMsgLog.InsertMessageLog("SystemMessages", sMsgSystem);
                            sMsgSystem = string.Empty;
                        }
                }
                // The message is passed on for display, whether or not the branch above ran.
                displayBroadCastMessages(message);

               
            }


            catch
            {

            }
        }
        #endregion

        #region OPEN WINDOWS
        /// <summary>
        /// Opens the net position window, or raises the one already open. Nothing opens while a
        /// "NetPosition" or "NetPositionToday" report download is still in progress.
        /// </summary>
        private void securityToolbar1_OpenNetPosition()
        {
            try
            {
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPosition") || EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPositionToday"))
                {
                    EltaDor.UI.Utility.MessageBoxEx.Show("Report download in progress, wait for NetPosition download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }
                if (_netPositionIntegratedForm == null || _netPositionIntegratedForm.IsDisposed)
                {

                    _netPositionIntegratedForm = new NetPositionIntegratedForm();
                    // The counter is raised only when a new instance is created, not when an
                    // existing window is raised.
                    _netPositionIntegratedForm.NPCount += 1;
                    // An AboveAll window is not an MDI child: it is owned by the main form, left
                    // out of the taskbar and focused, and the main form's TopMost is turned off.
                    // Otherwise OpenOutSide decides whether the window is an MDI child.
                    if (_netPositionIntegratedForm.AboveAll == true)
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
                        if (_netPositionIntegratedForm.OpenOutSide == true)

                            _netPositionIntegratedForm.MdiParent = null;

                else
                     _netPositionIntegratedForm.MdiParent = _mainForm;
                    _netPositionIntegratedForm.Show();
                    _netPositionIntegratedForm.BringToFront();
                }
                }
                else
                {
                    // An open, undisposed window is raised instead of being created again, so at
                    // most one is held in _netPositionIntegratedForm.
                    _netPositionIntegratedForm.BringToFront();
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the assets (DP holding) report, but not while its download is in progress.
        /// </summary>
        private void securityToolbar1_OpenAssetsReport()
        {
            try
            {
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DPHoldingReport"))
                {
                    EltaDor.UI.Utility.MessageBoxEx.Show("Report download in progress, wait for Assets download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }
                // Any MDI child named "DPHoldingReport" is closed first. Closing a form that was
                // shown modelessly disposes it, so if that form was _AssetReport, a fresh report
                // is created below.
                foreach (Form frm in _mainForm.MdiChildren)
                {
                    if (frm.Name.Equals("DPHoldingReport"))
                    {
                        frm.Close();
                    }
                }
                if (_AssetReport == null || _AssetReport.IsDisposed)
                {

                    // The new report is made an MDI child of the main form and brought to the
                    // front.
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
            catch { }
        }

        public void OpenMarginReport()
        {
            try
            {
                // An open report of the same type is reused; a new one is created only when none
                // is open.
                Form AMRForm = null;
                foreach (Form frm in _mainForm.MdiChildren)
                {
                    if (frm.GetType() == typeof(ClientMarginReportForm))
                    {
                        AMRForm = frm;
                        break;
                    }
                }
                // While its data is downloading, no report is opened, and an already open one is
                // not raised.
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("ClientMargin"))
                {
                    EltaDor.UI.Utility.MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }
                if (AMRForm == null)
                    AMRForm = new ClientMarginReportForm();
                // MdiParent is set again even for a report found among the MDI children, and the
                // report is then shown and raised.
                AMRForm.MdiParent = _mainForm;
                AMRForm.Show();
                AMRForm.BringToFront();

            }
            catch { }
        }

        public void DisplayM2MBPLInSecuritytoolBar()
        {
            try
            {
                // The M2M BPL figure is shown only when the preference
                // IsDisplayM2MBPLInSecurityToolbar is on.
                if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar)
                {
                    _mainForm.securityToolbar1.ShowM2MBPL();
                }
            }
            catch { }
        }

        public void HideM2MBPLInSecuritytoolBar()
        {
            try
            {
                // Each of the three controls is checked separately. Off the UI thread, the whole
                // method is queued with BeginInvoke and the next check still runs, so up to three
                // queued calls can follow, and each of them hides all three controls.
                if (_mainForm.securityToolbar1.rchM2MBPL.InvokeRequired)
                {

                    ASyncDataDownloadDelegate d = new ASyncDataDownloadDelegate(HideM2MBPLInSecuritytoolBar);
                    _mainForm.securityToolbar1.rchM2MBPL.BeginInvoke(d);
                }
                else
                {
                    _mainForm.securityToolbar1.rchM2MBPL.Text = "";
                    _mainForm.securityToolbar1.rchM2MBPL.Visible = false;
                }
                if (_mainForm.rchAvailableMargin.InvokeRequired)
                {

                    ASyncDataDownloadDelegate d = new ASyncDataDownloadDelegate(HideM2MBPLInSecuritytoolBar);
                    _mainForm.rchAvailableMargin.BeginInvoke(d);
                }
                else
                {
                    _mainForm.rchAvailableMargin.Text = "";
                    _mainForm.rchAvailableMargin.Visible = false;
                }
                if (_mainForm.AvlMargin.InvokeRequired)
                {

                    ASyncDataDownloadDelegate d = new ASyncDataDownloadDelegate(HideM2MBPLInSecuritytoolBar);
                    _mainForm.AvlMargin.BeginInvoke(d);
                }
                else
                {
                    _mainForm.AvlMargin.Visible = false;
                }
            }
            catch { }
        }

        public void LoadMarginTicker(string marginTicker)
        {
            try
            {
                // A call from another thread is re-queued on the control's thread with the same
                // argument; the UI work below runs only on that thread.
                if (_mainForm.rchAvailableMargin.InvokeRequired)
                {
                    DisplayPopUpMessage d = new DisplayPopUpMessage(LoadMarginTicker);
                    _mainForm.rchAvailableMargin.BeginInvoke(d, new object[] { marginTicker });
                }
                else
                {
                    DataTable dtOrders;
                    MapClientDAL _mapClientsDAL = new MapClientDAL();

                    try
                    {
                        string strClientCode = string.Empty;
                        // The margin is read for the active client when the client type is "A" or
                        // an active client is set; otherwise it is read for the dealer's own
                        // client code.
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                        {
                            strClientCode = EltaDorApplication.DealerInfo.ActiveClient;
                        }
                        else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            strClientCode = EltaDorApplication.DealerInfo.ActiveClient;
                        }
                        else
                        {
                            strClientCode = EltaDorApplication.DealerInfo.ClientCode;
                        }

                        // Each returned row gives one "SegmentAccount : AvailableMargin" entry in
                        // the ticker.
                        dtOrders = _mapClientsDAL.GetM2MBPLCashAvailable(strClientCode);
                        if (dtOrders != null && dtOrders.Rows.Count > 0)
                        {
                            _mainForm.AvlMargin.Visible = true;
                            _mainForm.rchAvailableMargin.Visible = true;
                            _mainForm.rchAvailableMargin.Text = "";
                            _mainForm.rchAvailableMargin.Text = "Margin Avl.-[ ";

                            // j counts rows from 1, so the row where j equals the row count gets
                            // the closing " ]". For rows (EQ, 100) and (FO, -5) the text becomes
                            // "Margin Avl.-[ EQ : 100 | FO : -5 ]", with "EQ : 100" in blue, " | "
                            // in black and "FO : -5" in red.
                            int j = 1; int sel_len = 0;
                            foreach (DataRow dr in dtOrders.Rows)
                            {
                                sel_len = 0;
                                if (j.Equals(dtOrders.Rows.Count))
                                {
                                    #region last row
                                    // The prefix contains no ':', so a ':' here means earlier rows
                                    // were already appended and a separator is needed. A single
                                    // row gets no separator.
                                    if (!_mainForm.rchAvailableMargin.Text.Contains(":"))
                                    {
                                        sel_len = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString() + " ]");
                                        _mainForm.rchAvailableMargin.Select(sel_len, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }
                                    else
                                    {
                                        sel_len = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(" | ");
                                        _mainForm.rchAvailableMargin.Select(sel_len, 3);
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Black;

                                        sel_len = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString() + " ]");
                                        _mainForm.rchAvailableMargin.Select(sel_len, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }
                                    if (Convert.ToDouble(dr["AvailableMargin"]) >= 0.00)
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.FromArgb(10, 10, 255);

                                    }
                                    else
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Red;

                                    }
                                    #endregion
                                }
                                else
                                {
                                    #region other rows
                                    // Every row after the first is preceded by a black " | ".
                                    if (j > 1)
                                    {
                                        sel_len = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(" | ");
                                        _mainForm.rchAvailableMargin.Select(sel_len, 3);
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Black;

                                        sel_len = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString());
                                        _mainForm.rchAvailableMargin.Select(sel_len, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }
                                    else
                                    {
                                        sel_len = _mainForm.rchAvailableMargin.Text.Length;
                                        _mainForm.rchAvailableMargin.AppendText(dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString());
                                        _mainForm.rchAvailableMargin.Select(sel_len, (dr["SegmentAccount"].ToString() + " : " + dr["AvailableMargin"].ToString()).Length);
                                    }

                                    if ((Convert.ToDouble(dr["AvailableMargin"]) >= 0.00))
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.FromArgb(10, 10, 255);
                                    }
                                    else
                                    {
                                        _mainForm.rchAvailableMargin.SelectionColor = Color.Red;

                                    }
                                    #endregion
                                }

                                j++;
                            }
                            // The selection is cleared once all entries have been coloured.
                            _mainForm.rchAvailableMargin.DeselectAll();
                        }
                        else
                        {
                            // With no rows, a fixed zero is shown. "Margin Avl.-[ " is 14
                            // characters long, so Select(14, 3) covers "0.0" and colours it blue.
                            _mainForm.rchAvailableMargin.Text = "Margin Avl.-[ 0.0 ]";
                            _mainForm.rchAvailableMargin.Select(14, 3);
                            _mainForm.rchAvailableMargin.SelectionColor = Color.FromArgb(10, 10, 255);
                        }
                    }
                    finally
                    {
                        // The DAL is disposed here even if reading or formatting the rows throws.
                        if (_mapClientsDAL != null) _mapClientsDAL.Dispose();
                    }

                    // AvlMargin receives the plain text of the rich box, without its colours.
                    _mainForm.AvlMargin.Text = _mainForm.rchAvailableMargin.Text;

                }
            }
            catch
            {
            }
        }

        #endregion

        public void ReportsDownloadCompleted()
        {
            // Menus are reloaded once report downloads have finished.
            reloadMenusAfterDownload();
        }
    }
}
