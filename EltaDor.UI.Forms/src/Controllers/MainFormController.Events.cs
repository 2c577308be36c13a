/*
 * Handles what the main trading window does once downloads finish, when it is enabled, and when
 * ticker data arrives, and holds the shared state and delegate types the main controller uses.
 * Download notifications arrive as report names: RefreshViewAfterDownloadCompleted and
 * ReportsDownloadCompleted map each name to an MDI child form name and call RefreshForm on the
 * first matching open child. EnableMainForm and EnableIVR first move themselves onto the UI thread
 * through Control.Invoke, using their matching delegate types, and then change the form. When the
 * form is enabled for an "A" client, EnableMainForm fills the active-client label and combo box.
 * It then opens, through IVRDefaultReport, each default report switched on in preferences.
 * WorkSpaceInfo is a plain data holder for a saved workspace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using System.Collections.Concurrent;
using System.ServiceModel;

namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        /// <summary>
        /// Static, so this one ServiceHost reference is shared by all instances of the controller;
        /// it stays null until assigned.
        /// </summary>
        public static ServiceHost host = null;
        /// <summary>
        /// Static reference to a market watch container, shared across controller instances and
        /// null until assigned.
        /// </summary>
        public static UI.Forms.Market.MarketWatchContainer _MktWatchContainer = null;
        /// <summary>
        /// Static, internal lock objects: any code in the assembly that locks on one of them is
        /// serialised with every other user of that same object, across all controller instances.
        /// </summary>
        static internal object _MessageLoglock = new object();
        static internal object _LiveChatLock = new object();

        #region private fields

        // NotifyIcon - Used for displaying the message in NotifyIcon
        NotifyIcon niPopUpMessage = new NotifyIcon();

        /// <summary>
        /// One message-log data-access object, created with the controller and reused rather than
        /// made per call.
        /// </summary>
        DAL.MesssageLogDAL ObjMsgLog = new DAL.MesssageLogDAL();

        //Dictionary contains all the Report and the status of the download
        Dictionary<string, bool[]> rptList = new Dictionary<string, bool[]>();

        //Int variable used to specify the no. of rows to be appear in the MessageBar
        int nMessageBarTotalRowCount = 20;

        //String varable declared to assign the prefference to the exchange in the UI
        string PREFERED_EXCHANGE = "";

        /// <summary>
        /// Download state is kept as the text "FALSE" rather than a bool, so any check against it
        /// must compare strings with the same casing.
        /// </summary>
        string DOWNLOAD_COMPLETE = "FALSE";

        //Assign the status for the User Logout into UI
        string PREFERED_LOGIN_STATUS = "Logout";

        string strMessageString = "Forms.Forms.Base.MainfromController.";

        /// <summary>
        /// Instance-level lock object; unlike the two static locks above, it only serialises code
        /// that locks on this particular controller.
        /// </summary>
        Object _lock = new Object();

        string Caption = string.Empty;

        /// <summary>
        /// A ConcurrentQueue lets several threads add and take display messages without an outside
        /// lock; TryDequeue simply returns false when the queue is empty.
        /// </summary>
        ConcurrentQueue<string> DisplayMsgQueue = new ConcurrentQueue<string>();

        /// <summary>
        /// Fixed list of menu item Name strings held in an array, so a membership check needs a
        /// linear search over every entry.
        /// </summary>
        string[] QuickMenuRemoved = { "mnuNetpositionEquity", "mnuCascade", "mnuPrintpreview", "mnuMessagebar", "mnuCancel", "mnuCustomize", "mnuColumnProfile", "mnuPrint", "mnuPrintsetup", "mnuPrintpreview", "mnuFilterBar", "mnuClose", "mnuCloseAll", "mnuCancelAll", "mnuPortfolio", "mnuToolbar", "mnuModify", "mnuExit", "mnuLogin", "mnuComTopGainers", "mnuComTopLosers", "mnuComTopVolume", "mnuProfilePicture" };

        /// <summary>
        /// Static flag shared across controller instances, false until set.
        /// </summary>
        public static bool IsWebLink = false;

        /// <summary>
        /// string to hold system message.
        /// </summary>
        string sMsgSystem = string.Empty;

        /// <summary>
        /// Maps a tool strip key to a shown/hidden flag; indexing a Dictionary with a missing key
        /// throws KeyNotFoundException, so reads of keys that may be absent need TryGetValue or
        /// ContainsKey.
        /// </summary>
        Dictionary<string, bool> ShowtoolStrip = new Dictionary<string, bool>();

        //Variable to hold UMC
        string UMC = string.Empty;

        //Variable to defind the MessageBar Header is Displayed or not
        bool IsMessagebarHeader = true;

        /// <summary>
        /// A new WorkSpaceInfo is made with each controller, so its UserId, WorkSpaceType and
        /// WorkSpace start as null and its Source as 0 until they are filled.
        /// </summary>
        WorkSpaceInfo _workspace = new WorkSpaceInfo();
        #endregion private fields

        /// <summary>
        ///  Private structure defined to store the Menu name, Form Name,Text that need to be appeared in the
        /// Menu Bar
        /// </summary>
        private struct Menuinfo
        {
            /// <summary>
            /// Backing fields for the properties below; because Menuinfo is a struct, a default
            /// instance has every flag false and every string null.
            /// </summary>
            private bool _isMdiChild;
            private string _FormText;
            private string _formType;
            private bool _isDialogBox;
            private bool _isSingleInstance;
            private bool _isorderForm;
            private string _helpTopic;

            /// <summary>
            /// TRUE if need to be swapped as MDI child form. False if need to open window outside the MDI form.
            /// </summary>
            public bool IsMdiChild
            {
                get
                {
                    return _isMdiChild;
                }

                set
                {
                    _isMdiChild = value;
                }
            }

            /// <summary>
            /// Text need to be displayed in the title bar text of the Child Form.
            /// </summary>
            public string FormText
            {
                get
                {
                    return _FormText;
                }

                set
                {
                    _FormText = value;
                }
            }

            /// <summary>
            /// Type of the form. Something like this. "TimeSalesView
            /// </summary>
            public string FormType
            {
                get
                {
                    return _formType;
                }

                set
                {
                    _formType = value;
                }
            }

            /// <summary>
            /// TRUE if the form doesnt need a parent form.
            /// </summary
            public bool IsDialogBox
            {
                get
                {
                    return _isDialogBox;
                }

                set
                {
                    _isDialogBox = value;
                }
            }

            /// <summary>
            /// TRUE if the form is single instance form.
            /// </summary>
            public bool IsSingleInstance
            {
                get
                {
                    return _isSingleInstance;
                }

                set
                {
                    _isSingleInstance = value;
                }
            }

            /// <summary>
            /// TRUE if the form is order form. Sinnce this form require router as parameter.
            /// </summary>
            public bool IsorderForm
            {
                get
                {
                    return _isorderForm;
                }

                set
                {
                    _isorderForm = value;
                }
            }


            /// <summary>
            /// Help topic name carried with the menu entry; like the other properties, it is a
            /// plain read/write pass-through to its field.
            /// </summary>
            public string HelpTopic
            {
                get
                {
                    return _helpTopic;
                }

                set
                {
                    _helpTopic = value;
                }
            }
        }

        /// <summary>
        /// Static, non-generic Hashtable shared by all controller instances. Menuinfo values stored
        /// in it are boxed copies, so changing a Menuinfo read back out does not change the stored
        /// entry unless it is written back under its key.
        /// </summary>
        static System.Collections.Hashtable menuItemDetails = new Hashtable();

        #region Delegates

        /// <summary>
        /// Delegate called to Add a script into Quick-MDepth off-line form.
        /// </summary>
        private delegate void AddScripInQuickMDepth(string srcName, string scripCode, string umcCode, string shortName, string longName, string InstrumentType);
        /// <summary>
        /// These delegate types give Control.Invoke a signature that matches each target method; a
        /// delegate can only be built from a method whose parameter list matches it.
        /// </summary>
        protected delegate void ASyncDataDownloadDelegate();
        private delegate void SIPData(DataSet ds);

        private delegate void DelSetDFCMessage(string messageType, string message);
        private delegate void ExceptionDelegate();
        private delegate void ClearFormData(string message);
        private delegate void showForm(Form frmShow, bool fromClickCommand);
        private delegate void setMsgStatusBar();
        private delegate void DisplayNPValue(DataTable dt);

        /// <summary>
        /// A delegate used to send the UI event to login form tha consent is not approved
        /// </summary>
        private delegate void LoggedOut();

        private delegate void downloadMasters();

        /// <summary>
        /// Takes the status text plus a flag saying whether the login step is still running.
        /// </summary>
        private delegate void DisplayLoggedInStatusDelegate(string message, bool isUnderProcess);

        /// <summary>
        /// Displaying Risk disclosure document status
        /// </summary>
        private delegate void DisplayRiskDisclosure();

        /// <summary>
        /// Used to invoke the message in the NotifyIcon
        /// </summary>
        /// <param name="Label">Heading in the NotifyIcon</param>
        /// <param name="Msg">String variable contains the message to be appear in the label</param>
        private delegate void NotifyIconMessage(string Label, string Msg);

        /// <summary>
        /// Invoke to Display Popup Message in NotifyIcon
        /// </summary>
        /// <param name="Msg">Msgs that need to be displayed in the PopUp Information</param>
        private delegate void DisplayPopUpMessage(string Msg);

        /// <summary>
        /// Invoke to display PopUpMsg 
        /// </summary>
        private delegate void DisplayPopUpMsg(string Msg);

        /// <summary>
        /// With no access modifier, this delegate, like the other unmarked ones here, is private to
        /// the controller.
        /// </summary>
        delegate void OpenMarketPictureFrmExcel();

        /// <summary>
        /// Matches a method that takes the action, buy/sell side, command, payload and sender
        /// context, so all of them can be passed in a single Invoke.
        /// </summary>
        private delegate void OpenOrderForm(EltaDor.Utility.Enums.Action action, EltaDor.Utility.Enums.BuyOrSellType buyOrSell, EltaDor.Utility.Enums.Commands command, object data, EltaDor.Utility.Enums.CommandContextSender commandContextSender);
        private delegate void delOpenExternalOrderForm(System.Data.DataRow data);
        delegate void delOpenExternalOrderFormConfirmationBox(System.Data.DataRow data);

        private delegate void rebuildMenu();
        private delegate void dreloadMenusAfterDownload();

        private delegate void CloseWindow(string WindowName);

        private delegate void callDisplayBoradCastMessages(string message);

        //Event is used form disposing child forms while swapping profile.
        private delegate void dCloseChildFormSwapProfile();

        //delegate for enabling eltador from continue button
        delegate void delEnableMainFormAfterDownload(bool enabled);

        //delegate for exceuting IVR
        delegate void delEnableIVR(bool enabled);

        private delegate void DownLoadCallBack();

        #endregion

        /// <summary>
        /// Called with the name of a report whose download has finished. Names in the first list
        /// refresh the report gallery if it is open, and five of those stop there. The remaining
        /// names are mapped to a form name, and the first open MDI child that matches is refreshed.
        /// Example: "vtdbook" uppercases to VTDBOOK and becomes "VTDBookReport", and the open child
        /// with that Name is refreshed if it implements IRefreshForm.
        /// </summary>
        public void RefreshViewAfterDownloadCompleted(string reportName)
        {
            // Each comparison uppercases the name first, so this check ignores the casing of the
            // incoming name; a null reportName throws here.
            if (reportName.ToUpper().Equals("ORDERSBOOKQUERY")
                || reportName.ToUpper().Equals("ORDERHISTORY")
                || reportName.ToUpper().Equals("TRADE")
                || reportName.ToUpper().Equals("NETPOSITIONQUERY")
                || reportName.ToUpper().Equals("CLIENTWISENETPOSITION")
                || reportName.ToUpper().Equals("PRODUCTCONVERSIONLOG")
                || reportName.ToUpper().Equals("PARTICIPANTMASTER")
                || reportName.ToUpper().Equals("REMARKSWISENETPOSITION")
                || reportName.ToUpper().Equals("SCRIPWISEMINIMUMSTOPDISTANCE"))
            {
                // The gallery field can be null or can point at a closed form; IsDisposed keeps
                // the call from reaching a disposed window.
                if (_reportGallery != null && !_reportGallery.IsDisposed)
                {
                    _reportGallery.RefreshForm(reportName);
                }
            }
            // For these five, the gallery refresh above is the whole job. ORDERSBOOKQUERY,
            // ORDERHISTORY, TRADE and NETPOSITIONQUERY fall through to the MDI search.
            if (reportName.ToUpper().Equals("CLIENTWISENETPOSITION") || reportName.ToUpper().Equals("PRODUCTCONVERSIONLOG") || reportName.ToUpper().Equals("PARTICIPANTMASTER") || reportName.ToUpper().Equals("REMARKSWISENETPOSITION") || reportName.ToUpper().Equals("SCRIPWISEMINIMUMSTOPDISTANCE"))
            {
                return;
            }
            // Maps report names to MDI child form names. Some branches compare case-insensitively,
            // while others, such as this one, match only the exact uppercase text. Any name not
            // mapped here is used unchanged as the form name.
            if (reportName.Equals("SIPREJECTEDREPORT"))
            {
                reportName = "SystematicInvestmentPlanRejectedReport";
            }
            else if (reportName.ToUpper().Equals("CLIENTMARGIN"))
            {
                reportName = "ClientMarginReportForm";
            }
            else if (reportName.Equals("SIPFREQUENCYMASTER"))
            {
                reportName = "SystematicInvestmentPlanFrequency";
            }
            else if (reportName.ToUpper().Equals("DPHOLDINGREPORT"))
            {
                reportName = "DPHoldingReport";
            }
            else if (reportName.ToUpper().Equals("VTDBOOK"))
            {
                reportName = "VTDBookReport";
            }
            else if (reportName.Equals("FADEALEROIBOOK") || reportName.Equals("FATERMINALOIBOOK"))
            {
                // Two report names share one target form, so a download of either one refreshes
                // the same OI book window.
                reportName = "OIBookForm";
            }
            try
            {
                // Walks the open MDI children in the form's own order. Each branch breaks after
                // its first refresh, so at most one window is refreshed per call, even if several
                // share a name.
                foreach (Form item in _mainForm.MdiChildren)
                {
                    // SIP detail downloads refresh a sub-view inside the
                    // SystematicInvestmentPlanReport window rather than the window itself;
                    // children with other names are skipped.
                    if (reportName.Equals("SIPTRANSACTIONDETAILS") || reportName.Equals("SIPDETAILTABLE"))
                    {
                        if (!item.Name.Equals("SystematicInvestmentPlanReport")) continue;
                        if (reportName.Equals("SIPTRANSACTIONDETAILS"))
                        {
                            ((UI.Forms.Orders.SystematicInvestmentPlanReport)item).objSystematicInvestmentPlan.RefreshForm();
                            break;
                        }
                        else if (reportName.Equals("SIPDETAILTABLE"))
                        {
                            ((UI.Forms.Orders.SystematicInvestmentPlanReport)item).objPlanSystemInvestmentPlanDetails.RefreshForm();
                            break;
                        }
                    }
                    else if (reportName.Equals("DPHoldingReport"))
                    {
                        // For DP holdings the child's name is not checked. The child is refreshed
                        // only when it is the active MDI child and implements IRefreshForm, so a
                        // DP holding window in the background is not refreshed.
                        if (item.MdiParent.ActiveMdiChild.Equals(item) && item is Framework.Interfaces.IRefreshForm)
                        {
                            ((Framework.Interfaces.IRefreshForm)item).RefreshForm();
                            break;
                        }
                    }
                    else if (item.Name.Equals(reportName) && item is Framework.Interfaces.IRefreshForm)
                    {
                        ((Framework.Interfaces.IRefreshForm)item).RefreshForm();
                        break;
                    }
                }
            }
            catch
            {
                //Handling proper exception raised from 'For each'
            }
        }

        /// <summary>
        /// Refreshes the bhav copy, previous-trade or OI history window after its download. It disables order
        /// buttons for "OrderEnableDisable", and it trims the open-window drop-down.
        /// </summary>
        public void ReportsDownloadCompleted(string reportName, string exchange)
        {
            // The test is case-insensitive, but the renames below match only the exact casing
            // shown, so a name in any other casing is looked up unchanged.
            if (reportName.ToUpper().Equals("BhavCopyReport".ToUpper()) || reportName.ToUpper().Equals("TradeLogHistory".ToUpper()) || reportName.ToUpper().Equals("OIHistory".ToUpper()))
            {
                if (reportName.Equals("TradeLogHistory")) reportName = "PreviousTradeForm";
                if (reportName.Equals("OIHistory")) reportName = "OIHistoryView";
                if (reportName.Equals("BhavCopyReport")) reportName = "BhavCopyForm";

                try
                {
                    // Refreshes only the first open child with the mapped Name that implements
                    // IRefreshForm; any exception raised during the search is swallowed.
                    foreach (Form item in _mainForm.MdiChildren)
                    {
                        if (item.Name.Equals(reportName) && item is Framework.Interfaces.IRefreshForm)
                        {
                            ((Framework.Interfaces.IRefreshForm)item).RefreshForm();
                            break;
                        }
                    }
                }
                catch
                {
                    //Handling proper exception raised from 'For each'
                }
            }
            // Matches only the literal text "OrderEnableDisable". The three order buttons are
            // disabled only when the orders book is the active child; otherwise nothing changes.
            if (reportName.Equals("OrderEnableDisable"))
            {
                if (_mainForm.ActiveMdiChild is UI.Forms.Orders.OrdersBookForm)
                {
                    _mainForm.toolStripEx1.Items["tsbtnModifyOrders"].Enabled = false;
                    _mainForm.toolStripEx1.Items["tsbtnCancelSelectedOrders"].Enabled = false;
                    _mainForm.toolStripEx1.Items["tsbtnCancelAllOrders"].Enabled = false;
                }
            }
            // Runs for every report name. For each open child it removes at most the first
            // drop-down entry whose text equals the active child's title, so with three children
            // open, up to three entries with that title can be removed.
            if (Framework.Controllers.PreferencesController.MPIsEnableIconAndText)
            {
                foreach (Form childForm in _mainForm.MdiChildren)
                {
                    foreach (ToolStripItem toolStripItem in _mainForm.tsddBtnOpenWindow.DropDownItems)
                    {
                        // The break right after Remove is needed: the item collection is being
                        // enumerated, and continuing after changing it would invalidate the
                        // enumerator and throw.
                        if (toolStripItem.Text == _mainForm.ActiveMdiChild.Text)
                        {
                            _mainForm.tsddBtnOpenWindow.DropDownItems.Remove(toolStripItem);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the main form's Enabled state and then refreshes the client selection. Invoke
        /// blocks the calling thread until the UI thread has run the call.
        /// </summary>
        public void EnableMainForm(bool enabled)
        {
            // When called from a thread other than the UI thread, the method calls itself again
            // through Control.Invoke and returns, so the rest always runs on the thread that owns
            // the form.
            if (_mainForm.InvokeRequired)
            {
                delEnableMainFormAfterDownload del_EnableMainFormAfterDownload = new delEnableMainFormAfterDownload(EnableMainForm);
                object[] param = { enabled };
                _mainForm.Invoke(del_EnableMainFormAfterDownload, param);
                return;
            }

            _mainForm.Enabled = enabled;

            // The client set-up and the default reports run only when the form is being enabled
            // for client type "A"; disabling the form, or any other client type, goes to the else
            // branch.
            if (enabled && EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A"))
            {
                _mainForm.cboActiveClient.Text = Framework.EltaDorApplication.DealerInfo.ActiveClient;

                // The DAL object is disposed at the end of the using block, even if a lookup
                // throws.
                using (DAL.MapClientDAL objMapClientDAL = new DAL.MapClientDAL())
                {
                    string activeClientName = objMapClientDAL.GetMapClientNameDetails1(Convert.ToString(Framework.EltaDorApplication.DealerInfo.ActiveClient));
                    // Doubling each ampersand stops the label from treating & as a mnemonic
                    // marker, so a single & shows as typed. The doubled text is also what gets
                    // stored as ActiveClientName.
                    activeClientName = activeClientName.Replace("&", "&&");

                    if (!string.IsNullOrEmpty(activeClientName))
                    {
                        string ClientNameWithPan = string.Empty;
                        // Splits on the literal "(PAN:"; when the name has no such marker, the
                        // whole name is shown as it is.
                        string[] arrClientName = activeClientName.Split(new string[] { "(PAN:" }, StringSplitOptions.None);

                        // Masks the text after the marker down to its first two and last three
                        // trimmed characters. Example: "NAME (PAN:AB12345)" splits into "NAME "
                        // and "AB12345)", giving "NAME (PAN: ABXXXXXX45)". The trimmed part must
                        // have at least three characters, or Substring throws.
                        if ((arrClientName.Length > 1))
                        {
                            //for both Client and Panno
                            ClientNameWithPan = arrClientName[0] + "(PAN: " + arrClientName[1].Trim().ToString().Substring(0, 2) +"XXXXXX" + arrClientName[1].Trim().Substring(arrClientName[1].Trim().Length - 3, 3).ToString();

                        }
                        else
                        {
                            ClientNameWithPan = activeClientName;
                        }


                        // The label shows the code and the masked name, both trimmed and
                        // uppercased, for example "Active Client: C1 ( NAME (PAN: ABXXXXXX45) )".
                        _mainForm.lblActiveClientmane.Text = "Active Client: " + EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient.Trim().ToUpper() + " ( " + ClientNameWithPan.Trim().ToUpper() + " )";

                        EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClientName = activeClientName;
                        _mainForm.btnActiveClient.Text = "Inactive";
                    }
                }

                // FindString does a case-insensitive prefix search and returns -1 when no item
                // starts with the code. Only in that case is the combo box rebound to the
                // mapped-client table and its text set again.
                if (_mainForm.cboActiveClient.FindString(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient.Trim().ToUpper()) < 0)
                {
                    using (DAL.MapClientDAL objMapClientDAL = new DAL.MapClientDAL())
                    {
                        // GetMapClientDetails(true) loads the mapped clients. DisplayMember shows
                        // the ClientID column, and setting Text afterwards selects the uppercased
                        // active client code.
                        DataSet dsMappedClient = objMapClientDAL.GetMapClientDetails(true);
                        if (dsMappedClient != null && dsMappedClient.Tables[0] != null)
                        {
                            _mainForm.cboActiveClient.DataSource = dsMappedClient.Tables[0];
                            _mainForm.cboActiveClient.DisplayMember = "ClientID";
                            _mainForm.cboActiveClient.Text = Framework.EltaDorApplication.DealerInfo.ActiveClient.ToUpper();
                        }
                    }
                }
                // Each default report switched on in preferences is opened, in this fixed order.
                // IVRDefaultReport swallows its own errors, so a failure in one report does not
                // stop the next.
                if (EltaDor.Framework.Controllers.PreferencesController.IVRPClientMargin)
                {
                    IVRDefaultReport("CLIENTMARGIN");
                }
                if (EltaDor.Framework.Controllers.PreferencesController.IVRPTradeBook)
                {
                    IVRDefaultReport("TRADEBOOK");
                }
                if (EltaDor.Framework.Controllers.PreferencesController.IVRPNetPosition)
                {
                    IVRDefaultReport("NETPOSITION");
                }
                if (EltaDor.Framework.Controllers.PreferencesController.IVRPOrderBook)
                {
                    IVRDefaultReport("ORDERBOOK");
                }
                if (EltaDor.Framework.Controllers.PreferencesController.IsIVRClientDashboard)
                {
                    IVRDefaultReport("CLIENTDASHBOARD");
                }
            }
            else
            {
                // Unless the configured trading source is "7", the combo box is bound to the
                // client map table. This branch also runs when the form is being disabled.
                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                {
                    using (DAL.MapClientDAL objMapClientDAL = new DAL.MapClientDAL())
                    {
                        DataSet dsMappedClient = objMapClientDAL.GetClientMapDetails();
                        if (dsMappedClient != null && dsMappedClient.Tables[0] != null)
                        {
                            _mainForm.cboActiveClient.DataSource = dsMappedClient.Tables[0];
                            _mainForm.cboActiveClient.DisplayMember = "ClientID";
                            // With source "6" and a saved PRO client, that client also becomes the
                            // active client and is selected in the combo box.
                            if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("6") && !string.IsNullOrEmpty(EltaDor.Framework.Controllers.PreferencesController.SelectedPROClient))
                            {
                                EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient = EltaDor.Framework.Controllers.PreferencesController.SelectedPROClient;
                                _mainForm.cboActiveClient.Text = EltaDor.Framework.Controllers.PreferencesController.SelectedPROClient;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Opens one default report window chosen by key; unknown keys do nothing. Any exception,
        /// for example from a failed cast or type lookup, is swallowed, leaving no window and no
        /// message.
        /// </summary>
        private void IVRDefaultReport(string ReportName)
        {
            try
            {
                Object objReportForm = null;
                switch (ReportName)
                {
                    case "ORDERBOOK":
                        string inputScripForOrderBook = string.Empty;
                        string instrumentType = string.Empty;
                        // When the selected-scrip preference is on and a market, quote,
                        // order-entry or net-position window is active, the order book opens
                        // filtered to the selected packet. Otherwise the filter stays empty and an
                        // unfiltered book opens.
                        if (EltaDor.Framework.Controllers.PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                        {
                            if (_mainForm.ActiveMdiChild != null)
                                if ((_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.MarketWatchForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.DerivativeWatchForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.MarketPicture) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.SnapQuoteEquity) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.SnapQuoteDerivatives) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Orders.OrderEntry) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.View.NetPositionIntegratedForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Orders.CommodityOrderEntryForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.MarketWatchContainer))
                                {
                                    EltaDor.DataFeed.IPacket selectedPacket = null;
                                    if (Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
                                    {
                                        selectedPacket = Framework.EltaDorApplication.ApplicationController.SelectedPacket as EltaDor.DataFeed.IPacket;
                                        if (selectedPacket != null)
                                        {
                                            string exchange = string.Empty;
                                            // Picks the exchange name: NSE or BSE packets whose
                                            // MapKey contains "~O", "~F" or "~S" become "FONSE" or
                                            // "FOBSE", and all others keep their SourceName. For
                                            // example, an NSE packet with key "X~F" gives "FONSE".
                                            if (selectedPacket.SourceName.Equals("NSE"))
                                            {
                                                if ((selectedPacket.MapKey.Contains("~O")) || (selectedPacket.MapKey.Contains("~F")) || (selectedPacket.MapKey.Contains("~S")))
                                                {
                                                    exchange = "FONSE";
                                                }
                                                else
                                                {
                                                    exchange = selectedPacket.SourceName;
                                                }
                                            }
                                            else if (selectedPacket.SourceName.Equals("BSE"))
                                            {
                                                if ((selectedPacket.MapKey.Contains("~O")) || (selectedPacket.MapKey.Contains("~F")) || (selectedPacket.MapKey.Contains("~S")))
                                                {
                                                    exchange = "FOBSE";
                                                }
                                                else
                                                {
                                                    exchange = selectedPacket.SourceName;
                                                }
                                            }
                                            else
                                            {
                                                exchange = selectedPacket.SourceName;
                                            }
                                            string symbol = selectedPacket.Umc;
                                            instrumentType = selectedPacket.InstrumentType;
                                            string seriesID = selectedPacket.Series;
                                            // The packet is cast to QuotePacket here. A packet of
                                            // any other IPacket type throws, and the outer catch
                                            // then ends the call with no book opened.
                                            string insCode = ((EltaDor.DataFeed.QuotePacket)selectedPacket).TradingScripCode;
                                            string shortName = selectedPacket.ShortName;
                                            string clientcode = string.Empty;
                                            // The client code is passed only when the net-position
                                            // window is active; in every other case it stays
                                            // empty.
                                            if (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.View.NetPositionIntegratedForm)
                                                clientcode = ((EltaDor.DataFeed.QuotePacket)selectedPacket).Clientcode;

                                            // Passes true here, where the trade-book case passes
                                            // false, together with the same exchange, symbol,
                                            // code, series, client and short name.
                                            inputScripForOrderBook = FilterOnMarketWatch(exchange, symbol, insCode, seriesID, true, clientcode, shortName);

                                        }
                                    }

                                }
                        }

                        if (!inputScripForOrderBook.Equals(string.Empty))
                        {
                            // The title shows the filter text; a filter of "X" gives "Orders Book
                            // - [X]".
                            orderBook = new EltaDor.UI.Forms.Orders.OrdersBookForm(inputScripForOrderBook, instrumentType);
                            orderBook.Text = "Orders Book - [" + inputScripForOrderBook + "]";
                        }
                        else
                            orderBook = new EltaDor.UI.Forms.Orders.OrdersBookForm();
                        // The count is raised on every opening; the order book has no limit check,
                        // unlike the trade book below.
                        orderBook.OBCount += 1;
                        // Picks the display mode. AboveAll shows the book as a top-level window
                        // owned by the main form, with no taskbar button. OpenOutSide makes it an
                        // independent top-level window. Otherwise it becomes an MDI child.
                        if (orderBook.AboveAll)
                        {
                            orderBook.ShowInTaskbar = false;
                            orderBook.MdiParent = null;
                            orderBook.Show(_mainForm);
                            orderBook.BringToFront();
                            _mainForm.TopMost = false;
                        }
                        else
                        {
                            if (orderBook.OpenOutSide)
                            {
                                orderBook.MdiParent = null;
                            }
                            else
                            {
                                orderBook.MdiParent = _mainForm;
                            }
                            orderBook.Show();
                        }
                        break;
                    case "TRADEBOOK":
                        string inputScripForTrades = string.Empty;
                        // Uses the same selected-scrip logic as the order book, but SnapQuote
                        // windows are not among the active windows that allow filtering.
                        if (EltaDor.Framework.Controllers.PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                        {
                            EltaDor.DataFeed.IPacket selectedPacket = null;
                            if (_mainForm.ActiveMdiChild != null)
                                if ((_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.MarketWatchForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.DerivativeWatchForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.MarketPicture) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Orders.OrderEntry) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.View.NetPositionIntegratedForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Orders.CommodityOrderEntryForm) ||
                                    (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.Market.MarketWatchContainer))
                                {
                                    if (Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
                                    {
                                        selectedPacket = Framework.EltaDorApplication.ApplicationController.SelectedPacket as EltaDor.DataFeed.IPacket;
                                        if (selectedPacket != null)
                                        {
                                            string exchange = string.Empty;
                                            if (selectedPacket.SourceName.Equals("NSE"))
                                            {
                                                if ((selectedPacket.MapKey.Contains("~O")) || (selectedPacket.MapKey.Contains("~F")) || (selectedPacket.MapKey.Contains("~S")))
                                                {
                                                    exchange = "FONSE";
                                                }
                                                else
                                                {
                                                    exchange = selectedPacket.SourceName;
                                                }
                                            }
                                            else if (selectedPacket.SourceName.Equals("BSE"))
                                            {
                                                if ((selectedPacket.MapKey.Contains("~O")) || (selectedPacket.MapKey.Contains("~F")) || (selectedPacket.MapKey.Contains("~S")))
                                                {
                                                    exchange = "FOBSE";
                                                }
                                                else
                                                {
                                                    exchange = selectedPacket.SourceName;
                                                }
                                            }
                                            else
                                            {
                                                exchange = selectedPacket.SourceName;
                                            }
                                            string symbol = selectedPacket.Umc;
                                            string seriesID = selectedPacket.Series;
                                            string insCode = ((EltaDor.DataFeed.QuotePacket)selectedPacket).TradingScripCode;
                                            string clientcode = string.Empty;
                                            if (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.View.NetPositionIntegratedForm)
                                                clientcode = ((EltaDor.DataFeed.QuotePacket)selectedPacket).Clientcode;
                                            string shortName = selectedPacket.ShortName;
                                            // Passes false where the order book passes true.
                                            inputScripForTrades = FilterOnMarketWatch(exchange, symbol, insCode, seriesID, false, clientcode, shortName);

                                        }
                                    }

                                }
                        }

                        if (!inputScripForTrades.Equals(string.Empty))
                        {
                            TradesForm = new EltaDor.UI.Forms.View.TradesForm(inputScripForTrades);
                            TradesForm.Text = "Trades - [ " + inputScripForTrades + " ]";
                        }
                        else
                            TradesForm = new EltaDor.UI.Forms.View.TradesForm();

                        // With three or more trade books already open, only a message is shown;
                        // the new TradesForm constructed above is not shown.
                        if (TradesForm.TBCount >= 3)
                        {
                            MessageBox.Show(" Already 3 Trade Book open in UI. \n Please Close one of the Trade Book Window.", "EltaDor");

                        }
                        else
                        {

                            // The counter is raised only when the book is actually shown, so the
                            // limit counts books that were opened.
                            TradesForm.TBCount += 1;

                            if (TradesForm.AboveAll)
                            {
                                TradesForm.ShowInTaskbar = false;
                                TradesForm.MdiParent = null;
                                TradesForm.Show(_mainForm);
                                TradesForm.BringToFront();
                                _mainForm.TopMost = false;
                            }
                            else
                            {
                                if (TradesForm.OpenOutSide)
                                {
                                    TradesForm.MdiParent = null;
                                }
                                else
                                {
                                    TradesForm.MdiParent = _mainForm;
                                }
                                TradesForm.Show();
                            }
                        }
                        break;
                    case "NETPOSITION":
                        // Type.GetType with a namespace-qualified name and no assembly name finds
                        // only types in the calling assembly or the core library. If it returns
                        // null, CreateInstance throws, and the outer catch swallows the error.
                        objReportForm = Activator.CreateInstance(Type.GetType("EltaDor.UI.Forms.View.NetPositionIntegratedForm"));
                        Form netposition = new Form();
                        netposition = (Form)objReportForm;
                        // The instance is kept in the controller's field, replacing any earlier
                        // reference.
                        _netPositionIntegratedForm = (Forms.View.NetPositionIntegratedForm)netposition;

                        if (_netPositionIntegratedForm.AboveAll)
                        {
                            _netPositionIntegratedForm.ShowInTaskbar = false;
                            _netPositionIntegratedForm.MdiParent = null;
                            _netPositionIntegratedForm.Show(_mainForm);
                            _netPositionIntegratedForm.BringToFront();
                            _mainForm.TopMost = false;
                            // Focus is set only in the AboveAll mode, after the window is shown,
                            // since a control cannot take focus before its window is visible.
                            _netPositionIntegratedForm.SetFocusOnControl();
                        }
                        else
                        {
                            if (_netPositionIntegratedForm.OpenOutSide)
                            {
                                _netPositionIntegratedForm.MdiParent = null;
                            }
                            else
                            {
                                _netPositionIntegratedForm.MdiParent = _mainForm;
                            }
                            _netPositionIntegratedForm.Show();
                        }
                        ((Forms.Base.BaseForm)netposition).HelpTopic = "Net Position";
                        break;
                    case "CLIENTMARGIN":
                        // Client margin and dashboard windows are always MDI children, whatever
                        // the window-mode settings; HelpTopic is set after Show through the
                        // BaseForm cast.
                        objReportForm = Activator.CreateInstance(Type.GetType("EltaDor.UI.Forms.View.ClientMarginReportForm"));
                        Form clientMarginForm = new Form();
                        clientMarginForm = (Form)objReportForm;
                        clientMarginForm.MdiParent = _mainForm;
                        clientMarginForm.Show();
                        clientMarginForm.BringToFront();
                        ((Forms.Base.BaseForm)clientMarginForm).HelpTopic = "Client Margin";
                        break;
                    case "CLIENTDASHBOARD":
                        objReportForm = Activator.CreateInstance(Type.GetType("EltaDor.UI.Forms.View.ClientDashboard"));
                        Form ClientDashboard = new Form();
                        ClientDashboard = (Form)objReportForm;
                        ClientDashboard.MdiParent = _mainForm;
                        ClientDashboard.Show();
                        ClientDashboard.BringToFront();
                        ((Forms.Base.BaseForm)ClientDashboard).HelpTopic = "Client Dashboard";
                        break;
                        
                    default:
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Moves to the UI thread the same way EnableMainForm does. Only true starts the process on
        /// the main form; false does nothing.
        /// </summary>
        public void EnableIVR(bool enabled)
        {
            if (_mainForm.InvokeRequired)
            {
                delEnableIVR del_enableIVR = new delEnableIVR(EnableIVR);
                object[] param = { enabled};
                _mainForm.Invoke(del_enableIVR, param);
                return;
            }
            else
            {
                if (enabled)
                    _mainForm.StartIVR();
            }

        }

        /// <summary>
        /// Returns the ticker's trade filter text while the trade ticker is visible and null while
        /// it is hidden, so callers can treat null as the hidden signal.
        /// </summary>
        public string IsTradeTickerVisible()
        {
            if (_mainForm.tickerTrades.Visible)
            {
                return _mainForm.tickerTrades.ViewTicker._tickTradeFilter;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Passes the two text lines and the trend value straight to the ticker view. There is no
        /// InvokeRequired check here, so it must be called on the UI thread.
        /// </summary>
        public void buildTradeTickerData(string upText, string downText, int trend)
        {
            _mainForm.tickerTrades.ViewTicker.DrawTrade(upText, downText, trend);
        }
    }

    /// <summary>
    /// Plain data holder for a saved workspace: who it belongs to, its type, its content as bytes,
    /// and a source byte. Every property starts as null or 0.
    /// </summary>
    public class WorkSpaceInfo
    {
        /// <summary>
        ///  Login UserId need to be assigned
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// WorkSpace Type of the WorkSpace
        /// </summary>
        public string WorkSpaceType { get; set; }

        /// <summary>
        /// Byte array of the workspace to be Saved
        /// </summary>
        public byte[] WorkSpace { get; set; }

        /// <summary>
        /// 1-Exchange;2-Integrated Chatting Module
        /// </summary>
        public byte Source { get; set; }
    }
}
