/*
 * Backs a tabbed preferences dialog. On load it fills the combo boxes, selects the first entry of
 * each, reads the stored preferences into the controls through GetDetails and applies the theme.
 * The handlers keep dependent controls in step, enabling, disabling or clearing options when a
 * parent checkbox, the PRO/CLI choice or the market segment changes. Key-press and text-changed
 * handlers restrict numeric fields to digits, a single decimal point or bounded values. Saving,
 * restoring defaults and data access go through helper methods and a PreferencesDAL instance that
 * lives from Load until FormClosed, while the _isUnderInitialization flag keeps the event combo
 * handler from reacting to selections made during loading.
 */
#region USING DIRECTIVES
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel.Security;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using System.ServiceModel;


#endregion

namespace EltaDor.UI.Forms.Tools
{
    public partial class PreferencesForm : ThemeBaseForm
    {

        #region PRIVATE VARIABLES

        private string _currentMarketSegment;

        private DataTable _eventDetailTable;

        /// <summary>
        /// True while PreferencesForm_Load fills and selects the controls;
        /// cboEvent_SelectedIndexChanged skips its update as long as it is set.
        /// </summary>
        private bool _isUnderInitialization;

        /// <summary>
        /// Dividend text as it was before the most recent key press; txtDividend_TextChanged puts
        /// it back when the new text is out of range or has more than two decimals.
        /// </summary>
        private string _oldDividendValue;

        /// <summary>
        /// Interest rate text captured at the start of each key press in txtInterestRate_KeyPress,
        /// before the key takes effect.
        /// </summary>
        private string _oldInterestRate;

        /// <summary>
        /// Volatility text captured at the start of each key press in txtVolatility_KeyPress_1,
        /// before the key takes effect.
        /// </summary>
        private string _oldVolatilityValue;

        private DataTable _orderDetailTable;

        /// <summary>
        /// Created in PreferencesForm_Load and disposed and set to null in
        /// PreferencesForm_FormClosed.
        /// </summary>
        private PreferencesDAL _preferencesDAL;

        /// <summary>
        /// Holds the client ID text while chkPrefixClientID is unchecked, so checking it again
        /// restores what was typed. It is null until the box is first unchecked, and assigning null
        /// to a TextBox leaves it empty.
        /// </summary>
        private string _prefixClientIDWith;
        private IContainer components;
        /// <summary>
        /// Prefix for error identifiers; each catch block appends its own number before passing the
        /// result to ErrorLogger.HandleError, for example the load handler reports the prefix
        /// followed by 1.
        /// </summary>
        private string strMessageString = "Forms.Forms.Tools.PreferencesForm.";
        #endregion



