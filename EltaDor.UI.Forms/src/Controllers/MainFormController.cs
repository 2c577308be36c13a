//=============================================================================
// TITLE               :MainFormController
 
// DESCRIPTION         :This file consists mainform controller class which
//                      responsible for MainForm Utility
//==============================================================================
#region USING DIRECTIVES

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.DirectoryServices;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.CustomControl.Controls;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.UI.Forms.EX;
using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.WebLinks;
using EltaDor.UI.Utility;
using EltaDor.UI.WPF.CustomControls;
using EltaDor.UI.WPF.Forms;
using EltaDor.UI.WPF.Forms.Orders;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Microsoft.Win32;

#endregion

namespace  EltaDor.UI.Controllers
{
    /// <summary>
    /// MainForm Controller Class
    /// </summary>
    /// 
    partial class MainFormController : IMainController
    {
        #region Members

        #region WebLinkForm Members

        /// <summary>
        /// objWebLink belongs to one controller instance, while the six static web link forms below
        /// are shared by every instance and can be reached through the class without one.
        /// </summary>
        WebLinksForm objWebLink;
        public static WebLinksForm objThirdPartyWebLink;
        public static WebLinksForm objFundTransferWebLink;
        public static WebLinksForm objFundWithdrawalWebLink;
        public static WebLinksForm objBackOfficeWebLink;
        public static WebLinksForm ObjMutualFundWebLink;
        public static WebLinksForm ObjIPOWebLink;

        #endregion WebLinkForm Members

        #region Attributes Constants

        /// <summary>
        /// Each constant is the literal name of a menu item attribute. A lookup with one of them
        /// matches the text exactly as written, including the mixed casing of IsorderForm and
        /// CheckonClick.
        /// </summary>
        private const string MENUITEM_ATTRIBUTE_VISIBLE = "Visible";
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
        private const string MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS = "CurrentCheckedState";
        private const string MENUITEM_ATTRIBUTE_ISDOWNLOAD = "IsDownload";
        private const string MENUITEM_ATTRIBUTE_HELPTOPIC = "HelpTopic";

        #endregion Attributes Constants

        /// <summary>
        /// Form fields such as these keep a reference to the window last opened. An Open method can
        /// then close it, reuse it or bring it to the front instead of stacking copies.
        /// </summary>
        SecurityListForm _securitylist;//form of the securitylist
        ContractList _contractlist;//form the the ContractList
        SystematicInvestmentPlan _systematicInvestmentPlan = null;//form to the Systematic Invenstment Plan
        PanicWithdrawalForm _panicwithdrawal = null;//form to the Panic Withdrawal
        SystematicInvestmentPlanReport _systematicInvestmentPlanReport = null;//Form to the Systematic Investment Plan Report
        SystemInvestmentPlanDetails _systematicInvestmentPlanDetails = null;//Form to the Systematic Investment Plan Details
        SystematicInvestmentPlanRejectedReport _sIPRejectedReport = null;
        SystematicInvestmentPlanFrequency _sIPFrequency = null;
        public IList<object> FrequencyList { get; set; }
        public DataSet SIPReportData { get; set; }

        DownloadReportForm _downLoadReport = null;//form to the Download Report
        DownloadMasters _downLoadMaster = null;//form to the Download Masters
        OrderHistoryDetailsForm _orderlist;//form to the Order history details
        ReverseMessageColumnSelection _ReverseMessageColumnSelection = null;//form to the Reverse Message Column Selection
        TradeModifyReport _tradeModify = null;//form to the Trade Modify Report

        NetPositionIntegratedForm _netPositionIntegratedForm = null;//form to the Net Position Integrated
        MyNetPositionReport _mynetPosition = null;
        DPHoldingReport _AssetReport = null;

        CombinedNetPositionForm _combinednetPositionForm = null;//CombinedNetPositionForm Form
       
