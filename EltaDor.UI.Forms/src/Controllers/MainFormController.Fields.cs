/*
 * Keeps the main window controller's shared state and its methods for showing messages and opening
 * windows. Fields hold one reference per child window, which the openers test for null or
 * IsDisposed to reuse, replace or bring forward an existing window. Most new windows get the
 * static _mainForm as MdiParent before Show and BringToFront. Methods that can be reached from
 * worker threads first marshal onto the UI thread through Invoke, BeginInvoke or a WPF Dispatcher,
 * then re-enter themselves and take the UI-thread branch. Each method wraps its body in a try
 * whose catch discards the exception, except OpenOptionWatch, which logs it.
 */
#region NameSpaces
using System;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Xml.Schema;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Speech.Synthesis;
using System.Speech.AudioFormat;
using System.Speech.Recognition;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.WebLinks;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.UI.Forms.EX;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.UI.Forms.Base;

using EltaDor.DataFeed;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Utility.Logging;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;

using Newtonsoft.Json;

using Microsoft.Win32;
#endregion

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        #region Private Constants
        // START - GUI attributes for managing menu-items
        private const string MENUITEM_ATTRIBUTE_VISIBLE = "Visible";
        /// <summary>
        /// Each constant holds the exact text of a menu-item attribute name. The string value is
        /// what counts, not the constant's name, so mixed casing such as "IsorderForm" and
        /// "CheckonClick" has to be kept exactly as written.
        /// </summary>
        private const string MENUITEM_ATTRIBUTE_TYPE = "Type";
        private const string MENUITEM_ATTRIBUTE_DISPLAYTEXT = "DisplayText";
        private const string MENUITEM_ATTRIBUTE_SHORTCUTKEYSNSE = "ShortCutNSE";
        private const string MENUITEM_ATTRIBUTE_TOOLBAR = "ToolBar";
        private const string MENUITEM_ATTRIBUTE_SHORTCUTKEYSBSE = "ShortCutBSE";
        private const string MENUITEM_ATTRIBUTE_ENABLEFOR = "EnableFor";
        private const string MENUITEM_ATTRIBUTE_ENABLEWHILE = "EnableWhile";
        private const string MENUITEM_ATTRIBUTE_ISMDICHILD = "IsMdiChild";
        private const string MENUITEM_ATTRIBUTE_ISDIALOGBOX = "IsDialogBox";
        private const string MENUITEM_ATTRIBUTE_ISSINGLEINSTANCE = "IsSingleInstance";
        private const string MENUITEM_ATTRIBUTE_FORMTYPE = "FormType";
        private const string MENUITEM_ATTRIBUTE_ID = "ID";
        private const string MENUITEM_ATTRIBUTE_DISABLEWHILE = "DisableWhile";
        private const string MENUITEM_ATTRIBUTE_FORMTEXT = "FormText";
        private const string MENUITEM_ATTRIBUTE_ISORDERFORM = "IsorderForm";
        private const string MENUITEM_ATTRIBUTE_CHECKONCLICK = "CheckonClick";
        private const string MENUITEM_ATTRIBUTE_CHECKED = "Checked";
        private const string MENUITEM_ATTRIBUTE_ISWINDOWLIST = "IsWindowList";
        /// <summary>
        /// The constant's name ends in STATUS but its value is "CurrentCheckedState"; any code
        /// using it gets the value, not the name.
        /// </summary>
        private const string MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS = "CurrentCheckedState";
        private const string MENUITEM_ATTRIBUTE_ISDOWNLOAD = "IsDownload";
        private const string MENUITEM_ATTRIBUTE_HELPTOPIC = "HelpTopic";
        #endregion

        #region Windows API
        /// <summary>
        /// Imports the Win32 function that brings the window with the given handle to the
        /// foreground; it returns false when the window was not brought forward.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        #endregion

        #region Private Data members
        
        #region Form fields

        #region Read Only Variable

        //List of Read only forms.
        private EltaDor.UI.Forms.View.SecurityListForm _securitylist;
        private ContractList _contractlist;
        /// <summary>
        /// Window fields start as null, whether or not they are assigned explicitly. The openers
        /// below use null, and in some cases IsDisposed, to decide whether a form must be created
        /// again.
        /// </summary>
        private SystematicInvestmentPlan _systematicInvestmentPlan = null;
        private PanicWithdrawalForm _panicwithdrawal;
        private SystematicInvestmentPlanReport _systematicInvestmentPlanReport = null;
        private SystemInvestmentPlanDetails _systematicInvestmentPlanDetails = null;
        private SystematicInvestmentPlanRejectedReport _sIPRejectedReport = null;
        private SystematicInvestmentPlanFrequency _sIPFrequency = null;
        private DownloadReportForm _downLoadReport = null;
        private DownloadMasters _downLoadMaster;
        private OrderHistoryDetailsForm _orderlist;
        private ReverseMessageColumnSelection _ReverseMessageColumnSelection;
        private TradeModifyReport _tradeModify;
        private NetPositionIntegratedForm _netPositionIntegratedForm;
        private MyNetPositionReport _mynetPosition;
        private DPHoldingReport _AssetReport;
        private CombinedNetPositionForm _combinednetPositionForm;
        private HeatMap _heatmap;
        private MultiLegOrderEntry _multiLegOrderEntry;
        private MarketStrategy _marketstrategy;
        private CombinedMarketDepth _CombinedMarketDepth;
        private OptionChain _optionchain;
        private OptionsWatch _optionwatch;
        private PutCallRatio _PutCallRatio;
        private MarketPicture _MarketDepth;
        private AuctionInquiryForm _NSEAuctionForm;
        private BseAuctionInquiryForm _BSEAuctionForm;
        private AdvanceMarketPicture _AdvanceMarketDepth;
        private OptionsCalulator _OptnCal;
        private ClientDashboard _ClientDashboard;
        private VoiceHelp _voicehelp;
        private ReportGallery _reportGallery;
        private AlertLog objalertlog;
        private MarketWatchForm _MktWatchForm;

        /// <summary>
        /// Unlike the instance field above it, the following WebLinksForm fields are static, so a
        /// single reference is shared across controller instances and can be reached without one.
        /// </summary>
        private WebLinksForm objWebLink = null;
        public static WebLinksForm objThirdPartyWebLink;
        public static WebLinksForm objFundTransferWebLink = null;
        public static WebLinksForm objFundWithdrawalWebLink = null;
        public static WebLinksForm objBackOfficeWebLink = null;
        public static WebLinksForm ObjMutualFundWebLink;
        public static WebLinksForm ObjIPOWebLink;

        private AutoOnlineBackuponlogout _logoffOnlineBackup;
        private ExternalOrders _ExternalOrders;
        private ExternalOrdersConfirmationBox _ExternalOrdersConfirmationBox;
        private MarketDepth MDepth;
        public bool isVoiceTrading=false;
        private DisplayPopUpMsg DelPopUpMsg = null;
        private SwapApplication _swapapplication;
        private OrderPool _OrderPool;
        private UpdateUserRemarks objUserRemarks = null;
        private DataSet _dsForSingleClientDetail;
        private XmlDocument xml;
        private string menuID;

        /// <summary>
        /// The MDI parent and control host that almost every method here reads directly. It must be
        /// assigned before those methods are called.
        /// </summary>
        public static Forms.Base.MainForm _mainForm = null;
        public static ServerSecurityAlert _ServerSecurityAlert;
        public static SecurityAlert _SecurityAlert = null;

        private BulkOrderUploadForm _bulkOrder = null;
        private OrderSlicingForm _orderSlice = null;
        private OrderEntry _equityOrderEntry;
        private OrderEntryClientActivity _equityOrderEntryClientActivity;
        private MLOrderEntry _mlOrderEntry;
        private DerivativeOrderEntry _derivativeOrderEntry;
        private DerivativeOrderWorkSpace _derivativeOrderWorkSpace;
        private CommdityOrderWorkSpace _ComOrderWorkSpace;
        private DerivativeFastOrder _derivativeFastOrder;
        private EquityFastOrder _equityFastOrder;
        private PledgeRelease _pledgeReleaseOrder;
        private CommodityOrderEntryForm _commodityOrder;
        private MultipleOrderModification _BulkOrderModification;
        private MultipleTradeModification _TradeModification;
        private SpreadOrderEntryForm _spreadOrders;
        private DeliveryIntentionOrderForm _deliveryIntentionOrder;
        private ExEntry _exEntry;
        private IndexViewForm _indexView;
        private ArbitrageOrderEntryForm _ArbitrageOrderEntryForm = null;

       
        
        
        private ValidateOTP validateOTP;
        private SecurityQuestions securityQuestions;
        private GeneralTermsAndCondition generalTermsAndCondition;
        private POATermsAndCondition pOATermsAndCondition;
        private UpdatePISProfile updatePISProfile;
        private MyAccountProfile myAccountProfile;
        private LogOnForm login;
        private Form formInvoker;
        /// <summary>
        /// Backs the TradeValidation property. The tradePasswordValidation field below has the same
        /// type but is a separate reference, so setting one does not change the other.
        /// </summary>
        private TradePasswordValidation trade;
        private ChangeLocalSettingForm chngPassword;
        private TradePasswordValidation tradePasswordValidation;
        private RegistryManager _registryManger;
        private CIP_Permission _CIPPermission;

        private bool PreferencesChanges = false;
        public bool isLogout = false;
        
        #region Systematic Investment Plan Order Form fields
        
        /// <summary>
        /// Backs FrequencyList and is assigned only from outside through that property; it stays
        /// null until then.
        /// </summary>
        private IList<object> _frequencyList;
        private DataSet _sipReportData;

        #endregion
        #endregion

        #endregion

        #region Private Data members
        /// <summary>
        /// Set to true by DisplayMessage when the trading server reports that the same user has
        /// logged in on another terminal.
        /// </summary>
        private bool LoginFromOtherTerminal = false;
        private string[] QucikMenus;

        #region Thread members

        private System.Threading.Thread m_WorkerThread;
        
        #endregion
        private bool _loadMenu;
        #endregion

        #region Private Methods
        public static string WebLinkTag;
        private AboutBox _AboutBox;
        private LiveChat _livechat;
        private RiskDisclosureWindow riskdisclouser = null;
        private ResearchBasketReport _researchbasketrpt;
        private SegmentWiseMarginView _MarginDetail;
        private ClientExposureDetails _clientexposuredetails;
        private OnlineBackupProfiler _OnlineBackupProfiler = null;
        private OnlineBackupProfileWise _OnlineBackupProfileWise = null;
        private HistoricalMarketMovement _historicalMovement;
        private OpenInterestAnalysis _openinterestanalysis;
       
        private WebForm objWebForm = null;
        private WebForm objCompareStockWebForm = null;
        
        private ReloginMessagePopper rm = null;

       
        private OrdersBookForm orderBook;
        private TradesForm TradesForm;
        private SlicingOrderReport _slicingorderreport;
        private VTDBookReport _vtdbookreport;
        private PortfolioScanner _portfolioscan;
        #endregion
        private bool IsWorkSpaceReload = false;
        /// <summary>
        /// Backs the read-only IsLogedOn property, so only code inside the class can change it.
        /// </summary>
        private bool _isLogedOn = false;
        /// <summary>
        /// This flag is to differenciate whether the window showing is equity or derivatives or both.
        /// </summary>
        /// <remarks>
        /// true : Equity
        ///         false : Derivatives
        /// </remarks>
        private bool _isequity = false;
        /// <summary>
        /// Created lazily by DisplayLoggedInAndRptDownloadStatus the first time the profile-picture
        /// branch runs. After that it is only refreshed.
        /// </summary>
        private ProfilePicture _profilepicture = null;
        private bool LoginCompleted = false;
        private bool ClientActivityOrderForm = false;
        private bool IsOpenDerOrderWorkSpace = false;
        private bool IsOpenComOrderWorkSpace = false;
        /// <summary>
        /// Starts as true so that the first status update starts the admin-message download. It is
        /// then cleared, so the download runs once per controller instance.
        /// </summary>
        private bool GetAdminMsgAtLoginTime = true;
        private MapClients _clientMap = null;
        private MessageBox DwnloadReport;
        private bool OrderBeepCall;
        private bool OrderAutoClosePopUpCall;
        private bool OrderNotificationCall;
        private bool TradeBeepCall;
        private bool TradeAutoClosePopUpCall;
        private bool TradeNotificationCall;
        private DownLoadFile _downLoadFile;
        #endregion

        #region Public Methods

        /// <summary>
        /// Read-only view of _isLogedOn.
        /// </summary>
        public bool IsLogedOn
        {
            get
            {
                return _isLogedOn;
            }
        }

        /// <summary>
        /// Exposes the logon form for reading and replacing; the setter stores the reference
        /// without any checks.
        /// </summary>
        public LogOnForm LogOnFormLoad
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }

        public TradePasswordValidation TradeValidation
        {
            get
            {
                return trade;
            }
            set
            {
                trade = value;
            }
        }

        public IList<object> FrequencyList
        {
            get
            {
                return _frequencyList;
            }
            set
            {
                _frequencyList = value;
            }
        }

        public DataSet SIPReportData
        {
            get
            {
                return _sipReportData;
            }
            set
            {
                _sipReportData = value;
            }
        }

        /// <summary>
        /// Keeps the active-client combo box text and DealerInfo.ActiveClient equal to each other.
        /// The method does no thread marshalling, so it touches the combo box on whatever thread
        /// calls it.
        /// </summary>
        public void SetSelectedPROClient(string ClientCode)
        {
            try
            {

                // Null and empty codes both fall into the else branch and store string.Empty, so
                // neither target is ever set to null here.
                if (!string.IsNullOrEmpty(ClientCode))
                {
                    _mainForm.cboActiveClient.Text = ClientCode;
                    EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient = ClientCode;
                }
                else
                {
                    _mainForm.cboActiveClient.Text = string.Empty;
                    EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient = string.Empty;
                }
            }
            catch { }
        }

        /// <summary>
        /// Routes a server message. Order messages go to PrefUtilOrderTradeMSG, other messages go
        /// to a message box only when showInMessageBox is true, and anything else is not shown.
        /// </summary>
        public void DisplayMessage(string message, bool showInMessageBox, bool isOrderTypeMessage)
        {
            try
            {
                // Runs only when an invoker form is set, the message is non-null and the caller is
                // off the UI thread. Calling Invoke on the delegate runs ClearFormFields
                // synchronously on the calling thread; it does not move the work to the UI thread.
                if (this.formInvoker != null && message != null && _mainForm.InvokeRequired)
                {
                    ClearFormData clearInvoker = new ClearFormData(this.ClearFormFields);
                    clearInvoker.Invoke(message);
                }

                // The status list is a WPF element, so its Dispatcher is checked rather than
                // InvokeRequired. BeginInvoke queues the same call with the same three arguments
                // and returns without waiting; the queued call then passes CheckAccess and reaches
                // the else branch.
                if (!_mainForm.ucBroadcastMessage.lstStatusMsg.Dispatcher.CheckAccess())
                {
                    DisplayMessageDelegate hw = new DisplayMessageDelegate(DisplayMessage);
                    _mainForm.ucBroadcastMessage.lstStatusMsg.Dispatcher.BeginInvoke(hw, new object[] { message, showInMessageBox, isOrderTypeMessage });
                }
                else
                {

                    // isOrderTypeMessage is checked first. For example, (msg, true, true) goes
                    // only to PrefUtilOrderTradeMSG and never opens a message box.
                    if (isOrderTypeMessage)
                    {
                        PrefUtilOrderTradeMSG("ORDERERROR", message, message);
                    }
                    //Display message windowwise according to message type and message format
                    else if (showInMessageBox)
                    {
                        // Removes every "O| " occurrence before the text is matched and shown, not
                        // just a leading one.
                        message = message.Replace("O| ", "");
                        // Each test upper-cases the message, so the matching ignores case.
                        // "Invalid password" and "INVALID PASSWORD" take the same error-box path.
                        if (message.ToUpper().Contains("INVALID PASSWORD") || message.ToUpper().Contains("INVALID LOGINNAME"))
                        {
                            CommonUtility.ShowMessage(message, "Trading Server response", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (message.ToUpper().Contains("LOGOFF RESPONSE RECEIVED FROM TRADING SERVER DUE TO SAME USER LOGGEDIN IN ANOTHER TERMINAL"))
                        {

                            // Auto-reconnect is marked as stopped before anything is shown. The
                            // title bar is updated and LoginFromOtherTerminal is set before the
                            // message box appears.
                            ConfigurationService.isTradingAutoReconnectStarted = false;

                            DisplayLogOffMessage(message);
                            LoginFromOtherTerminal = true;
                            MessageBoxEx.Show(message, " EltaDor", MessageBoxButtons.OK, 10000);
                        }
                        else
                        {
                            CommonUtility.ShowMessage(message, "Trading Server response");
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the synchronous Invoke, so a worker thread waits until the title has been updated.
        /// Each call appends "  | " and the message again, so repeated calls keep lengthening the
        /// title.
        /// </summary>
        public void DisplayLogOffMessage(string message)
        {
            try
            {
                if (_mainForm.InvokeRequired)
                {
                    DisplayPopUpMessage dppm = new DisplayPopUpMessage(DisplayLogOffMessage);
                    _mainForm.Invoke(dppm, new object[] { message });
                    return;
                }
                else
                {
                    _mainForm.Text = _mainForm.Text + "  | " + message;
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes a message to the status panel. isAppUnderProcess chooses red text (225,0,0) while
        /// work is in progress and green (10,100,10) otherwise. Only the green case can go on to
        /// run LoginProcess or the profile-picture setup.
        /// </summary>
        public void DisplayLoggedInAndRptDownloadStatus(string message, bool isAppUnderProcess)
        {
            try
            {
                // The worker-thread call returns straight after Invoke. This means the
                // admin-message block at the end runs only in the UI-thread call, not twice.
                if (_mainForm.sbAdvPnlMessage.InvokeRequired)
                {
                    DisplayLoggedInStatusDelegate loggedIn = new DisplayLoggedInStatusDelegate(DisplayLoggedInAndRptDownloadStatus);
                    _mainForm.sbAdvPnlMessage.Invoke(loggedIn, new object[] { message, isAppUnderProcess });
                    return;
                }
                else
                {
                    _mainForm.sbAdvPnlMessage.Text = message;

                    if (isAppUnderProcess)
                    {
                        _mainForm.sbAdvPnlMessage.ForeColor = Color.FromArgb(0xE1, 0x00, 0x00);
                    }
                    else
                    {
                        _mainForm.sbAdvPnlMessage.ForeColor = Color.FromArgb(0x0A, 0x64, 0x0A);

                        // The open-windows-at-login setting takes precedence; the trading-source
                        // branch is only checked when it is off.
                        if (ConfigurationService.IsOpenwindowatlogintime)
                        {
                            ConfigurationService._logintime = true;
                            LoginProcess();
                        }
                        else if ((ConfigurationService.getTradingSource().Trim().Equals("7"))
                            && EltaDor.Framework.EltaDorApplication.DealerInfo.IsRelogin == false)
                        {
                            // Keeps the menu item's check mark in line with the ShowProfilePicture
                            // preference before the form is handled.
                            _mainForm.toolStripProfilePicture.Checked = PreferencesController.ShowProfilePicture;
                            // The first call creates and shows the form. Later calls only reload
                            // the image, and only while the preference is on.
                            if (_profilepicture == null)
                            {
                                _profilepicture = new ProfilePicture();
                                showProfilePictureForm(_profilepicture, false);
                            }
                            else if (PreferencesController.ShowProfilePicture)
                            {
                                _profilepicture.pbProfileImage.Visible = true;
                                _profilepicture.LoadProfileImage();
                            }
                        }
                    }
                   
                    // Makes the panel visible again if it was hidden, whatever text was just
                    // written.
                    if (!_mainForm.sbAdvPnlMessage.Visible)
                    {
                        _mainForm.sbAdvPnlMessage.Visible = true;
                    }                    
                }

                // The flag is cleared before the download starts, so a second status update cannot
                // start another one. BeginInvoke on the delegate runs GetAdminMessage on a
                // thread-pool thread, and this call does not wait for it.
                if(GetAdminMsgAtLoginTime)
                {
                    GetAdminMsgAtLoginTime = false;

                    ASyncDataDownloadDelegate aSyncDD = new ASyncDataDownloadDelegate(GetAdminMessage);
                    aSyncDD.BeginInvoke(null, null);
                }
                
            }
            catch 
            { }
        }

        /// <summary>
        /// Makes sure a chat window exists, then shows the message in it on the window's own
        /// thread.
        /// </summary>
        public void DisplayLiveChatMessage(string message)
        {
            try
            {
                if (_livechat == null || _livechat.IsDisposed)
                {
                    // With no chat window open, AddUser and DeleteUser messages are dropped rather
                    // than opening one. Any other message creates the window first.
                    if (message.Contains("Action=AddUser") || message.Contains("Action=DeleteUser")) { return; }

                    // The window is created on the UI thread, through Invoke when the call comes
                    // from a worker thread and directly otherwise.
                    if (_mainForm.InvokeRequired)
                    {

                        dreloadMenusAfterDownload x = new dreloadMenusAfterDownload(OpenLiveChatWindow);
                        _mainForm.Invoke(x, null);
                    }
                    else
                    {
                        OpenLiveChatWindow();
                    }
                    
                }

                // Once the window exists, a call from another thread is queued back to this method
                // through the chat window's BeginInvoke and returns at once. The queued call then
                // takes the else branch.
                if (_livechat.InvokeRequired)
                {
                    DisplayPopUpMessage dppm = new DisplayPopUpMessage(DisplayLiveChatMessage);
                    this._livechat.BeginInvoke(dppm, new object[] { message, });
                    return;
                }
                else
                {
                    // Monitor.Enter with a ref flag sets lockTaken only when the lock is actually
                    // acquired. The finally block therefore calls Exit only for a lock this call
                    // holds.
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(_LiveChatLock, ref lockTaken);

                        // Null or empty messages are skipped once the window exists; nothing is
                        // passed to the chat window for them.
                        if (!string.IsNullOrEmpty(message))
                            _livechat.DisplayLiveChatMessage(message);
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(_LiveChatLock);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Closes any remarks form that is already open and always builds a new one from
        /// selectedRow, so at most one is held in objUserRemarks.
        /// </summary>
        public void OpenUserRemarksForm(ArrayList selectedRow)
        {
            try
            {
                if (objUserRemarks != null)
                {
                    objUserRemarks.Close();
                    objUserRemarks = null;
                }
                objUserRemarks = new UpdateUserRemarks(selectedRow);
                objUserRemarks.MdiParent = _mainForm;
                objUserRemarks.Show();
                objUserRemarks.BringToFront();
            }
            catch { }
        }
        /// <summary>
        /// Closes MDI children by Name. A plain name closes the first match only. A value such as
        /// "A|B" closes every child named A or B; parts after the second are ignored. Name matching
        /// is case-sensitive.
        /// </summary>
        public void Closewindow(string OpenWindow)
        {
            try
            {
                if (_mainForm.InvokeRequired)
                {
                    CloseWindow x = new CloseWindow(Closewindow);
                    // The single string is passed as the one delegate argument, and the call waits
                    // on the UI thread before returning.
                    _mainForm.Invoke(x, OpenWindow);
                }
                else
                {
                    // MdiChildren returns a new array on each call, so closing forms inside the
                    // loop does not change the sequence being walked.
                    foreach (Form mdichildform in _mainForm.MdiChildren)
                    {
                        if (!OpenWindow.Contains("|"))
                        {
                            if (mdichildform.Name.Equals(OpenWindow))
                            {
                                mdichildform.Close();
                                break;
                            }
                        }
                        else
                        {
                            if (mdichildform.Name.Equals(OpenWindow.Split('|')[0]) ||
                                mdichildform.Name.Equals(OpenWindow.Split('|')[1]))
                            {
                                mdichildform.Close();
                            }
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Always replaces the window: any existing instance is closed and a new one is created,
        /// parented and shown.
        /// </summary>
        public void OpenCombinedMarketDepth()
        {
            try
            {
                if (_CombinedMarketDepth != null)
                {
                    _CombinedMarketDepth.Close();
                    _CombinedMarketDepth = null;
                }

                _CombinedMarketDepth = new CombinedMarketDepth();
                _CombinedMarketDepth.MdiParent = _mainForm;
                _CombinedMarketDepth.Show();
                _CombinedMarketDepth.BringToFront();
            }
            catch { }
        }

        /// <summary>
        /// Opens a new advanced market picture for the currently selected packet, closing the
        /// previous one first.
        /// </summary>
        public void OpenAdvanceMarketPicture()
        {
            try
            {
                // The packet selected when the call began is read before Close and written back
                // after it. Whatever Close does to SelectedPacket, the new window therefore sees
                // the original selection.
                IPacket packet = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket;
                // The old window is closed only when one exists.
                if (_AdvanceMarketDepth != null)
                    _AdvanceMarketDepth.Close();

                EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket = packet;

                _AdvanceMarketDepth = new AdvanceMarketPicture();
                // The trend-indicator preference is copied onto the new window before it is shown.
                if (PreferencesController.DisplayTrendIndicatorInAdvanceMP) { _AdvanceMarketDepth.IsMarketPictureWatch = true; }
                else { _AdvanceMarketDepth.IsMarketPictureWatch = false; }

                // Increments the new window's MPCount before it is placed.
                _AdvanceMarketDepth.MPCount = _AdvanceMarketDepth.MPCount + 1;

                // Placement order: the global open-outside preference wins, then the window's own
                // OpenOutSide, and only otherwise does it become an MDI child of _mainForm.
                if (PreferencesController.OpenOutSideMarketPicture)
                    _AdvanceMarketDepth.MdiParent = null;
                else if (_AdvanceMarketDepth.OpenOutSide)
                    _AdvanceMarketDepth.MdiParent = null;
                else
                    _AdvanceMarketDepth.MdiParent = _mainForm;

                _AdvanceMarketDepth.Show();

                // The "[OutSide] " prefix is added only under the global preference, and the
                // StartsWith check keeps it from being added twice.
                if (PreferencesController.OpenOutSideMarketPicture)
                    if (!_AdvanceMarketDepth.Text.ToString().StartsWith("[OutSide]"))
                        _AdvanceMarketDepth.Text = "[OutSide] " + _AdvanceMarketDepth.Text.Trim();
            }
            catch { }
        }
        /// <summary>
        /// Creates a candidate window and uses its MPCount to pick one of three paths. At three or
        /// more, the current window is replaced. At one or more, when
        /// MDepthForDifferentScrip(false) is true, the existing window is reused and the candidate
        /// disposed. Otherwise the candidate is shown.
        /// </summary>
        public void OpenMarketPicture()
        {
            try
            {
                MarketPicture objMrktPic = new MarketPicture();

                if (objMrktPic.MPCount >= 3)
                {
                    // Same save-and-restore of SelectedPacket around Close as in
                    // OpenAdvanceMarketPicture, so the replacement opens on the selection made
                    // before the close.
                    IPacket packet = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket;
                    _MarketDepth.Close();

                    EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket = packet;
                    objMrktPic.MPCount = objMrktPic.MPCount + 1;

                    if (objMrktPic.OpenOutSide)
                        objMrktPic.MdiParent = null;
                    else
                        objMrktPic.MdiParent = _mainForm;

                    objMrktPic.Show();
                    objMrktPic.BringToFront();
                    _MarketDepth = objMrktPic;
                }
                else if (objMrktPic.MPCount >= 1 && _MarketDepth.MDepthForDifferentScrip(false))
                {
                    // The reused window is docked back into _mainForm if it was floating outside
                    // it.
                    if (_MarketDepth.MdiParent == null)
                        _MarketDepth.MdiParent = _mainForm;
                    if (_MarketDepth.Text.StartsWith("[OutSide]"))
                    {
                        // Replace with a count of 1 removes only the first "[OutSide]" tag, and
                        // Trim drops the leftover space. For example, "[OutSide] Market Picture"
                        // becomes "Market Picture".
                        Regex regex = new Regex(@"\[OutSide\]");
                        _MarketDepth.Text = regex.Replace(_MarketDepth.Text, "", 1).Trim();
                    }
                    _MarketDepth.BringToFront();
                    objMrktPic.Dispose();
                }
                else
                {
                    // An AboveAll window is shown as an owned, top-level window outside the MDI
                    // area and is hidden from the taskbar. Unlike the other branch, it does not
                    // increment MPCount.
                    if (objMrktPic.AboveAll)
                    {
                        objMrktPic.ShowInTaskbar = false;
                        objMrktPic.MdiParent = null;
                        objMrktPic.Show(_mainForm);
                        objMrktPic.BringToFront();
                        // Clears TopMost on the main form after the owned window is shown.
                        _mainForm.TopMost = false;
                    }
                    else
                    {
                        objMrktPic.MPCount = objMrktPic.MPCount + 1;
                        if (objMrktPic.OpenOutSide)
                            objMrktPic.MdiParent = null;
                        else
                            objMrktPic.MdiParent = _mainForm;

                        objMrktPic.Show();
                        objMrktPic.BringToFront();
                    }
                    _MarketDepth = objMrktPic;
                    // Only the AboveAll window gets focus moved to its symbol field.
                    if (objMrktPic.AboveAll) {
                        _MarketDepth.SetFocusToSymbol();
                    }
                   
                }
            }
            catch { }
        }

        /// <summary>
        /// Always replaces the option watch window. The chain is loaded only after the new window
        /// is shown, using the given source, scrip and expiry.
        /// </summary>
        public void OpenOptionWatch(string sourceName, string scripName, string ExpiryDate)
        {
            try
            {
                if (_optionwatch != null)
                {
                    _optionwatch.Close();
                    _optionwatch = null;
                }

                _optionwatch = new OptionsWatch();
                _optionwatch.MdiParent = _mainForm;
                _optionwatch.Show();
                _optionwatch.BringToFront();
                _optionwatch.GetDerivateChainScrips(sourceName, scripName, ExpiryDate);
            }
            catch (Exception ex)
            {
                // Unlike the other openers, this one logs the failure, prefixed with the method
                // name.
                ErrorLogger.Errorlog("OpenOptionWatch :: " + ex.Message);
            }
        }

        /// <summary>
        /// Method to open Put Market picture from Option chain
        /// </summary>
        public void OpenPutMarketPictureFromOptionChain()
        {
            try
            {
                // Follows the same three-way logic as OpenMarketPicture, with true passed to the
                // constructor and to MDepthForDifferentScrip. It saves and restores
                // SelectedPutPacketOptionChain instead of SelectedPacket. In the AboveAll branch,
                // focus is set before the window is stored in _MarketDepth.
                MarketPicture objMrktPic = new MarketPicture(true);

                if (objMrktPic.MPCount >= 3)
                {
                    IPacket putPacket = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain;
                    _MarketDepth.Close();

                    EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain = putPacket;
                    objMrktPic.MPCount = objMrktPic.MPCount + 1;

                    if (objMrktPic.OpenOutSide)
                        objMrktPic.MdiParent = null;
                    else
                        objMrktPic.MdiParent = _mainForm;

                    objMrktPic.Show();
                    objMrktPic.BringToFront();
                    _MarketDepth = objMrktPic;
                }
                else if (objMrktPic.MPCount >= 1 && _MarketDepth.MDepthForDifferentScrip(true))
                {
                    if (_MarketDepth.MdiParent == null)
                        _MarketDepth.MdiParent = _mainForm;
                    if (_MarketDepth.Text.StartsWith("[OutSide]"))
                    {
                        Regex regex = new Regex(@"\[OutSide\]");
                        _MarketDepth.Text = regex.Replace(_MarketDepth.Text, "", 1).Trim();
                    }
                    _MarketDepth.BringToFront();
                    objMrktPic.Dispose();
                }
                else
                {
                    if (objMrktPic.AboveAll)
                    {
                        objMrktPic.ShowInTaskbar = false;
                        objMrktPic.MdiParent = null;
                        objMrktPic.Show(_mainForm);
                        objMrktPic.BringToFront();
                        _mainForm.TopMost = false;
                        objMrktPic.SetFocusToSymbol();
                        _MarketDepth = objMrktPic;
                    }
                    else
                    {
                        objMrktPic.MPCount = objMrktPic.MPCount + 1;
                        if (objMrktPic.OpenOutSide)
                            objMrktPic.MdiParent = null;
                        else
                            objMrktPic.MdiParent = _mainForm;
                        objMrktPic.Show();
                        objMrktPic.BringToFront();
                        _MarketDepth = objMrktPic;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Keeps a single scanner: a new one is created only when none exists or the last one was
        /// disposed. Otherwise the existing one is brought to the front.
        /// </summary>
        public void OpenPortfolioScanner()
        {
            try
            {
                if (_portfolioscan == null || _portfolioscan.IsDisposed)
                {
                    _portfolioscan = new PortfolioScanner();
                    _portfolioscan.MdiParent = _mainForm;
                    _portfolioscan.Show();
                    _portfolioscan.BringToFront();
                }
                else
                {
                    _portfolioscan.BringToFront();
                }
            }
            catch { }
        }
        /// <summary>
        /// Creates the chat window minimized and without an MdiParent, so it is a separate
        /// top-level window. An existing live window is left exactly as it is.
        /// </summary>
        public void OpenLiveChatWindow()
        {
            try
            {
                if (_livechat == null || _livechat.IsDisposed)
                {
                    _livechat = new LiveChat(true);
                    _livechat.WindowState = FormWindowState.Minimized;
                    _livechat.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// Decides whether an equity or non-equity window is wanted. With no selected packet,
        /// _isequity decides. A packet whose InstrumentType is exactly "E" gives equity, and any
        /// other value, including "e", gives non-equity.
        /// </summary>
        public void OpenMarketMovement()
        {
            try
            {
                Boolean isEquity = true;

                if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket == null)
                {
                    isEquity = this._isequity;
                }
                else if (!EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType.Equals("E"))
                {
                    isEquity = false;
                }

                // Reuses the first open window of the same kind. It is refreshed through
                // getFormInstance only when a packet is selected, and then brought forward; the
                // method returns without creating a new one.
                foreach (Form mdichildform in _mainForm.MdiChildren)
                {
                    // The exact-type comparison does not match subclasses of
                    // MarketMovementLiveDataForm.
                    if (mdichildform.GetType() == typeof(MarketMovementLiveDataForm))
                    {
                        if (((MarketMovementLiveDataForm)mdichildform).IsMarketMovementEquityForm == isEquity)
                        {
                            if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
                                ((MarketMovementLiveDataForm)mdichildform).getFormInstance();

                            mdichildform.BringToFront();
                            return;
                        }
                    }
                }

                // No window of the wanted kind is open. The new one is flagged before
                // getFormInstance runs, so that call sees the correct kind.
                MarketMovementLiveDataForm objMrktMovement = new MarketMovementLiveDataForm();
                objMrktMovement.IsMarketMovementEquityForm = isEquity;
                objMrktMovement.MdiParent = _mainForm;
                objMrktMovement.getFormInstance();
                objMrktMovement.Show();
                objMrktMovement.BringToFront();
            }
            catch { }
        }
        #endregion
    }
}