        #region CONTROLS
        private TabControl tabControl1;
        private TabPage tbGeneral;
        private TabPage tbPortfolio;
        private TabPage tbWorkSpace;
        private TabPage tbOrder;
        private Button btnOK;
        private Button btnCancel;
        private Button btnApply;
        private Button btnRestoreDefaults_WorkSpace;
        private TextBox txtSeconds;
        private Label lblSec;
        private CheckBox chkRefresh;
        private CheckBox chkOrderCancellation;
        private CheckBox chkMarketOrder;
        private CheckBox chkOrderModification;
        private CheckBox chkFreshOrder;
        private CheckBox chkMTMOnlineCalculation;
        private CheckBox chkPrintTradeConfirmations;
        private CheckBox chkPrintOrderConfirmations;
        private Label lblMargin;
        private Label lblMarketSegment;
        private CheckBox chkMarketOrderProt;
        private CheckBox chkSetDefaultButton;
        private CheckBox chkDerivativeMinOrder;
        private CheckBox chkMinOderQty;
        private Label lblOrderStatement;
        private Label lblMinOrderQty;
        private Label lblQtyAlert;
        private Label lblPriceAlert;
        private Label lblValueAlert;
        private Label lblTheoroticalAlert;
        private Label lblCommOrderPreferences;
        private RadioButton rdbWeight;
        private RadioButton rdbLot;
        private RadioButton rdbUnit;
        private Label lblProCli;
        private Label lblScripCodePrefix;
        private Label label2;
        private CheckBox chkPrefixClientID;
        private CheckBox chkPrefixSubBroker;
        private CheckBox chkPartType;
        private CheckBox chkAlertMsgT;
        private CheckBox chkLastParticipantCode;
        private CheckBox chkLastSubBroker;
        private CheckBox chkUserRemarks;
        private CheckBox chkAlertMsgZ;
        private CheckBox chkLastClient;
        private TextBox txtClientID;
        private TextBox txtSubBrokerID;
        private TextBox txtTheoroticalAlert;
        private TextBox txtValueAlert;
        private TextBox txtQtyAlert;
        private TextBox txtMinOrderQty;
        private TextBox txtMarketOrder;
        private ComboBox cboProCli;
        private Button btnRestoreDefaults_Order;
        private TextBox textBox1;
        private TextBox txtPrefixScripCode;
        private ComboBox cboMarketSegment;
        private ComboBox cboMargin;
        private CheckBox chkMessageBox;
        private CheckBox chkFlashMsgBar;
        private CheckBox chkBeep;
        private ComboBox cboEvent;
        private Label lblActionMsg;
        private Label lblEvent;
        private Label lblEventHeading;
        private Label lblShortcut;
        private Label lblSurveilliance;
        private Label lblIntervalMinutes;
        private TextBox txtIntervalMinutes;
        private RadioButton rdbFixedIntervals;
        private RadioButton rdbOnline;
        private RadioButton rdbBSE;
        private RadioButton rdbNSE;
        private CheckBox chkWindowsforGraph;
        private CheckBox chkShowSingleSecurity;
        private CheckBox chkShowDataWindow;
        private Label lblDataWindow;
        private RadioButton rdbVolume;
        private RadioButton rdbPrice;
        private Label lblTrendColor;
        private CheckBox chkBasketTrading;
        private ComboBox cboTimeFormat;
        private Label lblTimeFormatViews;
        private Label pnlOrderBookOpen;
        private ComboBox cboOrderBookOpen;
        private CheckBox chkCloseLogOff;
        private ComboBox cboExchange;
        private Label lblPreferredExchange;
        private RadioButton rdbClientCode;
        private RadioButton rdbClientName;
        private Label label4;
        private Button btnGeneralDefaults;
        private CheckBox chkShowGrid;
        private PictureBox pictureBox2;
        private PictureBox pictureBox13;
        private PictureBox pictureBox18;
        private PictureBox pictureBox17;
        private PictureBox pictureBox16;
        private PictureBox pictureBox15;
        private PictureBox pictureBox23;
        private PictureBox pictureBox22;
        private PictureBox pictureBox21;
        private PictureBox pictureBox20;
        private PictureBox pictureBox24;
        private PictureBox pictureBox19;
        private Panel pnlPortfolioIndexInformation;
        private Panel pnlPortfolioTicker;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private Label lblTicker;
        private TrackBar trkIntegratedTicker;
        private ComboBox cboIntegratedTicker;
        private Label lblIntegratedTicker;
        private Label lblTickerStatement;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private Label lblIndexInformation;
        private Panel pnlPortfolioMarketWatch;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private CheckBox chkIncludeOther;
        private CheckBox chkIncludeUnderlying;
        private CheckBox chkSymbolTrendColor;
        private Label lblDerivativesWatchPreferences;
        private ComboBox cboMarketWatch;
        private Label lblMarketWatchList;
        private Label lblMarketWatchHeading;
        private PictureBox pictureBox11;
        private PictureBox pictureBox10;
        private RadioButton rdbLastUsed;
        private RadioButton rdbDefaultProfile;
        private RadioButton rdbAllColumns;
        private Label lblOpensAll;
        private Label lblColumnHeading;
        private Panel pnlWorkSpace;
        private PictureBox pictureBox3;
        private PictureBox pictureBox1;
        private Label lblMinutes;
        private Label lblLockWorkStation;
        private CheckBox chkTimeWithSeconds;
        private ComboBox cboDPRPriceFreeze;
        private Label lblDPRPriceFreeze;
        private CheckBox chkShowDateTime;
        private CheckBox chkAutoLockWorkstation;
        private CheckBox chkToSavePrevBulkOrder;
        private Button btnBrowse_WorkSpace;
        private Label lblWorkspaceHeading;
        private TabPage tbDerivatives;
        private TextBox txtVolatility;
        private TextBox txtDividend;
        private TextBox txtInterestRate;
        private Label lblCalculationContinue;
        private Label lblVolatility;
        private RadioButton rdbUnderlyingPriceFutures;
        private RadioButton rdbUnderlyingPriceEquities;
        private Label lblCalculation;
        private Label lblInterestRate;
        private Label lblDividend;
        private GroupBox grpEvent;
        private CheckBox chkPlaySound;
        private TextBox txtPlaySound;
        private Button btnBrowseSoundFile;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private CheckBox chkSetDefaultButtonAsYesForOrdersAlertMsg;
        private Button btnApply_Order;
        private TabPage tbAlertsMsg;
        private Button btnApply_AlertMsg;
        private CheckBox chkShowMessageBoxForDerivatives;
        private CheckBox chkShowMessageBoxForEquity;
        private TextBox txtAlertMsgDerivatives;
        private TextBox txtAlertMsgEquity;
        private Label lblDerivatives;
        private Label lblEquity;
        private Label lblUnderlyingPrice;
        private Panel pnlUnderlyingPrice;
        private Label lblOrders;
        private Panel pnlDerivatives;
        private Panel pnlEquity;
        private Panel panel7;
        private Panel panel6;
        private Panel panel4;
        private TextBox txtDefaultWorkspace;
        private Label lblDefaultWorkspace;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Panel panel5;
        private Label lblDerivativesTicker;
        private ComboBox cboDerivativesTicker;
        private TrackBar trkDerivativesTicker;
        private Panel pnlEquityTicker;
        private ComboBox cboEquityTicker;
        private Label lblEquityTicker;
        private TrackBar trkEquityTicker;
        private TextBox txtPriceAlert;
        private TextBox txtMinutes;
        private CheckBox chkCtrlCaptionOnSubmit;
        private RadioButton rdbBoth;
        private RadioButton rdbPRO;
        private RadioButton rdbCLI;
        private GroupBox grpDealerType;
        #endregion
        #region CONSTRUCTOR

