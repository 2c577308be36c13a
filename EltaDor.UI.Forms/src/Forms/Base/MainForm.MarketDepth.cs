/*
 * Runs the mini market-depth panel inside the main MDI window and sets up the window title, icon
 * and theme from configuration. The constructor builds two views over designer controls:
 * `_bestBuy`, a virtual grid of best buy and sell rows, and `_marketPictureView`, which feeds a
 * set of labels. A selected instrument flows from
 * `ApplicationController.SelectedPacketQuickMdepth` through `SecurityUserControl_Load` and
 * `SecurityInformationDataSingleInstance` to `PopulateBasicInfo`. That method looks the instrument
 * up, stores the result in the `T_` fields and calls `BindData`, which clears both views and
 * subscribes them on a background delegate call. Context-menu and label handlers toggle, dock,
 * undock or resize the panel and open order forms.
 */
namespace EltaDor.UI.Forms.Base
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using System.Threading;
    using System.Xml.Serialization;
    using System.Reflection;
    using EltaDor.DAL;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Controllers;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using EltaDor.DataFeed;
    using System.Drawing.Drawing2D;
    using System.Security.Cryptography;
    using System.ServiceModel ;
    using System.Web.Services;
    using System.ServiceModel.Web;
    using Newtonsoft.Json;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;
    using EltaDor.Framework.Services;
    using System.ServiceModel.Web;
    using System.Web.Services.Description;
    using EltaDor.DataFeed;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using WindowsFormsApplication1;
    using static EltaDor.Framework.EltaDorApplication;
    using Object = System.Object;

    using EltaDor.Framework.Views;
    using System.Reflection;
    using EltaDor.CustomControls;


    public partial class MainForm : BaseForm, ICustomize
    {
        #region Variables

        /// <summary>
        /// Each assignment stores the value upper-cased and trimmed, so " abc " becomes "ABC", and
        /// then runs `IVR_Run`. Any exception is swallowed, including the one a null value raises
        /// in `ToUpper`; in that case the previous value is kept.
        /// </summary>
        public string RecivedData
        {

            get { return _recivedData; }
            set
            {
                try
                {
                    _recivedData = value.ToUpper().Trim();
                    IVR_Run();

                }
                catch
                {


                }

            }
        }
        private string _recivedData = "";

       public string tickerId = string.Empty;
       public string tickerName = string.Empty;

        string ActiveClient = "";

        ToolTip ToolTipOnTickerInt = new ToolTip();
        string Tickerint = string.Empty;
        string Tickerequity = string.Empty;
        string Tickerderivative = string.Empty;
        string TickerTrade = string.Empty;

        /// <summary>
        /// Static, so one value is shared by every `MainForm` instance.
        /// </summary>
        public static string WebClientId
        {

            get { return _WebClientId; }
            set
            {
                _WebClientId = value;
            }

        }

        UserActivityHook actHook = new UserActivityHook();
        public string CurrentSamplePath = "";
        ToolTip ToolTipOnMarketDepth = new ToolTip();
       string strMessageString = "Forms.Base.MainForm.";

        private string _currentCode = string.Empty;
        private string _currentSymbol = string.Empty;
        private string _CurrentSeries = string.Empty;
        private string _CurrentStrikePrice = string.Empty;
        private string _currentISINNo = string.Empty;
        private string _currentInstrumentName = string.Empty;



        /// <summary>
        /// The `T_` fields hold the fields of the last successful lookup in `PopulateBasicInfo` and
        /// are overwritten by each one. `T_UMC` is public, so the token of the instrument last
        /// shown can be read from outside the form.
        /// </summary>
        private string T_ExpiryDate = string.Empty;
        private string T_StrikePrice = string.Empty;
        private string T_OptionType = string.Empty;
        private string T_DfcScipcode = string.Empty;
        private string T_InstrumentName = string.Empty;
        private string T_Symbol = string.Empty;
        private string T_ISINCode = string.Empty;
        public string T_UMC = string.Empty;
        public string _formName = string.Empty;
        private string InstName = string.Empty;
        private object _lockObjCap = new object();
        private object _lockObj = new object();
        private string _longName = string.Empty;
        private string _fromAuctionWatch = string.Empty;
        ToolTip ToolTipOnActiveComboBox = new ToolTip();
        private bool _voicetrading = true;
        public string[] programs = new string[] { "NSESellorderform", "BSESellorderform", "NSEBuyorderform", "BSEBuyorderform", "MCXSXSellorderform", "FONSESellorderform", "FOBSESellorderform", "CDNSESellorderform", "CDBSESellorderform", "MCXSXBuyorderform", "FONSEBuyorderform", "FOBSEBuyorderform", "CDNSEBuyorderform", "CDBSEBuyorderform", "MCXSellorderform", "NCDEXSellorderform", "MCXBuyorderform", "NCDEXBuyorderform", "MarketPicture", "MarketDepth", "Netposition", "MyNetPosition", "OrderBook", "TradeBook", "ClientDashBoard", "BestFive", "Application" };

        #endregion

        #region Constructor

       /// <summary>
       /// Joins the major and minor OS version into a number such as 6.1 or 10.0. Any value above
       /// 6.1 (6.2, 6.3, 10.0) counts as true and also sets the shared
       /// `ConfigurationService.IsWindow10` flag. This method only ever sets that flag to true and
       /// never resets it. Any exception returns false.
       /// </summary>
       private static bool IsWindows10()
       {
           try
           {
               int majorVersion = Environment.OSVersion.Version.Major;
               double windowsVersion = Convert.ToDouble(majorVersion.ToString() + "." + Environment.OSVersion.Version.Minor.ToString());
               if (windowsVersion > 6.1)
               {
                   ConfigurationService.IsWindow10 = true;
                   return true;
               }
               return false;
           }
           catch
           {
               return false;
           }
       }

        /// <summary>
        /// Uses designer controls, so it must run after `InitializeComponent`. The grid keeps its
        /// first 5 rows and 3 columns frozen while scrolling. The "MarketDepth" layout is applied
        /// last, after both views exist.
        /// </summary>
        private void InitialiseMDepthView()
        {
            _bestBuy = new VirtualGridDataView(grdBuySellInfo, ctxtMenuMarketPicture, "MP", "BESTBUYSELL");
            _bestBuy.BackGroundColor = Color.White;
            _bestBuy.ForeGroundColor = Color.Blue;
            _bestBuy.DefaultGridBorderStyle = GridBorderStyle.None;
            _bestBuy.CanShowRowHeader = false;
            _bestBuy.CanSelectDeactiveGrid = true;
            _bestBuy.ShowGrid = true;
            _bestBuy.CanMoveColumn = false;
            grdBuySellInfo.DataSource = _bestBuy;
            grdBuySellInfo.Model.Rows.FrozenCount = 5;
            grdBuySellInfo.Model.Cols.FrozenCount = 3;

            _marketPictureView = new MarketPictureView("MARKETDEPTH", this);
            // Each label is bound to the numeric field id given with it, so the picture view
            // writes that field's value into that control.
            _marketPictureView.AddControl(73, lblLTQValue);
            _marketPictureView.AddControl(20, picTrendIndicator);
            _marketPictureView.AddControl(3062, lblM2MValue);
            _marketPictureView.AddControl(928, lblGainLossValue);
            _marketPictureView.AddControl(826, lblQtyValue);
            applyLayout("MarketDepth");
        }

        /// <summary>
        /// Sets up the form in a fixed order: OS-dependent offsets, the designer controls, the
        /// depth views, double buffering, the theme paths, the title and icon, and then the
        /// colours. Any exception from these steps is logged, which leaves the form partly
        /// configured.
        /// </summary>
        public MainForm()
        {
            try
            {
                // The vertical offset is 3 on systems that `IsWindows10` accepts and 2 otherwise;
                // the horizontal offset is 175 in both cases.
                if (IsWindows10())
                {
                    loc_X = 175;
                    loc_Y = 3;
                }
                else
                {
                    loc_X = 175;
                    loc_Y = 2;
                }

                InitializeComponent();   
                InitialiseMDepthView();  
        


                mainMenu.ForeColor = Color.White;
                
                // `SetStyle` is protected on `Control`, so reflection with `NonPublic` is used to
                // turn on double buffering for the MDI client area that hosts child windows.
                foreach (Control c in this.Controls)
                {
                    if (c is MdiClient)
                    {
                        MethodInfo setStyleMethod = ((MdiClient)c).GetType().GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic);
                        setStyleMethod.Invoke((MdiClient)c, new object[] { ControlStyles.OptimizedDoubleBuffer, true });
                    }
                }
                string path = string.Empty;
                string themePath = string.Empty;

                path = ConfigurationService.getIconFolderPath();
                // Trading sources "0" and "7" take their images from the "FTC" subfolder of the
                // icon folder; every other source uses "FTD".
                if (ConfigurationService.getTradingSource() == "0" || ConfigurationService.getTradingSource() == "7")
                {
                    themePath = path + "\\FTC";
                }
                else
                {
                    themePath = path + "\\FTD";
                }
                // These paths are stored in shared configuration so that the splash, login and
                // icon code read the same theme folder.
                ConfigurationService.FTSplashScreenPath = themePath + "\\Splash.jpg";
                ConfigurationService.FTLoginBackgroundPath = themePath + "\\LoginBackground.jpg";
                ConfigurationService.FTIconPath = themePath + "\\Icon.ico";

                // The background image is set only when the file exists; otherwise the designer
                // background stays.
                if (File.Exists(themePath + "\\Background.jpg"))
                    this.BackgroundImage = Image.FromFile(themePath + "\\Background.jpg");

                // For the icon, the configured theme icon is tried first, then a fallback under
                // "Icons". `FTIconPath` is rewritten to the fallback so later readers get the file
                // actually used. If neither file exists, the icon is left unchanged.
                if (ConfigurationService.getTradingSource() == "0" || ConfigurationService.getTradingSource() == "7")
                {
                    this.Text = "MarketPulse";
                    if (File.Exists(ConfigurationService.FTIconPath))
                    {
                        this.fromIcon = new System.Drawing.Icon(ConfigurationService.FTIconPath);
                        this.Icon = fromIcon;
                    }
                    else if (File.Exists(path + "\\Icons\\MarketPulse.ico"))
                    {
                        ConfigurationService.FTIconPath = path + "\\Icons\\MarketPulse.ico";
                        this.fromIcon = new System.Drawing.Icon(ConfigurationService.FTIconPath);
                        this.Icon = fromIcon;
                    }

                    // With the revision preference on, the title shows the running assembly's
                    // version; otherwise it shows fixed text. In both cases `ProductVersion` and
                    // `FT_VERSION` receive the assembly version through the chained assignment.
                    if (PreferencesController.ShowAppRevisionNo)
                    {
                        this.Text = this.Text + " [ Version: 4.3 ( Build- " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + " ) ]";
                    }
                    else
                    {
                        this.Text = this.Text + " [ Version: 4.3.1 ( Build- 2.4.400 ) ]";
                    }
                    ConfigurationService.ProductVersion = EltaDor.Framework.Services.Constants.FT_VERSION = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                else
                {
                    if (File.Exists(ConfigurationService.FTIconPath))
                    {
                        this.fromIcon = new System.Drawing.Icon(ConfigurationService.FTIconPath);
                        this.Icon = fromIcon;
                    }
                    else if (File.Exists(path + "\\Icons\\EltaDor.ico"))
                    {
                        ConfigurationService.FTIconPath = path + "\\Icons\\EltaDor.ico";
                        this.fromIcon = new System.Drawing.Icon(ConfigurationService.FTIconPath);
                        this.Icon = fromIcon;
                    }
                    if (PreferencesController.ShowAppRevisionNo)
                    {
                        this.Text = this.Text + " [ Version: 4.3 ( Build- " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + " ) ]";
                    }
                    else
                    {
                        this.Text = this.Text + " [ Version: 4.3.1 ( Build- 2.4.400 ) ]";
                    }
                    ConfigurationService.ProductVersion = EltaDor.Framework.Services.Constants.FT_VERSION = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                }
                // A non-empty member name is appended in parentheses. One specific member id gets
                // an extra label inside the parentheses.
                if (!string.IsNullOrEmpty(ConfigurationService.GetMemberName().ToString()))
                {
                    if (ConfigurationService.GetMemberId().ToString().Equals("CBSL"))
                    {
                        this.Text = this.Text + " ( LormeTix: " + ConfigurationService.GetMemberName() + " )"; 
                    }
                    else
                    {
                        this.Text = this.Text + " ( " + ConfigurationService.GetMemberName() + " )"; 
                    }
                }
                // For trading source "7" the IVR button is greyed out and its text cleared; every
                // other source shows it in tomato.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    btnIVR.BackColor = Color.LightGray;
                    btnIVR.Text = "";
                }
                else
                {
                    btnIVR.BackColor = Color.Tomato;
                }

                // Colour errors are caught here so that the double-buffering step after this block
                // still runs.
                try
                {
                    applyColor("MainMenuTop");
                    applyColor("MenusecurityToolbar");
                    applyColor("SyncToolStripEx");
                    securityToolbar1.rchM2MBPL.BackColor = Color.FromArgb(125, 125, 125);
                }
                catch
                {
                }
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MainForm", ex, strMessageString);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Shows the panel and its label, then reloads the depth from the currently selected
        /// packet. The packet's UMC is passed in the scrip-code position, and `OnLoad` is always
        /// true here. With no selected packet, only the visibility changes.
        /// </summary>
        public void SecurityUserControl_Load(bool Eventregister)
        {
            try
            {

                pnlMdepth.Visible = true;
                lblMDepthName.Visible = true;
                if ((MdiParent != null) && (this.ParentForm.ActiveMdiChild != null) && (MdiParent.MdiChildren.Length > 1))
                {
                    string s = this.ParentForm.ActiveMdiChild.Name;
                }
                if (ApplicationController.SelectedPacketQuickMdepth != null)
                {
                    String instType = string.Empty;
                    instType = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.InstrumentType);

                    // The accepted types are I, F, O, E, S, ST and C. Any type is also accepted
                    // when the source is "OFSNSE"; for example, type "X" from that source still
                    // loads.
                    if (instType == "I" || instType == "F" || instType == "O" || instType == "E" || instType == "S" || instType == "ST" || instType == "C" || ApplicationController.SelectedPacketQuickMdepth.SourceName.Equals("OFSNSE"))
                    {
                        String strInstrumentType = null;
                        string sourceName = string.Empty;
                        string strKeyUMC = string.Empty;
                        string shortName = string.Empty;
                        string series = string.Empty;
                        sourceName = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.SourceName);
                        strKeyUMC = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.Umc);
                        shortName = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.ShortName);
                        series = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.Series);

                        strInstrumentType = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.InstrumentType);
                        this.SecurityInformationDataSingleInstance(sourceName, strInstrumentType, strKeyUMC, null, shortName, "", series, null, null, null, true);
                    }

                }
            }
            catch (Exception ex)
            {

                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
            }
        }

        /// <summary>
        /// Normalises the type and returns whether `PopulateBasicInfo` found and bound the
        /// instrument. Any exception yields false.
        /// </summary>
        private bool SecurityInformationDataSingleInstance(string Exchange, string InstrumentType, string ScripCode, string ISINNo, string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
        {

            try
            {
                InstrumentType = this.SetInstrumentType(InstrumentType);

                bool blnisvalidate = this.PopulateBasicInfo(Exchange, InstrumentType, ScripCode, ISINNo, Symbol, InstrumentName, Series, ExpiryDate, StrikePrice, OptionType, OnLoad);
                if (blnisvalidate == true)
                    return true;
                else
                    return false;
            }

            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Shortens long type names: "SPREAD" becomes "S", "SPOT" becomes "ST", and any other name
        /// longer than 2 characters keeps its first letter ("FUTIDX" becomes "F"). Null, empty and
        /// 1–2 character values come back unchanged, so applying it twice gives the same result.
        /// </summary>
        private string SetInstrumentType(string InstrumentType)
        {
            if (!string.IsNullOrEmpty(InstrumentType) && InstrumentType.Length > 2)
            {
                if (InstrumentType.Equals("SPREAD"))
                {
                    return "S";
                }
                else if (InstrumentType.Equals("SPOT"))
                {
                    return "ST";
                }
                else
                    return InstrumentType.Substring(0, 1);
            }
            else
                return InstrumentType;
        }

        /// <summary>
        /// Looks the instrument up, copies the returned fields into the `T_` fields and
        /// `_longName`, and binds the views. Returns false when nothing is found or any step
        /// throws.
        /// </summary>
        private bool PopulateBasicInfo(string Exchange, string InstrumentType, string ScripCode, string ISINNo, string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
        {

            try
            {
                InstrumentType = SetInstrumentType(InstrumentType);

                ExternalFields externalFields = null;
                // Strike price and option type are sent to the lookup only when at least one of
                // them is non-empty; when both are empty, nulls are passed for both.
                if (!(string.IsNullOrEmpty(StrikePrice) && string.IsNullOrEmpty(OptionType)))
                {
                    externalFields = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, ISINNo, Symbol, Series, "", InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
                }
                else
                {
                    externalFields = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, ISINNo, Symbol, Series, "", InstrumentName, ExpiryDate, null, null, true);
                }

                // No match leaves the views and `T_` fields as they were and only marks the
                // toolbar as cleared.
                if (externalFields == null)
                {
                    this._isToolBarCleared = true;
                    return false;
                }
                string strInstType = externalFields.GetFieldValue("INSTRUMENTTYPE").ToString();
                T_ExpiryDate = externalFields.GetFieldValue("EXPIRYDATE").ToString();
                T_StrikePrice = externalFields.GetFieldValue("StrikePrice").ToString();
                T_OptionType = externalFields.GetFieldValue("OPTIONTYPE").ToString();
                T_DfcScipcode = externalFields.GetFieldValue("DFCSCRIPCODE").ToString();
                T_InstrumentName = externalFields.GetFieldValue("InstrumentName").ToString();
                T_Symbol = externalFields.GetFieldValue("ShortName").ToString();
                T_ISINCode = externalFields.GetFieldValue("ISINCode").ToString();
                T_UMC = externalFields.GetFieldValue("TOKEN").ToString();

                this._currentCode = string.Empty;

                string strlongName = externalFields.GetFieldValue("COMPANYNAME").ToString();
                // The type is replaced by the lookup's own instrument type, normalised, so
                // `BindData` receives the looked-up type rather than the caller's.
                InstrumentType = SetInstrumentType(strInstType);
                string strseries = externalFields.GetFieldValue("SERIES").ToString();
                this._isToolBarCleared = false;
                InstName = string.Empty;

                // For instrument name "OPTFUT" the stored long name is the DFC scrip code;
                // otherwise it is the company name. `BindData` still receives the company name in
                // either case.
                if (externalFields != null)
                {
                    if (externalFields.GetFieldValue("INSTRUMENTNAME").ToString().Equals("OPTFUT"))
                    {
                        _longName = externalFields.GetFieldValue("DFCSCRIPCODE").ToString();
                    }
                    else
                    {
                        _longName = externalFields.GetFieldValue("COMPANYNAME").ToString();
                    }

                }
                else
                {
                    _longName = string.Empty;
                }

                // The DFC scrip code is used both as the displayed code and as the scrip code to
                // subscribe.
                BindData(T_DfcScipcode, Exchange, T_DfcScipcode, T_UMC, T_ISINCode, T_Symbol, strlongName, InstrumentType, strseries);
                return true;

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// An empty code clears both views and the stored long name; otherwise the scrip is
        /// re-subscribed through `LocalAddScrip`. The header then shows the exchange and code, or
        /// "Mini Depth" when the exchange is empty.
        /// </summary>
        public void BindData(string DfcScipcode, string exchange, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            if (DfcScipcode.Equals(string.Empty))
            {
                this._marketPictureView.ClearData();
                this._bestBuy.ClearData();
                this._longName = string.Empty;

            }

            else
            {
                this.LocalAddScrip(exchange, scripCode, Umc, ISINNo, shortName, longName, InstrumentType, series);
            }
            // Ampersands are doubled so the label shows them literally instead of as mnemonic
            // markers: exchange "X" and code "A&B" display as "X: A&&B >>", which renders as "X:
            // A&B >>".
            if (!string.IsNullOrEmpty(exchange))
                lblMDepthName.Text = exchange + ": " + DfcScipcode.Replace("&", "&&") + " >>";
            else
                lblMDepthName.Text = "Mini Depth";
            txtMenu.BringToFront();
        }
        /// <summary>
        /// Signature that lets `SendSecurity` run through `BeginInvoke` on a pool thread.
        /// </summary>
        delegate void AsyncCallSendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName);

        /// <summary>
        /// Runs off the UI thread. It subscribes the picture view first and the best-buy grid
        /// second, with a 1 ms pause after each. Failures are swallowed, so a failed subscription
        /// leaves that view empty.
        /// </summary>
        private void SendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName)
        {
            try
            {
                this._marketPictureView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
                System.Threading.Thread.Sleep(1);
                this._bestBuy.AddScripMarketDepth(sourceName, scripCode, Umc, shortName, longName, true);
                System.Threading.Thread.Sleep(1);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Both views are cleared synchronously before the asynchronous subscription starts, so
        /// values from the previous scrip are not shown while the new one loads.
        /// </summary>
        private void LocalAddScrip(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            this._marketPictureView.ClearData();
            this._bestBuy.ClearData();
           
            System.Threading.Thread.Sleep(1);

            AsyncCallSendSecurity caller = new AsyncCallSendSecurity(this.SendSecurity);
            caller.BeginInvoke(sourceName, scripCode, Umc, ISINNo, shortName, longName, null, null);

            // The shared market-picture price and quantity are reset to 0 right away, without
            // waiting for `SendSecurity` to finish.
            EltaDor.Framework.EltaDorApplication.MarketPicPrice = 0;
            EltaDor.Framework.EltaDorApplication.MarketPicQuantity = 0;

        }
        /// <summary>
        /// Reads the selected packet's UMC only for types I, F, O, E, S, ST and C, then delegates
        /// to `SecurityUserControl_Load`, which repeats the type check and also accepts the
        /// "OFSNSE" source. Errors are logged under the `SecurityUserControl_Load` name.
        /// </summary>
        public void OpenMDepthForDifferentScrip()
        {
            string key = "";
            string selectedUmc = "";
            try
            {

                if ((this.ParentForm != null) && (this.ParentForm.ActiveMdiChild != null))
                {
                    string s = this.ParentForm.ActiveMdiChild.Name;
                }
                if (ApplicationController.SelectedPacketQuickMdepth != null)
                {
                    String instType = string.Empty;
                    instType = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.InstrumentType);

                    if (instType == "I" || instType == "F" || instType == "O" || instType == "E" || instType == "S" || instType == "ST" || instType == "C")
                    {
                        selectedUmc = Convert.ToString(ApplicationController.SelectedPacketQuickMdepth.Umc);
                    }
                }
                // key is always empty, so this reloads whenever selectedUmc is not empty, meaning a
                // selected packet with one of the listed types and a non-empty UMC.
                if (!key.Equals(selectedUmc))
                {

                    this.SecurityUserControl_Load(false);

                }
            }
            catch (Exception ex)
            {

                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
            }

        }

        /// <summary>
        /// Makes the panel visible if it is hidden and clears both views, then runs the lookup
        /// keyed by `Umc`, passed in the scrip-code position, with a null series and an empty
        /// instrument name.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName, string InstrumentType)
        {
            try
            {
                if (pnlMdepth.Visible == false)
                {
                    pnlMdepth.Visible = true;
                    lblMDepthName.Visible = true;
                }
                this._marketPictureView.ClearData();
                this._bestBuy.ClearData();
                this.SecurityInformationDataSingleInstance(sourceName, InstrumentType, Umc, null, shortName, string.Empty, null, null, null, null, true);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Clears only the data in both views; the panel's visibility and header text stay
        /// unchanged.
        /// </summary>
        public void CloseMDepth()
        {
            try
            {
                this._marketPictureView.ClearData();
                this._bestBuy.ClearData();
            }
            catch
            {
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Active only when the quick-view market-depth preference is on. A click hides a visible
        /// panel, sets the header to "&lt;&lt; Mini Depth" and clears both views; otherwise the
        /// panel is shown and reloaded.
        /// </summary>
        private void lblMDepthName_Click(object sender, EventArgs e)
        {
            try
            {
                if (PreferencesController.IsQuickViewMarketDepth)
                {
                    if (pnlMdepth.Visible)
                    {
                        lblMDepthName.Text = "<< Mini Depth";
                        pnlMdepth.Visible = false;
                        _marketPictureView.ClearData();
                        _bestBuy.ClearData();
                    }
                    else
                    {
                        // The packet's members are read only after the null check below, so with
                        // no selected packet the panel is still shown.
                        if (ApplicationController.SelectedPacketQuickMdepth != null)
                        {
                            this.AddScrip(ApplicationController.SelectedPacketQuickMdepth.SourceName, null, ApplicationController.SelectedPacketQuickMdepth.Umc, ApplicationController.SelectedPacketQuickMdepth.ShortName, null, ApplicationController.SelectedPacketQuickMdepth.InstrumentType);
                            // The map key's "!" becomes ": ", so a key "X!Y" is shown as "X: Y
                            // >>".
                            lblMDepthName.Text = ApplicationController.SelectedPacketQuickMdepth.MapKey.Replace("!", ": ") + " >>";
                        }

                        pnlMdepth.Visible = true;
                        txtMenu.BringToFront();

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only when the mini depth is docked are the undock, dock-location, size-to-fit, buy and
        /// sell items made visible. The dock item's text always names the side opposite the current
        /// one. When the panel is not docked, item visibility is left as it was.
        /// </summary>
        private void ctxtMenuMarketPicture_Opening(object sender, CancelEventArgs e)
        {
            try
            {

                if (ConfigurationService.DockMiniDepth)
                {
                    ctxtMenuMarketPicture.Items["mnuMiniMDepthUndock"].Visible = true;
                    ctxtMenuMarketPicture.Items["mnuDockLocation"].Visible = true;
                    if (pnlMdepth.Dock == DockStyle.Right)
                    {
                        ctxtMenuMarketPicture.Items["mnuDockLocation"].Text = "Dock to Left";
                    }
                    else
                    {
                        ctxtMenuMarketPicture.Items["mnuDockLocation"].Text = "Dock to Right";
                    }
                    ctxtMenuMarketPicture.Items["SizeToFit"].Visible = true;

                    ctxtMenuMarketPicture.Items["mnuBuyOrder"].Visible = true;
                    ctxtMenuMarketPicture.Items["mnuSellOrder"].Visible = true;
                }

            }
            catch
            {
            }
        }

        private void _bestBuy_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {

                string itemName = ((EltaDorMenuItem)sender).Name;
                // Item names are compared upper-cased, so the designer names match the case labels
                // in any casing.
                switch (itemName.ToUpper())
                {

                    case "SIZETOFIT":
                        _bestBuy.SizeToFitBestView(grdBuySellInfo);
                        break;
                    // Undocking hides the panel, clears the shared dock flag and both views, and
                    // then opens the full market-depth window. The preference is also saved to the
                    // database; if that write fails, the undock still holds for the current
                    // session.
                    case "MNUMINIMDEPTHUNDOCK":
                        pnlMdepth.Visible = false;
                        lblMDepthName.Visible = false;
                        ConfigurationService.DockMiniDepth = false;
                        this._marketPictureView.ClearData();
                        this._bestBuy.ClearData();
                        EltaDor.Framework.EltaDorApplication.MainFormController.OpenMarketDepth();
                        try
                        {

                            using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                            {
                                preferencesDAL.UpdateMktOpenWithTab("update GeneralPreferences set DockMiniDepth=0 WHERE IsDefault = 0;");
                            }
                        }
                        catch
                        { }
                        break;
                    // A panel docked Right moves to Left; any other dock style, including Fill or
                    // None, moves to Right. The menu text is then set to offer the opposite side.
                    case "MNUDOCKLOCATION":
                        if (this.pnlMdepth.Dock == DockStyle.Right)
                        {
                            this.pnlMdepth.Dock = DockStyle.Left;
                            if (pnlMdepth.Dock == DockStyle.Right)
                            {
                                ctxtMenuMarketPicture.Items["mnuDockLocation"].Text = "Dock to Left";
                            }
                            else
                            {
                                ctxtMenuMarketPicture.Items["mnuDockLocation"].Text = "Dock to Right";
                            }
                        }
                        else
                        {
                            this.pnlMdepth.Dock = DockStyle.Right;
                            if (pnlMdepth.Dock == DockStyle.Right)
                            {
                                ctxtMenuMarketPicture.Items["mnuDockLocation"].Text = "Dock to Left";
                            }
                            else
                            {
                                ctxtMenuMarketPicture.Items["mnuDockLocation"].Text = "Dock to Right";
                            }
                        }
                        break;
                    // Opens the buy or sell order form through the same menu names the main menu
                    // uses.
                    case "MNUBUYORDER":
                        this.OpenOrderForm("mnuPlaceBuyOrders");
                        break;
                    case "MNUSELLORDER":
                        this.OpenOrderForm("mnuPlaceSellOrders");
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking or focusing the grid marks it as the active "BestBuySell" view; losing focus
        /// clears that name, so it is set only while the grid is in use.
        /// </summary>
        private void grdBuyInfo_CellClick(object sender, GridCellClickEventArgs e)
        {
            _bestBuy.CanSelectDeactiveGrid = true;
            _bestBuy.MarketPictureViewname = "BestBuySell";

        }

        private void grdBuyInfo_GotFocus(object sender, EventArgs e)
        {
            _bestBuy.MarketPictureViewname = "BestBuySell";
        }

        private void grdBuyInfo_LostFocus(object sender, EventArgs e)
        {
            _bestBuy.MarketPictureViewname = string.Empty;
        }

        #endregion

    }

}