        HeatMap _heatmap = null;//form to the Heat Map
        MultiLegOrderEntry _multiLegOrderEntry = null;//form to the Multi Leg order entry form
        MarketStrategy _marketstrategy = null;//form to the MarketStrategy form
        CombinedMarketDepth _CombinedMarketDepth = null;//form to the Combined Market depth form
        OptionChain _optionchain = null;//form to the Option Chain form
        OptionsWatch _optionwatch = null;//form to the Option watch form
        PutCallRatio _PutCallRatio = null;//form to the Put Call Ratio form
        /// <summary>
        /// OpenMarketPicture and OpenPutMarketPictureFromOptionChain treat this as the current
        /// market picture. Depending on MPCount, they close and replace it, reuse it, or overwrite
        /// it with the newly shown form.
        /// </summary>
        MarketPicture _MarketDepth = null;//form to the market depth form
        AuctionInquiryForm _NSEAuctionForm = null;//form to the NSE Auction Inquiry form
        BseAuctionInquiryForm _BSEAuctionForm = null;//form to the BSE Auction Inquiry form
        /// <summary>
        /// OpenAdvanceMarketPicture replaces this on every call, after closing the one it held.
        /// </summary>
        AdvanceMarketPicture _AdvanceMarketDepth = null;//form to the advance Market Depth form
        OptionsCalulator _OptnCal;//form to the OptionCalculator form
        ClientDashboard _ClientDashboard;//form to the ClientDashboard form
        VoiceHelp _voicehelp = null;//form to the voicehelp form
        ReportGallery _reportGallery = null;//for reportGallery Form
        AlertLog objalertlog;
        MarketWatchForm _MktWatchForm;//For the MarketWatch Grid
        #region Log off Online Backup



        private AutoOnlineBackuponlogout _logoffOnlineBackup;
        private ExternalOrders _ExternalOrders;
        private ExternalOrdersConfirmationBox _ExternalOrdersConfirmationBox;
        private MarketDepth MDepth = null;
        #endregion
        public bool isVoiceTrading = false;

        DisplayPopUpMsg DelPopUpMsg;

        SwapApplication _swapapplication = null;
        OrderPool _OrderPool;

        UpdateUserRemarks objUserRemarks;
        private DataSet _dsForSingleClientDetail;
        private XmlDocument xml;
        private string menuID;

        /// <summary>
        /// Every UI method shown here reads or marshals through this static main form, so it must
        /// be assigned before any of them run. If it is still null, the access throws and the
        /// method's catch block absorbs the failure.
        /// </summary>
        public static MainForm _mainForm;
        public static ServerSecurityAlert _ServerSecurityAlert;
        public static SecurityAlert _SecurityAlert;
        BulkOrderUploadForm _bulkOrder;
        OrderSlicingForm _orderSlice;
        OrderEntry _equityOrderEntry;
        OrderEntryClientActivity _equityOrderEntryClientActivity;
        MLOrderEntry _mlOrderEntry;
        DerivativeOrderEntry _derivativeOrderEntry;
        DerivativeOrderWorkSpace _derivativeOrderWorkSpace;
        CommdityOrderWorkSpace _ComOrderWorkSpace;
        DerivativeFastOrder _derivativeFastOrder;
        EquityFastOrder _equityFastOrder;
        PledgeRelease _pledgeReleaseOrder;
        CommodityOrderEntryForm _commodityOrder;
        MultipleOrderModification _BulkOrderModification;
        MultipleTradeModification _TradeModification;
        SpreadOrderEntryForm _spreadOrders;
        DeliveryIntentionOrderForm _deliveryIntentionOrder;
        ExEntry _exEntry;
        IndexViewForm _indexView;
        ArbitrageOrderEntryForm _ArbitrageOrderEntryForm;
        ValidateOTP validateOTP;
        SecurityQuestions securityQuestions;
        GeneralTermsAndCondition generalTermsAndCondition;
        POATermsAndCondition pOATermsAndCondition;
        UpdatePISProfile updatePISProfile;
        MyAccountProfile myAccountProfile;
        LogOnForm login;
        Form formInvoker;
        TradePasswordValidation trade;
        ChangeLocalSettingForm chngPassword;
        TradePasswordValidation tradePasswordValidation;
        RegistryManager _registryManger;
        CIP_Permission _CIPPermission;
        bool PreferencesChanges;
        public bool isLogout;
        public static string WebLinkTag;
        /// <summary>
        /// Set by DisplayMessage when the trading server logs this user off because the same user
        /// logged in elsewhere.
        /// </summary>
        bool LoginFromOtherTerminal;
        string[] QucikMenus;
        Thread m_WorkerThread;
        bool _loadMenu;
        AboutBox _AboutBox;
        LiveChat _livechat;
        RiskDisclosureWindow riskdisclouser;
        ResearchBasketReport _researchbasketrpt;
        SegmentWiseMarginView _MarginDetail;
        ClientExposureDetails _clientexposuredetails;
        OnlineBackupProfiler _OnlineBackupProfiler;
        OnlineBackupProfileWise _OnlineBackupProfileWise;
        HistoricalMarketMovement _historicalMovement;
        OpenInterestAnalysis _openinterestanalysis;
        WebForm objWebForm;
        WebForm objCompareStockWebForm;
        ReloginMessagePopper rm;
        OrdersBookForm orderBook;
        TradesForm TradesForm;
        SlicingOrderReport _slicingorderreport;
        VTDBookReport _vtdbookreport;
        PortfolioScanner _portfolioscan;
        bool IsWorkSpaceReload;
        bool _isLogedOn;
        bool _isequity;
        ProfilePicture _profilepicture;
        bool LoginCompleted;
        bool ClientActivityOrderForm;
        bool IsOpenDerOrderWorkSpace;
        bool IsOpenComOrderWorkSpace;
        /// <summary>
        /// One-shot flag consumed by DisplayLoggedInAndRptDownloadStatus. That method clears it
        /// before starting the admin message fetch, so one setting of the flag yields one fetch.
        /// </summary>
        bool GetAdminMsgAtLoginTime;
        MapClients _clientMap;
        MessageBox DwnloadReport;
        bool OrderBeepCall;
        bool OrderAutoClosePopUpCall;
        bool OrderNotificationCall;
        bool TradeBeepCall;
        bool TradeAutoClosePopUpCall;
        bool TradeNotificationCall;
        DownLoadFile _downLoadFile;