        /// <summary>
        /// To initialize Preferences Form. controls and class variables are initialized here
        /// </summary>
        public PreferencesForm()
        {
            InitializeComponent();
            // The client ID box gets CommonUtility's shared key-press and mouse-down handlers.
            // They are attached after InitializeComponent because the text box is created there.
            txtClientID.KeyPress += CommonUtility.NumericCharTextBox_KeyPress;
            txtClientID.MouseDown += CommonUtility.NumericCharPasteValidation_MouseDown;
           
        }

        #endregion
        #region EVENTS

        #region FORMLOAD EVENT

        /// <summary>
        /// To Load the form form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreferencesForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Raised before any combo box is filled or selected, so
                // cboEvent_SelectedIndexChanged ignores the selections made below. It is cleared
                // only after GetDetails has populated the controls. If any step throws, the catch
                // leaves it true and later event selections stay ignored for the life of the form.
                _isUnderInitialization = true;
                // The DAL is created before the combo boxes are loaded and released in
                // PreferencesForm_FormClosed, so it lives as long as the loaded form.
                _preferencesDAL = new PreferencesDAL();
                LoadEventComboBox();
                LoadOrderBookOpenComboBox();
                LoadMarketSegmentComboBox();
                LoadPortFolioComboBox();

                //Select the first item of each combo box
                if (cboEvent.Items.Count > 0)
                {
                    cboEvent.SelectedIndex = 0;
                }
                if (cboTimeFormat.Items.Count > 0)
                {
                    cboTimeFormat.SelectedIndex = 0;
                }
                if (cboExchange.Items.Count > 0)
                {
                    cboExchange.SelectedIndex = 0;
                }
                if (cboProCli.Items.Count > 0)
                {
                    cboProCli.SelectedIndex = 0;
                }
                // cboMarketSegment_SelectedIndexChanged has no initialization guard. If this
                // assignment changes the selection, that handler runs now, rebinding cboMargin and
                // updating order preferences during loading.
                if (cboMarketSegment.Items.Count > 0)
                {
                    cboMarketSegment.SelectedIndex = 0;
                }
                if (cboMargin.Items.Count > 0)
                {
                    // Runs after the segment has been selected, so the margin combo takes the
                    // first entry of whatever list the segment handler bound.
                    cboMargin.SelectedIndex = 0;
                }

