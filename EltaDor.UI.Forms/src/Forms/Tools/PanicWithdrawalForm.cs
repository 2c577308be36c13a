/*
 * Lets a dealer withdraw pending orders and square off net positions, picked either by security
 * filters or by a chosen basket, and sends the selected rows to the trade adaptor as one data set.
 * On load the filter combos are bound, and the check box and combo handlers then keep each filter
 * box enabled or cleared to match the exchange and segment. The text box Leave handlers call the
 * lookup service to fill linked fields, along with the expiry and strike lists. On OK,
 * ValidationOnOk runs first. In basket mode Basketfilter is then built from a research basket, a
 * portfolio or a CSV file, and ConstructQuery turns the filters into an order filter or a position
 * filter. The withdraw rows and the DoSquareOff rows collect in dsBulk, which goes out in a single
 * command. The form also saves and restores its filter state through the workspace hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using System.IO;
using Newtonsoft.Json;
using EltaDor.Framework.Services;
using EltaDor.DAL;
using System.Web.Script.Serialization;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Summary description for PanicWithDrawalForm.
    /// </summary>
    public partial class PanicWithdrawalForm : BaseForm, ICustomize, IWorkspace, ISecurityToolbar
    {
       


        #region private member variables
        
        /// <summary>
        /// To Handle Message Strings
        /// </summary>
        private string strMessageString = "Forms.Forms.Tools.PanicWithdrawalForm.";
        /// <summary>
        /// Passed as ConstructQuery's sender to pick the column set: square off filters net
        /// positions on TradingAccount, OpenPosition, UMC and Scrip, while withdraw filters the
        /// order book on ProductType, BS, Code and Symbol.
        /// </summary>
        private const string _squareOff = "SquareOff";
        private const string _withDraw = "Withdraw";

        /// <summary>
        /// ReadFromCSVFile splits rows on CRLF when the file holds one anywhere, otherwise on LF,
        /// and always splits columns on a comma.
        /// </summary>
        private const string _carriageReturnNewLine = "\r\n";
        private const string _columnSeperator = ",";
        private const string _newLine = "\n";
        #endregion

        /// <summary>
        /// Client code passed to a constructor; Load uses it to preselect CLI, and it also decides
        /// which trading accounts are listed in research-basket mode.
        /// </summary>
        private string _clientCode = string.Empty;
        /// <summary>
        /// Kept so LoadInitialValues can set the trading account again once the combo has a data
        /// source, since the constructor sets it before any items exist.
        /// </summary>
        private string _tradingaccount = string.Empty;
        /// <summary>
        /// The value "RESEARCHBASKET" switches the form to research-basket mode: security controls
        /// are hidden, basket search is pre-checked and the trading accounts are limited to the
        /// given client.
        /// </summary>
        private string _parentform = string.Empty;
        /// <summary>
        /// Research basket name from the constructor, shown in the label and used by BindCombo to
        /// select the "Research Basket - name" entry.
        /// </summary>
        private string _BasketName = string.Empty;

        /// <summary>
        /// Request bodies for the two research-basket report calls. Load creates their keys once,
        /// and GetBasketName and GetBasketDetails overwrite the session, user and source values
        /// before each request.
        /// </summary>
        private Dictionary<string, string> _dicGetBasketName = new Dictionary<string, string>();
        private Dictionary<string, string> _dicGetBasketDetails = new Dictionary<string, string>();

        /// <summary>
        /// Result of the most recent code or symbol lookup made by txtCode_Leave or
        /// txtSymbol_Leave.
        /// </summary>
        private ExternalFields externalValue;
        #region Public Properities
        /// <summary>
        /// To check whether the form is loading from workspace.
        /// Setting the property value to true will help the form to come to position
        /// only if the form is not called from workspace.
        /// But then also if IsLoadingFromWorkspace has a value -false, this property
        /// can be set to true for other purposes. PS:to remove from workspace while log out
        /// </summary>
        public bool IsLoadingFromWorkspace
        {
            get
            {
                return _isLoadingFromWorkspace;
            }
            set
            {
                _isLoadingFromWorkspace = value;
            }
        }

        #endregion

        #region Private Member Variables

        /// <summary>
        /// To Check whether the form is loading from workspace
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Set during OK to Panic for withdraw, SquareOff for square off, or PanicSquareOff when
        /// both run.
        /// </summary>
        private Commands cmd;
        /// <summary>
        /// Extra filter clause for basket mode, such as "Scrip in ('A','B')" or "UMC in ('1','2')".
        /// ConstructQuery puts it first, and btnOK_Click switches the UMC and Code prefixes to suit
        /// orders or positions.
        /// </summary>
        string Basketfilter = string.Empty;
        /// <summary>
        /// File filter string that LoadData sets on its open-file dialog.
        /// </summary>
        private readonly string _csvFileType = "Basket Management Files (*.csv)|*.csv|Basket Management Files (*.bst)|*.bst";


        /// <summary>
        /// Collects what one OK press finds: the order table from withdraw and the position table
        /// from DoSquareOff. It is set to null at the start of each btnOK_Click.
        /// </summary>
        DataSet dsBulk;
        /// <summary>
        /// Result of the latest order-book query; its first table supplies the withdraw count.
        /// </summary>
        DataSet ds;

        private DateTime exprDate;
        /// <summary>
        /// Maps each expiry shown in ddMMMyyyy form back to the raw expiry string from the lookup
        /// service. It stays null until LookUpExpiryDates first runs and is emptied on every
        /// exchange change, and LookUpStrikePrices picks its query path from this state.
        /// </summary>
        private Hashtable _hashTableDate;

        /// <summary>
        /// Upper-cased system portfolio names that BindCombo gathers. It is a field, so names from
        /// earlier BindCombo calls stay, and its Contains check keeps out duplicates.
        /// </summary>
        private ArrayList systemportfolio = new ArrayList();
        /// <summary>
        /// Token from the latest equity symbol lookup, copied into the code box.
        /// </summary>
        private string Code = "";
        /// <summary>
        /// txtSymbol_Leave sets this first to the segment letter from GetInstrumentType and, after
        /// a successful lookup, to the security's instrument name. LookUpStrikePrices passes
        /// whatever it holds to the lookup service.
        /// </summary>
        private string instrumentTypeValue = "";
        #endregion

       

        #region Constructor
        /// <summary>
        /// Public Default Constructor
        /// </summary>
        public PanicWithdrawalForm()
        {
            // Designer controls must exist before the base layout is applied by the form's Name.
            InitializeComponent();
            applyLayout(Name);
        }

        /// <summary>
        /// Overloaded Public Constructor
        /// </summary>
        public PanicWithdrawalForm(Commands commands, string clientCode)
        {
            InitializeComponent();
            applyLayout(Name);
            // Pre-checking an action box raises its CheckedChanged handler, which enables OK. A
            // command other than SquareOff or Withdraw leaves both boxes and the client unset.
            if (commands.Equals(Commands.SquareOff))
            {
                this.txtClient.Text = clientCode;
                _clientCode = clientCode;
                this.chkSqrOff.Checked = true;
            }
            else if (commands.Equals(Commands.Withdraw))
            {
                this.txtClient.Text = clientCode;
                _clientCode = clientCode;
                this.chkWithdraw.Checked = true;
            }
        }

        public PanicWithdrawalForm(string parentform, string clientCode, string tradingaccount, string BasketName)
        {
            InitializeComponent();
            applyLayout(Name);
            // An empty client or account leaves the designer defaults, so Load takes the Pro/Cli
            // choice from the dealer's active client instead.
            if (!string.IsNullOrEmpty(clientCode))
            {
                this.txtClient.Text = clientCode;
                _clientCode = clientCode;
            }
            // The trading account combo has no items yet at this point, so LoadInitialValues sets
            // this text again after binding.
            if (!string.IsNullOrEmpty(tradingaccount))
            {
                this.cboTradingAcc.Text = tradingaccount;
                _tradingaccount= tradingaccount;
            }
            // Both values are only stored here; Load and LoadInitialValues act on them once the
            // form is shown.
            _BasketName = BasketName;
            _parentform = parentform;
        }
        #endregion


        #region Form Events
        /// <summary>
        /// Event to handle form load property
        /// </summary>
        private void PanicWithdrawalForm_Load(object sender, EventArgs e)
        {

            try
            {
                // Keys are added once per form. ReportName is fixed here and the other values are
                // filled in just before each request.
                _dicGetBasketDetails.Add("SessionNo", "");
                _dicGetBasketDetails.Add("RequestedBy", "");
                _dicGetBasketDetails.Add("Source", "");
                _dicGetBasketDetails.Add("BasketName", "");
                _dicGetBasketDetails.Add("ClientCode", "");
                _dicGetBasketDetails.Add("ReportName", "GetResearchBasketDetails");

               

                _dicGetBasketName.Add("SessionNo", "");
                _dicGetBasketName.Add("RequestedBy", "");
                _dicGetBasketName.Add("Source", "");
                _dicGetBasketName.Add("ClientCode", "");
                _dicGetBasketName.Add("ReportName", "GetResearchBasketName");

                // In research-basket mode every security control except the basket label is
                // hidden, because the basket alone decides the scrips.
                if (_parentform.Equals("RESEARCHBASKET"))
                {
                   

                    foreach (Control c in grpBoxSecuirtyDetails.Controls)
                    {
                        if (!c.Name.Equals("lblBasketName"))
                        {
                            c.Visible = false;
                        }
                    }
                    // Checking the basket box just below raises chkBasketSearch_CheckedChanged,
                    // which moves this label again and replaces its text with the basket combo's
                    // selection.
                    lblBasketName.Location = new Point(80, 20);
                    lblBasketName.Text = "Research Basket " + _BasketName;

                    // Going from unchecked to checked runs BindCombo, which fills the basket list
                    // and selects the named research basket.
                    chkBasketSearch.Checked = true;
                  

                }
                else
                {
                    
                    // The box starts unchecked, so this assignment raises no event; it only makes
                    // the unchecked state explicit.
                    lblBasketName.Visible = false;
                    chkBasketSearch.Checked = false;
                }

                // Binding a data source selects its first item and raises SelectedIndexChanged, so
                // binding the exchange list here also fills the segment list through
                // cboExchange_SelectedIndexChanged.
                LoadInitialValues();

                // A client passed to a constructor turns on client mode; the CLI selection raises
                // cboProCli_SelectedIndexChanged, which enables the client box.
                if (!string.IsNullOrEmpty(_clientCode))
                {
                    // If IndexOf finds no matching item it returns -1 and clears the selection;
                    // setting Text on the next line then picks the entry shown as CLI.
                    cboProCli.SelectedIndex = cboProCli.Items.IndexOf("CLI");
                    cboProCli.Text = "CLI";
                    this.txtClient.Text = _clientCode;
                }

                // Key filters go only on fields visible outside research mode: the code accepts
                // digits only and the name fields are forced to upper case.
                if (!_parentform.Equals("RESEARCHBASKET"))
                {
                    this.txtCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
                    this.txtInstrName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);
                    this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);
                    this.txtSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);
                }

                // The client box is forced to upper case in both modes, matching the upper-cased
                // ClientCode comparison in ConstructQuery.
                this.txtClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);

                // This runs after the constructor client check, so a dealer's active client
                // overrides a passed client code. The third Pro/Cli entry is selected and the
                // client is filled in.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboProCli.SelectedIndex = 2;
                    this.txtClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                    // For client type "A", the Pro/Cli choice and client stay editable only when
                    // the dynamic all-clients setting is on.
                    if (ConfigurationService.DynamicDealerAllClientsData)
                    {
                        this.cboProCli.Enabled = true;
                        this.txtClient.Enabled = true;
                    }
                    else
                    {
                        this.cboProCli.Enabled = false;
                        this.txtClient.Enabled = false;
                    }
                }
                else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    // Other dealers with an active client get the same preselection but keep their
                    // normal edit rights.
                    cboProCli.SelectedIndex = 2;
                    this.txtClient.Text = EltaDorApplication.DealerInfo.ActiveClient;                    
                }

                // LoadWorkspaceDetails sets IsLoadingFromWorkspace before Show raises this Load,
                // so default customizing runs only when the form is not restored from a workspace.
                if (!IsLoadingFromWorkspace)
                {
                    //A call to default customize 
                    formCustomize(Name, false);
                    //set tag
                    Tag = Name;
                    //Setting title bar menu item
                    ((ToolStripMenuItem)ctxtMenuPanicWithdrawal.Items[0]).Checked = TitleBar;
                }

                //Apply Theam
               
                    ApplyTheam(Name, Application.OpenForms);
                

            }
            catch (Exception ex)
            {
                // Each handler reports under strMessageString plus its own number, so the suffix
                // identifies where the error arose.
                ErrorLogger.HandleError("PanicWithdrawalForm_Load", ex, strMessageString + "1");
            }

        }

        /// <summary>
        /// Wired up by the designer; closing the form does no extra work.
        /// </summary>
        private void PanicWithdrawalForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Loads Initial Values Combox
        /// </summary>
        private void LoadInitialValues()
        {
            
            // Any exception while binding is swallowed, so the form still opens with whatever
            // lists were bound before the failure.
            try
            {
                // The exchange and option type lists stay unbound in research mode, since their
                // controls are hidden there.
                if (!_parentform.Equals("RESEARCHBASKET"))
                {
                    cboExchange.DataSource = ListService.GetListValue("PanicExchangeList");

                    cboOptionType.DataSource = ListService.GetListValue("PanicOptTypes");
                }

                cboBuySell.DataSource = ListService.GetListValue("PanicBuySell");
                // Trading source "7" uses a separate Pro/Cli list; every other source uses the
                // standard panic list.
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    cboProCli.DataSource = ListService.GetListValue("NetPositionPanicProCli");
                }
                else
                {
                    cboProCli.DataSource = ListService.GetListValue("PanicProCli");
                }

                // The DAL is disposed after binding. Research mode with a client lists only that
                // client's accounts, otherwise "ALL" is passed.
                using (MapClientDAL mapClientDAL = new MapClientDAL())
                {
                    if (_parentform.Equals("RESEARCHBASKET")&& !string.IsNullOrEmpty(_clientCode))
                    {
                        cboTradingAcc.DataSource = mapClientDAL.GetTradingAccOrderhistory(_clientCode);
                    }
                    else
                    {
                        cboTradingAcc.DataSource = mapClientDAL.GetTradingAccOrderhistory("ALL");
                    }
                    cboTradingAcc.DisplayMember = "TradingAccount";
                    cboTradingAcc.ValueMember = "TradingAccount";
                }
                // Reapplies the constructor's account now that the combo has items to match.
                if (!string.IsNullOrEmpty(_tradingaccount))
                {
                    this.cboTradingAcc.Text = _tradingaccount;
                }
                //Set initial datavalues
                cboBuySell.SelectedIndex = 2;
                // An unselected option type leaves its text empty, and ConstructQuery adds an
                // OptionType condition only for non-empty text.
                if (!_parentform.Equals("RESEARCHBASKET"))
                {
                    cboOptionType.SelectedIndex = -1;
                }


            }
            catch
            {

            }
        }

        /// <summary>
        /// Switches between the whole-market filter and per-field filters.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //All checkbox is checked then uncheck all the checkbox and disable it and clear it corresponding textfield
                if (chkAll.Checked)
                {
                    // Each Checked = false raises that box's own handler, which clears and
                    // disables its text box or combo, so no stale field value reaches
                    // ConstructQuery.
                    chkUnderlying.Enabled = false;
                    chkUnderlying.Checked = false;
                    chkCode.Enabled = false;
                    chkCode.Checked = false;
                    chkInstrName.Enabled = false;
                    chkInstrName.Checked = false;
                    chkSymbol.Enabled = false;
                    chkSymbol.Checked = false;
                    chkSeries.Enabled = false;
                    chkSeries.Checked = false;
                    chkExpiryDate.Enabled = false;
                    chkExpiryDate.Checked = false;
                    chkStrikePrice.Enabled = false;
                    chkStrikePrice.Checked = false;
                    chkOptionType.Enabled = false;
                    chkOptionType.Checked = false;

                }
                // Called in both states: when All is unchecked, the segment handler turns on the
                // boxes that fit the current segment; when checked, it changes nothing.
                cboInstruType_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkAll_CheckedChanged", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// ConstructQuery filters on any non-empty text box, not on the check box, so clearing the
        /// text is what removes the filter.
        /// </summary>
        private void chkCode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Code checkbox is enbaled then enable the corresponding text box
                if (chkCode.Checked)
                {
                    // The user can type the code only while the box is checked; txtCode_Leave then
                    // fills in symbol and series.
                    txtCode.Enabled = true;
                }
                else if (!chkCode.Checked)
                {
                    // Clearing before disabling means an unchecked code never reaches the query.
                    txtCode.Text = "";
                    txtCode.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkCode_CheckedChanged", ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// Works like the code box: checking enables entry, and unchecking clears the text so the
        /// InstrumentName condition drops out.
        /// </summary>
        private void chkInstrName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Instrument Name checkbox is checked then enable the corresponding text box
                if (chkInstrName.Checked)
                {
                    txtInstrName.Enabled = true;
                }
                else if (!chkInstrName.Checked)
                {
                    // The cleared name is what stops ConstructQuery adding an InstrumentName
                    // condition.
                    txtInstrName.Text = "";
                    txtInstrName.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkInstrName_CheckedChanged", ex, strMessageString + "5");
            }
        }

        /// <summary>
        /// Besides enabling the symbol box, this sets the Underlying box for derivative segments
        /// and clears linked fields when the symbol is dropped.
        /// </summary>
        private void chkSymbol_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no segment selected, SelectedItem is null and this throws; the catch logs
                // it and no box changes.
                string instrumentType = cboInstruType.SelectedItem.ToString();

                // Symbol checkbox is checked, then enable corresponding textbox and 
                //enable or disable or check or uncheck Underlying checkbox depending on the InstrumentType
                if (chkSymbol.Checked)
                {
                    txtSymbol.Enabled = true;
                    // Underlying is switched on and ticked for futures, options, the Derivatives
                    // segment and NCDEX equities.
                    if (instrumentType.Equals("FUTURES") || instrumentType.Equals("OPTIONS") || instrumentType.Equals(CommonUtility.Derivatives) || (cboExchange.Text.Equals("NCDEX") && instrumentType.Equals("EQUITIES")))
                    {
                        chkUnderlying.Enabled = true;
                        chkUnderlying.Checked = true;
                    }
                }
                else if (!chkSymbol.Checked && !chkInstrName.Checked)
                {
                    // With both symbol and instrument name unchecked, the name and code are
                    // cleared as well, since both were filled from the same lookup.
                    txtInstrName.Text = "";
                    txtCode.Text = "";
                    txtSymbol.Text = "";
                    txtSymbol.Enabled = false;
                    chkUnderlying.Checked = false;
                    chkUnderlying.Enabled = false;
                }
                else if (!chkSymbol.Checked)
                {
                    // If only the symbol is dropped, the instrument name is kept but the code that
                    // came from the symbol lookup is cleared.
                    txtSymbol.Text = "";
                    txtSymbol.Enabled = false;
                    chkUnderlying.Checked = false;
                    chkUnderlying.Enabled = false;
                    txtCode.Text = "";
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkSymbol_CheckedChanged", ex, strMessageString + "6");
            }
        }

        /// <summary>
        /// Checking enables series entry; unchecking clears it so the Series condition is left out.
        /// </summary>
        private void chkSeries_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Series checkbox is checked, then enable corresponding textbox 
                if (chkSeries.Checked)
                {
                    txtSeries.Enabled = true;
                }
                else if (!chkSeries.Checked)
                {
                    // The cleared text is what drops the Series condition from the query.
                    txtSeries.Text = "";
                    txtSeries.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkSeries_CheckedChanged", ex, strMessageString + "7");
            }
        }

        /// <summary>
        /// The expiry combo is filled from the lookup service only when the box is checked, and
        /// emptied when it is cleared.
        /// </summary>
        private void chkExpiryDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Expiry Date checkbox is checked, then enable corresponding combobox and 
                //look up the expiry dates and select the first entry
                if (chkExpiryDate.Checked)
                {
                    cboExpiryDate.Enabled = true;

                    // LookUpExpiryDates returns 1 if at least one non-empty date was read and 0
                    // otherwise, so the first entry is selected only when the list has content.
                    int newIndex = LookUpExpiryDates();
                    if (newIndex > 0)
                    {
                        cboExpiryDate.SelectedIndex = 0;
                    }
                }
                else if (!chkExpiryDate.Checked)
                {
                    // Clearing the items empties the combo text, so ConstructQuery adds no expiry
                    // condition.
                    cboExpiryDate.Enabled = false;
                    cboExpiryDate.Items.Clear();
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkExpiryDate_CheckedChanged", ex, strMessageString + "8");
            }
        }

        /// <summary>
        /// The strike combo is filled from the lookup service when checked and emptied when
        /// cleared.
        /// </summary>
        private void chkStrikePrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Strike Price checkbox is checked, then enable corresponding combobox and 
                //look up the Strike Price and select the first entry in it
                if (chkStrikePrice.Checked)
                {
                    cboStrikePrice.Enabled = true;

                    // The first strike is picked only when no symbol is entered; with a symbol,
                    // LookUpStrikePrices itself tries to select that security's strike.
                    int newIndex = LookUpStrikePrices();
                    if (newIndex > 0 && (this.txtSymbol.Text.Equals("")))
                    {
                        cboStrikePrice.SelectedIndex = 0;
                    }
                }
                else if (!chkStrikePrice.Checked)
                {
                    // An empty list gives empty text, so no StrikePrice condition is added.
                    cboStrikePrice.Enabled = false;
                    cboStrikePrice.Items.Clear();
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkStrikePrice_CheckedChanged", ex, strMessageString + "9");
            }
        }

        /// <summary>
        /// Enables the option type list and selects its first entry, or clears it when unchecked.
        /// </summary>
        private void chkOptionType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Option Type checkbox is checked, then corresponding combobox and select the first entry

                if (chkOptionType.Checked)
                {
                    cboOptionType.Enabled = true;
                    // The first entry becomes the default option type as soon as the filter is
                    // turned on.
                    cboOptionType.SelectedIndex = 0;
                }
                else if (!chkOptionType.Checked)
                {
                    cboOptionType.Enabled = false;
                    // Index -1 empties the text, so ConstructQuery leaves out OptionType.
                    cboOptionType.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkOptionType_CheckedChanged", ex, strMessageString + "10");
            }
        }

        /// <summary>
        /// Square off and withdraw share one rule: OK is enabled while at least one of them is
        /// checked.
        /// </summary>
        private void chkSqrOff_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Square off checkbox is unchecked and withdraw checkbox is unchecked then disable ok button
                if (!chkWithdraw.Checked && !chkSqrOff.Checked)
                {
                    // Both actions off means there is nothing to submit.
                    btnOK.Enabled = false;
                }
                else
                {
                    btnOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkWithdraw_CheckedChanged", ex, strMessageString + "11");
            }
        }

        /// <summary>
        /// Same rule as the square-off handler, so either box can turn OK on or off.
        /// </summary>
        private void chkWithdraw_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Withdraw checkbox is unchecked and Square off checkbox is unchecked then disable ok button
                if (!chkSqrOff.Checked && !chkWithdraw.Checked)
                {
                    this.btnOK.Enabled = false;
                }
                else
                {
                    this.btnOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkSquareoff_CheckedChanged", ex, strMessageString + "12");
            }
        }

        /// <summary>
        /// Switches between basket mode and security-filter mode and rebuilds the basket list each
        /// time the box is checked.
        /// </summary>
        private void chkBasketSearch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // OK is enabled in both directions, since basket mode passes validation without
                // requiring an action box.
                btnOK.Enabled = true;

                if (this.chkBasketSearch.Checked)
                {
                    chkIncludeResearchBasket.Enabled = true;
                    // The delegate is invoked directly, so BindCombo runs to completion on the UI
                    // thread before the label is set below.
                    delegateBasketName objBasketName = new delegateBasketName(BindCombo);
                    objBasketName();

             
                    cboBasketSearch.Enabled = true;
                    // Security fields are hidden because ConstructQuery ignores them in basket
                    // mode and filters by Basketfilter instead.
                    foreach (Control c in grpBoxSecuirtyDetails.Controls)
                    {
                        if (!c.Name.Equals("lblBasketName"))
                        {
                            c.Visible = false;
                        }
                    }

                    lblBasketName.Visible = true;
                    lblBasketName.Location = new Point(100, 15);
                    lblBasketName.Text = cboBasketSearch.Text;

                    // The client box is opened for entry whatever Pro/Cli holds; ValidationOnOk
                    // returns early in basket mode, so an empty client is not rejected.
                    this.txtClient.Enabled = true;
                    
                }
                else
                {
                    // Leaving basket mode turns off the research-basket option; entries it already
                    // added to the combo stay.
                    chkIncludeResearchBasket.Enabled = false;
                    if (chkIncludeResearchBasket.Checked)
                    {
                        chkIncludeResearchBasket.Checked = false;
                    }
                    cboBasketSearch.Enabled = false;

                    // Every security control comes back, including any that Load hid in research
                    // mode.
                    foreach (Control c in grpBoxSecuirtyDetails.Controls)
                    {
                        if (!c.Name.Equals("lblBasketName"))
                        {
                            c.Visible = true;
                        }
                    }
                    lblBasketName.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checking adds research baskets from the server to the top of the basket list; unchecking
        /// removes nothing.
        /// </summary>
        private void chkIncludeResearchBasket_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkIncludeResearchBasket.Checked)
                {
                    // Runs synchronously; GetBasketName passes the rows to BindBaketNameCombo,
                    // which hands off to the UI thread when needed.
                    delegateBasketName objBasketName = new delegateBasketName(GetBasketName);
                    objBasketName();
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Combo Box Events
        /// <summary>
        /// Event to handle selected index change of instrument type combobox
        /// </summary>
        private void cboInstruType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables the per-field filter boxes that make sense for the chosen segment and clears
            // values left from the previous one. With All checked nothing changes.
            try
            {
                //All checkbox is checked, then allow only underlying option
                if (!chkAll.Checked)
                {
                    // A null SelectedItem throws here and is logged, leaving the boxes as they
                    // were.
                    if (cboInstruType.SelectedItem.ToString().Equals("EQUITIES"))
                    {
                        // Fields already checked keep their box; the symbol, code and series text
                        // is cleared so a value from the old segment is not carried over.
                        if (chkInstrName.Checked)
                        {
                            chkInstrName.Enabled = true;
                        }
                        if (chkSymbol.Checked)
                        {
                            chkSymbol.Enabled = true;
                            this.txtSymbol.Clear();
                        }
                        if (chkCode.Checked)
                        {
                            chkCode.Enabled = true;
                            this.txtCode.Clear();
                        }
                        if (chkSeries.Checked)
                        {
                            chkSeries.Enabled = true;
                            this.txtSeries.Clear();
                        }

                        // Equities filter by code, symbol and series; expiry, strike, option type
                        // and instrument name do not apply.
                        chkCode.Enabled = true;
                        chkSymbol.Enabled = true;
                        chkSeries.Enabled = true;
                        chkUnderlying.Enabled = false;
                        chkInstrName.Enabled = false;
                        // Unchecking raises the name handler, which also clears and disables the
                        // name box; the expiry, strike and option handlers clear their combos the
                        // same way.
                        chkInstrName.Checked = false;
                        chkExpiryDate.Enabled = false;
                        chkStrikePrice.Enabled = false;
                        chkOptionType.Enabled = false;
                        chkExpiryDate.Checked = false;
                        chkStrikePrice.Checked = false;
                        chkOptionType.Checked = false;
                        txtInstrName.Enabled = false;
                        this.txtCode.Clear();
                        this.txtInstrName.Clear();
                        this.txtSymbol.Clear();
                    }
                    else if (cboInstruType.SelectedItem.ToString().Equals("FUTURES") || cboInstruType.SelectedItem.ToString().Equals("OPTIONS") || cboInstruType.SelectedItem.ToString().Equals(CommonUtility.Derivatives))
                    {
                        // A checked instrument name stays usable, with its text cleared for the
                        // new segment.
                        if (chkInstrName.Checked)
                        {
                            chkInstrName.Enabled = true;
                            this.txtInstrName.Enabled = true;
                            this.txtInstrName.Clear();
                        }
                        if (chkSymbol.Checked)
                        {
                            chkSymbol.Enabled = true;
                            this.txtSymbol.Clear();
                        }


                        chkInstrName.Enabled = true;
                        chkSymbol.Enabled = true;
                        chkExpiryDate.Enabled = true;
                        chkUnderlying.Enabled = false;

                        // Derivative segments have no code or series filter, so both are unchecked
                        // and their boxes disabled.
                        chkCode.Enabled = false;
                        chkCode.Enabled = false;
                        chkCode.Checked = false;
                        this.txtCode.Enabled = false;
                        chkSeries.Enabled = false;
                        chkSeries.Checked = false;
                        this.txtSeries.Enabled = false;

                        this.txtCode.Clear();
                        this.txtInstrName.Clear();
                        this.txtSymbol.Clear();

                        // Strike price and option type apply only to the options and Derivatives
                        // segments; futures keep them disabled.
                        if (cboInstruType.SelectedItem.ToString().Equals("OPTIONS") || cboInstruType.SelectedItem.ToString().Equals(CommonUtility.Derivatives))
                        {
                            chkStrikePrice.Enabled = true;
                            chkOptionType.Enabled = true;
                        }

                        else
                        {
                            chkStrikePrice.Enabled = false;
                            chkOptionType.Enabled = false;
                        }
                        // Both are unchecked on every derivative segment change, so their combos
                        // are cleared and have to be chosen again.
                        chkStrikePrice.Checked = false;
                        chkOptionType.Checked = false;



                    }
                    else if (cboInstruType.SelectedItem.ToString().Equals("(" + CommonUtility.All + ")"))
                    {
                        // The (ALL) segment enables every field filter except Underlying and
                        // unchecks nothing.
                        chkCode.Enabled = true;
                        if (chkInstrName.Checked)
                        {
                            chkInstrName.Enabled = true;
                            this.txtInstrName.Enabled = true;
                            this.txtInstrName.Clear();
                        }
                        if (chkSymbol.Checked)
                        {
                            chkSymbol.Enabled = true;
                            this.txtSymbol.Clear();
                        }
                        if (chkCode.Checked)
                        {
                            chkCode.Enabled = true;
                            this.txtCode.Clear();
                        }
                        if (chkSeries.Checked)
                        {
                            chkSeries.Enabled = true;
                            this.txtSeries.Clear();
                        }
                        // Unlike the other segments, (ALL) leaves the expiry, strike and option
                        // boxes checked if they already were.
                        chkInstrName.Enabled = true;
                        chkSymbol.Enabled = true;
                        chkSeries.Enabled = true;
                        chkExpiryDate.Enabled = true;
                        chkStrikePrice.Enabled = true;
                        chkOptionType.Enabled = true;
                        chkUnderlying.Enabled = false;

                    }
                    else if (cboExchange.Text.Equals("NCDEX") || cboExchange.Text.Equals("MCX"))
                    {
                        // Reached on NCDEX or MCX only for a segment not matched above. Code,
                        // series, strike and option type are turned off there.
                        chkCode.Enabled = false;
                        if (chkInstrName.Checked)
                        {
                            chkInstrName.Enabled = true;
                            this.txtInstrName.Enabled = true;
                            this.txtInstrName.Clear();
                        }
                        if (chkSymbol.Checked)
                        {
                            chkSymbol.Enabled = true;
                            this.txtSymbol.Clear();
                        }
                        // Expiry is enabled for the Futures constant and disabled for EQUITIES;
                        // any other text leaves it unchanged.
                        if (cboInstruType.Text.Equals(CommonUtility.Futures))
                            chkExpiryDate.Enabled = true;
                        else if (cboInstruType.Text.Equals("EQUITIES"))
                            chkExpiryDate.Enabled = false;
                        chkInstrName.Enabled = true;
                        chkSymbol.Enabled = true;
                        chkSeries.Enabled = false;
                        chkStrikePrice.Enabled = false;
                        chkOptionType.Enabled = false;
                        chkUnderlying.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboInstruType_SelectedIndexChanged", ex, strMessageString + "14");
            }
        }

        /// <summary>
        /// Event to handle selected index change of exchnage combo box
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the segment list for the chosen exchange and drops the expiry mapping built
            // for the previous one.
            try
            {
                //If all exchanges are listed then disable the all securities checkbox
                if (cboExchange.SelectedItem.ToString().ToUpper().Equals("(" + CommonUtility.All + ")"))
                {
                    // Disabling All on the (ALL) exchange does not change its checked state; it
                    // stays as it was, which is checked by default.
                    this.chkAll.Enabled = false;
                }
                else
                {
                    this.chkAll.Enabled = true;
                }

                // Binding a new segment list raises cboInstruType_SelectedIndexChanged, so the
                // field boxes are reset as part of this switch.
                switch (cboExchange.SelectedItem.ToString().ToUpper())
                {
                    case "(" + CommonUtility.All + ")":
                        this.cboInstruType.DataSource = ListService.GetListValue("PanicNSEInstrumentTypes");
                        // Selects the fifth entry of the NSE segment list. If that list has fewer
                        // than five entries the assignment throws and is logged. NSE and BSE use
                        // the same list.
                        this.cboInstruType.SelectedIndex = 4;
                        break;

                    case CommonUtility.NSE:
                        cboInstruType.DataSource = ListService.GetListValue("PanicNSEInstrumentTypes");
                        cboInstruType.SelectedIndex = 4;
                        break;
                    case CommonUtility.BSE:
                        cboInstruType.DataSource = ListService.GetListValue("PanicNSEInstrumentTypes");
                        cboInstruType.SelectedIndex = 4;
                        break;
                    case CommonUtility.MCX:
                    case CommonUtility.NCDEX:
                        // MCX and NCDEX share one commodity segment list and start on its first
                        // entry.
                        cboInstruType.DataSource = ListService.GetListValue("PanicNCDEXInstrumentTypes");
                        cboInstruType.SelectedIndex = 0;
                        break;
                    case CommonUtility.NSEL:
                        // NSEL only disables expiry and keeps the segment list bound for the
                        // previous exchange.
                        this.chkExpiryDate.Enabled = false;
                        break;
                    case CommonUtility.CDNSE:
                        // The currency exchanges share one list and keep the first entry that
                        // binding selects.
                        cboInstruType.DataSource = ListService.GetListValue("PanicCDBSEInstrumentTypes");
                        break;
                    case CommonUtility.MCXSX:
                        cboInstruType.DataSource = ListService.GetListValue("PanicCDBSEInstrumentTypes");
                        break;
                    case CommonUtility.CDBSE:
                        cboInstruType.DataSource = ListService.GetListValue("PanicCDBSEInstrumentTypes");
                        break;

                    default:
                        break;
                }
                //Clear the has table values when new exchange is selected
                if (this._hashTableDate != null)
                    this._hashTableDate.Clear();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboExchange_SelectedIndexChanged", ex, strMessageString + "15");
            }

        }

        //Event to handle Pro Cli: if it is PRO or (ALL), clear and disable the client box, if it is CLI or GRP, enable it
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only PRO and (ALL) close the client box; CLI and GRP open it, and any other entry
            // leaves it as it was.
            try
            {
                if (cboProCli.Text.Equals("PRO") || cboProCli.Text.Equals("(ALL)"))
                {
                    // In both branches the box ends up empty, so no client from the constructor
                    // survives a switch to PRO or (ALL).
                    if (string.IsNullOrEmpty(_clientCode))
                    {
                        this.txtClient.Text = "";
                    }
                    else
                    {
                        this.txtClient.Text = _clientCode;
                        this.txtClient.Text = "";
                    }
                   
                    this.txtClient.Enabled = false;
                }
                else if (cboProCli.Text.Equals("CLI") || cboProCli.Text.Equals("GRP"))
                {
                    // The client is entered by hand; txtClient_Leave then resolves it through the
                    // client or group picker.
                    this.txtClient.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboProCli_SelectedIndexChanged", ex, strMessageString + "16");
            }
        }
       
        /// <summary>
        /// If expiry date is checked then reset the Strike price combo
        /// gettting the Strike price depending on the Expiry Date Selected
        /// </summary>
        private void cboExpiryDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When strike filtering is on, a new expiry reloads the strike list for that expiry.
            try
            {
                if (chkStrikePrice.Checked)
                {
                    // LookUpStrikePrices appends to the list, so the old strikes are cleared
                    // first.
                    cboStrikePrice.Items.Clear();
                    LookUpStrikePrices();
                    GetInstrumentType(cboInstruType.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("cboExpiryDate_SelectedIndexChanged " + ex + ex.StackTrace);
            }
        }
        #endregion

        #region Text Box Events
        /// <summary>
        /// Event to handle leave event of txtCode
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            // Fills symbol and series from the typed code, but only for a specific exchange and a
            // segment where symbol and series are both enabled, which means equities or (ALL).
            try
            {
                if (!cboExchange.Text.Equals("(" + CommonUtility.All + ")") && (chkSymbol.Enabled && chkSeries.Enabled))
                {
                    // Checking raises their handlers, which enable the symbol and series boxes
                    // before the lookup writes into them.
                    chkSymbol.Checked = true;
                    chkSeries.Checked = true;
                    if (!string.IsNullOrEmpty(txtCode.Text))
                    {
                        // The lookup uses the exchange text and the code. A null result leaves the
                        // fields as typed.
                        externalValue = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, txtCode.Text, null, null, false);
                        if (externalValue != null)
                        {
                            this.txtSymbol.Text = externalValue.GetFieldValue(ExternalFieldConstants.SHORTNAME).ToString();
                            this.txtSeries.Text = externalValue.GetFieldValue(ExternalFieldConstants.SERIES).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtCode_Leave", ex, strMessageString + "17");
            }
        }
        /// <summary>
        /// Event to handle the leave event of txtSymbol
        /// </summary>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            // Resolves the typed symbol through the lookup service, fills linked fields, then
            // reloads the expiry and strike lists for that security.
            try
            {
                // The first lookup needs a specific exchange; the list reload further down runs
                // for any exchange.
                if (!cboExchange.Text.Equals("(" + CommonUtility.All + ")"))
                {
                    // Code and series enabled means an equity or (ALL) segment, where a symbol
                    // maps to one code and series.
                    if (chkCode.Enabled && chkSeries.Enabled)
                    {
                        if (!string.IsNullOrEmpty(txtSymbol.Text))
                        {
                            // Checking raises their handlers and enables the code and series boxes
                            // for the values filled below.
                            chkCode.Checked = true;
                            chkSeries.Checked = true;
                            if (cboInstruType.Text.Equals("(" + CommonUtility.All + ")"))
                            {
                                if (cboExchange.Text.Equals("NSE") || cboExchange.Text.Equals("BSE"))
                                {
                                    // For the (ALL) segment on NSE or BSE, the lookup is limited
                                    // with the equity letter "E".
                                    externalValue = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, "E", null, null, txtSymbol.Text, null, null, null, null, null, null, false);
                                }
                                else
                                {
                                    externalValue = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, null, txtSymbol.Text, null, false);
                                }
                            }
                            else
                            {
                                externalValue = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, null, txtSymbol.Text, null, false);
                            }

                            // The symbol is replaced with the exchange's short name, so a partial
                            // entry becomes the full symbol.
                            if (externalValue != null)
                            {
                                this.txtSymbol.Text = externalValue.GetFieldValue(ExternalFieldConstants.SHORTNAME).ToString();
                                // Code and series are filled when either the found security or the
                                // chosen segment is EQUITIES.
                                if (externalValue.GetFieldValue(ExternalFieldConstants.INSTRUMENTTYPE).ToString().Equals("EQUITIES") || cboInstruType.Text.ToUpper().Trim().Equals("EQUITIES"))
                                {
                                    txtCode.Text = externalValue.GetFieldValue(ExternalFieldConstants.TOKEN).ToString();
                                    txtSeries.Text = externalValue.GetFieldValue(ExternalFieldConstants.SERIES).ToString();
                                }
                            }
                        }
                    }
                    else if (chkInstrName.Enabled)
                    {

                        // Reached for derivative segments, where the instrument name box is
                        // enabled instead of code and series.
                        if (!string.IsNullOrEmpty(txtSymbol.Text))
                        {
                            //Look up the Lookup helper  by passing instrument name and symbol
                            ExternalFields externalValues;

                            // The segment letter is O, F or null. A null letter sends the symbol
                            // in a different argument position of the same lookup call.
                            string eInstrument = GetInstrumentType(cboInstruType.Text);

                            if (string.IsNullOrEmpty(eInstrument))
                            {
                                externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text.Trim(), eInstrument, null, this.txtSymbol.Text, null, null, null, null, null, null, false);
                            }
                            else
                            {
                                externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text.Trim(), eInstrument, null, null, this.txtSymbol.Text, null, null, null, null, null, null, false);
                            }


                            if (externalValues != null)
                            {
                                // Both the symbol and the instrument name are normalised from the
                                // match.
                                this.txtSymbol.Text = externalValues.GetFieldValue(ExternalFieldConstants.SHORTNAME).ToString();
                                this.txtInstrName.Text = externalValues.GetFieldValue(ExternalFieldConstants.INSTRUMENTNAME).ToString();
                            }
                            

                        }
                    }
                }
                // Uses the symbol as possibly rewritten above; "ALL" and empty are both treated as
                // no symbol.
                if (this.txtSymbol.Text != "" && !this.txtSymbol.Text.Equals("ALL"))
                {

                    // Stores the segment letter now; a successful lookup below replaces it with
                    // the instrument name.
                    instrumentTypeValue = GetInstrumentType(cboInstruType.Text);

                    ExternalFields externalValues;
                    // As above, a null segment letter moves the symbol to a different argument of
                    // the lookup.
                    if (string.IsNullOrEmpty(instrumentTypeValue))
                    {
                        externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, instrumentTypeValue, null, this.txtSymbol.Text, null, null, null, null, null, null, false);
                    }
                    else
                    {
                        externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text,instrumentTypeValue, null, null, this.txtSymbol.Text, null, null, null, null, null, null, false);
                    }


                    if (externalValues != null)
                    {
                        // Both lists are emptied before reloading so entries from the previous
                        // symbol do not mix in.
                        this.cboStrikePrice.Items.Clear();
                        this.cboExpiryDate.Items.Clear();


                        // Expiry is reloaded before strike because LookUpStrikePrices reads the
                        // expiry text and _hashTableDate that LookUpExpiryDates has just rebuilt.
                        if (this.chkExpiryDate.Checked)
                        {
                            LookUpExpiryDates();
                        }
                        if (this.chkStrikePrice.Checked)
                        {
                            LookUpStrikePrices();
                        }
                        // Only equities carry a usable token in the code box.
                        if (cboInstruType.Text.ToUpper().Trim().Equals("EQUITIES"))
                        {
                            Code = externalValues.GetFieldValue(ExternalFieldConstants.Token).ToString();
                            this.txtCode.Text = Code;
                        }
                        // LookUpStrikePrices reads this instrument name on later calls.
                        instrumentTypeValue = externalValues.GetFieldValue(ExternalFieldConstants.INSTRUMENTNAME).ToString();
                     
                        if (cboExpiryDate.Items.Count > 0)
                        {
                            // The expiry is converted to the same "ddMMMyyyy" form used for the
                            // expiry items, so the matching item is selected.
                            string returnDateString = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(externalValues.GetFieldValue(ExternalFieldConstants.EXPIRYDATE).ToString(), "ddMMMyyyy", false);
                            this.cboExpiryDate.SelectedItem = returnDateString;
                        }
                        // Strike items are formatted "0.00", so a looked-up strike "18000" becomes
                        // "18000.00" and matches. A strike with decimals does not match this way.
                        if (cboStrikePrice.Items.Count > 0)
                        {
                            this.cboStrikePrice.SelectedItem = externalValues.GetFieldValue(ExternalFieldConstants.STRIKEPRICE).ToString() + ".00";
                        }
                    }

                }
                else if (this.txtSymbol.Text == "" || this.txtSymbol.Text.Equals("ALL"))
                {
                    // Without a symbol the lists would hold values for an unspecified security, so
                    // both are emptied.
                    this.cboStrikePrice.Items.Clear();
                    this.cboExpiryDate.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSymbol_Leave", ex, strMessageString + "18");
            }
        }

        /// <summary>
        /// Event to handle leave  event of txtInstrumentNameInstrumentName
        /// </summary>
        private void txtInstrName_Leave(object sender, EventArgs e)
        {
            // Resolves the typed instrument name and, if the symbol box is checked, fills the
            // symbol and, for equities, the code.
            try
            {
                // Skipped on the (ALL) exchange or for an empty name, leaving the typed text as it
                // is.
                if (!cboExchange.Text.Equals("(" + CommonUtility.All + ")") && !string.IsNullOrEmpty(this.txtInstrName.Text))
                {


                    string eInstrument = GetInstrumentType(cboInstruType.Text);

                    // The segment letter from GetInstrumentType narrows the lookup; it is null for
                    // equities and unmatched segments.
                    ExternalFields externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, eInstrument, null, null, null, null, this.txtInstrName.Text, null, null, null, false);

                    if (externalValues != null)
                    {
                        this.txtInstrName.Text = externalValues.GetFieldValue(ExternalFieldConstants.INSTRUMENTNAME).ToString();
                        // Symbol and code are filled only when the symbol filter is active, so an
                        // unchecked symbol stays empty.
                        if (chkSymbol.Checked)
                        {
                            this.txtSymbol.Text = externalValues.GetFieldValue(ExternalFieldConstants.SHORTNAME).ToString();
                            if (cboInstruType.Text.ToUpper().Trim().Equals("EQUITIES"))
                            {
                                txtCode.Text = externalValues.GetFieldValue(ExternalFieldConstants.Token).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtInstrName_Leave", ex, strMessageString + "19");
            }
        }

        /// <summary>
        /// Event to handle Lostfocus event of txtClient
        /// </summary>
        private void txtClient_Leave(object sender, EventArgs e)
        {
            // Replaces the typed client or group with the choice from the picker and then reloads
            // the trading accounts. Any failure is swallowed.
            try
            {
                // GRP opens the group picker; its result becomes the group name used in later
                // queries.
                if (cboProCli.Text.Trim().Equals("GRP"))
                {
                    // Trading accounts are not reloaded on this path.
                    this.txtClient.Text = EltaDorApplication.MainFormController.OpenClientGroupMapForm(this.txtClient.Text.Trim(), this.cboProCli.Text.Trim());
                }
                else if (!txtClient.Text.ToUpper().Trim().Equals(CommonUtility.All) && !txtClient.Text.ToUpper().Trim().Equals("(" + CommonUtility.All + ")"))
                {
                    // The sender is the client box when this runs as its Leave handler.
                    this.txtClient.Text = EltaDorApplication.MainFormController.OpenClientMapForm(((TextBox)sender).Text, this.cboProCli.Text);
                    // The DAL is disposed as soon as the account list has been bound.
                    using (MapClientDAL mapClientDAL = new MapClientDAL())
                    {
                        // Research mode with a constructor client keeps the list for that client,
                        // whatever was picked.
                        if (_parentform.Equals("RESEARCHBASKET") && !string.IsNullOrEmpty(_clientCode))
                        {
                            cboTradingAcc.DataSource = mapClientDAL.GetTradingAccOrderhistory(_clientCode);
                        }
                        else if (cboProCli.Text.Equals("GRP"))
                        {
                            // Lists "(ALL)" first, with order 0, then the distinct accounts of the
                            // group's clients found in order history or net positions. The group
                            // name has its quotes doubled before it is embedded.
                            cboTradingAcc.DataSource = mapClientDAL.GetClients("select TradingAccount from (select '(ALL)' as TradingAccount ,0 as order1 union select distinct TradingAccount,1 as order1 from orderhistory OH Inner join clientgroupmap CG on OH.ClientCode=CG.ClientCode where CG.groupname = '" + EscapeQuote(txtClient.Text.Trim()) + "' union select distinct TradingAccount,1 as order1 from NetPosition NP Inner join clientgroupmap CG on NP.ClientCode=CG.ClientCode where CG.groupname = '" + EscapeQuote(txtClient.Text.Trim()) + "' ) a order by order1");
                        }
                        else
                        {
                            cboTradingAcc.DataSource = mapClientDAL.GetTradingAccOrderhistory(txtClient.Text);
                        }

                        cboTradingAcc.DisplayMember = "TradingAccount";
                        cboTradingAcc.ValueMember = "TradingAccount";
                    }
                }
            }
            catch
            {
                
            }
        }


        /// <summary>
        /// Look Up function to get Expiry dates 
        /// </summary>
        /// <returns>returns the index of the combo</returns>
        private int LookUpExpiryDates()
        {
            // Refills the expiry combo and rebuilds _hashTableDate for the current exchange,
            // segment and symbol. Returns 1 if any date was read, otherwise 0.
            int index = 0;
            //Initiate the has table
            this._hashTableDate = new Hashtable();

            // The segment becomes E, F or O; Derivatives and (ALL) both map to F.
            string eInstrumentType = GetInstrumentTypeAsString(cboInstruType.Text);
            //Clear all the existing entries in the Expirydate combobox
            cboExpiryDate.Items.Clear();

            

            // The (ALL) exchange gets no expiry list and keeps the new, empty hashtable.
            if (!cboExchange.Text.Equals("(" + CommonUtility.All + ")"))
            {
                // Asks for the distinct expiry values for this symbol; an empty symbol is passed
                // through as it is.
                List<string> expiryDates = EltaDor.Framework.Services.LookUpService.GetDistictValues(cboExchange.Text,
                                                                                                    eInstrumentType,
                                                                                                    ExternalFieldConstants.ExpiryDate,
                                                                                                    txtSymbol.Text,
                                                                                                    null, -1);
                //if list is not null then parse all the values and convert them into date format and add it to the combo
                if (expiryDates != null)
                {
                    string convertedDateString;
                    foreach (string expiryDateString in expiryDates)
                    {

                        // Empty entries are skipped and do not count toward the return value.
                        if (!string.IsNullOrEmpty(expiryDateString))
                        {
                            // A string that does not parse as a date throws here, ending the
                            // lookup and leaving the error to the calling handler's catch.
                            Convert.ToDateTime(expiryDateString.ToString());

                            // Each raw expiry is shown in its ddMMMyyyy form.
                            convertedDateString = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(expiryDateString.ToString(), "ddMMMyyyy", false);

                            // Raw strings that give the same display text produce one combo item
                            // and one hashtable entry.
                            if (!cboExpiryDate.Items.Contains(convertedDateString))
                            {
                                cboExpiryDate.Items.Add(convertedDateString);
                                //Add the value to the hastable
                                if (!_hashTableDate.Contains(expiryDateString))
                                    this._hashTableDate.Add(convertedDateString, expiryDateString);
                            }
                            // Set for every non-empty date, including ones already listed.
                            index = 1;
                        }
                    }

                    // The first date becomes the default; the symbol match below may select
                    // another.
                    if (cboExpiryDate.Items.Count > 0)
                        cboExpiryDate.SelectedIndex = 0;
                }
            }
            // TextBox.Text returns an empty string rather than null, so this block runs on every
            // call.
            if (txtSymbol.Text != null || txtSymbol.Text.Equals("ALL"))
            {


                string eInstrument = GetInstrumentType(cboInstruType.Text);

                

                // Looks up the security itself so its own expiry can be selected.
                ExternalFields externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, eInstrument, null, txtSymbol.Text, null, null, null, null, null, null, false);

                if (externalValues != null)
                {

                    // The item is selected only when the raw EXPIRYDATE text equals one of the
                    // ddMMMyyyy entries.
                    cboExpiryDate.SelectedItem = externalValues.GetFieldValue(ExternalFieldConstants.EXPIRYDATE).ToString();

                    if (cboStrikePrice.Items.Count > 0)
                    {
                        // Selects the security's strike only if a strike list is already filled,
                        // using the same ".00" suffix as the items.
                        cboStrikePrice.SelectedItem = externalValues.GetFieldValue(ExternalFieldConstants.STRIKEPRICE).ToString()+ ".00";
                    }
                }
            }



            // Callers only test for a value greater than 0.
            return index;
        }

        /// <summary>
        /// Look Up function to get Strike prices
        /// </summary>
        /// <returns>returns the index of the combo</returns>
        private int LookUpStrikePrices()
        {
            // Appends the strike prices for the current filters to the strike combo. Existing
            // entries are kept, so callers clear the list first. Returns 1 if any strike was added
            // on a specific exchange.
            double resultValue; int index = 0;
            string eInstrumentType = GetInstrumentTypeAsString(cboInstruType.Text);
            List<string> strikePrices = null;
            // A specific exchange chooses the expiry in one of three ways, depending on the expiry
            // combo and _hashTableDate.
            if (!cboExchange.Text.Equals("(" + CommonUtility.All + ")"))
            {
                // With the expiry combo disabled but dates known, the raw date the enumerator
                // reaches last is used. Hashtable enumeration follows no set order, so with
                // several dates the choice is not fixed.
                if (!this.cboExpiryDate.Enabled && _hashTableDate != null && _hashTableDate.Count > 0)
                {
                    IDictionaryEnumerator hashTableItemEnum = _hashTableDate.GetEnumerator();
                    int iCounterVar = 0;
                    ArrayList hashtableItemValue = new ArrayList();
                    while (hashTableItemEnum.MoveNext())
                    {
                        hashtableItemValue.Add(hashTableItemEnum.Value.ToString());
                        iCounterVar = iCounterVar + 1;
                    }

                    // instrumentTypeValue holds either a segment letter or the instrument name
                    // from the last symbol lookup.
                    strikePrices = EltaDor.Framework.Services.LookUpService.GetDistictValues(cboExchange.Text, instrumentTypeValue,
                                                                                          ExternalFieldConstants.StrikePrice,
                                                                                          txtSymbol.Text, hashtableItemValue[iCounterVar - 1].ToString());
                }
                else if (this._hashTableDate == null)
                {
                    // No expiry list was ever built, so the expiry comes from the security lookup;
                    // a null result throws on the next line.
                    ExternalFields externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(this.cboExchange.Text, eInstrumentType, null, txtSymbol.Text, null, null, instrumentTypeValue, null, null, null, false);

                    string expiryDate = externalValues.GetFieldValue(ExternalFieldConstants.EXPIRYDATE).ToString();

                    strikePrices = EltaDor.Framework.Services.LookUpService.GetDistictValues(cboExchange.Text, instrumentTypeValue,
                                                                                          ExternalFieldConstants.StrikePrice,
                                                                                          txtSymbol.Text, expiryDate);
                }
                else
                {

                    // Translates the shown expiry back to its raw string. With no expiry text,
                    // null is passed and strikes for every expiry are returned.
                    strikePrices = EltaDor.Framework.Services.LookUpService.GetDistictValues(cboExchange.Text, instrumentTypeValue,
                                                                                          ExternalFieldConstants.StrikePrice,
                                                                                          txtSymbol.Text,((this._hashTableDate != null)&& !cboExpiryDate.Text.Equals(""))?_hashTableDate[cboExpiryDate.Text].ToString():null);

                }

                if (strikePrices != null)
                {
                    foreach (string strikePrice in strikePrices)
                    {
                        // Each strike is parsed and reformatted, so "97.5" is listed as "97.50"
                        // and "18000" as "18000.00".
                        resultValue = Convert.ToDouble(strikePrice);
                        this.cboStrikePrice.Items.Add(resultValue.ToString("0.00"));
                        index = 1;
                    }
                    if (cboStrikePrice.Items.Count > 0)
                    {
                        cboStrikePrice.SelectedIndex = 0;
                    }
                }

            }
            else
            {
                // The (ALL) exchange lists every NSE option strike, with no symbol or expiry
                // filter.
                strikePrices = EltaDor.Framework.Services.LookUpService.GetDistictValues(CommonUtility.NSE, "O", ExternalFieldConstants.StrikePrice, null,null);

                if (strikePrices != null)
                {
                    foreach (string strikePrice in strikePrices)
                    {
                         resultValue = Convert.ToDouble(strikePrice);
                        this.cboStrikePrice.Items.Add(resultValue.ToString("0.00"));
                    }
                    if (cboStrikePrice.Items.Count > 0)
                    {
                        cboStrikePrice.SelectedIndex = 0;
                    }
                }
            }

            // Runs whenever a symbol is entered, to select that security's own expiry and strike.
            if (this.txtSymbol.Text != "" || this.txtSymbol.Text.Equals(CommonUtility.All))
            {
                string eInstrumnetType = GetInstrumentType(cboInstruType.Text);
                
                ExternalFields externalValues = EltaDor.Framework.Services.LookUpService.GetLookUpValue(cboExchange.Text, eInstrumnetType, null, txtSymbol.Text, null, null, null, null, null, null, false);

                if (externalValues != null)
                {
                    // This local hides the form's externalValue field, so the field is left
                    // untouched here.
                    ExternalFields externalValue = null;
                        
                    if (cboExpiryDate.Text != "")
                    {

                        // Needs _hashTableDate to hold the shown expiry text; a missing key gives
                        // null and the ToString call throws.
                        externalValue = EltaDor.Framework.Services.LookUpService.GetLookUpValue(cboExchange.Text, eInstrumentType, null, txtSymbol.Text, null, null, instrumentTypeValue, _hashTableDate[cboExpiryDate.Text].ToString(), null, null, true); 
                    }
                    if (this.cboExpiryDate.Items.Count > 0)
                    {
                        // Expiry is reselected only when its filter is active and the combo
                        // enabled.
                        if (this.chkExpiryDate.Checked&&cboExpiryDate.Enabled)
                        {
                            cboExpiryDate.SelectedItem = externalValues.GetFieldValue(ExternalFieldConstants.EXPIRYDATE).ToString();
                        }
                    }
                    // The strike from the expiry-specific lookup is matched with the same ".00"
                    // suffix as the items.
                    if (this.chkStrikePrice.Checked && this.cboStrikePrice.Enabled && externalValue != null)
                    {
                        this.cboStrikePrice.SelectedItem = externalValue.GetFieldValue(ExternalFieldConstants.STRIKEPRICE).ToString() + ".00";
                    }


                }
            }

            // The (ALL)-exchange branch never sets index, so it returns 0 even when strikes were
            // added.
            return index;
        }

        //Function to check whether the number is valid or not
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                // Any parse failure is caught below, which sets result to 0 and returns false.
                result = Convert.ToDouble(valueToCheck);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        //Doubles single quotes so a value can be placed inside a quoted filter literal
        private static string EscapeQuote(string value)
        {
            // Makes a value safe inside a quoted literal: A'B becomes A''B, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        //The basket, portfolio or file name chosen in the basket combo: all the text after the first '-'
        private string SelectedBasketName()
        {
            // Takes the text after the first dash: "Portfolio - Main" gives "Main", and "Basket -
            // a-b.csv" gives "a-b.csv". With no dash, IndexOf returns -1 and the whole text is
            // used.
            return cboBasketSearch.Text.Substring(cboBasketSearch.Text.IndexOf('-') + 1).Trim();
        }


        /// <summary>
        /// Function to construct Square Off or withdraw query bases on combinations
        /// </summary>
        /// <param name="sender">Sender to Indentify the required combination of columns</param>
        private string ConstructQuery(string sender)
        {
            //Construct a Base Query
            string query = string.Empty;

            // Basket mode filters only by basket scrips, account, side and client; exchange,
            // segment and security fields are left out.
            if (chkBasketSearch.Checked)
            {
                // Basketfilter already has its column prefix, such as "UMC in (...)", from
                // btnOK_Click.
                if (!string.IsNullOrEmpty(Basketfilter))
                {
                    query = query + Basketfilter + " AND ";
                }

                // An empty account or the "(ALL)" entry adds no account condition.
                if (!cboTradingAcc.Text.Equals(string.Empty) && !cboTradingAcc.Text.Equals(CommonUtility.AllWithBrackets))
                {
                    // Positions are stored by TradingAccount while orders hold the account in
                    // ProductType, so the column depends on the action.
                    if (sender.Equals(_squareOff))
                    {
                        query = query + "TradingAccount = '" + EscapeQuote(cboTradingAcc.Text) + "' AND ";
                    }
                    else
                    {
                        query = query + "ProductType = '" + EscapeQuote(cboTradingAcc.Text) + "' AND ";

                    }
                }
                //Checking the first 1 String Value instead of Whole String
                if (!cboBuySell.Text.Equals("BUY&SELL"))
                {
                    // Withdraw keeps orders with the same side, so "SELL" gives BS = 'S'.
                    if (sender.Equals(_withDraw))
                    {
                        query = query + "BS = '" + cboBuySell.Text.ToUpper().Trim().Substring(0, 1) + "' AND ";
                    }
                    //SquareOff Both Open and PartiallyOpen For Square off panic withdrawal 
                    else
                    {
                        // Square off picks positions on the opposite side: choosing BUY filters
                        // OpenPosition = 'S', and SELL filters 'B'.
                        if (cboBuySell.Text.ToUpper().Trim().Substring(0, 1).Equals("B"))
                            query += "OpenPosition = 'S' AND ";
                        else
                            query += "OpenPosition = 'B' AND ";

                    }
                }

                //Apply client filter unless all clients are selected
                if (!cboProCli.Text.Equals("(" + CommonUtility.All + ")"))
                {
                    // CLI filters only for a real client code; empty, ALL and (ALL) mean every
                    // client.
                    if (cboProCli.Text.Equals("CLI"))
                    {
                        if (!string.IsNullOrEmpty(txtClient.Text) && !txtClient.Text.ToUpper().Trim().Equals(CommonUtility.All) && !txtClient.Text.ToUpper().Trim().Equals("(" + CommonUtility.All + ")"))
                        {
                            query = query + "ClientCode = '" + EscapeQuote(txtClient.Text.ToUpper().Trim()) + "' AND ";
                        }
                    }
                    else if (cboProCli.Text.Equals("GRP"))
                    {
                        // GRP expands the group into its member clients through the DAL.
                        string clientCode = string.Empty;

                        using (MapClientDAL objMapClientDAL = new MapClientDAL())
                        {
                            clientCode = objMapClientDAL.GetClientList(txtClient.Text.Trim());
                        }

                        // The client list is inserted between the brackets exactly as
                        // GetClientList returns it.
                        query = query + "ClientCode in (" + clientCode + ") AND ";
                    }
                    else if (cboProCli.Text.Equals(CommonUtility.PRO))
                    {
                        // PRO limits the filter to the dealer's own client code.
                        query = query + "ClientCode = '" + EltaDorApplication.DealerInfo.ClientCode + "' AND ";
                    }
                }

               
            }
            else
            {
                // A specific exchange is compared in upper case, for example Exchange = 'NSE'.
                if (!cboExchange.Text.ToUpper().Contains("(" + CommonUtility.All + ")"))
                {
                    query = query + "Exchange = '" + cboExchange.Text.ToUpper().Trim() + "' AND ";
                }
                if (!cboInstruType.Text.ToUpper().Contains("(" + CommonUtility.All + ")"))
                {
                    // Derivatives match both futures and options by the first letter of
                    // InstrumentType.
                    if (!cboInstruType.Text.ToUpper().Equals(CommonUtility.Derivatives))
                    {
                        // Other segments match by prefix on the selected item's Value, for example
                        // LIKE 'F%'.
                        query = query + "InstrumentType LIKE '" + ((EltaDor.Framework.ListItem)this.cboInstruType.SelectedItem).Value + "%' AND ";
                    }
                    else
                    {
                        // The OR pair sits in brackets so the following AND conditions apply to
                        // both.
                        query += "(InstrumentType LIKE 'F%' OR InstrumentType LIKE 'O%')  AND ";
                    }

                    // For non-equity segments on NSE or BSE, every "NSE" or "BSE" in the query so
                    // far is replaced: "Exchange = 'NSE' AND InstrumentType LIKE 'F%' AND "
                    // becomes "Exchange = 'FONSE' AND ...". With the (ALL) segment on NSE, the
                    // whole query is replaced to cover NSE and FONSE.
                    if (cboExchange.Text.ToUpper().Equals(CommonUtility.NSE) && cboInstruType.Text != CommonUtility.Equities)
                        query = query.Replace(CommonUtility.NSE, "FONSE");

                    else if (cboExchange.Text.ToUpper().Equals(CommonUtility.BSE) && cboInstruType.Text != CommonUtility.Equities)
                        query = query.Replace(CommonUtility.BSE, "FOBSE");
                }
                else if (cboExchange.Text.ToUpper().Equals(CommonUtility.NSE))
                    query = " Exchange  in('NSE','FONSE') AND ";

                //Filter the ordehistory wiith the selected Trading account
                if (!cboTradingAcc.Text.Equals(string.Empty) && !cboTradingAcc.Text.Equals(CommonUtility.AllWithBrackets))
                {
                    // Same account column rule as in basket mode.
                    if (sender.Equals(_squareOff))
                    {
                        query = query + "TradingAccount = '" + EscapeQuote(cboTradingAcc.Text) + "' AND ";
                    }
                    else
                    {
                        query = query + "ProductType = '" + EscapeQuote(cboTradingAcc.Text) + "' AND ";

                    }
                }
                //Checking the first 1 String Value instead of Whole String
                if (!cboBuySell.Text.Equals("BUY&SELL"))
                {
                    // Same side rule as in basket mode: withdraw keeps the chosen side, square off
                    // the opposite open position.
                    if (sender.Equals(_withDraw))
                    {
                        query = query + "BS = '" + cboBuySell.Text.ToUpper().Trim().Substring(0, 1) + "' AND ";
                    }
                    //SquareOff Both Open and PartiallyOpen For Square off panic withdrawal 
                    else
                    {
                        if (cboBuySell.Text.ToUpper().Trim().Substring(0, 1).Equals("B"))
                            query += "OpenPosition = 'S' AND ";
                        else
                            query += "OpenPosition = 'B' AND ";

                    }
                }

                //Apply client filter unless all clients are selected
                if (!cboProCli.Text.Equals("(" + CommonUtility.All + ")"))
                {
                    if (cboProCli.Text.Equals("CLI"))
                    {
                        if (!string.IsNullOrEmpty(txtClient.Text) && !txtClient.Text.ToUpper().Trim().Equals(CommonUtility.All) && !txtClient.Text.ToUpper().Trim().Equals("(" + CommonUtility.All + ")"))
                        {
                            query = query + "ClientCode = '" + EscapeQuote(txtClient.Text.ToUpper().Trim()) + "' AND ";
                        }
                    }
                    else if (cboProCli.Text.Equals("GRP"))
                    {
                        string clientCode = string.Empty;

                        using (MapClientDAL objMapClientDAL = new MapClientDAL())
                        {
                            clientCode = objMapClientDAL.GetClientList(txtClient.Text.Trim());
                        }

                        query = query + "ClientCode in (" + clientCode + ") AND ";
                    }
                    else if (cboProCli.Text.Equals(CommonUtility.PRO))
                    {
                        query = query + "ClientCode = '" + EltaDorApplication.DealerInfo.ClientCode + "' AND ";
                    }
                }
                // Field conditions apply only when All is unchecked, and each one only for
                // non-empty text.
                if (!chkAll.Checked)
                {
                    if (!txtCode.Text.Equals(""))
                    {
                        // Orders store the security code in Code, positions in UMC.
                        if ((sender.Equals(_withDraw)))
                        {
                            query = query + "Code = '" + EscapeQuote(txtCode.Text.ToUpper().Trim()) + "' AND ";
                        }
                        else
                        {
                            query = query + "UMC = '" + EscapeQuote(txtCode.Text.ToUpper().Trim()) + "' AND ";
                        }
                    }
                    if (!(txtInstrName.Text.Equals("")))
                    {
                        query = query + "InstrumentName = '" + EscapeQuote(txtInstrName.Text.ToUpper().Trim()) + "' AND ";
                    }

                    // Withdraw matches the symbol exactly; square off matches any Scrip starting
                    // with it, so "ABC" also matches "ABC24...".
                    if (!txtSymbol.Text.Equals(""))
                    {
                        if (sender.Equals(_withDraw))
                        {
                            query = query + "Symbol = '" + EscapeQuote(txtSymbol.Text.ToUpper().Trim()) + "' AND ";
                        }
                        else
                        {
                            // The LIKE pattern keeps the escaped symbol and adds a trailing %.
                            query = query + "Scrip LIKE '" + EscapeQuote(txtSymbol.Text.ToUpper().Trim()) + "%' AND ";
                        }
                    }

                    if (!txtSeries.Text.Equals(""))
                    {
                        query = query + "Series = '" + EscapeQuote(txtSeries.Text.ToUpper().Trim()) + "' AND ";
                    }

                    // The expiry is the ddMMMyyyy text from the combo.
                    if (!(cboExpiryDate.Text.Equals("")))
                    {
                        if (sender.Equals(_withDraw))
                        {
                            // For orders the text is parsed and written as a short date string in
                            // the current culture.
                            query = query + "ExpiryDate = '" + Convert.ToDateTime(cboExpiryDate.Text.Trim()).ToShortDateString() + "' AND ";
                        }
                        if (sender.Equals(_squareOff))
                        {
                            // For positions the expiry text is compared with the Series column as
                            // shown.
                            query = query + "Series = '" + cboExpiryDate.Text.Trim() + "' AND ";
                        }
                    }

                    // The strike is compared as the combo's "0.00" text.
                    if (!cboStrikePrice.Text.Equals(""))
                    {
                        query = query + "StrikePrice = '" + cboStrikePrice.Text.Trim() + "' AND ";
                    }

                    // Only the order book has an OptionType condition; positions ignore it.
                    if (!cboOptionType.Text.Equals("") && sender.Equals(_withDraw))
                    {
                        query = query + "OptionType = '" + cboOptionType.Text.Trim() + "' AND ";
                    }


                }
            }


            //Remove last "and" from the constructued Query

            if (query.Trim().EndsWith("AND"))
            {
                // Each condition ends in " AND ", so removing the last four characters drops "AND
                // " and leaves a trailing space: "A = '1' AND " becomes "A = '1' ". DoSquareOff
                // relies on that space.
                query = query.Substring(0, query.Length - 4);
            }
            // An empty string means no condition was added.
            return query;
        }
        #endregion

        //Function to get proper Instrument type according to the need
        private string GetInstrumentType(string instrumentTypeString)
        {
            // Maps the segment to the letter the lookup service takes: O, F or null. Null stands
            // for equities, unmatched text or the (ALL) exchange.
            string instrument = string.Empty;

            //If it is ALL in the combo box set it to null
            if (cboExchange.Text.Equals("(" + CommonUtility.All + ")"))
            {
                instrument = null;
            }
            //if it is Equites set it to null 
            else if (instrumentTypeString.Equals(CommonUtility.Equities))
            {
                instrument = null;
            }
            //If it is options then set the instrument as O (Option)
            else if (instrumentTypeString.Equals(CommonUtility.Options))
            {
                // Options map to O.
                instrument = "O";
            }
            //If it is Futures or Derivaties then set the instrument as F (Futures)
            else if (instrumentTypeString.Equals(CommonUtility.Derivatives) || instrumentTypeString.Equals(CommonUtility.Futures))
            {
                // Both Derivatives and Futures map to F.
                instrument = "F";
            }
            else
            {
                instrument = null;
            }

            return instrument;
        }

        //Function to get proper Instrument type according to the need
        private string GetInstrumentTypeAsString(string instrumentTypeString)
        {

            // Maps the segment to E, F or O without looking at the exchange; Derivatives and (ALL)
            // map to F and unmatched text to null.
            string instrument = null;
            //if it is Equites set it to E (Equities)
            if (instrumentTypeString.Equals(CommonUtility.Equities))
            {
                instrument = "E";
            }
            else if (instrumentTypeString.Equals(CommonUtility.Futures))
            {
                instrument = "F";
            }
            //If it is options then set the instrument as O (Option)
            else if (instrumentTypeString.Equals(CommonUtility.Options))
            {
                instrument = "O";
            }
                //If it is Derivaties or all then set the instrument as F (Futures)
            else if (instrumentTypeString.Equals(CommonUtility.Derivatives))
            {
                // Derivatives lists are read through the futures letter.
                instrument = "F";
            }
            else if (instrumentTypeString.Equals("(" + CommonUtility.All + ")"))
            {
                // The (ALL) segment is also read through the futures letter.
                instrument = "F";
            }

            return instrument;

        }
        /// <summary>
        /// Method to handle title bar menu item click
        /// </summary>
        private void titleBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles between a borderless form and a sizable one with a title bar;
            // SaveWorkspaceDetails reads the border style to record the choice.
            try
            {
                //If the title bar menu item is checked then hide the title bar
                //else make the form resizable with title bar
                if (titleBarToolStripMenuItem.Checked)
                {
                    // The item's checked state is switched by hand, in step with the border style.
                    titleBarToolStripMenuItem.Checked = false;
                    FormBorderStyle = FormBorderStyle.None;
                }
                else if (!titleBarToolStripMenuItem.Checked)
                {
                    titleBarToolStripMenuItem.Checked = true;
                    FormBorderStyle = FormBorderStyle.Sizable;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("titleBarToolStripMenuItem_Click", ex, strMessageString + "20");
            }
        }

        /// <summary>
        /// Event to customize form
        /// </summary>
        private void customiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the modal customize dialog for this form's name; it is set not to stay on
                // top.
                Customize customizeForm = new Customize(Name, this);
                customizeForm.TopMost = false;
                customizeForm.ShowDialog();

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("customiseToolStripMenuItem_Click", ex, strMessageString + "21");
            }
        }

        /// <summary>
        /// Called back after customizing; the saved settings are reapplied by form name.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(Name, false);
        }

        /// <summary>
        /// Required by the interface; nothing is read here.
        /// </summary>
        public void GetColors()
        {
        }

        /// <summary>
        /// Required by the interface; nothing is read here.
        /// </summary>
        public void GetFonts()
        {
        }

        /// <summary>
        /// This method wil be called when the form is getting saved to the workspace.
        /// It returns the window settings and the filter values to be stored.
        /// </summary>
        /// <returns>Workspace values</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            //Add text fields and checkbox and combo boxes into the list
            Hashtable workspaceTable = new Hashtable();

            //Save Window Settings

            workspaceTable.Add("SizeWidth", Size.Width);
            // Size and position are stored as numbers and converted back with Convert.ToInt32 on
            // load.
            workspaceTable.Add("SizeHeight", Size.Height);
            workspaceTable.Add("Top", Top);
            workspaceTable.Add("Left", Left);

            // The title bar is stored as the strings "true" and "false", which
            // LoadWorkspaceDetails compares against.
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                workspaceTable.Add("TitleBar", "true");
            }
            else
            {
                workspaceTable.Add("TitleBar", "false");
            }

            // Stored as a string that LoadWorkspaceDetails parses with Convert.ToBoolean.
            if (this.chkAll.Checked)
            {
                workspaceTable.Add("AllSecurities", "true");
            }
            else
            {
                workspaceTable.Add("AllSecurities", "false");
            }

            workspaceTable.Add("Exchange", cboExchange.Text);
            workspaceTable.Add("InstrumentType", cboInstruType.Text);

            // A field value is stored only if its box is checked and the text is non-empty;
            // LoadWorkspaceDetails checks the box again when the key is present.
            if (this.chkCode.Checked)
            {
                if(!this.txtCode.Text.Equals(string.Empty))
                    workspaceTable.Add("Code", txtCode.Text);
            }
            if (this.chkInstrName.Checked)
            {
                if (!txtInstrName.Text.Equals(string.Empty))
                    workspaceTable.Add("InstrumentName", txtInstrName.Text);
            }
            if (this.chkSymbol.Checked)
            {
                if (!txtSymbol.Text.Equals(string.Empty))
                    workspaceTable.Add("Symbol", txtSymbol.Text);
            }
            if (this.chkSeries.Checked)
            {
                if (!txtSeries.Text.Equals(string.Empty))
                    workspaceTable.Add("Series", txtSeries.Text);
            }

            // The keys match those LoadWorkspaceDetails looks for.
            return workspaceTable;
        }

        /// <summary>
        /// To load the central workspace assigned lists
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The flag is set before Show so that Load, raised by Show, skips default customizing.
            this.IsLoadingFromWorkspace = true;
            MdiParent = mainFormInstance;
            // Showing first runs Load, which binds the exchange and segment lists, so the Text
            // values below can match items.
            Show();
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));

            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                // The stored value is a string, so only "true" restores the title bar.
                if (wspTable["TitleBar"].Equals("true"))
                {
                    titleBarToolStripMenuItem.Checked = true;
                    FormBorderStyle = FormBorderStyle.Sizable;
                }
                else
                {
                    titleBarToolStripMenuItem.Checked = false;
                    FormBorderStyle = FormBorderStyle.None;
                }
            }

            // All is restored before the exchange so its cascade runs before the lists are
            // rebound.
            if (wspTable.Contains("AllSecurities"))
            {
                this.chkAll.Checked = Convert.ToBoolean(wspTable["AllSecurities"].ToString());
            }

            // The exchange is set before the segment, because an exchange change rebinds the
            // segment list.
            if (wspTable.Contains("Exchange"))
            {
                this.cboExchange.Text = wspTable["Exchange"].ToString();
            }
            // The segment is set before the fields, since a segment change clears code, name and
            // symbol text.
            if (wspTable.Contains("InstrumentType"))
            {
                this.cboInstruType.Text = wspTable["InstrumentType"].ToString();
            }
            // Each box is checked before its text is set; its handler enables the text box without
            // clearing it.
            if (wspTable.Contains("Code"))
            {
                this.chkCode.Checked = true;
                this.txtCode.Text = wspTable["Code"].ToString();
            }
            if (wspTable.Contains("InstrumentName"))
            {
                this.chkInstrName.Checked = true;
                this.txtInstrName.Text = wspTable["InstrumentName"].ToString();
            }
            if (wspTable.Contains("Symbol"))
            {
                this.chkSymbol.Checked = true;
                this.txtSymbol.Text = wspTable["Symbol"].ToString();
            }
            if (wspTable.Contains("Series"))
            {
                this.chkSeries.Checked = true;
                this.txtSeries.Text = wspTable["Series"].ToString();
            }
        }

        private bool ValidationOnOk()
        {
            // Returns true when the dialog has enough input to submit; each failure shows a
            // warning and returns false.
            try
            {

                    // Basket mode skips every check, including the action and client checks.
                    if (this.chkBasketSearch.Checked)
                    {
                        return true;
                    }
                    // At least one action is required.
                    if (!this.chkSqrOff.Checked && !this.chkWithdraw.Checked)
                    {
                        CommonUtility.ShowMessage("Select Either Square Off/Withdraw!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (this.chkCode.Checked && this.txtCode.Text.Trim().Length == 0)
                    {
                        CommonUtility.ShowMessage("Security Code Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (this.chkSymbol.Checked && this.txtSymbol.Text.Trim().Length == 0)
                    {
                        CommonUtility.ShowMessage("Security Symbol Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (this.chkSeries.Checked && this.txtSeries.Text.Trim().Length == 0)
                    {
                        CommonUtility.ShowMessage("Security Series Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (this.chkInstrName.Checked && this.txtInstrName.Text.Trim().Length == 0)
                    {
                        CommonUtility.ShowMessage("Invalid Instrument Name", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // A client is required whenever the client box is enabled, meaning CLI or GRP
                    // outside basket mode.
                    if (this.txtClient.Enabled && this.txtClient.Text.Trim().Length == 0)
                    {
                        CommonUtility.ShowMessage("Client Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtClient.Focus();
                        return false;
                    }

                    // DoSquareOff reads this percentage, so it must be valid before OK continues.
                    if (chkQtyPer.Checked)
                    {
                        // The percentage must be between 1 and 100. Non-numeric text throws, is
                        // logged, and validation fails.
                        if (string.IsNullOrEmpty(txtQtyPer.Text) || Convert.ToInt32(txtQtyPer.Text) <= 0 || Convert.ToInt32(txtQtyPer.Text) > 100)
                        {
                            CommonUtility.ShowMessage("Required Quantity percentage.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtQtyPer.Focus();
                            return false;
                        }
                    }
                
            }
            catch (Exception ex)
            {
                // Any other exception also counts as a failed validation.
                ErrorLogger.HandleError("ValidationOnOk", ex, strMessageString + "23");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Upper-cases nothing and lower-cases all but the first character: "EQUITIES" gives
        /// "Equities" and "(ALL)" gives "(all)".
        /// </summary>
        private string ToTitleCase(string error)
        {
            try
            {
                // An empty or null input throws here; the catch returns it unchanged.
                error = error.Substring(0, 1) + error.Substring(1).ToLower();
            }
            catch
            { }

            return error;
        }

        #region Get Values from BasketTable
        /// <summary>
        /// Builds Basketfilter as "Scrip in (...)" from the scrips of a research basket fetched
        /// through the report service. Failures are swallowed and leave the filter empty.
        /// </summary>
        private void GetBasketDetails(string BasketName)
        {
            try
            {
                // The filter is reset so scrips from an earlier basket do not carry over.
                if (!string.IsNullOrEmpty(Basketfilter))
                    Basketfilter = string.Empty;

                GetUrl();

                // The request carries the current session, user and source with the chosen basket
                // and an empty client code.
                _dicGetBasketDetails["SessionNo"] = EltaDorApplication.DealerInfo.SessionNo;               
                _dicGetBasketDetails["RequestedBy"] = EltaDorApplication.DealerInfo.UserID;
                _dicGetBasketDetails["Source"] = EltaDorApplication.DealerInfo.Source;
                _dicGetBasketDetails["BasketName"] = BasketName;
                _dicGetBasketDetails["ClientCode"] = "";

                // The dictionary is sent as a JSON object whose keys are the report parameters.
                string JsonString = JsonConvert.SerializeObject(_dicGetBasketDetails);
                string RelativeURL = @"/TradingAPI/Services.ProcessRequest";
                // A POST to the trading API's report endpoint; FetchedData holds the decoded
                // response.
                WebRequestProcessor queryHandler = new WebRequestProcessor(RelativeURL, "POST", JsonString, "DownloadReport", "Report");
                Dictionary<string, object> fetchedData = queryHandler.FetchedData;
                
                // A response without "reportTable" throws KeyNotFoundException here, which is
                // swallowed, and btnOK_Click then reports that no scrips were found.
                if (!string.IsNullOrEmpty(fetchedData["reportTable"].ToString()))
                {
                    // The report table arrives as a JSON string and is turned into a DataTable.
                    DataTable dtTable = JsonConvert.DeserializeObject<DataTable>(fetchedData["reportTable"].ToString());
                    if (dtTable != null && dtTable.Rows.Count > 0)
                    {
                        // Each row's Scrip is quoted with its quotes doubled, so scrips A and B
                        // give "'A','B'".
                        foreach (DataRow drRow in dtTable.Rows)
                        {
                            if (string.IsNullOrEmpty(Basketfilter))
                                Basketfilter = "'" + EscapeQuote(drRow["Scrip"].ToString()) + "'";
                            else
                                Basketfilter = Basketfilter + ",'" + EscapeQuote(drRow["Scrip"].ToString()) + "'";
                            
                        }
                        // Wraps the list as "Scrip in ('A','B')".
                        if (!string.IsNullOrEmpty(Basketfilter))
                            Basketfilter = "Scrip in (" + Basketfilter + ")";
                        
                    }
                }

            }
            catch
            {
               
            }
        }
        #endregion

        /// <summary>
        /// Runs the chosen actions: it fixes the basket scrips when needed, collects orders and
        /// positions into dsBulk, sends them in one command and reports when nothing matched.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Messages use the segment in title case, so FUTURES gives "No Futures Order(s)
            // Found".
            string noOrders = "No " + ToTitleCase(cboInstruType.Text) + " Order(s) Found";
            string noPositions = "No " + ToTitleCase(cboInstruType.Text) + " Position To Square Off";

            string noOrderandPostions = "No Order(s) or Position To Square Off" ;
            // Cleared so a previous press's tables are not sent again.
            dsBulk = null;
            try
            {
                int squareOffCount = 0;
                int withdrawCount = 0;
                //Calling the validation Method for ok Button
                if (this.ValidationOnOk())
                {
                    // Disabled while the action runs to block repeated presses.
                    btnOK.Enabled = false;
                    if (this.chkBasketSearch.Checked)
                    {
                        // Basket mode with at least one action builds Basketfilter from the
                        // selected entry's prefix.
                        if (this.chkSqrOff.Checked || this.chkWithdraw.Checked)
                        {
                            // The text must be an actual list entry. "Research Basket -" is
                            // matched before "Basket -", and a research entry does not start with
                            // "Basket -".
                            if (cboBasketSearch.Items.Contains(cboBasketSearch.Text) && (cboBasketSearch.Text.StartsWith("Research Basket -")))
                            {
                                delegateBasket objBasket = new delegateBasket(GetBasketDetails);
                                objBasket(SelectedBasketName());
                            }
                            // Portfolios resolve to security tokens, which are put into a UMC
                            // filter.
                            if (cboBasketSearch.Items.Contains(cboBasketSearch.Text) && (cboBasketSearch.Text.StartsWith("Portfolio -")))
                            {
                                // The filter is cleared so only this portfolio's tokens end up in
                                // it.
                                DataTable dtMwatch = new DataTable();
                                Basketfilter = string.Empty;

                                // Server-side portfolios are fetched through the feed API;
                                // otherwise the local portfolio tables are read.
                                if (PreferencesController.IsServerSidePortfolio)
                                {
                                    string bstrTemplatename = SelectedBasketName();

                                    
                                    // When the month-wise expiry preference is off,
                                    // "^ExpiryDateWiseMWatch=1" is added to the template name.
                                    if (!PreferencesController.IsExpiryScripMonthWiseInPortfolio)
                                        bstrTemplatename += "^ExpiryDateWiseMWatch=1";

                                    // The request asks to load the named template for this user,
                                    // session and source, uncompressed and with empty columns and
                                    // feed options.
                                    Dictionary<string, string> dicValues = new Dictionary<string, string>();
                                    dicValues.Add("UserId",EltaDorApplication.DealerInfo.ClientCode);
                                    dicValues.Add("Source",EltaDorApplication.DealerInfo.Source);
                                    dicValues.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                                    dicValues.Add("TemplateName",bstrTemplatename);
                                    dicValues.Add("Columns", string.Empty);
                                    dicValues.Add("compressed", "false");
                                    dicValues.Add("withFeed", string.Empty);

                                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                                    string JsonMWatch = serializer.Serialize(dicValues);
                                    string RelativeURL = @"/FeedAPI/Services.ProcessRequest";
                                    // A POST to the feed API's load method; FetchedData holds the
                                    // response fields.
                                    WebRequestProcessor queryHandler = new WebRequestProcessor(RelativeURL, "POST", JsonMWatch, "LoadMWatch", "Mwatch");
                                    Dictionary<string, object> fetchedData = queryHandler.FetchedData;
                                    string bstrBSEToken = string.Empty;
                                    if (fetchedData != null)
                                    {
                                        try
                                        {
                                            // Tickers are read only if the response has a ticker
                                            // list and ErrorCode 0.
                                            if (fetchedData["TickerList"] != null)
                                            {
                                                // ErrorCode is parsed as an integer; parse or key
                                                // errors are caught and logged below.
                                                int berrorCode = Convert.ToInt32(fetchedData["ErrorCode"].ToString());
                                                if (berrorCode.Equals(0))
                                                {
                                                    string exchange = "";
                                                    string ticker = "";
                                                    // TickerList is a JSON array of string dictionaries,
                                                    // one per scrip.
                                                    List<Dictionary<string, string>> tickerlist = serializer.Deserialize<List<Dictionary<string, string>>>(fetchedData["TickerList"].ToString());
                                                    foreach (Dictionary<string, string> arr in tickerlist)
                                                    {
                                                       exchange = "";
                                                       ticker = "";
                                                        // Each entry adds "EXCHANGE." with a "^" before
                                                        // every entry after the first, and the ticker
                                                        // follows; two entries give "NSE.22^BSE.500".
                                                        if (arr.TryGetValue("exchange", out exchange) && !string.IsNullOrEmpty(exchange))
                                                        {
                                                            if (string.IsNullOrEmpty(bstrBSEToken))
                                                                bstrBSEToken = exchange + ".";
                                                            else
                                                                bstrBSEToken = bstrBSEToken + "^" + exchange + ".";
                                                        }
                                                        // An entry without an exchange still adds its
                                                        // ticker, straight after the previous text.
                                                        if (arr.TryGetValue("ticker", out ticker) && !string.IsNullOrEmpty(ticker))
                                                            bstrBSEToken += ticker;
                                                    }
                                                }
                                            }
                                        }

                                        catch (Exception exc)
                                        {
                                            ErrorLogger.Errorlog("SetMarketStatusLoginTime " + exc + exc.StackTrace);
                                        }
                                    }
                                    // Only the text before any '|' is used. If nothing was
                                    // fetched, this leaves a single empty entry.
                                    string[] tokenParts = bstrBSEToken.Split('|');
                                    string[] portfolioEntries = tokenParts[0].Split('^');

                                    using (PortfolioDAL portfolio = new PortfolioDAL())
                                    {
                                        // The portfolio rows are resolved against the dealer's
                                        // exchanges and the month-wise preference.
                                        dtMwatch = portfolio.GetServerPortfolioDetails(portfolioEntries, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio);
                                    }
                               }
                                else
                                {
                                    // The local path looks up the portfolio's ID by name first.
                                    int iID;

                                    using (PortfolioDAL dalPortfolioChildId = new PortfolioDAL())
                                    {
                                        // The name is the text after the first dash in the combo
                                        // entry.
                                        iID = dalPortfolioChildId.GetPortFoiloID(SelectedBasketName());
                                    }
                                    // An ID of 0 or less means no such portfolio, and dtMwatch
                                    // stays an empty table.
                                    if (iID > 0)
                                    {
                                        using (PortfolioDAL dalMWatchScripInfo = new PortfolioDAL())
                                        {
                                            dtMwatch = dalMWatchScripInfo.GetPortfolioDetails(iID, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio," ");
                                        }
                                    }
                                
                                }
                                // Each row's Token is quoted with its quotes doubled, giving "UMC
                                // in ('1','2')".
                                if (dtMwatch != null && dtMwatch.Rows.Count > 0)
                                {
                                    foreach (DataRow drRow in dtMwatch.Rows)
                                    {
                                        if (string.IsNullOrEmpty(Basketfilter))
                                            Basketfilter = "'" + EscapeQuote(drRow["Token"].ToString()) + "'";
                                        else
                                            Basketfilter = Basketfilter + ",'" + EscapeQuote(drRow["Token"].ToString()) + "'";
                                    }
                                    // Wraps the tokens as "UMC in (...)", the square-off column.
                                    if (!string.IsNullOrEmpty(Basketfilter))
                                        Basketfilter = "UMC in (" + Basketfilter + ")";
                                
                                }
                            }
                            // A CSV basket is read from the workspace folder through LoadData,
                            // which builds the UMC filter.
                            if (cboBasketSearch.Items.Contains(cboBasketSearch.Text) && (cboBasketSearch.Text.StartsWith("Basket -")))
                            {
                                Basketfilter = string.Empty;
                                LoadData();
                            }
                            // An empty filter means the basket gave no scrips, so nothing is
                            // queried; OK is enabled again and the method returns.
                            if (string.IsNullOrEmpty(Basketfilter))
                            {
                                CommonUtility.ShowMessage("No scrips found for the selected basket.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                btnOK.Enabled = true;
                                return;
                            }
                        }
                    }

                    // Withdraw reads matching pending orders from the order book.
                    if (this.chkWithdraw.Checked)
                    {
                        OrdersBookDAL ordersBookDAL = new OrdersBookDAL();

                        // Orders hold the security in Code, so a UMC basket filter is renamed for
                        // this query.
                        if (Basketfilter.StartsWith("UMC in ("))
                        {
                            Basketfilter = Basketfilter.Replace("UMC in (", "Code in (");
                        }


                        // Records the withdraw action; if square off also runs, this is replaced.
                        cmd = Commands.Panic;

                       
                        // The result table is named "OrdersBookQuery", which the send check below
                        // looks for.
                        ds = ordersBookDAL.GetFilteredProcessOrder("OrdersBookQuery", ConstructQuery(_withDraw));
                        // Counts only the first table of the result.
                        withdrawCount = ds.Tables[0].Rows.Count;
                        if (withdrawCount > 0)
                        {
                            // The first non-empty result becomes dsBulk itself.
                            if (dsBulk == null)
                            {
                                dsBulk = ds;
                            }
                            else
                            {
                                // A copy is added because a DataTable can belong to only one
                                // DataSet.
                                dsBulk.Tables.Add(ds.Tables[0].Copy());
                            }
                        }
                    }

                    // Square off reads open net positions through DoSquareOff.
                    if (this.chkSqrOff.Checked)
                    {
                        // Positions hold the security in UMC, so the name is changed back from the
                        // withdraw form.
                        if (Basketfilter.StartsWith("Code in ("))
                        {
                            Basketfilter = Basketfilter.Replace("Code in (", "UMC in (");
                        }

                        // squareOffCount is passed by value, so DoSquareOff cannot change it; it
                        // is read back from dsBulk below.
                        this.DoSquareOff(null, false, squareOffCount);

                        // The position table added by DoSquareOff is looked up under the name
                        // Table1.
                        if (dsBulk != null && dsBulk.Tables["Table1"] != null)
                            squareOffCount = dsBulk.Tables["Table1"].Rows.Count;
                        // Marks square off as the command, after any withdraw.
                        cmd = Commands.SquareOff;
                    }
                    // Both actions together are recorded as PanicSquareOff.
                    if (this.chkSqrOff.Checked && this.chkWithdraw.Checked)
                        cmd = Commands.PanicSquareOff;

                    // dsBulk stays null when neither query returned rows.
                    if (dsBulk != null)
                    {
                        // Something is sent only if the position table or the order table has
                        // rows.
                        if (((dsBulk.Tables["Table1"] != null && dsBulk.Tables["Table1"].Rows.Count > 0)) || ((dsBulk.Tables["OrdersBookQuery"] != null && dsBulk.Tables["OrdersBookQuery"].Rows.Count > 0)))
                        {
                            // One command carries both tables, is sent as PanicSquareOff and
                            // covers both sides.
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.PanicWithdrawal, Commands.PanicSquareOff, BuyOrSellType.Both, dsBulk));
                        }
                    }
                    // Enabled again before any message so the dialog stays usable.
                    btnOK.Enabled = true;
                    // A message is shown only when both counts are 0; it names whichever actions
                    // were checked.
                    if ((squareOffCount == 0) && (withdrawCount == 0))
                    {
                        if (this.chkSqrOff.Checked && this.chkWithdraw.Checked)
                        {
                            CommonUtility.ShowMessage(noOrderandPostions, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (this.chkSqrOff.Checked)
                        {
                            CommonUtility.ShowMessage(noPositions, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (this.chkWithdraw.Checked)
                        {
                            CommonUtility.ShowMessage(noOrders, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // Also runs when validation fails, though the button was not disabled in that
                // case.
                btnOK.Enabled = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnOK_Click", ex, strMessageString + "22");
            }
        }
        /// <summary>
        /// Returns the text fetched from the URL with the application's proxy credentials, or an
        /// empty string on any failure.
        /// </summary>
        private string ReadDataURL(string URL)
        {
            String strData;
            try
            {
                // Called with a null second argument.
                DataURL objDataUrl = new DataURL(URL, null, EltaDorApplication.ProxyCredientials);
                strData = objDataUrl.ExecuteUrl(false);
            }
            catch
            {
                // Any exception becomes an empty result.
                strData = string.Empty;
            }
            return strData;
        }
        /// <summary>
        /// Reads the CSV basket named by the combo entry from the workspace folder into
        /// Basketfilter.
        /// </summary>
        public void LoadData()
        {
            try
            {
                string filename = string.Empty;
                // Basket files are kept in the workspace folder, the same place BindCombo lists
                // them from.
                string CurrentSettingsPath = ConfigurationService.getWorkSpacePath();

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.ShowReadOnly = true;
                openFileDialog.Filter = _csvFileType;
                openFileDialog.InitialDirectory = CurrentSettingsPath;
                openFileDialog.RestoreDirectory = true;
                // "Basket - list.csv" gives the workspace path followed by \list.csv.
                filename = CurrentSettingsPath + @"\" + SelectedBasketName();
                // The return value is ignored; btnOK_Click checks Basketfilter itself.
                ReadFromCSVFile(filename);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends each row's Code to Basketfilter and wraps the result as "UMC in (...)". Returns
        /// false for a missing, empty or invalid file.
        /// </summary>
        public bool ReadFromCSVFile(string fileName)
        {
            try
            {
                DataTable dtTable;
                // A missing file reads as an empty string.
                string fileContents = ParseCSVFile(fileName);                

                // For an empty or missing file the filter is left as it was, and btnOK_Click has
                // just emptied it.
                if (string.IsNullOrEmpty(fileContents))
                    return false;

                // The true argument tells the parser the first line holds column names.
                if (fileContents.Contains(_carriageReturnNewLine))
                    dtTable = EltaDorApplication.ProcessCSVFile.ParseCSVFile(fileContents, _carriageReturnNewLine, _columnSeperator, true);
                else
                    dtTable = EltaDorApplication.ProcessCSVFile.ParseCSVFile(fileContents, _newLine, _columnSeperator, true);

                // A file with no data rows is reported to the user and fails.
                if (dtTable != null && dtTable.Rows.Count > 0)
                {
                    foreach (DataRow drRow in dtTable.Rows)
                    {
                        
                        // Each Code value in the file becomes a quoted entry with single quotes
                        // doubled. The file must have a Code column, or the row access throws and
                        // the filter is cleared.
                        if (string.IsNullOrEmpty(Basketfilter))
                           Basketfilter = "'" + EscapeQuote(drRow["Code"].ToString()) + "'";
                        else
                           Basketfilter = Basketfilter + ",'" + EscapeQuote(drRow["Code"].ToString()) + "'";
                    }
                    // Wraps the list as "UMC in ('1','2')".
                    if (!string.IsNullOrEmpty(Basketfilter))
                        Basketfilter = "UMC in (" + Basketfilter + ")";
                }
                else
                {
                    // Shown directly, not through CommonUtility, under a fixed caption.
                    MessageBox.Show("Invalid File..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

            }
            catch
            {
                // Any read or parse error empties the filter, so btnOK_Click warns that no scrips
                // were found.
                Basketfilter = string.Empty;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns the file's entire text, or an empty string if the file does not exist.
        /// </summary>
        private string ParseCSVFile(string fileName)
        {
            string fileContents = string.Empty;

            FileInfo fileInspector = new FileInfo(fileName);
            // Existence is checked first, so a missing file does not throw.
            if (fileInspector.Exists)
            {
                using (StreamReader streamReader = new StreamReader(fileName))
                {
                    // The reader is disposed as soon as the text is read.
                    fileContents = streamReader.ReadToEnd();
                }
            }

            return fileContents;
        }

        

        /// <summary>
        /// Builds the positions to square off and adds them to the bulk data set.
        /// </summary>
        public void DoSquareOff(string filter, bool isFromNetPosition, int square)
        {
            //Building the Filter string
            string query = null;
            //Adding conditions to square off net position for pro only
            if (isFromNetPosition == false)
            {
                // Square off from this dialog filters on the form's fields and keeps only
                // settlement-type or untyped positions.
                query = ConstructQuery(_squareOff);
                // Without any condition, the position-type clause alone makes up the filter.
                if (string.IsNullOrEmpty(query))
                {
                    // Leading and trailing spaces keep the clause separate from anything appended
                    // later.
                    query = " NetPositionType in ( 'Settlement', '' ) ";
                }
                else
                {
                    // ConstructQuery leaves a trailing space, so "Exchange = 'NSE' " becomes
                    // "Exchange = 'NSE' AND NetPositionType in ( 'Settlement', '' ) ".
                    query += "AND NetPositionType in ( 'Settlement', '' ) ";
                }
            }

            // When called with a net-position filter, query is still null here; adding a string to
            // null yields that string, so query becomes exactly the filter.
            if (isFromNetPosition)
            {
                // Any following clause needs this filter to end in a space.
                query += filter;
            }

            // Accounts listed by the margin-plus query are always excluded from square off.
            string marginPlusQuery = EltaDorApplication.DealerInfo.MarginPlusTradingAccountListQuery;
            if (!string.IsNullOrEmpty(marginPlusQuery))
            {
                if (string.IsNullOrEmpty(query))
                {
                    // With no other condition, the exclusion is the whole filter.
                    query = " TradingAccount not in" + "(" + marginPlusQuery + ")";

                }
                else
                {
                    // Depends on the existing query ending in a space, as both paths above leave
                    // it.
                    query = query + "AND TradingAccount not in" + "(" + marginPlusQuery + ")";
                }
            }


            DataTable dtTable;

            // Gets the matching positions, split as the DAL method does; the DAL is disposed
            // afterward.
            using (NetPositionDAL netPositionDAL = new NetPositionDAL())
            {
                //Get the filtered Datatable
                dtTable = netPositionDAL.GetFilteredPositionsWithSplittingByMRV(query, false);
            }

            square = dtTable.Rows.Count;

            int Count = 0;
            // Quantities are adjusted and the table added only when rows exist.
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                //build a table to get Dealer details assigned for this particular gropuname/card name
                DataTable dealerinfo = new DataTable();
                // Groups give each member client its own square-off percentage from the group map.
                if (this.cboProCli.Text.Trim().Equals("GRP"))
                {
                    using (MapClientDAL objMapClientDAL = new MapClientDAL())
                    {
                        //get the total group info
                        dealerinfo = objMapClientDAL.GetClientCodefromClientGroupMap(this.txtClient.Text.Trim());
                    }
                }

                // Each row's Net Qty may be cut down to a percentage before it is sent.
                foreach (DataRow dr in dtTable.Rows)
                {
                    // Count is reset so no row takes its quantity from the previous one.
                    Count = 0; 

                    //Equity calc should start from here
                    if (this.cboProCli.Text.Trim().Equals("GRP") && dealerinfo.Rows.Count > 0)
                    {
                        // A percentage typed in the dialog, from 1 to 99, overrides the group's
                        // own percentages; 100 leaves quantities as they are.
                        if (chkQtyPer.Checked && Convert.ToInt32(txtQtyPer.Text) > 0 && Convert.ToInt32(txtQtyPer.Text) < 100)
                        {
                            // NSE and BSE rows are scaled by shares; other exchanges are scaled in
                            // whole lots.
                            if (dr["Exchange"].ToString().Equals("BSE") || dr["Exchange"].ToString().Equals("NSE"))
                            {
                                // Rounds half away from zero: 250 at 30% gives 75, and 125 at 50%
                                // gives 62.5, which rounds to 63.
                                Count= Convert.ToInt32(Math.Round((Convert.ToInt32(dr["Net Qty"]) * Convert.ToDouble(txtQtyPer.Text) / 100), 0, MidpointRounding.AwayFromZero));
                            }
                            else 
                            {
                                // Whole lots, by integer division: Net Qty 500 with LotSize 50
                                // gives 10 lots.
                                int lotSize = Convert.ToInt32(Convert.ToInt32(dr["Net Qty"]) / Convert.ToInt32(dr["LotSize"]));
                                Count = Convert.ToInt32(Math.Round((lotSize * Convert.ToDouble(txtQtyPer.Text) / 100), 0, MidpointRounding.AwayFromZero));

                                // The rounded lots are turned back into quantity but never above
                                // Net Qty: 10 lots at 25% is 2.5, rounded to 3 lots, and 150 is
                                // below 500, so 150 is used.
                                if (Convert.ToInt32(dr["Net Qty"]) > (Count * Convert.ToInt32(dr["LotSize"]))) {
                                    Count = Count * Convert.ToInt32(dr["LotSize"]);
                                }
                                else if((Count * Convert.ToInt32(dr["LotSize"])) >= Convert.ToInt32(dr["Net Qty"])) {
                                    Count = Convert.ToInt32(dr["Net Qty"]);
                                }
                            }
                            // The row is overwritten in place and later copied into dsBulk.
                            dr["Net Qty"]= Count;
                        }
                        else if (!chkQtyPer.Checked)
                        {
                            // Without a typed percentage, each row uses its client's PercentageQty
                            // from the group map.
                            IEnumerable<int> quantityPercentage =
                                        from table in dealerinfo.AsEnumerable()
                                        where table.Field<string>("ClientCode") == dr["ClientCode"].ToString()
                                        select table.Field<int>("PercentageQty");
                            // Each row's client must be in the group map, or indexing the empty
                            // list throws. A client at 100 keeps the full quantity.
                            if (!(quantityPercentage.ToList()[0] == 100))
                            {
                                if (dr["Exchange"].ToString().Equals("BSE") || dr["Exchange"].ToString().Equals("NSE"))
                                {
                                    Count = Convert.ToInt32(Math.Round((Convert.ToInt32(dr["Net Qty"]) * Convert.ToDouble(quantityPercentage.ToList()[0]) / 100), 0, MidpointRounding.AwayFromZero));
                                }
                                else
                                {
                                    int lotSize = Convert.ToInt32(Convert.ToInt32(dr["Net Qty"]) / Convert.ToInt32(dr["LotSize"]));
                                    Count = Convert.ToInt32(Math.Round((lotSize * Convert.ToDouble(quantityPercentage.ToList()[0]) / 100), 0, MidpointRounding.AwayFromZero));

                                    if (Convert.ToInt32(dr["Net Qty"]) > (Count * Convert.ToInt32(dr["LotSize"])))
                                    {
                                        Count = Count * Convert.ToInt32(dr["LotSize"]);
                                    }
                                    else if ((Count * Convert.ToInt32(dr["LotSize"])) >= Convert.ToInt32(dr["Net Qty"]))
                                    {
                                        Count = Convert.ToInt32(dr["Net Qty"]);
                                    }
                                }
                                dr["Net Qty"] = Count;
                            }
                        }
                    }
                    // Outside groups, only the typed percentage can reduce a quantity.
                    if (!this.cboProCli.Text.Trim().Equals("GRP"))
                    {
                        // Same share and lot rules as the group case, using the typed percentage
                        // from 1 to 99.
                        if (chkQtyPer.Checked && Convert.ToInt32(txtQtyPer.Text) > 0 && Convert.ToInt32(txtQtyPer.Text) < 100)
                        {
                            if (dr["Exchange"].ToString().Equals("BSE") || dr["Exchange"].ToString().Equals("NSE"))
                            {
                                Count = Convert.ToInt32(Math.Round((Convert.ToInt32(dr["Net Qty"]) * Convert.ToDouble(txtQtyPer.Text) / 100), 0, MidpointRounding.AwayFromZero));
                            }
                            else 
                            {
                                int lotSize = Convert.ToInt32(Convert.ToInt32(dr["Net Qty"]) / Convert.ToInt32(dr["LotSize"]));
                                Count = Convert.ToInt32(Math.Round((lotSize * Convert.ToDouble(txtQtyPer.Text) / 100), 0, MidpointRounding.AwayFromZero));

                                if (Convert.ToInt32(dr["Net Qty"]) > (Count * Convert.ToInt32(dr["LotSize"])))
                                {
                                    Count = Count * Convert.ToInt32(dr["LotSize"]);
                                }
                                else if ((Count * Convert.ToInt32(dr["LotSize"])) >= Convert.ToInt32(dr["Net Qty"]))
                                {
                                    Count = Convert.ToInt32(dr["Net Qty"]);
                                }
                            }
                            dr["Net Qty"]=Count;
                        }
                    }

                }

                // Rows whose scaled quantity is 0 or less are removed: 1 share at 30% rounds to 0,
                // and one 50-lot at 30% rounds to 0 lots, so both are dropped.
                List<DataRow> querydeletes = dtTable.AsEnumerable()
                                   .Where(r => r.Field<Int64>("Net Qty") <= 0)
                                   .ToList();
                // Deleting only marks the rows; AcceptChanges on the next line removes them.
                querydeletes.ForEach(row => row.Delete());
                dtTable.AcceptChanges();
                // dsBulk is created here if withdraw found nothing.
                if (dsBulk == null)
                {
                    dsBulk = new DataSet();
                }
                // A copy is added so the table belongs to dsBulk alone.
                dsBulk.Tables.Add(dtTable.Copy());
                // Records square off as the command for this run.
                cmd = Commands.SquareOff;
            }
        }

        /// <summary>
        /// Shows the warnings for a segment when both counts are 0 and returns false; returns true
        /// when either count is non-zero.
        /// </summary>
        private bool errorMessages(int squareOff, int withDraw)
        {
            string noOrders = "No "+ ToTitleCase(cboInstruType.Text)+" Order(s) Found";
            string noPositions = "No " + ToTitleCase(cboInstruType.Text) + " Position To Square Off";
            
            // Only the all-zero case shows anything.
            if ((squareOff == 0) && (withDraw == 0))
            {
                switch (cboInstruType.Text.ToUpper())
                {
                    case "EQUITIES":
                        CommonUtility.ShowMessage(noOrders, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage(noPositions, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case "FUTURES":
                        CommonUtility.ShowMessage(noOrders, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage(noPositions, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case "OPTIONS":
                        CommonUtility.ShowMessage(noOrders, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage(noPositions, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // Derivatives get separate futures and options position messages.
                    case "DERIVATIVES":
                        CommonUtility.ShowMessage(noOrders, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage("No Futures Position To Square Off", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage("No Options Position To Square Off", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // The (ALL) segment shows five messages covering orders and positions across
                    // segments.
                    case "(ALL)":
                        CommonUtility.ShowMessage("No Equities Order(s) Found", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage("No Derivatives Order(s) Found", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage("No Equities Position To Square Off", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage("No Futures Position To Square Off", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CommonUtility.ShowMessage("No Options Position To Square Off", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                // Also returns false for a segment without a case, after showing nothing.
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Fills the filters from a security chosen elsewhere, such as the security toolbar, using
        /// exchange, code and names.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // Unchecking All raises the segment handler so the field boxes become usable.
            chkAll.Checked = false;
            // Setting the exchange rebinds the segment list, so this comes before the segment is
            // chosen.
            cboExchange.Text = sourceName;
            // The lookup returns E, F or O for the token; a null result throws on the next line.
            string instrumentType = LookUpService.GetInstrumentType(sourceName, Umc);
            if (instrumentType.Equals("E"))
            {
                // The segment is set before the boxes are checked, since a segment change clears
                // and unchecks them.
                cboInstruType.Text = "EQUITIES";
                chkCode.Checked = true;
                txtCode.Text = Umc;
                // The Leave handler is called directly to fill symbol and series from the code.
                this.txtCode_Leave(this, EventArgs.Empty);
            }
            else if (instrumentType.Equals("F"))
            {
                // Futures are chosen by instrument name, symbol and expiry.
                cboInstruType.Text = "FUTURES";
                chkInstrName.Checked = true;
                chkSymbol.Checked = true;
                txtSymbol.Text = shortName;
                // Calling the Leave handler resolves the symbol and fills the instrument name.
                this.txtSymbol_Leave(this, EventArgs.Empty);
                // Checking expiry loads the expiry list for the resolved symbol.
                chkExpiryDate.Checked = true;
                // Needs MdiParent to be a MainForm; the toolbar's current lookup supplies the
                // expiry.
                ExternalFields lookUpObject = ((MainForm)MdiParent).securityToolbar1.LookUpObject;
                if (lookUpObject != null)
                    cboExpiryDate.Text = lookUpObject.GetFieldValue(ExternalFieldConstants.ExpiryDate).ToString();
            }
            else if(instrumentType.Equals("O"))
            {
                // Options also select the strike from the toolbar lookup.
                cboInstruType.Text = "OPTIONS";
                chkInstrName.Checked = true;
                chkSymbol.Checked = true;
                txtSymbol.Text = shortName;
                this.txtSymbol_Leave(this, EventArgs.Empty);
                chkExpiryDate.Checked = true;
                ExternalFields lookUpObject = ((MainForm)MdiParent).securityToolbar1.LookUpObject;
                if (lookUpObject != null)
                {
                    cboExpiryDate.Text = lookUpObject.GetFieldValue(ExternalFieldConstants.ExpiryDate).ToString();
                    // Checking strike loads the strike list before the value is set.
                    chkStrikePrice.Checked = true;  
                    // The ".00" suffix matches the "0.00" strike format when the strike is a whole
                    // number.
                    cboStrikePrice.Text = lookUpObject.GetFieldValue(ExternalFieldConstants.StrikePrice) + ".00";}
            }
        }

        #region Get Basket Name
        /// <summary>
        /// Fetches research basket names from the report service and adds them to the basket combo.
        /// Failures are swallowed.
        /// </summary>
        private void GetBasketName()
        {
            try
            {
                // Its return value is not kept here.
                GetUrl();

                // The session, user and source are refreshed from the dealer info for each
                // request.
                _dicGetBasketName["SessionNo"] = EltaDorApplication.DealerInfo.SessionNo;               
                _dicGetBasketName["RequestedBy"] = EltaDorApplication.DealerInfo.UserID;
                _dicGetBasketName["Source"] = EltaDorApplication.DealerInfo.Source;
                _dicGetBasketName["ClientCode"] = "";

                // The dictionary is sent as a JSON object of report parameters.
                string JsonString = JsonConvert.SerializeObject(_dicGetBasketName);
                string RelativeURL = @"/TradingAPI/Services.ProcessRequest";
                WebRequestProcessor queryHandler = new WebRequestProcessor(RelativeURL, "POST", JsonString, "DownloadReport", "Report");
                Dictionary<string, object> fetchedData = queryHandler.FetchedData;
                
                // A response without "reportTable" throws here, and the catch leaves the combo
                // unchanged.
                if (!string.IsNullOrEmpty(fetchedData["reportTable"].ToString()))
                {
                    DataTable dtTable = JsonConvert.DeserializeObject<DataTable>(fetchedData["reportTable"].ToString());
                    // Binding goes through a method that switches to the UI thread when needed.
                    BindBaketNameCombo(dtTable);

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Inserts "Research Basket - name" entries at the top of the basket combo and selects the
        /// first.
        /// </summary>
        private void BindBaketNameCombo(DataTable dtBasketName)
        {
            try
            {
                // Called off the UI thread, it re-posts itself with BeginInvoke and returns
                // without waiting.
                if (cboBasketSearch.InvokeRequired)
                {
                    // The same table is passed to the posted call.
                    cboBasketSearch.BeginInvoke(new delbindData(BindBaketNameCombo), dtBasketName);
                }
                else
                {
                    if (dtBasketName != null && dtBasketName.Rows.Count > 0)
                    {
                        int iIndex = 0;
                        // Rows are inserted at increasing positions, so they keep their returned
                        // order: names A and B ahead of "Portfolio - X" give Research Basket - A,
                        // Research Basket - B, Portfolio - X.
                        for (int i = 0; i < dtBasketName.Rows.Count; i++)
                        {
                            // Names already listed are skipped, so checking the box again adds no
                            // duplicates.
                            if (!cboBasketSearch.Items.Contains("Research Basket - " + dtBasketName.Rows[i]["BasketName"].ToString()))
                            {
                                // Only a new name moves the insert position forward.
                                cboBasketSearch.Items.Insert(iIndex, "Research Basket - " + dtBasketName.Rows[i]["BasketName"].ToString());
                                iIndex = iIndex + 1;                                
                            }
                        }

                        // The first research basket becomes the selection, which raises
                        // cboBasketSearch_SelectedIndexChanged.
                        cboBasketSearch.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }

        }




        #endregion

        #region Bind combo With Basket Name
        /// <summary>
        /// Lets BindBaketNameCombo post itself to the UI thread with its table argument.
        /// </summary>
        private delegate void delbindData(DataTable dt);
        /// <summary>
        /// Rebuilds the basket combo: portfolios first, from the server or the local tables, then
        /// CSV baskets from the workspace folder.
        /// </summary>
        private void BindCombo()
        {
            try
            {
                ArrayList portfolioNames = new ArrayList();
                // The combo is emptied first; research entries come back only through
                // GetBasketName.
                cboBasketSearch.Items.Clear();
                // With server-side portfolios, the template list comes from the feed API.
                if (PreferencesController.IsServerSidePortfolio)
                {
                    // Lists the user's templates for this source and session.
                    Dictionary<string, string> dicValues = new Dictionary<string, string>();
                    dicValues.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                    dicValues.Add("Source", EltaDorApplication.DealerInfo.Source);
                    dicValues.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);

                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    string JsonMWatch = serializer.Serialize(dicValues);
                    string RelativeURL = @"/FeedAPI/Services.ProcessRequest";
                    // A POST to the feed API's list method.
                    WebRequestProcessor queryHandler = new WebRequestProcessor(RelativeURL, "POST", JsonMWatch, "ListMWatches", "Mwatch");
                    Dictionary<string, object> fetchedData = queryHandler.FetchedData;
                    string bstrBSEToken = string.Empty;
                    if (fetchedData != null)
                    {
                        try
                        {
                            object jsonVal;
                            // Entries are read only if the response has "data" and ErrorCode 0.
                            if (fetchedData.TryGetValue("data", out jsonVal))
                            {
                                // A missing ErrorCode throws; the catch logs it and no names are
                                // added.
                                int berrorCode = Convert.ToInt32(fetchedData["ErrorCode"]);
                                if (berrorCode.Equals(0))
                                {
                                    string Template_Name = string.Empty;
                                    string Default_Template = string.Empty;
                                    string SystemTag = string.Empty;
                                    // "data" is a JSON array of string dictionaries, one per
                                    // template.
                                    List<Dictionary<string, string>> templist = serializer.Deserialize<List<Dictionary<string, string>>>(jsonVal.ToString());
                                    foreach (Dictionary<string, string> arr in templist)
                                    {
                                        Template_Name = string.Empty;
                                        Default_Template = string.Empty;
                                        SystemTag = string.Empty;
                                        // Entries are joined with "^", and each is built as
                                        // "name,default,tag".
                                        if (!string.IsNullOrEmpty(bstrBSEToken))
                                        {
                                            bstrBSEToken += "^";
                                        }
                                        // A missing name or default leaves its comma out, so the
                                        // fields after it shift to the left.
                                        if (arr.TryGetValue("Template_Name", out Template_Name) && !string.IsNullOrEmpty(Template_Name))
                                        {
                                            bstrBSEToken = bstrBSEToken + Template_Name + ",";
                                        }
                                        if (arr.TryGetValue("Default_marketWatch", out Default_Template) && !string.IsNullOrEmpty(Default_Template))
                                        {
                                            bstrBSEToken = bstrBSEToken + Default_Template + ",";
                                        }
                                        if (arr.TryGetValue("SystemTag", out SystemTag) && !string.IsNullOrEmpty(SystemTag))
                                        {
                                            bstrBSEToken += SystemTag;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            ErrorLogger.Errorlog("SetMarketStatusLoginTime " + exc + exc.StackTrace);
                        }
                    }
                    // Each entry is split on commas further down.
                    var portfolioEntries = bstrBSEToken.Split('^');
                    // Walked from the last entry back to the first, so user portfolios are listed
                    // in reverse of the server's order.
                    for (int entryIndex = portfolioEntries.Length - 1; entryIndex >= 0; entryIndex--)
                    {
                        // An entry needs at least three fields with a non-empty third one.
                        if (!string.IsNullOrEmpty(Convert.ToString(portfolioEntries[entryIndex])) && portfolioEntries[entryIndex].Split(',').Length > 2 && !string.IsNullOrEmpty(portfolioEntries[entryIndex].Split(',')[2]))
                        {
                            if (!portfolioNames.Contains(portfolioEntries[entryIndex].Split(',')[0]))
                            {
                                // Each entry is "name,default,systemTag". Tag 0 means a user
                                // portfolio; tag 1 means a system one, kept separately in upper
                                // case. An entry with fewer than three fields or no tag is left out.
                                if (Convert.ToInt32(portfolioEntries[entryIndex].Split(',')[2]) == 0)
                                {
                                    portfolioNames.Add(portfolioEntries[entryIndex].Split(',')[0]);
                                }
                            }
                            // System portfolios go to a separate list in upper case, once each.
                            if (!portfolioNames.Contains(portfolioEntries[entryIndex].Split(',')[0]))
                            {
                                if (Convert.ToInt32(portfolioEntries[entryIndex].Split(',')[2]) == 1)
                                {
                                    if (!systemportfolio.Contains(portfolioEntries[entryIndex].Split(',')[0].ToUpper().Trim()))
                                    {
                                        systemportfolio.Add(portfolioEntries[entryIndex].Split(',')[0].ToUpper().Trim());
                                    }
                                }
                            }


                        }

                    }


                    // A line of asterisks separates user and system portfolios, but only when both
                    // exist.
                    if (systemportfolio.Count > 0 && portfolioNames.Count > 0)
                    {
                        portfolioNames.Add("*************************");

                    }

                    // System portfolios follow the user portfolios in the combo.
                    foreach (string sys in systemportfolio)
                    {
                        portfolioNames.Add(sys);
                    }




                    // Each name is listed with the "Portfolio - " prefix that btnOK_Click checks
                    // for.
                    if (portfolioNames.Count > 0)
                    {
                        foreach (string model in portfolioNames)
                        {
                            cboBasketSearch.Items.Add("Portfolio - " + model);
                        }
                    }
                }
                else
                {
                    // Without server portfolios, names come from the local portfolio table.
                    DataSet PortDS = null;
                    using (EltaDor.DAL.PortfolioDAL dalPortfolio = new EltaDor.DAL.PortfolioDAL())
                    {
                        // The DAL is disposed as soon as the names are read.
                        PortDS = dalPortfolio.GetPortFolio();
                    }
                    if (PortDS != null && PortDS.Tables.Count > 0 && PortDS.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drPF in PortDS.Tables[0].Rows)
                        {
                            cboBasketSearch.Items.Add("Portfolio - " + drPF["portfolioname"].ToString());
                        }
                    }
                }


                // CSV baskets are read from the workspace folder, where LoadData looks for them
                // too.
                string CurrentSettingsPath = ConfigurationService.getWorkSpacePath();
                DirectoryInfo di_input = new DirectoryInfo(CurrentSettingsPath);
                FileInfo[] rgFiles_input = di_input.GetFiles();
                if (rgFiles_input != null && rgFiles_input.Length > 0)
                {
                    foreach (FileInfo fi in rgFiles_input)
                    {
                        // The part after the first dot must be "csv" in any case, so "list.csv" is
                        // listed but "a.b.csv" is not. A name with no dot makes the index throw,
                        // and the catch ends the method before any selection is made.
                        if (fi.ToString().Split('.')[1].ToLower().Equals("csv"))
                            cboBasketSearch.Items.Add("Basket - " + fi.ToString());
                    }
                }
                // In research mode the named basket is selected.
                if (!string.IsNullOrEmpty(_BasketName)&&_parentform.Equals("RESEARCHBASKET"))
                {
                    cboBasketSearch.Text = "Research Basket - " + _BasketName;
                }
                else
                {
                    // The first entry is selected; an empty combo makes this throw, which the
                    // catch swallows.
                    cboBasketSearch.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the two basket-list methods be called through a delegate, synchronously.
        /// </summary>
        private delegate void delegateBasketName();
        /// <summary>
        /// Lets GetBasketDetails be called through a delegate with the basket name.
        /// </summary>
        private delegate void delegateBasket(string BasketName);


        /// <summary>
        /// Returns the API server detail from configuration, or an empty string if reading it
        /// fails.
        /// </summary>
        private string GetUrl()
        {
            String strData = string.Empty;
            try
            {
                // The value comes from the configuration service.
                strData = ConfigurationService.GetAPIServerDetail();
                return strData;
            }
            catch
            {
                // Any error returns an empty string.
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Each basket selection enables OK and is echoed in the basket label.
        /// </summary>
        private void cboBasketSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btnOK.Enabled = true;
                // The label shows the full entry text, prefix included.
                lblBasketName.Text = cboBasketSearch.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables the percentage box only while the option is on, and resets it to 100 either way.
        /// </summary>
        private void chkQtyPer_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkQtyPer.Checked)
            {
                this.txtQtyPer.Enabled = true;
                // Resetting to 100 means turning the option on starts at the full quantity.
                this.txtQtyPer.Text = "100";
            }
            else
            {
                this.txtQtyPer.Enabled = false;
                this.txtQtyPer.Text = "100";
            }

        }

        /// <summary>
        /// Allows only digits that keep the value at or below 100, and lets control keys through.
        /// </summary>
        private void txtQtyPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //To Allow escape
                if (e.KeyChar == (Char)27)
                {
                    // Escape is let through so the form can use it.
                    return;
                }

                // Any printable key that is not a digit is blocked.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }

                // The digit is assumed to go at the end of the text, wherever the caret is: "10"
                // plus 0 gives 100 and is allowed, while "10" plus 1 gives 101 and is blocked.
                // With text selected, the typed digit replaces it, so no check is made.
                if (e.KeyChar != 8)
                    if (((Convert.ToInt32((String.IsNullOrEmpty(this.txtQtyPer.Text) ? "0" : this.txtQtyPer.Text.Trim()) + e.KeyChar.ToString()) > 100) && (this.txtQtyPer.SelectionLength == 0)))
                        e.Handled = true;
                
            }
            catch
            {
            }
        }
    }
}