        /// <summary>
        /// Read-only to callers; only code inside the controller changes _isLogedOn.
        /// </summary>
        public bool IsLogedOn
        {
            get{ return _isLogedOn; }
        }

        #endregion Members


        #region Form Load

        /// <summary>
        /// LogOn Form Load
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

        /// <summary>
        /// Get Transaction Password
        /// </summary>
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

        #endregion Form Load


        #region IMainController Members


        /// <summary>
        /// Set the Selected PRO Client
        /// </summary>
        /// <param name="ClientCode"></param>
        public void SetSelectedPROClient(string ClientCode)
        {
            try
            {
                // A null or empty code and a real code take matching paths. The combo box text and
                // DealerInfo.ActiveClient are always written to the same value. Because the combo
                // is set first, a failure there leaves ActiveClient unchanged, and the catch hides
                // it.
                if (!string.IsNullOrEmpty(ClientCode))
                {   
                    _mainForm.cboActiveClient.Text = ClientCode;
                    EltaDorApplication.DealerInfo.ActiveClient = ClientCode;
                }
                else
                {   
                    _mainForm.cboActiveClient.Text = string.Empty;
                    EltaDorApplication.DealerInfo.ActiveClient = string.Empty;
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// This function is Used to Perform Multiple operation onn Display Trading Server Messages 
        /// In MessageBox ,OrderWindow  and In StatusBar
        /// </summary>
        /// <param name="message"></param>
        /// <param name="showInMessageBox"></param>
        /// <param name="isOrderTypeMessage"></param>
        public void DisplayMessage(string message, bool showInMessageBox, bool isOrderTypeMessage)
        {
            try
            {
                // The clear step needs a form invoker, a non-null message and a call from off the
                // main form's thread. The delegate's Invoke runs ClearFormFields directly on the
                // calling thread.
                if (formInvoker != null && message != null && _mainForm.InvokeRequired)
                {
                    ClearFormData del = new ClearFormData(ClearFormFields);
                    del.Invoke(message);
                }
                // The status list is a WPF control with its own dispatcher. Off that thread, the
                // whole call is queued with the same three arguments and returns at once. The
                // queued copy then takes one of the branches below on the dispatcher thread.
                if (!_mainForm.ucBroadcastMessage.lstStatusMsg.Dispatcher.CheckAccess())
                {
                    DisplayMessageDelegate dele = new DisplayMessageDelegate(DisplayMessage);
                    _mainForm.ucBroadcastMessage.lstStatusMsg.Dispatcher.BeginInvoke(dele, message, showInMessageBox, isOrderTypeMessage);
                }
                else if (isOrderTypeMessage)
                {
                    // Order messages take priority. When isOrderTypeMessage is true,
                    // showInMessageBox is ignored and the text goes to the order and trade message
                    // handler. When both flags are false, nothing further is shown here.
                    PrefUtilOrderTradeMSG("ORDERERROR", message, message);
                }
                else if (showInMessageBox)
                {
                    // Every occurrence of "O| " is removed, not only a leading one. For example,
                    // "O| Invalid Password" becomes "Invalid Password" before the checks below.
                    message = message.Replace("O| ", "");

                    // Comparing the upper-cased text makes the match case-insensitive. So "Invalid
                    // Password" and "INVALID password" both get the error icon and the fixed
                    // caption.
                    if (message.ToUpper().Contains("INVALID PASSWORD") || message.ToUpper().Contains("INVALID LOGINNAME"))
                    {
                        CommonUtility.ShowMessage(message, "Trading Server response", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                    {
                        if (message.ToUpper().Contains("LOGOFF RESPONSE RECEIVED FROM TRADING SERVER DUE TO SAME USER LOGGEDIN IN ANOTHER TERMINAL"))
                        {
                            // Order matters here. Auto reconnect is switched off first, then the
                            // title bar is tagged and the flag set, and only then is the blocking
                            // message box shown.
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

            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Check Login in other Terminal
        /// </summary>
        /// <param name="message"></param>
        public void DisplayLogOffMessage(string message)
        {
            try
            {
                // Invoke waits for the UI thread, so the title has already changed when this
                // method returns to a worker thread.
                if (_mainForm.InvokeRequired)
                {
                    DisplayPopUpMessage del = new DisplayPopUpMessage(DisplayLogOffMessage);
                    _mainForm.Invoke(del, new object[] { message });
                }

                else
                {
                    // Each call appends again. Two logoff messages leave two " | " suffixes on the
                    // title.
                    _mainForm.Text = _mainForm.Text + "  | " + message;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Display Logged In and Report Download Status
        /// </summary> 
        /// <param name="message"></param>
        /// <param name="isAppUnderProcess"></param>
        public void DisplayLoggedInAndRptDownloadStatus(string message, bool isAppUnderProcess)
        {
            try
            {
                // The status panel is updated only on its own thread. Other threads re-enter this
                // method through a synchronous Invoke with the same arguments.
                if (_mainForm.sbAdvPnlMessage.InvokeRequired)
                {
                    DisplayLoggedInStatusDelegate dele = new DisplayLoggedInStatusDelegate(DisplayLoggedInAndRptDownloadStatus);
                    _mainForm.sbAdvPnlMessage.Invoke(dele, message, isAppUnderProcess);
                }
                else
                {
                    _mainForm.sbAdvPnlMessage.Text = message;
                    if (isAppUnderProcess)
                    {
                        // A red tone marks the application as busy. The else branch switches to
                        // dark green and runs the steps that follow a completed login or download.
                        _mainForm.sbAdvPnlMessage.ForeColor = Color.FromArgb(225, 0, 0);
                    }
                    else
                    {
                        _mainForm.sbAdvPnlMessage.ForeColor = Color.FromArgb(10, 100, 10);
                        // When the preference to open windows at login is on, the login-time flag
                        // is set before LoginProcess runs. The profile picture branch is then
                        // skipped entirely.
                        if (ConfigurationService.IsOpenwindowatlogintime)
                        {
                            ConfigurationService._logintime = true;
                            LoginProcess();
                        }
                        else if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // The profile picture is handled only on a first login, not on a
                            // relogin. The toolbar check mark is first synced with the saved
                            // preference.
                            if (!EltaDorApplication.DealerInfo.IsRelogin)
                            { 
                                _mainForm.toolStripProfilePicture.Checked = PreferencesController.ShowProfilePicture;

                                // The first time, the form is created and shown. Later calls only
                                // reload the image, and only when the preference asks for the
                                // picture.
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
                    }

                    // The panel is made visible after the first message, whichever colour was
                    // chosen.
                    if (!_mainForm.sbAdvPnlMessage.Visible)
                    {
                        _mainForm.sbAdvPnlMessage.Visible = true;
                    }

                    if (GetAdminMsgAtLoginTime)
                    {
                        // The flag is cleared before the fetch starts, so a second status update
                        // arriving meanwhile cannot trigger another fetch.
                        GetAdminMsgAtLoginTime = false;
                        // BeginInvoke on the delegate runs GetAdminMessage on a thread pool
                        // thread, so the status update does not wait for the admin message fetch.
                        ASyncDataDownloadDelegate del = new ASyncDataDownloadDelegate(GetAdminMessage);
                        del.BeginInvoke(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Call the Display Live Chat Message in Live Chat Form.
        /// And before calling ,if the live chat form is null or disposed, then open it.
        /// Opening the Live Chat Form in Try Catch
        /// </summary>
        /// <param name="message"></param>
        public void DisplayLiveChatMessage(string message)
        {
            try
            {
                #region Open Live Chat if form is null or Disposed

                // When the chat window is missing or disposed, it is opened first. _livechat must
                // be non-null before the display step below reads it.
                if (_livechat == null || _livechat.IsDisposed)
                {
                    // User add and delete notices are dropped while no chat window exists, rather
                    // than opening a window just for them. A null message throws at Contains here,
                    // and the catch absorbs it.
                    if (message.Contains("Action=AddUser") || message.Contains("Action=DeleteUser"))
                    {
                        return;
                    }
                    if (_mainForm.InvokeRequired)
                    {
                        // The delegate type only needs to be parameterless. Here it carries
                        // OpenLiveChatWindow onto the UI thread, and Invoke waits until the window
                        // exists.
                        dreloadMenusAfterDownload del = new dreloadMenusAfterDownload(OpenLiveChatWindow);
                        _mainForm.Invoke(del, null);
                    }
                    else
                    {
                        OpenLiveChatWindow();
                    }
                }
                #endregion

                #region Call Display Message Function

                if (_livechat.InvokeRequired)
                {
                    DisplayPopUpMessage dele = new DisplayPopUpMessage(DisplayLiveChatMessage);
                    // Off the chat form's thread, the call is queued back into this method. By
                    // then the window exists, so the queued copy goes straight to the locked
                    // display step.
                    _livechat.BeginInvoke(dele, new object[] { message });
                }
                else
                {
                    // The lock keeps two messages from reaching the chat form's display method at
                    // the same time. Empty or null text is skipped only at this point.
                    lock (_LiveChatLock)
                    {
                        if (!string.IsNullOrEmpty(message))
                        {
                            _livechat.DisplayLiveChatMessage(message);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Open User Remarks Form for Selected Row Details
        /// </summary>
        /// <param name="selectedRow"></param>
        public void OpenUserRemarksForm(ArrayList selectedRow)
        {
            try
            {
                // Any existing remarks form is closed and replaced, so the window always shows the
                // row passed in now.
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
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Open Combined Market Depth Form
        /// </summary>
        public void OpenCombinedMarketDepth()
        {
            try
            {
                // Close-and-recreate keeps a single tracked combined depth window, which is always
                // freshly built.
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
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Open Advance Market Picture Form
        /// </summary>
        public void OpenAdvanceMarketPicture()
        {
            try
            {
                // The selected packet is saved and restored around Close. The new window then
                // opens on the scrip that was selected before, whatever the old window's closing
                // does to that selection.
                IPacket packetSaving = EltaDorApplication.ApplicationController.SelectedPacket;
                if (_AdvanceMarketDepth != null)
                    _AdvanceMarketDepth.Close();
                EltaDorApplication.ApplicationController.SelectedPacket = packetSaving;

                _AdvanceMarketDepth = new AdvanceMarketPicture();
                // The trend indicator preference is copied onto each new window as
                // IsMarketPictureWatch.
                if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                {
                    _AdvanceMarketDepth.IsMarketPictureWatch = true;
                }
                else
                {
                    _AdvanceMarketDepth.IsMarketPictureWatch = false;
                }
                // Each open adds one to MPCount.
                _AdvanceMarketDepth.MPCount = _AdvanceMarketDepth.MPCount + 1;

                // The global outside preference always detaches the window from the MDI parent.
                // Without it, the form's own OpenOutSide setting decides.
                if (PreferencesController.OpenOutSideMarketPicture)
                {
                    _AdvanceMarketDepth.MdiParent = null;
                }
                else
                {
                    if (_AdvanceMarketDepth.OpenOutSide)
                        _AdvanceMarketDepth.MdiParent = null;
                    else
                        _AdvanceMarketDepth.MdiParent = _mainForm;
                }
                _AdvanceMarketDepth.Show();

                // The "[OutSide] " prefix is added only when the global preference is on and the
                // title doesn't already start with the tag. This stops it from repeating.
                if (PreferencesController.OpenOutSideMarketPicture && !_AdvanceMarketDepth.Text.ToString().StartsWith("[OutSide]"))
                {
                    _AdvanceMarketDepth.Text = "[OutSide] " + _AdvanceMarketDepth.Text.Trim();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Open Market Picture
        /// 
        /// </summary>
        public void OpenMarketPicture()
        {
            try
            {

                // A new form is built first so its MPCount can choose among three cases: replace
                // the current window, reuse it, or show the new one.
                MarketPicture marketPictureForm = new MarketPicture();
                // At three or more, the current window is closed and the new one takes its place.
                // For example, with MPCount at 3 the old form closes, the count becomes 4, and
                // _MarketDepth points at the new form.
                if (marketPictureForm.MPCount >= 3)
                {
                    IPacket packetSaving = EltaDorApplication.ApplicationController.SelectedPacket;
                    _MarketDepth.Close();
                    EltaDorApplication.ApplicationController.SelectedPacket = packetSaving;
                    marketPictureForm.MPCount = marketPictureForm.MPCount + 1;

                    if (marketPictureForm.OpenOutSide)
                    {
                        marketPictureForm.MdiParent = null;
                    }
                    else
                    {
                        marketPictureForm.MdiParent = _mainForm;
                    }

                    marketPictureForm.Show();
                    marketPictureForm.BringToFront();
                    _MarketDepth = marketPictureForm;

                }
                else if (marketPictureForm.MPCount >= 1 && _MarketDepth.MDepthForDifferentScrip(false))
                {
                    // In the reuse case, the existing window is pulled back inside the main form
                    // even if it was opened outside.
                    if (_MarketDepth.MdiParent == null)
                    {
                        _MarketDepth.MdiParent = _mainForm;
                    }

                    if (_MarketDepth.Text.StartsWith("[OutSide]"))
                    {
                        Regex regex = new Regex("\\[OutSide\\]");
                        // Only the first "[OutSide]" tag is removed, and Trim drops the space that
                        // followed it.
                        _MarketDepth.Text = regex.Replace(_MarketDepth.Text, "", 1).Trim();
                    }

                    _MarketDepth.BringToFront();
                    // The spare form built for the count check is never shown in this branch, so
                    // it is disposed.
                    marketPictureForm.Dispose();

                }


                else
                {

                    // An AboveAll window is shown as a top-level form owned by the main form and
                    // kept off the taskbar. This branch does not add to MPCount.
                    if (marketPictureForm.AboveAll)
                    {
                        marketPictureForm.ShowInTaskbar = false;
                        marketPictureForm.MdiParent = null;

                        marketPictureForm.Show(_mainForm);
                        marketPictureForm.BringToFront();
                        // TopMost is cleared on the main form after the owned window is shown.
                        _mainForm.TopMost = false;
                    }
                    else
                    {
                        // A normal open adds one to MPCount. For example, a first open at 0 leaves
                        // the count at 1, so the next call can reach the reuse check.
                        marketPictureForm.MPCount = marketPictureForm.MPCount + 1;

                        if (marketPictureForm.OpenOutSide)
                        {
                            marketPictureForm.MdiParent = null;
                        }
                        else
                        {
                            marketPictureForm.MdiParent = _mainForm;
                        }

                        marketPictureForm.Show();
                        marketPictureForm.BringToFront();
                    }
                    // The new form becomes the current market picture in both sub-branches, and
                    // only an AboveAll form gets symbol focus.
                    _MarketDepth = marketPictureForm;
                    if (_MarketDepth.AboveAll)
                        _MarketDepth.SetFocusToSymbol();

                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// To open the option watch for the selected scrip which provides a view of prices of all derivative scrips
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripName"></param>
        /// <param name="ExpiryDate"></param>
        public void OpenOptionWatch(string sourceName, string scripName, string ExpiryDate)
        {
            try
            {
                // The option watch is always rebuilt, and the previous one is closed first.
                if (_optionwatch != null)
                {
                    _optionwatch.Close();
                    _optionwatch = null;
                }
                _optionwatch = new OptionsWatch();
                _optionwatch.MdiParent = _mainForm;
                _optionwatch.Show();
                _optionwatch.BringToFront();
                // The chain scrips are requested only after the form is shown, using the source,
                // scrip and expiry passed in.
                _optionwatch.GetDerivateChainScrips(sourceName, scripName, ExpiryDate);
            }
            catch (Exception ex)
            {
                // Failures here are logged with the method name instead of being silently
                // absorbed.
                ErrorLogger.Errorlog("OpenOptionWatch :: " + ex.Message);
            }
        }

        /// <summary>
        /// Open Market Picture From Option Chain
        /// </summary>
        public void OpenPutMarketPictureFromOptionChain()
        {
            try
            {
                // This mirrors OpenMarketPicture but builds the form with true and tracks
                // SelectedPutPacketOptionChain instead of SelectedPacket.
                MarketPicture marketPictureForm = new MarketPicture(true);
                if (marketPictureForm.MPCount >= 3)
                {
                    IPacket packetSaving = EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain;
                    _MarketDepth.Close();
                    EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain = packetSaving;
                    marketPictureForm.MPCount = marketPictureForm.MPCount + 1;

                    if (marketPictureForm.OpenOutSide)
                    {
                        marketPictureForm.MdiParent = null;
                    }
                    else
                    {
                        marketPictureForm.MdiParent = _mainForm;
                    }
                    marketPictureForm.Show();
                    marketPictureForm.BringToFront();
                    _MarketDepth = marketPictureForm;
                }
                else if (marketPictureForm.MPCount >= 1 && _MarketDepth.MDepthForDifferentScrip(true))
                {
                    // The reuse check passes true to MDepthForDifferentScrip. Otherwise, this
                    // branch matches the main market picture's reuse path.
                    if (_MarketDepth.MdiParent == null)
                    {
                        _MarketDepth.MdiParent = _mainForm;
                    }

                    if (_MarketDepth.Text.StartsWith("[OutSide]"))
                    {
                        Regex regex = new Regex("\\[OutSide\\]");
                        _MarketDepth.Text = regex.Replace(_MarketDepth.Text, "", 1).Trim();
                    }

                    _MarketDepth.BringToFront();
                    marketPictureForm.Dispose();

                }

                else
                {
                    if (marketPictureForm.AboveAll)
                    {
                        marketPictureForm.ShowInTaskbar = false;
                        marketPictureForm.MdiParent = null;

                        marketPictureForm.Show(_mainForm);
                        marketPictureForm.BringToFront();
                        _mainForm.TopMost = false;

                        // Unlike OpenMarketPicture, focus moves to the symbol before the form is
                        // stored in _MarketDepth, and only in the AboveAll case.
                        marketPictureForm.SetFocusToSymbol();
                        _MarketDepth = marketPictureForm;
                    }
                    else
                    {
                        // A non-AboveAll open adds one to MPCount and follows the form's
                        // OpenOutSide setting for its parent.
                        marketPictureForm.MPCount = marketPictureForm.MPCount + 1;

                        if (marketPictureForm.OpenOutSide)
                        {
                            marketPictureForm.MdiParent = null;
                        }
                        else
                        {
                            marketPictureForm.MdiParent = _mainForm;
                        }
                        marketPictureForm.Show();
                        marketPictureForm.BringToFront();
                        _MarketDepth = marketPictureForm;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }



        /// <summary>
        /// Open Portfolio Scanner
        /// </summary>
        public void OpenPortfolioScanner()
        {
            try
            {

                // The portfolio scanner is reused while alive and only recreated when missing or
                // disposed, unlike the close-and-recreate windows above.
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
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Open Live Chat Window
        /// </summary>
        public void OpenLiveChatWindow()
        {
            try
            {
                // Calling this while a chat window is open does nothing. A new window starts
                // minimized.
                if (_livechat == null || _livechat.IsDisposed)
                {
                    _livechat = new LiveChat(true);
                    _livechat.WindowState = FormWindowState.Minimized;
                    _livechat.Show();
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Open Market Movements
        /// </summary>
        public void OpenMarketMovement()
        {
            try
            {
                // Equity is the default. With no selected packet, the last stored _isequity value
                // decides. Otherwise, only instrument type "E" counts as equity.
                bool isEquity = true;
                if (EltaDorApplication.ApplicationController.SelectedPacket == null)
                {
                    isEquity = _isequity;
                }
                else
                {
                    if (EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType.Equals("E"))
                    {
                        isEquity = true;
                    }
                    else
                    {
                        isEquity = false;
                    }
                }

                // Equity and non-equity market movement windows can exist side by side. An
                // existing child is reused only when its equity flag matches.
                foreach (Form childForm in this._mainForm.MdiChildren)
                {
                    if (childForm.GetType() == typeof(MarketMovementLiveDataForm))
                    {
                        if (((MarketMovementLiveDataForm)childForm).IsMarketMovementEquityForm == isEquity)
                        {
                            // An existing window is refreshed only when a packet is selected.
                            // Otherwise, it is just brought to the front.
                            if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                            {
                                ((MarketMovementLiveDataForm)childForm).getFormInstance();
                            }
                            childForm.BringToFront();
                            return;
                        }
                    }
                }
                MarketMovementLiveDataForm _MktMvmntEquity = new MarketMovementLiveDataForm();
                // The equity flag is set before getFormInstance runs, so the new form loads the
                // matching data.
                _MktMvmntEquity.IsMarketMovementEquityForm = isEquity;
                _MktMvmntEquity.MdiParent = _mainForm;
                _MktMvmntEquity.getFormInstance();
                _MktMvmntEquity.Show();
                _MktMvmntEquity.BringToFront();

            }
            catch (Exception ex)
            {
            }
        }
        #endregion


        /// <summary>
        /// To Set Forground form
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]

        static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Close the MDI child window(s) with the given name, or either of two names separated by '|'
        /// </summary>
        public void Closewindow(string OpenWindow)
        {
            try
            {
                // Calls from other threads are marshalled onto the main form's thread with Invoke,
                // which waits until the windows are closed.
                if (_mainForm.InvokeRequired)
                {
                    CloseWindow del = new CloseWindow(Closewindow);
                    _mainForm.Invoke(del, new object[] { OpenWindow });
                }
                else
                {
                    foreach (Form child in _mainForm.MdiChildren)
                    {
                        // A single name closes only the first matching child and then stops.
                        // Matching uses the form's Name, not its caption.
                        if (!OpenWindow.Contains("|"))
                        {
                            if (child.Name.Equals(OpenWindow))
                            {
                                child.Close();
                                break;
                            }
                        }
                        else
                        {
                            // With a "|", every child whose Name equals the first or second part
                            // is closed. Text after a second "|" is ignored, so "A|B|C" matches
                            // only A and B. A string with no text after the "|" makes the second
                            // part empty.
                            if (child.Name.Equals(OpenWindow.Split('|')[0]) || child.Name.Equals(OpenWindow.Split('|')[1]))
                            {
                                child.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