                // Method to get the user preferences from DB and populate the controls.
                GetDetails();

                //focus should be given to events combo box on load
                cboEvent.Select();
                // The dialog always opens on the first tab.
                tabControl1.SelectedIndex = 0;
                _isUnderInitialization = false;
                // Runs after the flag is cleared, so any event-combo selection changes it causes
                // are handled as ordinary user changes.
                LoadOrderBookDetailsOnCLientLogin();
                ApplyTheam(Name, Application.OpenForms);
            }
            catch (Exception err)
            {
                // Every handler in the form reports errors this way: the method name, the
                // exception and strMessageString plus a handler-specific number.
                ErrorLogger.HandleError("PreferencesForm_Load", err, strMessageString + "1");
            }
        }
        #endregion

        #region GENERAL TAB EVENTS

        #region DEFAULTS BUTTON CLICK AND METHOD

        /// <summary>
        /// It calls the methods to update all the available  and also event preferences  with  default values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGeneralDefaults_Click(object sender, EventArgs e)
        {
            // General preferences are reset to defaults first, then the event preferences.
            try
            {
                //Populating all the General preferences with default values
                GetDefaultGeneralDetails();

                //Populating all Event preferences with default values
                GetDefaultEventPreferences();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("btnGeneralDefaults_Click", err, strMessageString + "2");
            }
        }
        #endregion
        #region EVENT COMBO BOX SELECTED INDEX CHANGED

        /// <summary>
        /// Updates the event preferences when a new event is selected
        /// If event preferences contain an event previously then the details are populated for that event.
        /// If the event is newly selected then the controls are populated with the default value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while PreferencesForm_Load fills the combo and calls GetDetails, so only
            // selections made after loading update and repopulate the event controls.
            if (!(_isUnderInitialization))
            {
                UpdateAndPopulateEventPreferences();
            }
        }

        #endregion
        #region Data Window Preferences

        /// <summary>
        /// Enables or disables the data window options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkShowDataWindow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the data window always selects the price trend, overwriting an earlier
                // volume choice. Code that restores a saved volume setting must therefore set
                // rdbVolume after setting this checkbox.
                if (chkShowDataWindow.Checked)
                {
                    chkShowSingleSecurity.Enabled = true;
                    chkWindowsforGraph.Enabled = true;
                    rdbPrice.Enabled = true;
                    rdbVolume.Enabled = true;
                    rdbPrice.Checked = true;
                }
                else
                {
                    // Unchecking disables and clears the dependent options and falls back to the
                    // price trend, so no sub-option stays set while the data window is off.
                    chkShowSingleSecurity.Enabled = false;
                    chkWindowsforGraph.Enabled = false;
                    rdbPrice.Enabled = false;
                    rdbVolume.Enabled = false;
                    chkShowSingleSecurity.Checked = false;
                    chkWindowsforGraph.Checked = false;
                    rdbPrice.Checked = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkShowDataWindow_CheckedChanged", err, strMessageString + "8");
            }
        }
        #endregion

        #endregion
        #region ORDER TAB EVENTS

        #region MARKETSEGMENT COMBO BOX SELECTED INDEX CHANGED AND METHOD

        /// <summary>
        /// Populates all the controls in Order tab with the index of the selected market segment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboMarketSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The helper's result is upper-cased and suffixed with "#EQUITY" to build the
                // TradingAccountExchangeList key; for example "nse" becomes "NSE#EQUITY".
                string exchange = GetMarginOrDeliveryFromSelectedExchange(cboMarketSegment.Text);

                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                {
                    // The stored account array is cloned before it is passed, so the helper
                    // receives a shallow copy and cannot reorder or overwrite the elements of the
                    // dealer's array.
                    IList marginList = GetListFormTradingAccountList(exchange.ToUpper(), EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone() as string[]);
                    // Rebinding replaces the margin items. When the key is missing, the previously
                    // bound list stays in place.
                    cboMargin.DataSource = marginList;
                }

                // Runs after the margin list is rebound and is followed by
                // HandleMarketSegmentChange. Both run even when no account list matched the
                // segment.
                UpdateAndPopulateOrderPreferences();
                HandleMarketSegmentChange();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("cboMarketSegment_SelectedIndexChanged", err, strMessageString + "12");
            }
        }

        #endregion

        #region APPLY BUTTON CLICK EVENT FOR ORDERS TABPAGE

        /// <summary>
        /// Saves the order details
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Order_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the order preferences straight away through SaveOrderDetails.
                SaveOrderDetails();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("btnApply_Order_Click", err, strMessageString + "13");
            }
        }

        #endregion

        #region TextKeyPress EVENTS

        //Users enters only number for Quantity Alert
        private void txtQtyAlert_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                // Only digits and backspace (character 8) pass. Any other key is swallowed by
                // setting Handled.
                if (!(Char.IsDigit(e.KeyChar)))
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtQtyAlert_KeyPress", err, strMessageString + "16");
            }
        }
        private void txtValueAlert_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                // Same digit-or-backspace filter as the quantity alert.
                if (!(Char.IsDigit(e.KeyChar)))
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }

                // Any non-backspace key on trimmed text already longer than 14 characters shows a
                // warning. The warning does not set Handled, so a digit typed at 15 or more
                // characters is still inserted.
                if (e.KeyChar != 8)
                {
                    if (txtValueAlert.Text.Trim().Length > 14)
                    {
                        CommonUtility.ShowMessage("Please enter no more than 15 charachters.");
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtValueAlert_KeyPress", err, strMessageString + "18");
            }
        }
        private void txtPriceAlert_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                // The rules below look at the whole current text, not at the caret position or the
                // selected characters.
                char[] chrOrderValue = txtPriceAlert.Text.ToCharArray();

                bool isNumber = Char.IsDigit(e.KeyChar);

                // Backspace skips every rule below.
                if (e.KeyChar != (char)(8))
                {
                    // Non-digits are swallowed here. The checks below still run but can only set
                    // Handled again.
                    if (!isNumber)
                        e.Handled = true;
                    if (chrOrderValue.Length != 0)
                    {
                        // A selection of one to three characters lets a digit through, so selected
                        // characters of a value that is already two or more characters long can be
                        // overtyped.
                        int selectionLength = txtPriceAlert.SelectionLength;
                        // The check runs only once there are at least two characters. Empty text
                        // and single-character text accept any digit here.
                        if (chrOrderValue.Length > 1)//max length is 100.
                        {
                            // The only third character allowed without a selection is a 0 after
                            // "10", which makes 100.
                            if (!((chrOrderValue[0].CompareTo('1') == 0) && (chrOrderValue[1].CompareTo('0') == 0) && (e.KeyChar.CompareTo('0') == 0)))
                            {
                                // Any first character from 1 upward with any second digit meets
                                // this test. With two characters present, a third digit is then
                                // swallowed; for example "25" followed by 3 is refused. Text
                                // starting with 0, such as "05", skips this rule and takes further
                                // digits.
                                if ((chrOrderValue[0].CompareTo('1') >= 0) && (chrOrderValue[1].CompareTo('0') >= 0))
                                {
                                    // These conditions make out the condition like 101,102.......199
                                    if ((e.KeyChar.CompareTo('0') >= 0) && (selectionLength != 1) && (selectionLength != 2) && (selectionLength != 3))
                                        e.Handled = true;
                                }

                            }
                        }
                    }
                }

            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtTheoroticalAlert_KeyPress", err, strMessageString + "19");
            }
        }
        private void txtMinOrderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                // Same digit-or-backspace filter as the quantity alert.
                if (!(Char.IsDigit(e.KeyChar)))
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtQtyAlert_KeyPress", err, strMessageString + "16");
            }
        }

        #region CHECKBOX CHECKED CHANGED EVENTS

        //If Prefix checkBox is checked then Users Can enter the Client Id in the Last Textbox
        private void chkPrefixClientID_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking enables the box and restores the text saved when it was last unchecked.
                if (chkPrefixClientID.Checked)
                {
                    txtClientID.Enabled = true;
                    txtClientID.Text = _prefixClientIDWith;
                }
                else
                {
                    txtClientID.Enabled = false;
                    // The text is saved before it is cleared, so it comes back if the box is
                    // checked again.
                    _prefixClientIDWith = txtClientID.Text;
                    txtClientID.Text = string.Empty;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkPrefixClientID_CheckedChanged", err, strMessageString + "21");
            }
        }

        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both known values clear the two checkboxes: PRO also disables them and CLI
                // enables them. Any other text leaves them unchanged. Clearing a checked
                // chkPrefixClientID here runs its CheckedChanged handler, which saves and clears
                // the client ID.
                switch (cboProCli.Text)
                {
                    case "PRO":
                        chkLastClient.Checked = false;
                        chkPrefixClientID.Checked = false;
                        chkLastClient.Enabled = false;
                        chkPrefixClientID.Enabled = false;
                        break;
                    case "CLI":
                        chkLastClient.Checked = false;
                        chkPrefixClientID.Checked = false;
                        chkLastClient.Enabled = true;
                        chkPrefixClientID.Enabled = true;
                        break;

                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("cboProCli_SelectedIndexChanged", err, strMessageString + "23");
            }
        }
        private void chkMinOderQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The two minimum-order checkboxes lock each other: checking one disables the
                // other, so through the UI at most one can be checked at a time.
                if (chkMinOderQty.Checked)
                {
                    chkDerivativeMinOrder.Enabled = false;
                }
                else
                {
                    chkDerivativeMinOrder.Enabled = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkMinOderQty_CheckedChanged", err, strMessageString + "24");
            }
        }

        private void chkDerivativeMinOrder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirror of chkMinOderQty_CheckedChanged: checking this box disables the other
                // one, and unchecking enables it again.
                if (chkDerivativeMinOrder.Checked)
                {
                    chkMinOderQty.Enabled = false;
                }
                else
                {
                    chkMinOderQty.Enabled = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkDerivativeMinOrder_CheckedChanged", err, strMessageString + "25");
            }
        }
        #endregion

        #region DEFAULT BUTTON CLICK EVENT

        private void btnRestoreDefaults_WorkSpace_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the workspace controls are reset; other tabs keep their values.
                GetDefaultWorkSpaceDetails();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("btnRestoreDefaults_WorkSpace_Click", err, strMessageString + "26");
            }
        }

        #endregion

        #region BROWSE BUTTON CLICK EVENT

        /// <summary>
        /// Browse Workspace button Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_WorkSpace_Click(object sender, EventArgs e)
        {
            try
            {
                // DirectoryInfo.FullName gives the dialog an absolute start folder. A relative
                // configured path resolves against the process's current directory.
                string path = ConfigurationService.WorkSpacePath;
                DirectoryInfo dir = new DirectoryInfo(path);
                OpenFileDialog openfiledialog = new OpenFileDialog();
                openfiledialog.Filter = "wks files(*.wks*) | *.wks";
                openfiledialog.InitialDirectory = dir.FullName;
                //Method to make sure the previous folder is restored.
                openfiledialog.RestoreDirectory = true;
                // Cancelling the dialog leaves the text box unchanged.
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    txtDefaultWorkspace.Text = openfiledialog.FileName;
                    // The full path is written first and then replaced by the value FileName()
                    // returns.
                    txtDefaultWorkspace.Text = FileName();
                }

                openfiledialog.Dispose();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("btnBrowse_WorkSpace_Click", err, strMessageString + "27");
            }
        }
        #endregion
        #region MINUTES KEYPRESS EVENT
        private void txtMinutes_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int txtMinutesCount = txtMinutes.Text.Trim().Length;
                char[] chrMinute = txtMinutes.Text.ToCharArray();

                bool isNumber = Char.IsDigit(e.KeyChar);

                // Backspace is always accepted.
                if (e.KeyChar != (char)(8))
                {
                    // Starts from whether the key is a digit. The rules below can only turn an
                    // accepted digit into a refusal, never accept a non-digit.
                    bool checkKeyPress = isNumber;
                    // Only a digit is accepted, and non-empty text has the further rules below.
                    if (chrMinute.Length != 0)
                    {
                        int selectionLength = txtMinutes.SelectionLength;
                        // A leading 0 followed by 1 to 9 skips the remaining rules, so "0"
                        // followed by 5 becomes "05".
                        if (!((chrMinute[0].CompareTo('0') == 0)
                            && (e.KeyChar.CompareTo('0') > 0)))
                        {
                            // Backspace never reaches this point, so this test only exempts "6"
                            // followed by 0, letting 60 through.
                            if (!((chrMinute[0].CompareTo('6') == 0) && (e.KeyChar == '0'))
                                && !((chrMinute[0].CompareTo('0') >= 0) && (e.KeyChar == (char)(8))))
                            {
                                // A leading 0 followed by another 0 is refused. A first character
                                // of 6 or higher, by character order, refuses any further key
                                // unless one or two characters are selected, so "7" then 2 or "6"
                                // then 5 is refused. First characters 1 to 5 take further digits,
                                // for example "12" then 0 gives "120", which txtMinutes_Leave
                                // later handles.
                                if ((chrMinute[0].CompareTo('0') == 0) && (e.KeyChar.CompareTo('0') == 0))
                                    checkKeyPress = false;
                                else if ((chrMinute[0].CompareTo('6') >= 0) && (selectionLength != 1) && (selectionLength != 2))
                                    checkKeyPress = false;
                            }
                        }
                    }
                    if (!checkKeyPress)
                        e.Handled = true;

                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtMinutes_KeyPress", err, strMessageString + "28");
            }

        }




        #endregion

        #region TEXTBOX SELECTED INDEXCHANGED EVENTS
        private void txtMinutes_Leave(object sender, EventArgs e)
        {
            // Proceeds only for non-empty text made entirely of digits; the null test never holds
            // because Trim returns a string. Text containing spaces fails IsValidNumber and is
            // left as it is.
            if (!(txtMinutes.Text.Trim() == null || txtMinutes.Text == "" || !(IsValidNumber(txtMinutes.Text))))
            {
                int MinuteValue = Convert.ToInt32(txtMinutes.Text.Trim());
                // Values above 60 are replaced with 1 rather than clamped, so "120" becomes "1".
                // Values of 0 and 60 stay as typed.
                if (MinuteValue > 60)
                {
                    txtMinutes.Text = "1";
                }
            }
        }
        #endregion

        #region CHECKEDCHANGED EVENT
        private void chkAutoLockWorkstation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The minutes box and its labels are enabled only while auto-lock is checked. The
                // typed value is kept when they are disabled.
                if (chkAutoLockWorkstation.Checked)
                {
                    lblLockWorkStation.Enabled = true;
                    txtMinutes.Enabled = true;
                    lblMinutes.Enabled = true;
                }
                else
                {
                    lblLockWorkStation.Enabled = false;
                    txtMinutes.Enabled = false;
                    lblMinutes.Enabled = false;
                }

            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkAutoLockWorkstation_CheckedChanged", err, strMessageString + "29");
            }
        }
        private void chkShowDateTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking also clears the seconds option, so it cannot stay set while the date
                // and time are hidden.
                if (chkShowDateTime.Checked)
                {
                    chkTimeWithSeconds.Enabled = true;
                }
                else
                {
                    chkTimeWithSeconds.Enabled = false;
                    chkTimeWithSeconds.Checked = false;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkShowDateTime_CheckedChanged", err, strMessageString + "30");
            }
        }
        #endregion


        #region MANAGE PORTFOLIO

        #region RESTORE DEFAULTS BUTTON CLICK EVENT

        /// <summary>
        /// Restores the order preferences with default values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestoreDefaults_Order_Click(object sender, EventArgs e)
        {
            try
            {
                // Only order-tab controls are reset to their default values.
                GetDefaultOrderDetails();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("btnRestoreDefaults_Order_Click", err, strMessageString + "32");
            }
        }
        #endregion

        #endregion
        #endregion
        #region Derivative Events

        private void txtInterestRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                try
                {
                    // The text before this key is recorded first, in the same way as the dividend
                    // and volatility handlers.
                    _oldInterestRate = txtInterestRate.Text.Trim();

                    // Digits, backspace and a decimal point pass this first filter; any other key
                    // is swallowed.
                    if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        if (e.KeyChar != 8)
                        {
                            e.Handled = true;
                        }
                    }
                    // With no selection and three or more characters already after the point,
                    // further non-backspace keys are refused wherever the caret is. For example,
                    // "5.125" takes no more digits, not even before the point. Split('.')[1]
                    // exists because the text contains a point.
                    if (txtInterestRate.Text.Contains("."))
                    {
                        if (String.IsNullOrEmpty(txtInterestRate.SelectedText))
                        {
                            string afterDelimiter = txtInterestRate.Text.Split('.')[1];
                            if (afterDelimiter.Length >= 3)
                            {
                                if (e.KeyChar != 8)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                    // A second decimal point is refused.
                    if (e.KeyChar == '.')
                    {
                        if (txtInterestRate.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the checks are shown to the user rather than logged. The
                    // outer catch logs only what escapes from showing that message.
                    CommonUtility.ShowMessage(ex.Message);
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtInterestRate_KeyPress", err, strMessageString + "33");
            }
        }
        private void txtDividend_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Recorded before the key is applied, so txtDividend_TextChanged can restore this
                // text if the result breaks its rules.
                _oldDividendValue = txtDividend.Text.Trim();
                if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != '.')
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
                // Up to three decimals pass here, but txtDividend_TextChanged reverts text with
                // more than two, so typing leaves at most two decimals in the field.
                if (txtDividend.Text.Contains("."))
                {
                    if (String.IsNullOrEmpty(txtDividend.SelectedText))
                    {
                        string afterDelimiter = txtDividend.Text.Split('.')[1];
                        if (afterDelimiter.Length >= 3)
                        {
                            if (e.KeyChar != 8)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
                // A second decimal point is refused.
                if (e.KeyChar == '.')
                {
                    if (txtDividend.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtDividend_KeyPress", err, strMessageString + "34");
            }
        }
        private void txtVolatility_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same key rules as the dividend field: digits, a single point, and no further
                // digits once three follow the point while nothing is selected.
                _oldVolatilityValue = txtVolatility.Text.Trim();
                if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != '.')
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
                if (txtVolatility.Text.Contains("."))
                {
                    if (String.IsNullOrEmpty(txtVolatility.SelectedText))
                    {
                        string afterDelimiter = txtVolatility.Text.Split('.')[1];
                        if (afterDelimiter.Length >= 3)
                        {
                            if (e.KeyChar != 8)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
                if (e.KeyChar == '.')
                {
                    if (txtVolatility.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtDividend_KeyPress", err, strMessageString + "34");
            }
        }

        #endregion


        #endregion
        #endregion

        #region FORMCLOSED EVENT
        /// <summary>
        /// To release unmanaged objects at form closed time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreferencesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The null check and reset make a repeated close harmless, and the DAL is disposed
                // only once.
                if (_preferencesDAL != null)
                {
                    _preferencesDAL.Dispose();
                    _preferencesDAL = null;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("PreferencesForm_FormClosed", err, strMessageString + "40");
            }
        }
        private void txtDividend_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // IsValidNumber passes only text that is all digits once the point is removed, and
                // empty text is excluded, so Convert.ToDecimal here sees a plain number.
                if (IsValidNumber(txtDividend.Text.Replace(".", "")) && !(string.IsNullOrEmpty(txtDividend.Text.Trim())) && (!txtDividend.Text.Equals(".")))
                {
                    // Text with more than one point also passes the check above because all points
                    // are removed first. Convert.ToDecimal then throws into the catch, which logs
                    // the error.
                    decimal dividend = Convert.ToDecimal(txtDividend.Text.Trim());
                    // Values outside 0 to 100 revert to the text captured by the last key press;
                    // for example "100" followed by 1 gives "1001", which returns to "100".
                    if (!(dividend >= 0 && dividend <= 100))
                    {
                        // Setting Text raises this handler again. The restored text normally
                        // passes the checks, so the repeated call changes nothing.
                        txtDividend.Text = _oldDividendValue.ToString();
                    }
                    if (txtDividend.Text.Contains("."))
                    {
                        string afterDelimiter = txtDividend.Text.Split('.')[1];
                        // A third decimal, which the key-press filter allows, is rejected here, so
                        // "12.34" followed by 5 reverts to "12.34".
                        if (afterDelimiter.Length > 2)
                        {
                            txtDividend.Text = _oldDividendValue.ToString();
                        }
                    }

                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtDividend_TextChanged", err, strMessageString + "44");
            }
        }
        /// <summary>
        /// Returns true for an empty string, so callers test emptiness separately. Char.IsDigit
        /// also accepts non-Latin decimal digits.
        /// </summary>
        private bool IsValidNumber(string Value)
        {
            foreach (char character in Value)
            {
                if (!(Char.IsDigit(character)))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
