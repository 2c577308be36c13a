/*
 * Declares the fields of the MainForm MDI container: the native calls it makes, and the ribbon
 * tabs, toolbar strips, buttons, menu items, status panels, tickers and message tabs it shows,
 * along with the state it keeps between events. Because the class is partial, private fields here
 * are visible to all of MainForm's code, while public and internal ones are also open to other
 * classes. SetTimer returns zero on failure; when it is given IntPtr.Zero as hwnd, it ignores
 * nIDEvent and returns a new id, and that returned id is the one KillTimer then needs. A device
 * context from GetWindowDC covers the whole window, title bar included, and has to be handed back
 * with ReleaseDC for the same hwnd. SetLocalTime returns false when it fails, for example when the
 * process lacks the right to change the system time.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using EltaDor.UI.Utility;
using EltaDor.UI.CustomControls;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Framework.Views;

using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.UI.Controllers;
using EltaDor.DataFeed;

using System.Runtime.InteropServices;
using System.Data.SqlClient;

using EltaDor.DAL;
using Syncfusion.Windows.Forms;
using RibbonControlAdv = Syncfusion.Windows.Forms.Tools.RibbonControlAdv;
using EltaDor.UI.Forms.Base;
using WinSF = System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;
using Syncfusion.Drawing;
using System.Web.Script.Serialization;
using Newtonsoft.Json;


using System.Diagnostics.Eventing.Reader;


#endregion

namespace EltaDor.UI.Forms.Base
{
    /// <summary>
    /// This will be the MDIContainer for the application
    /// </summary>
    public partial class MainForm : BaseForm ,ICustomize
    {
        #region User defined Constants

        /// <summary>
        /// Win32 message id for a timer tick, public so other code can match it when it inspects
        /// window messages.
        /// </summary>
        public const int WM_TIMER = 0x0113;
        /// <summary>
        /// Passed as the wBar argument of ShowScrollBar; 3 selects both the horizontal and the
        /// vertical scroll bar in one call.
        /// </summary>
        private const int SB_BOTH = 3;

        #endregion

        #region Windows need called functions

        /// <summary>
        /// Creates a native timer that calls the TimerProc callback. Native code keeps only a
        /// pointer to the delegate, so the delegate must stay referenced (the CB field) for as long
        /// as the timer runs. Otherwise the garbage collector may free it and the next tick calls
        /// into freed memory.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetTimer")]
        private static extern int SetTimer(
            IntPtr hwnd,
            int nIDEvent,
            int uElapse,
            TimerProc CB);

        /// <summary>
        /// Stops a timer started with SetTimer. The hwnd and nIDEvent must be the same pair given
        /// to SetTimer, or the timer keeps firing.
        /// </summary>
        [DllImport("user32", EntryPoint = "KillTimer")]
        private static extern int KillTimer(
           IntPtr hwnd,
           int nIDEvent);

        /// <summary>
        /// A bShow of zero hides the chosen scroll bar and any other value shows it. Windows may
        /// bring the bar back when the content or size of the window changes.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int ShowScrollBar(IntPtr hWnd, int wBar, int bShow);

        /// <summary>
        ///  used to Get WindowDC for Market Depth
        /// </summary>
        /// <returns>device context handle</returns>
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// used to release windowdc for market depth
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
        /// <summary>
        /// Sets the local system time
        /// </summary>
        /// <param name="Time">SYSTEMTIME structure</param>
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME Time);
        #endregion

        #region private varibales

        /// <summary>
        /// Designer container for components that are not controls. Whatever is added to it is
        /// disposed together with it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Controls here have no initializers, so each is null until something assigns it, and
        /// reading one earlier throws NullReferenceException. Internal ones can be reached from any
        /// class in this assembly; private ones can be reached from every part of the partial
        /// MainForm class.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem snapActiontoolStripMenuItem;
        /// <summary>
        /// The tsbtn buttons that follow are ToolStripItems. A ToolStripItem shows only after it is
        /// added to some strip's Items collection, and it belongs to one strip at a time: adding it
        /// to a second strip takes it out of the first.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx1;
        internal System.Windows.Forms.ToolStripButton tsbtnMarketWatch;
        internal System.Windows.Forms.ToolStripButton tsbtnbestfive;
        internal System.Windows.Forms.ToolStripButton tsbtnlogin;
        internal System.Windows.Forms.ToolStripButton tsbtnlogout;
        internal System.Windows.Forms.ToolStripButton tsbtnmarketsnapshot;
        internal System.Windows.Forms.ToolStripButton tsbtntrades;
        internal System.Windows.Forms.ToolStripButton tsbtnOnlineBackup;
        internal System.Windows.Forms.ToolStripButton tsbtnMessageLog;
        internal System.Windows.Forms.ToolStripButton tsbtnOrderBook;
        internal System.Windows.Forms.ToolStripButton tsbtnNetPosition;
        internal System.Windows.Forms.ToolStripButton tsbtnAuctionInquiry;
        internal System.Windows.Forms.ToolStripButton tsbtnSecurityInformation;
        internal System.Windows.Forms.ToolStripButton tsbtnScripGraph;
        internal System.Windows.Forms.ToolStripButton tsbtnCancelSelectedOrders;
        /// <summary>
        /// A private separator among internal neighbours. A ToolStripSeparator draws a divider and
        /// has no click behaviour of its own.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton tsbtnModifyOrders;
        internal System.Windows.Forms.ToolStripButton tsbtnintegratedNetPostion;
        /// <summary>
        /// Disposing a Panel also disposes the controls placed in it, and hiding it hides them too.
        /// </summary>
        internal System.Windows.Forms.Panel TickerCommonPanel;
        /// <summary>
        /// The StatusBarAdvPanel fields below show text only once they are placed in a status bar
        /// such as this one.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarAdv1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlMessage;
        /// <summary>
        /// Seven panels in a row share the _NV suffix, counting BuiltBy, and three more with it
        /// follow further down, ten in all. Anyone adding or removing one should check both groups.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlNSE_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlFONSE_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlBSE_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlMCX_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlNCDEX_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlMCXSX_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlBuiltBy_NV;
        /// <summary>
        /// The names sbAdvPnlTS, sbAdvPnlFS and sbAdvPnlIVR match btnTS, btnFS and btnIVR, but
        /// these declarations do not link a panel to a button.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlTS;
        /// <summary>
        /// While nothing is picked, SelectedIndex is -1 and SelectedItem is null, so code reading
        /// the active client must handle that case first.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboActiveClient;
        /// <summary>
        /// tsbtnOrderEntry and tsbtnSellOrderEntry are separate buttons, and each has its own Click
        /// event.
        /// </summary>
        internal System.Windows.Forms.ToolStripButton tsbtnOrderEntry;
        internal System.Windows.Forms.ToolStripButton tsbtnSellOrderEntry;
        /// <summary>
        /// Internal, so renaming this field means changing every reference to it anywhere in the
        /// assembly.
        /// </summary>
        internal System.Windows.Forms.Label lblActiveClientmane;
        /// <summary>
        /// These are plain Buttons. A Button raises Click on a mouse click, and also on Enter or
        /// Space while it has focus.
        /// </summary>
        internal System.Windows.Forms.Button btnActiveClient;
        internal System.Windows.Forms.Button btnFS;
        internal System.Windows.Forms.Button btnTS;
        internal System.Windows.Forms.Button btnIVR;
        /// <summary>
        /// Private from here through toolStripSeparator11, so these can be reached from MainForm's
        /// code and from no other class.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem nseAuctionInquiryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topGainersFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grapOddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapAuctiontoolStripMenuItem;
        /// <summary>
        /// viewOrderToolStripMenuItem and the seven items after it are separate menu items. A
        /// ToolStripMenuItem shows child items only through its own DropDownItems collection.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem viewOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unconfirmedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rejectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminPendingToolStripMenuItem;
        /// <summary>
        /// Cancel all exists as three controls: this menu item, tsBtnCancelAll and
        /// tsbtnCancelAllOrders. Each has its own Click event, so each handler is wired separately.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem modifyOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelorderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelAllorderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tipOfTheDayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        /// <summary>
        /// Four separators declared together. A separator left at the start or end of a strip still
        /// takes space, so removing the item beside one can leave a stray divider.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem bseAuctionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mostActiveFiltersToolStripMenuItem;
        /// <summary>
        /// Path1 to Path4 carry their number in both prefix and suffix. They are four independent
        /// items, and these declarations give them no shared state.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem Path1toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem Path2toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem Path3toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem Path4toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlFS;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlIVR;
        /// <summary>
        /// This panel does not follow the sbAdvPnl prefix, so search by type, not by prefix, to
        /// find every status panel.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelSEBIRegNo;
        /// <summary>
        /// The last three panels with the _NV suffix; the other seven sit just below statusBarAdv1.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlFOBSE_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlCDNSE_NV;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbAdvPnlCDBSE_NV;
        /// <summary>
        /// A private button, separate from the public tsBtnLiveChatMenu and the label lblLiveChat;
        /// changing one leaves the others as they are.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsBtnLiveChat;

        #endregion private varibales

        #region public variables

        /// <summary>
        /// Public fields can be read and replaced from any assembly that references this one.
        /// Assigning a new control to a field does not change what is on screen, because the form
        /// keeps its own Controls collection.
        /// </summary>
        public System.Windows.Forms.Panel pnlMessageBar;
        /// <summary>
        /// A Splitter resizes the control docked just before it in docking order. It must be docked
        /// to the same edge as that control, or dragging it resizes nothing.
        /// </summary>
        public System.Windows.Forms.Splitter SplitterBar;
        /// <summary>
        /// Of the eight ribbon tabs, tspHome and tstiHelp are private and the other six are public,
        /// so other classes can reach every tab except those two.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem tspHome;
        /// <summary>
        /// Internal, so only code in this assembly can reach this custom toolbar through the field.
        /// </summary>
        internal EltaDor.UI.CustomControls.SecurityToolBar securityToolbar1;
        public Syncfusion.Windows.Forms.Tools.ToolStripTabItem tstiView;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsMessageAndLog;
        public Syncfusion.Windows.Forms.Tools.ToolStripTabItem tstiMarket;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx3;
        /// <summary>
        /// Items of a drop-down button appear only through its DropDownItems collection, and
        /// clicking one raises that item's Click, not the button's.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem equityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem derivativeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem integratedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tradeToolStripMenuItem;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsIndicator;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        /// <summary>
        /// toolStripMenuItem1 to toolStripMenuItem5 have only numbered names. Their text and
        /// handlers must be looked up where they are set up, because nothing here ties one to
        /// another.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        public Syncfusion.Windows.Forms.Tools.ToolStripTabItem tstiOrders;
        public Syncfusion.Windows.Forms.Tools.ToolStripTabItem tstiMarketStatistics;
        public Syncfusion.Windows.Forms.Tools.ToolStripTabItem tstiTools;
        /// <summary>
        /// Private strips for basket, backup, builder, calculator, setting and downloads, plus
        /// toolStripEx7.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsBasket;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsBackup;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx TsBuilder;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsCalculator;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsSetting;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsDownloads;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx7;
        /// <summary>
        /// A ToolStripMenuItem with no DropDownItems raises Click when chosen; one with children
        /// opens its drop-down instead.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem securityToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        public Syncfusion.Windows.Forms.Tools.ToolStripTabItem tstiWeblink;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsWeblink;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem tstiHelp;
        /// <summary>
        /// Two information and list pairs follow, one plain and one with a 1 suffix. The suffix
        /// keeps the field names unique, which C# requires within one class.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnSecurity;
        public System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnContract;
        public System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem1;
        /// <summary>
        /// tsbtnOnlineBackupMenu is a different control from the internal tsbtnOnlineBackup above;
        /// each has its own Click event.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsManagement;
        public System.Windows.Forms.ToolStripButton tsBtnTrading;
        public System.Windows.Forms.ToolStripButton tsbtnOnlineBackupMenu;
        /// <summary>
        /// A profile drop-down, followed by the transaction and profiler menu items.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnProfileWise;
        public System.Windows.Forms.ToolStripMenuItem transactionToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem profilerToolStripMenuItem;
        /// <summary>
        /// Strategy, expression and condition are three separate ToolStripButtons.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsBtnStrategy;
        public System.Windows.Forms.ToolStripButton tsBtnExpression;
        public System.Windows.Forms.ToolStripButton tsBtnCondition;
        /// <summary>
        /// Because these items are public, other classes can disable them. A ToolStripMenuItem with
        /// Enabled set to false raises no Click.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnSetting;
        public System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem columnProfileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reverseMessageFieldSelectionToolStripMenuItem;
        /// <summary>
        /// A drop-down whose DropDownItems collection is empty shows no list when opened.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnDownloads;
        /// <summary>
        /// Public under this exact spelling, so other classes refer to it by that name.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsBtnLockWorksStation;
        public System.Windows.Forms.ToolStripButton tsBtnLiveChatMenu;
        public System.Windows.Forms.ToolStripButton tsBtnBroadcastReconnect;
        public System.Windows.Forms.ToolStripButton tsBtnDiagnostic;
        /// <summary>
        /// Three public ToolStripGallery controls, whose names match the strips tsConfiguration,
        /// tsShortcutKeys and tsAboutMarketPulse further down.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.ToolStripGallery tsGalleryConfiguration;
        public Syncfusion.Windows.Forms.Tools.ToolStripGallery tsGalleryShortcutKey;
        public Syncfusion.Windows.Forms.Tools.ToolStripGallery tsGalleryAboutMP;
        /// <summary>
        /// The strip tspLoginLogoff is private, while tspbtnLogin and tspBtnLogoff are public, so
        /// other classes can change the buttons but not the strip.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tspLoginLogoff;
        public System.Windows.Forms.ToolStripButton tspbtnLogin;
        public System.Windows.Forms.ToolStripButton tspBtnLogoff;
        /// <summary>
        /// tsChangePassword is public but tsddBtnPassword is private; the three menu items after it
        /// are public.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsChangePassword;
        private System.Windows.Forms.ToolStripDropDownButton tsddBtnPassword;
        public System.Windows.Forms.ToolStripMenuItem tsMenuChangePwd;
        public System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tradingToolStripMenuItem;
        /// <summary>
        /// Plain ToolStripButtons keep no state between clicks unless CheckOnClick is set.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tspWorkspace;
        public System.Windows.Forms.ToolStripButton tspBtnLoadWorkspace;
        public System.Windows.Forms.ToolStripButton tspBtnSaveWorkspace;
        /// <summary>
        /// These log menu items are separate controls from the message tabs further down.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnLog;
        public System.Windows.Forms.ToolStripMenuItem messageLogToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem alertLogToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem adminMessageToolStripMenuItem;
        /// <summary>
        /// A window strip, followed by tsddBtnDisplay with three layout items, tsddBtnOpenWindow,
        /// and tsddBtnClose with close and close all items.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsWindows;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnDisplay;
        /// <summary>
        /// An MDI container arranges its children with Form.LayoutMdi and the MdiLayout values
        /// Cascade, TileHorizontal and TileVertical; these three items share those names.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnOpenWindow;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnClose;
        public System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsExit;
        public System.Windows.Forms.ToolStripButton tsBtnExit;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsBarAndTool;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsSwaping;
        public System.Windows.Forms.ToolStripDropDownButton tsddToolAndBar;
        public System.Windows.Forms.ToolStripDropDownButton tsddSwaping;
        /// <summary>
        /// If CheckOnClick is set on one of these bar items, each click flips its Checked value.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem securityToolBarToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem SwapMarketPulse;
        public System.Windows.Forms.ToolStripMenuItem SwapApplication;
        public System.Windows.Forms.ToolStripMenuItem messageBarToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsTradeRelated;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnOrder;
        public System.Windows.Forms.ToolStripMenuItem orderBookToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem orderHistoryToolStripMenuItem;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnTrade;
        public System.Windows.Forms.ToolStripMenuItem tradesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem previousTradesToolStripMenuItem;
        /// <summary>
        /// Private, although the three net position items after it are public, so other classes can
        /// change those items but not this drop-down.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton tsddBtnNetPosition;
        public System.Windows.Forms.ToolStripMenuItem netPositionIntegratedToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem combinednetPositionToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem myNetPositionToolStripMenuItem;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsSquareOff;
        /// <summary>
        /// tsddBtnReports is public, as are the five report items and the two buttons that follow
        /// it.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsReports;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnReports;
        public System.Windows.Forms.ToolStripMenuItem dPHoldingToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem obligationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem clientMarginToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem readjustmentToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mapClientViewToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton tsBtnReportGallery;
        public System.Windows.Forms.ToolStripButton tsbtnClientDashboard;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx6;
        /// <summary>
        /// Five ticker items whose names match the five Ticker controls at the end of this region.
        /// Nothing in these declarations links an item to its ticker.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnTicker;
        public System.Windows.Forms.ToolStripMenuItem tsddbEquityTicker;
        public System.Windows.Forms.ToolStripMenuItem tsddbDerivativeTicker;
        public System.Windows.Forms.ToolStripMenuItem tsddbIntegratedTicker;
        public System.Windows.Forms.ToolStripMenuItem tsddbSpotTicker;
        public System.Windows.Forms.ToolStripMenuItem tsddbTradeTicker;
        /// <summary>
        /// The 1 and 2 suffixes on the equity and derivative items keep them apart from the plain
        /// equityToolStripMenuItem and derivativeToolStripMenuItem.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnMarketMovement;
        public System.Windows.Forms.ToolStripMenuItem equityToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem derivativeToolStripMenuItem1;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsMarketStatistics;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnSnapQuote;
        public System.Windows.Forms.ToolStripMenuItem equityToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem derivativeToolStripMenuItem2;
        /// <summary>
        /// Three public statistics buttons. tsBtnTopGainerLooser keeps its name as written.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsBtnMostActiveSecurities;
        public System.Windows.Forms.ToolStripButton tsBtnTopGainerLooser;
        public System.Windows.Forms.ToolStripButton tsBtnFiftyTwoWeekHighLow;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx5;
        public System.Windows.Forms.ToolStripButton tsBtnPutCall;
        public System.Windows.Forms.ToolStripButton tsBtnMarketStatus;
        public System.Windows.Forms.ToolStripButton tsBtnBhavCopy;
        /// <summary>
        /// A calculator drop-down with three items; the private strip tsCalculator is declared
        /// separately, higher up.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnCalculator;
        public System.Windows.Forms.ToolStripMenuItem optionCalcToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem fairValueToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pivotPointSupportResistanceToolStripMenuItem;
        /// <summary>
        /// Public strips whose names match the galleries tsGalleryConfiguration,
        /// tsGalleryShortcutKey and tsGalleryAboutMP.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsConfiguration;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsShortcutKeys;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tsAboutMarketPulse;
        /// <summary>
        /// Declared as a ToolStripDropDownButton, so it has DropDownItems and no SelectedItem,
        /// whatever its cbo prefix suggests.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tscboWeblink;

        /// <summary>
        /// Uses the full type name. The RibbonControlAdv alias at the top names the same Syncfusion
        /// type, so either spelling refers to it.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.RibbonControlAdv ribbonControlAdv1;
        /// <summary>
        /// Two separate Buttons with independent Visible values: showing one does not hide the
        /// other.
        /// </summary>
        public System.Windows.Forms.Button btnHide;
        public System.Windows.Forms.Button btnShow;
        public System.Windows.Forms.Label lblLiveChat;
        /// <summary>
        /// The drop-down is public but the four theme items after it are private, so other classes
        /// can reach the button and not its items.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnTheme;
        private System.Windows.Forms.ToolStripMenuItem blackThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem silverThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        /// <summary>
        /// A ContextMenuStrip opens only when it is assigned to a control's ContextMenuStrip
        /// property or shown by code; declaring it attaches it to nothing.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxtMenuMarketPicture;
        /// <summary>
        /// Declared as a ComboBox whatever its txt prefix suggests, so it has Items and
        /// SelectedIndex, and its Text can differ from the selected item.
        /// </summary>
        internal System.Windows.Forms.ComboBox txtMenu;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Assigning a new Image to a PictureBox does not dispose the previous image.
        /// </summary>
        private System.Windows.Forms.PictureBox picTrendIndicator;
        /// <summary>
        /// lblLTQ and lblLTQValue form a caption and value pair by name.
        /// </summary>
        private System.Windows.Forms.Label lblLTQ;
        private System.Windows.Forms.Label lblLTQValue;
        public System.Windows.Forms.Label lblMDepthName;
        /// <summary>
        /// A RichTextBox keeps colour per character, so setting Text replaces earlier coloured runs
        /// with plain text.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel AvlMargin;
        public System.Windows.Forms.RichTextBox rchAvailableMargin;
        /// <summary>
        /// A TableLayoutPanel places its children in rows and columns, with at most one control per
        /// cell.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private EltaDor.CustomControls.VirtualGrid grdBuySellInfo;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// panel3 labels pair by name: lblQty with lblQtyValue, lblGainOrLoss with
        /// lblGainLossValue, and lblM2M with lblM2MValue.
        /// </summary>
        private System.Windows.Forms.Label lblGainOrLoss;
        private System.Windows.Forms.Label lblQtyValue;
        private System.Windows.Forms.Label lblGainLossValue;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblM2M;
        private System.Windows.Forms.Label lblM2MValue;
        /// <summary>
        /// Six TabPage fields follow. A TabControl with no pages reports SelectedIndex -1.
        /// </summary>
        private System.Windows.Forms.Panel pnlTabMessage;
        internal System.Windows.Forms.TabControl tabMessages;
        private System.Windows.Forms.TabPage tabPageAll;
        private System.Windows.Forms.TabPage tabPageOrderTrade;
        /// <summary>
        /// Three of the pages use a tb prefix and three use tabPage; all six are TabPages.
        /// </summary>
        private System.Windows.Forms.TabPage tbExchangeMessage;
        private System.Windows.Forms.TabPage tbAdminMessage;
        private System.Windows.Forms.TabPage tbAlertMessage;
        private System.Windows.Forms.TabPage tabPageSystem;
        /// <summary>
        /// Six ElementHost fields. Each shows the WPF element set in its Child property, and that
        /// element may only be touched from the thread that created it.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost lstBroadcastMessage;
        private System.Windows.Forms.Integration.ElementHost lstOrderTradeMessage;
        private System.Windows.Forms.Integration.ElementHost lstExchangeMessage;
        private System.Windows.Forms.Integration.ElementHost lstAdminMessage;
        private System.Windows.Forms.Integration.ElementHost lstAlertMessage;
        private System.Windows.Forms.Integration.ElementHost lstSystemMessage;

        /// <summary>
        /// The message lists are WPF content hosted in ElementHost controls, so their colours are
        /// WPF brushes and not System.Drawing colours. Each message kind has its own pair of back
        /// and fore brushes.
        /// </summary>
        public System.Windows.Media.Brush AllMsgBackColorBrush;
        /// <summary>
        /// These brushes start null. A null WPF Background leaves the area transparent instead of
        /// coloured.
        /// </summary>
        public System.Windows.Media.Brush AllMsgForeColorBrush;

        /// <summary>
        /// A WPF brush can be used from another thread only after Freeze is called on it; using an
        /// unfrozen brush there throws InvalidOperationException.
        /// </summary>
        public System.Windows.Media.Brush ExchangeMsgBackColorBrush;

        public System.Windows.Media.Brush ExchangeMsgForeColorBrush;
        /// <summary>
        /// Five back and fore pairs in all (all, exchange, system, admin and alert), ten brushes.
        /// </summary>
        public System.Windows.Media.Brush SystemMsgBackColorBrush;
        public System.Windows.Media.Brush SystemMsgForeColorBrush;
        public System.Windows.Media.Brush AdminMsgBackColorBrush;
        public System.Windows.Media.Brush AdminMsgForeColorBrush;
        public System.Windows.Media.Brush AlertMsgBackColorBrush;
        public System.Windows.Media.Brush AlertMsgForeColorBrush;

        /// <summary>
        /// Brushes for buy and sell lines in the message bar, split by plain, cancelled and traded
        /// state. They have the same names as the System.Drawing colours further down.
        /// </summary>
        public System.Windows.Media.Brush msgBarBuyForeColorBrush;
        /// <summary>
        /// Six brushes: a fore, a cancelled and a traded brush for each of the buy and sell sides.
        /// </summary>
        public System.Windows.Media.Brush msgBarSellForeColorBrush;
        public System.Windows.Media.Brush msgBarBuyCancelledBrush;
        public System.Windows.Media.Brush msgBarSellCancelledBrush;
        public System.Windows.Media.Brush msgBarBuyTradedBrush;
        public System.Windows.Media.Brush msgBarSellTradedBrush;

        /// <summary>
        /// Public, so other classes can add controls to it or clear them. Removing a child from a
        /// Controls collection does not dispose that child.
        /// </summary>
        public System.Windows.Forms.Panel pnlMdepth;
        /// <summary>
        /// A second context menu, not tied by declaration to ctxtMenuMarketPicture.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Equity, derivative and commodity strips each have a buy and a sell button.
        /// tsBuyEquityOrders lacks the Btn part its siblings have, so search for it by that exact
        /// name.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsEquity;
        public System.Windows.Forms.ToolStripButton tsBuyEquityOrders;
        public System.Windows.Forms.ToolStripButton tsBtnSellEquityOrders;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsDerivative;
        public System.Windows.Forms.ToolStripButton tsBtnDerivativeBuy;
        public System.Windows.Forms.ToolStripButton tsBtnDerivativeSell;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsComodity;
        public System.Windows.Forms.ToolStripButton tsBtnComBuy;
        public System.Windows.Forms.ToolStripButton tsBtnComSell;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsFastOrder;
        public System.Windows.Forms.ToolStripButton tsbtnFastOrderEquity;
        public System.Windows.Forms.ToolStripButton tsbtnDerivativeFastOrder;
        /// <summary>
        /// The strips tsOrdersBook and tsOrdersUtility are private; the modify, cancel and cancel
        /// all buttons after them are public.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsOrdersBook;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsOrdersUtility;
        public System.Windows.Forms.ToolStripButton tsBtnModify;
        public System.Windows.Forms.ToolStripButton tsBtnCancel;
        public System.Windows.Forms.ToolStripButton tsBtnCancelAll;
        /// <summary>
        /// Bulk order and SIP strips. Frequency master and order form buttons follow, then a
        /// drop-down and two report items.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsBulkOrder;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsSIP;
        public System.Windows.Forms.ToolStripButton tsBtnFrequencyMaster;
        public System.Windows.Forms.ToolStripButton tsBtnSIPOrderForm;
        public System.Windows.Forms.ToolStripDropDownButton tsdropdownsipreport;
        public System.Windows.Forms.ToolStripMenuItem tsSIPReport;
        /// <summary>
        /// A ToolStripMenuItem whatever its tsBtn prefix suggests, so it has DropDownItems of its
        /// own and a Checked state.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem tsBtnSIPRejecectedReport;
        /// <summary>
        /// tsgOrdersBook, tsGalleryBulkOrder and tsGallerySquareOff are plain ToolStripButtons, not
        /// galleries, whatever their prefixes suggest.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsgOrdersBook;
        public System.Windows.Forms.ToolStripButton tsbOrderHistory;
        public System.Windows.Forms.ToolStripButton tsGalleryBulkOrder;
        public System.Windows.Forms.ToolStripButton tsbMultiLegOrders;
        public System.Windows.Forms.ToolStripButton tsbResearchBasket;
        public System.Windows.Forms.ToolStripButton tsGallerySquareOff;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tseMarketStatus;
        public System.Windows.Forms.ToolStripDropDownButton tsddbEquity;
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tseEvent;
        public System.Windows.Forms.ToolStripMenuItem mnuTopVolume;
        public System.Windows.Forms.ToolStripMenuItem mnuMarketScreener;
        public System.Windows.Forms.ToolStripMenuItem mnuDailyTurnover;
        public System.Windows.Forms.ToolStripMenuItem mnuContractDetails;
        public System.Windows.Forms.ToolStripMenuItem mnuHistoricalPrices;
        public System.Windows.Forms.ToolStripMenuItem mnuPriceWatch;
        /// <summary>
        /// Thirteen mnu items have Com after mnu, including mnuComTopGainers further down, and
        /// eleven do not; that split is carried only by the names.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem mnuComTopLosers;
        public System.Windows.Forms.ToolStripMenuItem mnuComTopVolume;
        public System.Windows.Forms.ToolStripMenuItem mnuComHighLowOI;
        public System.Windows.Forms.ToolStripMenuItem mnuComDecreaseInOI;
        public System.Windows.Forms.ToolStripMenuItem mnuComIncreaseInOI;
        public System.Windows.Forms.ToolStripMenuItem mnuComSpotGainersLosers;
        public System.Windows.Forms.ToolStripMenuItem mnuComAdvanceDeclines;
        public System.Windows.Forms.ToolStripMenuItem mnuComMarketBreadth;
        public System.Windows.Forms.ToolStripMenuItem mnuComNews;
        public System.Windows.Forms.ToolStripMenuItem mnuComClosingPrice;
        public System.Windows.Forms.ToolStripMenuItem mnuComCommoditySearch;
        public System.Windows.Forms.ToolStripMenuItem mnuComIndices;
        public System.Windows.Forms.ToolStripDropDownButton tsddbCurrency;
        /// <summary>
        /// Public, while toolStripDropDownButton1 and 2 are private; the numbers alone do not say
        /// what each one holds.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton5;
        public System.Windows.Forms.ToolStripMenuItem mnuMarketOverview;
        public System.Windows.Forms.ToolStripMenuItem mnuComTopGainers;
        public System.Windows.Forms.ToolStripMenuItem mnuMarketNews;
        public System.Windows.Forms.ToolStripMenuItem mnuMarketSummary;
        public System.Windows.Forms.ToolStripMenuItem mnuTopGainers;
        public System.Windows.Forms.ToolStripMenuItem mnuTopLosers;
        public System.Windows.Forms.Label lblDateTime;
        /// <summary>
        /// Private, and separate from the public tsBtnCancelAll and from the cancel all menu item.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbtnCancelAllOrders;
        /// <summary>
        /// In an MDI container, child form menus merge into the MenuStrip set as the form's
        /// MainMenuStrip. A MenuStrip held only in a field is not merged into.
        /// </summary>
        internal System.Windows.Forms.MenuStrip mainMenu;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tsMarketTrend;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnWatch;
        public System.Windows.Forms.ToolStripMenuItem marketToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem derToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem filteredProfileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tickToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem spreadArbitrageToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem optionchainToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem heatMapToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        /// <summary>
        /// C# names are case sensitive, so NSEAuctionToolStripMenuItem and
        /// BSEAuctionToolStripMenuItem1 are different fields from the private
        /// nseAuctionInquiryToolStripMenuItem and bseAuctionToolStripMenuItem.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem NSEAuctionToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem BSEAuctionToolStripMenuItem1;
        /// <summary>
        /// Depth drop-down, followed by four items: market picture, depth watch, combined depth and
        /// snapshot.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnDepth;
        public System.Windows.Forms.ToolStripMenuItem marketPictureToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem DepthWatchToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem combinedDepthToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem snapshotToolStripMenuItem;
        /// <summary>
        /// Indices drop-down, followed by seven items; some carry a 1 suffix to keep field names
        /// unique.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnIndices;
        public System.Windows.Forms.ToolStripMenuItem indicesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dataWindowToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem niftyToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem sensexToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem dhaanyaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mCXComdexToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mCXMetalToolStripMenuItem1;
        /// <summary>
        /// A chart strip with an intraday and an EOD item and the button tspLoadChartImage.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.ToolStripEx tspChart;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnNewChart;
        public System.Windows.Forms.ToolStripMenuItem intradayToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem EODToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton tspLoadChartImage;
        /// <summary>
        /// tseScrip is private; the portfolio drop-down and the seven menu items after it are
        /// public.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolStripEx tseScrip;
        public System.Windows.Forms.ToolStripDropDownButton tsddBtnPortfolio;
        public System.Windows.Forms.ToolStripMenuItem createPortfolioToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem importExportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem scripMappingViewToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem portfolioScannerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem startScanningToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem makeEditScannerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripProfilePicture;
        /// <summary>
        /// Its name matches sRecognize at the end of the class, but these declarations do not link
        /// the two.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel sbSpeechRecognizer;
        /// <summary>
        /// Five panels, five Ticker controls and five caption labels, for spot, trades, integrated,
        /// equity and derivative. A Ticker placed in a Panel is disposed when that panel is
        /// disposed.
        /// </summary>
        internal System.Windows.Forms.Panel TickerSpotPanel;
        internal EltaDor.CustomControls.Ticker tickerSpot;
        internal System.Windows.Forms.Panel TickerTradePanel;
        private System.Windows.Forms.Label lblTrades;
        private System.Windows.Forms.Label lblDerivative;
        public System.Windows.Forms.Label lblIntegrated;
        private System.Windows.Forms.Label lblEquity;
        private System.Windows.Forms.Label lblSpot;
        /// <summary>
        /// tickerTrades is public while the other four tickers are internal; lblIntegrated is the
        /// only public label among the five.
        /// </summary>
        public EltaDor.CustomControls.Ticker tickerTrades;

        /// <summary>
        /// Keeps this spelling, so references must use it exactly.
        /// </summary>
        internal System.Windows.Forms.Panel TickerItegratedPanel;
        internal EltaDor.CustomControls.Ticker tickerIntegrated;
        internal EltaDor.CustomControls.Ticker tickerEq;
        internal System.Windows.Forms.Panel TickerEqPanel;
        internal System.Windows.Forms.Panel TickerDerivativePanel;
        internal EltaDor.CustomControls.Ticker tickerDer;
        
        #endregion public variables

        #region Private member

        /// <summary>
        /// A sixth, public Ticker field, separate from the five named ones. Assigning one of those
        /// to it shares the same control instead of copying it.
        /// </summary>
        public EltaDor.CustomControls.Ticker ticker;
        /// <summary>
        /// Records whether the TCP listener for IVR has been started, so the listener and its
        /// thread can be checked before they are used or stopped.
        /// </summary>
        private bool isIVRListenerStarted = false;
        /// <summary>
        /// Accepting connections blocks, so this listener is served on listenThread and not on the
        /// UI thread.
        /// </summary>
        private System.Net.Sockets.TcpListener tcpListener;
        /// <summary>
        /// Background thread that serves tcpListener. Any control it touches must be reached
        /// through Invoke or BeginInvoke, because Windows Forms controls may only be used from the
        /// thread that created them.
        /// </summary>
        private System.Threading.Thread listenThread;
        /// <summary>
        /// Holds the TimerProc passed to SetTimer so the delegate is not collected while the native
        /// timer still refers to it.
        /// </summary>
        private EltaDor.UI.Forms.Base.MainForm.TimerProc CB;
        /// <summary>
        /// The client area that hosts the MDI child windows of this container form.
        /// </summary>
        private System.Windows.Forms.MdiClient mdiClient;
        /// <summary>
        /// Null until assigned, like the control fields.
        /// </summary>
        private EltaDor.UI.Controllers.MainFormController _mainWindowController;

        /// <summary>
        /// System.Drawing colours for message bar lines, kept per buy or sell side and per order
        /// state. The WPF brushes above are their counterparts for the hosted lists.
        /// </summary>
        public System.Drawing.Color msgBarBuyForeColor;

        /// <summary>
        /// An unset colour field holds Color.Empty, whose ARGB value is 0. With alpha 0 it draws
        /// fully transparent and IsEmpty is true, so it is not Color.Black, whose ARGB is
        /// 0xFF000000.
        /// </summary>
        public System.Drawing.Color msgBarSellForeColor;
        public System.Drawing.Color msgBarBuyCancelled;
        public System.Drawing.Color msgBarSellCancelled;
        public System.Drawing.Color msgBarBuyTraded;
        public System.Drawing.Color msgBarSellTraded;
        /// <summary>
        /// Colour used for market status lines in the message bar.
        /// </summary>
        public System.Drawing.Color msgBarMarketStatusColor;
        /// <summary>
        /// Distinct fields from msgBarBuyTraded and msgBarSellTraded, so they can hold different
        /// values.
        /// </summary>
        public System.Drawing.Color msgBarTradeBuyTradeForeColor;
        public System.Drawing.Color msgBarTradeSellTradeForeColor;
  
        /// <summary>
        /// Has no WPF brush counterpart among the brush fields.
        /// </summary>
        public System.Drawing.Color ViewMsgColor;

        /// <summary>
        /// Colours for exchange, admin, alert and system messages, one per message tab kind.
        /// </summary>
        public System.Drawing.Color msgBarExchangeMsg;
        /// <summary>
        /// A WPF list cannot use these System.Drawing colours directly. Each has to be converted
        /// first, for example into a SolidColorBrush built from its A, R, G and B values.
        /// </summary>
        public System.Drawing.Color msgBarAdminMsg;
        public System.Drawing.Color msgBarAlertMsg;
        public System.Drawing.Color msgBarSystemMsg;

        /// <summary>
        /// An Icon holds a native handle until it is disposed.
        /// </summary>
        private System.Drawing.Icon fromIcon;
        
        /// <summary>
        /// Stores a window message describing a title bar paint, so it can be processed again
        /// later.
        /// </summary>
        private System.Windows.Forms.Message paintTitleBar;
        /// <summary>
        /// Flag for the auto-hide state of the menu. It is public so other forms can read or set
        /// it.
        /// </summary>
        public bool _autohidemenu;
        /// <summary>
        /// Saved height, width and position values used to restore a panel layout.
        /// </summary>
        private int pnlheight;
        /// <summary>
        /// These hold 0 until set, so reading them before any save gives a zero-size area at the
        /// top-left corner.
        /// </summary>
        private int pnlWidth;
        private int loc_Y;
        private int loc_X;
        /// <summary>
        /// Width of the form before the last resize, kept so a change in width can be detected.
        /// </summary>
        private int prevFormWidth;

        /// <summary>
        /// WPF font weight, since the hosted message lists take WPF text settings.
        /// </summary>
        private System.Windows.FontWeight fontStyle;

        #endregion Private member

        #region User Defined Classes

        /// <summary>
        /// One status message control per message tab: all, order and trade, system, alert,
        /// exchange and admin.
        /// </summary>
        public UCStatusMsg ucBroadcastMessage;
        /// <summary>
        /// Six controls, matching the six TabPage and six ElementHost fields by message kind in
        /// name. Each starts null.
        /// </summary>
        public UCStatusMsg ucOrderTradeMessage;
        public UCStatusMsg ucSystemMessage;
        public UCStatusMsg ucAlertMessage;
        public UCStatusMsg ucExchangeMessage;
        public UCStatusMsg ucAdminMessage;

        #endregion User Defined Classes

        #region Market Picture View Variables

        /// <summary>
        /// View that backs the market depth panel docked in this form.
        /// </summary>
        EltaDor.Framework.Views.MarketPictureView _marketPictureView;

        /// <summary>
        /// With no access modifier it is private by default, as is _marketPictureView above.
        /// </summary>
        EltaDor.Framework.Views.VirtualGridDataView _bestBuy;

        #endregion

        /// <summary>
        /// Records whether the toolbar items have already been cleared, so the clearing is not
        /// repeated.
        /// </summary>
        private bool _isToolBarCleared = false;
        /// <summary>
        /// The explicit false here, as with _isToolBarCleared, is the same value a bool field gets
        /// by default.
        /// </summary>
        private bool _isMarketPictureWatch = false;

        /// <summary>
        /// Set while a task tied to this flag is running, so a second one is not started on top of
        /// it.
        /// </summary>
        private bool _VTunderProcess = false;

        /// <summary>
        /// Speech recognition engine used for voice commands. It holds native audio resources and
        /// must be disposed when it is no longer used.
        /// </summary>
        private System.Speech.Recognition.SpeechRecognitionEngine sRecognize;
    }
}
