/*
 * Lets the user pick one derivatives contract (exchange, instrument name, symbol, expiry, strike
 * and option type) and shows its live best bid and offer, quantities and last traded price in
 * read-only boxes fed by a MarketPictureView. User edits flow through the change handlers into
 * SetData, which fills the private _data struct and blanks the fields below the one edited; on
 * leaving a text box or picking from a combo, ValidateStructure decides whether enough is known,
 * ValidateLookUpObject skips a fetch when the last lookup still matches, FetchValues queries
 * LookUpService, and BindData refills the combos and registers the contract with the view. The
 * same bind path is driven without typing from the application's selected packet on Load, from
 * ISecurityToolbar.AddScrip, and from a saved workspace table. The _data, _lookUpObject and
 * _dateCollection fields and the _isBinding and _cleared flags are shared by all of these paths,
 * so the order of clearing, rebinding and binding matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using static EltaDor.Framework.EltaDorApplication;
using EltaDor.Framework.Views;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Controllers;

using EltaDor.UI.Controllers;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;




namespace EltaDor.UI.Forms.Market
{
    public partial class SnapQuoteDerivatives : BaseForm, ISecurityToolbar, IWorkspace, ICustomize
    {
        #region Variables
        /// <summary>
        /// Holds the current selection as typed or as copied from a lookup, each string paired with
        /// a validity flag. ValidateStructure recomputes most flags from whether the strings are
        /// non-empty, so flags set elsewhere only last until its next call. Because this is a
        /// struct kept in a field, assigning new SnapQuoteData() resets every string to null and
        /// every flag to false in one step.
        /// </summary>
        private struct SnapQuoteData
        {
            public string exchange;
            public bool isValidExchange;
            public string instrumentType;
            public bool isValidInstrumentType;
            public string symbol;
            public bool isValidSymbol;
            public string instrumentName;
            public bool isValidInstrumentName;
            public string expiryDate;
            public bool isValidExpiryDate;
            public string strikePrice;
            public bool isValidStrikePrice;
            public string optionType;
            public bool isValidOptionType;
            public bool isValidData;
            public string MarketType;
        }
        /// <summary>
        /// Becomes true once GetSelectedPacketData has added the selected packet to the view; a
        /// later call then closes the view's current contract before adding the new one.
        /// </summary>
        private bool _isSelectedPacketAddedFirstTime;
        /// <summary>
        /// Maps each expiry as shown in cboExpDate (upper-case ddMMMyyyy text) to the raw value the
        /// lookup returned. BindData rebuilds it, the expiry handler uses it to store the raw value
        /// in _data, and ValidateLookUpObject uses it to compare expiries.
        /// </summary>
        private Hashtable _dateCollection;
        /// <summary>
        /// Makes the first user edit after a fetch clear the quote boxes and dependent combos
        /// exactly once; FetchValues sets it back to false so the next round of editing clears
        /// again.
        /// </summary>
        private bool _cleared;
        /// <summary>
        /// Read by txtSymbol_TextChanged and cboExpDate_SelectedIndexChanged, which ignore changes
        /// while it is true; cboStrikePrice_TextChanged does not read it, so strike text written
        /// during binding still reaches SetData.
        /// </summary>
        private bool _isBinding;
        /// <summary>
        /// The working selection; written by SetData, ClearFields, RebindDataStructure, FetchValues
        /// and LoadWorkspaceDetails, and read when building lookup queries.
        /// </summary>
        private SnapQuoteData _data;
        /// <summary>
        /// True only while LoadWorkspaceDetails runs; while set, FetchValues leaves the saved
        /// instrument type as it is instead of forcing it to "F".
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Set to true on each user edit and back to false after a fetch or a selected-packet bind.
        /// </summary>
        private bool _isDataChanged;
        /// <summary>
        /// The contract last returned by FetchValues or received through ISecurityToolbar.AddScrip,
        /// possibly null. ValidateLookUpObject compares the controls against it, and BindData reads
        /// its strike for options.
        /// </summary>
        private ExternalFields _lookUpObject;
        /// <summary>
        /// Prefix for the message key passed to ErrorLogger; each handler appends its own suffix.
        /// </summary>
        private string _strMessageString = "Forms.Forms.Market.SnapQuoteDerivatives.";
        #endregion

        #region Constructor
        /// <summary>
        /// The order of steps matters: InitializeComponent must create the controls before
        /// PopulateExchange fills cboExchange, and InitialiseView must create _snapQuoteView before
        /// AddContextMenu passes it to the menu mapper. The exchange selection made in
        /// PopulateExchange raises SelectedIndexChanged, but that handler acts only when the combo
        /// has focus, so nothing is cleared while the form is being built.
        /// </summary>
        public SnapQuoteDerivatives()
        {
            InitializeComponent();
            _data = new SnapQuoteData();
            //Fills the exchange.

            _dateCollection = new Hashtable();

            PopulateExchange();
            //Initializes the view.
            InitialiseView();
            //Initializes the context menu.
            AddContextMenu();



         

            
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs when the form first shows. The context menu's Opening handler is attached here,
        /// then the selected packet is bound, and only after that are customization and theme
        /// applied.
        /// </summary>
        private void SnapQuoteDerivatives_Load(object sender, EventArgs e)
        {
            // Putting focus on the symbol box matters because the text handlers act only on the
            // focused control, so the user's first keystrokes there are recorded.
            ActiveControl = txtSymbol;
            txtSymbol.Focus();

            //To know when the menu is opening.
            _mnuContextMenu.Opening += _mnuContextMenu_Opening;

            //Gets the data from the selectedpacket in the applicationcontroller
            GetSelectedPacketData();
            // Uses the same "DerivativesSnapQuote" key as InitialiseView and Customize.
            formCustomize("DerivativesSnapQuote", false);
            ApplyTheam(this.Name, Application.OpenForms);
        }

        /// <summary>
        /// Event handler for the Leave event of the symbol and the Instrument name 
        /// if the data is valid and Lookup table has the corresponding value, 
        /// synchronises the data from lookup table.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            // Shared by txtSymbol and txtInstrumentName, whose Leave events InitializeComponent
            // both wires here.
            try
            {
                // The sender's name decides which fields ValidateStructure requires and which
                // fields ClearFields keeps.
                string controlName = ((Control)sender).Name;
                // Continues only when the box just left has a non-empty value in _data, e.g. a
                // symbol for txtSymbol or an instrument name for txtInstrumentName.
                if (ValidateStructure(controlName))
                {
                    // A fetch is skipped when _lookUpObject still matches every enabled control
                    // and dates are loaded, so tabbing through an already bound contract does not
                    // rebind it.
                    if (!ValidateLookUpObject())
                    {
                        // The control name "Symbol" matches none of the names FetchValues tests,
                        // so the full query including strike and option type is used.
                        ExternalFields lookUpObject = FetchValues(cboExchange.Text, "Symbol");
                        // A non-null result replaces the selection; a null result means no
                        // contract matched the typed values.
                        if (lookUpObject != null)
                        {
                            // Clears quotes and dependent combos; when leaving txtInstrumentName
                            // it also empties the symbol and resets _data, which
                            // RebindDataStructure then fills again from the lookup.
                            ClearFields(controlName, false);
                            // For "NCDEX" and "MCX" DisplayControls is keyed on the instrument
                            // name (e.g. "FUTCOM" or "OPTFUT"); for other exchanges on the
                            // instrument group ("F" or "O").
                            if(cboExchange.Text.Equals("NCDEX") || cboExchange.Text.Equals("MCX"))
                                DisplayControls(lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString());
                            else
                                DisplayControls(lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString());

                            // Rebinding before BindData makes _data mirror the fetched contract
                            // instead of the partial text typed, so a later ValidateStructure does
                            // not pass on stale input.
                            RebindDataStructure(lookUpObject);
                            // With a text box name, none of BindData's combo checks apply, so the
                            // expiry and strike lists are rebuilt from scratch.
                            BindData(lookUpObject, controlName);                           
                           
                        }
                        else
                        {
                            // With no matching contract both boxes are emptied so the user starts
                            // the selection again.
                            txtInstrumentName.Text ="";
                            txtSymbol.Text = "";

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the form stays open.
                ErrorLogger.HandleError("txtSymbol_Leave", ex, _strMessageString+"1");
            }
        }

        /// <summary>
        /// Event handler for the text changed event of the symbol and the Instrument name 
        /// if the data is valid and Lookup table has the corresponding value, 
        /// synchronises the data from lookup table.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            // Shared by txtSymbol and txtInstrumentName through their TextChanged events.
            try
            {
                // Only user typing counts: Focused excludes text set by code on an unfocused box,
                // and _isBinding excludes text written by BindData.
                if (((Control)sender).Focused && !_isBinding)
                {
                    // On the first keystroke after a fetch the quotes and dependent combos are
                    // cleared; later keystrokes skip this until FetchValues resets _cleared.
                    if (!_cleared)
                    {
                        ClearFields(((Control)sender).Name, false);
                        _cleared = true;
                    }
                    _isDataChanged = true;
                    // Stores the current text; for example typing "OPTIDX" into the instrument box
                    // sets the instrument type to "O" and blanks symbol, expiry, strike and option
                    // type in _data.
                    SetData(((Control)sender).Name, ((Control)sender).Text);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSymbol_TextChanged", ex, _strMessageString+"4");
            }
        }

        /// <summary>
        /// Event handler for the form closed event removes the active data from the Views.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SnapQuoteDerivatives_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the view and drops the reference so no further quote updates reach this form
            // after it closes.
            try
            {
                if (_snapQuoteView != null)
                {
                    _snapQuoteView.CloseView();
                    _snapQuoteView = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SnapQuoteDerivatives_FormClosed", ex, _strMessageString+"7");
            }

        }

        /// <summary>
        /// If the data is valid and Lookup table has the corresponding value, synchronises the data from lookup table.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboExpDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // InitializeComponent wires this handler to the expiry, strike and option type combos,
            // so the sender's name tells which one changed.
            try
            {
                string controlName = ((Control)sender).Name;
                // For the expiry combo this display text is later swapped for the raw date from
                // _dateCollection.
                string controlValue = ((Control)sender).Text;
                // Same user-only guard as the text handler: programmatic selections and binding
                // are ignored.
                if (((Control)sender).Focused && !_isBinding)
                {
                    // Re-picking the expiry already held in _data does nothing, so no clearing or
                    // fetch happens for an unchanged date.
                    if (_dateCollection != null && _dateCollection.Count > 0)
                    {
                        if (controlName == cboExpDate.Name && _dateCollection[cboExpDate.Text].Equals(_data.expiryDate))
                            return;
                    }

                    // Clears once per round of editing; the triggering combo's own name keeps its
                    // list and its sibling lists intact in ClearFields.
                    if (!_cleared)
                    {
                        ClearFields(controlName, false);
                        _cleared = true;
                    }

                    // The lookup needs the raw expiry value, not the ddMMMyyyy display text, so
                    // the display text is mapped back through _dateCollection when present.
                    if (controlName.Equals("cboExpDate"))
                    {
                        if (_dateCollection != null && _dateCollection.ContainsKey(controlValue))
                        {
                            controlValue = _dateCollection[controlValue].ToString();
                        }
                    }
                    _isDataChanged = true;
                    // Only the field for this combo is set; the symbol and instrument values
                    // already in _data stay as they are.
                    SetData(controlName, controlValue);

                    // Expiry needs symbol and expiry; strike needs symbol, expiry and strike;
                    // option type needs symbol, expiry and option type.
                    if (ValidateStructure(controlName))
                    {
                        if (!ValidateLookUpObject())
                        {
                            // For the expiry combo FetchValues leaves strike and option type out
                            // of the query, so any contract on that expiry can match.
                            ExternalFields lookUpObject = FetchValues(cboExchange.Text, controlName);
                            if (lookUpObject != null)
                            {
                                // Unlike txtSymbol_Leave, only "NCDEX" keys DisplayControls on the
                                // instrument name here; every other exchange uses the group.
                                if (lookUpObject.GetFieldValue("EXCHANGE").ToString().Equals("NCDEX"))
                                    DisplayControls(lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString());
                                else
                                    DisplayControls(lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString());
                                // No RebindDataStructure call here, so _data keeps the values the
                                // user picked; passing the combo name keeps BindData from pruning
                                // the list just chosen from.
                                BindData(lookUpObject, controlName);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with the same message suffix as the text handler.
                ErrorLogger.HandleError("txtSymbol_TextChanged", ex, _strMessageString+"4");
            }
        }

        /// <summary>
        /// Handles the context menu operations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SnapQuoteEquity_Click(object sender, EventArgs e)
        {
            // Every context menu item, including those added by the menu mapper, is routed here;
            // items are told apart only by their text, and a text that matches no case does
            // nothing here.
            try
            {
                switch (((ToolStripMenuItem)sender).Text)
                {
                    case "What is this?":
                        // The tooltip is shown over the form and is hidden again on the next
                        // mouse-up over the form.
                        toolTipSnapQuoteCxt.Show("Displays the current market data for " + "current Contract", this);
                        break;

                    // The check mark tracks the title bar: checked means a sizable border is
                    // shown, unchecked means no border at all.
                    case "Title Bar":
                        if (((ToolStripMenuItem)sender).Checked)
                        {
                            ((ToolStripMenuItem)sender).Checked = false;
                            this.FormBorderStyle = FormBorderStyle.None;
                        }
                        else
                        {
                            ((ToolStripMenuItem)sender).Checked = true;
                            this.FormBorderStyle = FormBorderStyle.Sizable;
                        }
                        break;
                    case "Customize..":
                        // Opens the shared customize dialog for the same "DerivativesSnapQuote"
                        // key used by formCustomize.
                        CommonServiceUtility.OpenCustomizeDialog("DerivativesSnapQuote", this);
                        break;
                    // Separator entries also carry this handler, so their text has an empty case.
                    case "-":
                        break;
                    case "Close":
                        this.Close();
                        break;


                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// To assign menu item properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _mnuContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Index 2 is "Title Bar" in the order AddContextMenu adds its items, so the check mark
            // is resynced with the current border before the menu appears.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((System.Windows.Forms.ToolStripMenuItem)this._mnuContextMenu.Items[2]).Checked = false;
            }
            else
            {
                ((System.Windows.Forms.ToolStripMenuItem)this._mnuContextMenu.Items[2]).Checked = true;
            }
        }
        /// <summary>
        /// Hides the "What is this?" tooltip when the mouse is released over the form.
        /// </summary>
        private void SnapQuoteDerivatives_MouseUp(object sender, MouseEventArgs e)
        {
            if (toolTipSnapQuoteCxt != null)
                toolTipSnapQuoteCxt.Hide(this);
        }

        /// <summary>
        /// Clears all the related fields in the dialog on selection of exchange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user change clears; code that sets the exchange (PopulateExchange,
            // GetSelectedPacketData, AddScrip, workspace load) does so while the combo is
            // unfocused.
            if (cboExchange.Focused)
            {
                // The empty control name triggers the full reset in ClearFields: instrument name,
                // symbol, every combo list and all of _data.
                ClearFields(string.Empty, true);
                _isDataChanged = true;
                // Re-enables the instrument box, which DisplayControls disables for "COMDTY" and
                // "E".
                txtInstrumentName.Enabled = true;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initially displays the data of the selected packet in the control if no symbol is added.
        /// </summary>
        private void GetSelectedPacketData()
        {
            // The application-wide selected packet seeds this form when it opens; with none
            // selected the form starts empty.
            if (ApplicationController.SelectedPacket != null)
            {
                string _sourceName = ApplicationController.SelectedPacket.SourceName;
                string _scripCOde = ApplicationController.SelectedPacket.Umc;
                // Looks the packet up by its source name and Umc code; a null result leaves the
                // form untouched.
                ExternalFields lookUpObject = LookUpService.GetLookUpValue(_sourceName, _scripCOde, null, null, true);
                if (lookUpObject != null)
                {
                    string instrumentGroup = lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString();
                    string InstrumentName = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                    // Despite its name this holds the key passed to DisplayControls: the
                    // instrument name for "NCDEX", the instrument group otherwise.
                    string symbol;
                    if (_sourceName.Equals("NCDEX"))
                        symbol = InstrumentName;
                    else
                        symbol = instrumentGroup;

                    // Binds only derivatives: an "NCDEX" packet with instrument name "FUTCOM", or
                    // any packet whose group is "F" or "O". Other packets are ignored apart from
                    // resetting _isDataChanged.
                    if (
                           (_sourceName.Equals("NCDEX") && InstrumentName.Equals("FUTCOM")) ||
                           (instrumentGroup != null && (instrumentGroup.Equals("F") || instrumentGroup.Equals("O")))
                        )
                    {
                        txtInstrumentName.Text = InstrumentName;
                        txtSymbol.Text = lookUpObject.GetFieldValue("SHORTNAME").ToString();

                        // If an earlier call already added a packet, its contract is closed in the
                        // view before the new one is added.
                        if (_isSelectedPacketAddedFirstTime)
                        {
                            _snapQuoteView.CloseView();
                        }

                        // Order matters: _data is filled from the lookup first, then
                        // DisplayControls sets which combos are enabled, then BindData fills lists
                        // and text, and finally the packet itself is added to the view.
                        RebindDataStructure(lookUpObject);
                        DisplayControls(symbol);
                        BindData(lookUpObject, String.Empty);
                        _snapQuoteView.AddScrip(ApplicationController.SelectedPacket);
                        _isSelectedPacketAddedFirstTime = true;
                        // The list holds the derivatives segments, so an NSE or BSE packet selects
                        // FONSE or FOBSE, as PopulateExchange does for the preferred exchange.
                        string exchange = _sourceName.Equals("NSE") ? "FONSE" : _sourceName.Equals("BSE") ? "FOBSE" : _sourceName;
                        // The selection is changed only when it differs; because the exchange
                        // combo is not focused, its handler does not clear what was just bound.
                        if (!cboExchange.Text.Equals(exchange))
                            cboExchange.SelectedItem = exchange;
                        // For "MCX" and "NCDEX" the instrument name is written again after
                        // binding; for other exchanges the box is left enabled for editing.
                        if (_sourceName.Equals("MCX") || _sourceName.Equals("NCDEX"))
                            txtInstrumentName.Text = InstrumentName;
                        else
                            txtInstrumentName.Enabled = true;
                        // Brings the form in front of other open windows once the packet is shown.
                        this.BringToFront();


                    }
                    // Reset whether or not the packet was bound.
                    _isDataChanged = false;
                }
            }
        }

        /// <summary>
        /// Initialises the View for Depth Tick updations
        /// </summary>
        private void InitialiseView()
        {
            // Creates the view only once; later calls keep the existing one.
            if (_snapQuoteView == null)
            {
                // The view is keyed by the same "DerivativesSnapQuote" name and owned by this
                // form.
                _snapQuoteView = new MarketPictureView("DerivativesSnapQuote", this);
                applyLayout("DerivativesSnapQuote");
                // Each AddControl maps a column id to the read-only box the view writes that value
                // into; these five boxes are the only ones fed by the view, while the market type
                // box is set by BindData.
                _snapQuoteView.AddControl((int)ColumnEnums.ColumnId.Qty, txtBuyerQty);
                _snapQuoteView.AddControl((int)ColumnEnums.ColumnId.BestBidPrice, txtBuyerPrice);
                _snapQuoteView.AddControl((int)ColumnEnums.ColumnId.BestOfferPrice, txtSellPrice);
                _snapQuoteView.AddControl((int)ColumnEnums.ColumnId.BestOfferQty, txtSellQty);
                _snapQuoteView.AddControl((int)ColumnEnums.ColumnId.LastTradedPrice, txtLastTradePrice);
            }
        }

        /// <summary>
        /// Fills the Exchange 
        /// </summary>
        private void PopulateExchange()
        {
            // Fills the list only the first time; later calls leave it and its selection
            // unchanged.
            if (cboExchange.Items.Count == 0)
            {
                List<string> exchangeList = LookUpService.GetExchangeList();
                foreach (string item in exchangeList)
                {
                    // "BSE", "NSE" and "MCXSXEQ" entries from the exchange list are left out;
                    // every other entry is added.
                    if (item !="BSE" && item !="NSE" && item !="MCXSXEQ")
                    {
                        cboExchange.Items.Add(item);
                    }
                }
                // Sorting is switched on after all items are added, which reorders the existing
                // items before any selection below is made.
                cboExchange.Sorted = true;
                string preferredExchange = PreferencesController.PreferredExchange;
                // A preferred "NSE" or "BSE" selects the matching "FONSE" or "FOBSE" entry by
                // text, since the plain names were filtered out above.
                if (preferredExchange.Equals("NSE"))
                {
                    cboExchange.Text = "FONSE";
                    return;
                }
                else if (preferredExchange.Equals("BSE"))
                {
                    cboExchange.Text = "FOBSE";
                    return;
                }
                if (cboExchange.Items.Contains(preferredExchange))
                {
                    int index = cboExchange.Items.IndexOf(preferredExchange);
                    // The combo never holds the exchanges filtered out above and is sorted, so the
                    // preferred exchange is located in the combo itself.
                    cboExchange.SelectedIndex = index;
                    return;
                }
                // Falls back to the first item when the preferred exchange is not in the list.
                cboExchange.SelectedIndex = 0;

            }
        }


        /// <summary>
        /// Builds a fixed menu, lets the menu mapper add its items for this form and view, and only
        /// then attaches the click handler so mapper items get it too.
        /// </summary>
        private void AddContextMenu()
        {
            // Instantiate the ContextMenuStrip control.
            _mnuContextMenu = new ContextMenuStrip();

            // Add menu items to the menu.
            _mnuContextMenu.Items.Add("What is this?");
            // Items are added in a fixed order; the Opening handler and LoadWorkspaceDetails both
            // rely on "Title Bar" being at index 2.
            _mnuContextMenu.Items.Add("-");
            _mnuContextMenu.Items.Add("Title Bar");
            _mnuContextMenu.Items.Add("-");
            _mnuContextMenu.Items.Add("Customize..");
            _mnuContextMenu.Items.Add("-");
            _mnuContextMenu.Items.Add("Close");

            // Assign the ContextMenu to this Form.
            ContextMenuStrip = _mnuContextMenu;
            // The mapper receives this form and the view created in InitialiseView, which is why
            // InitialiseView must run first.
            EltaDor.Framework.EltaDorApplication.ContextMenuMapper.GetMenus(this, _snapQuoteView);
            MenuEventHandler();
        }
        /// <summary>
        /// To add Event  Handlers for all menu items, including those added from context menu mapper.
        /// </summary>
        private void MenuEventHandler()
        {
            // Attaches SnapQuoteEquity_Click to every item present at this point.
            for (int index = 0; index < _mnuContextMenu.Items.Count; index++)
            {
                _mnuContextMenu.Items[index].Click += this.SnapQuoteEquity_Click;
            }
        }

        /// <summary>
        /// Clears the fields and resets all the variables to its default value.
        /// </summary>
        /// <param name="controlName">Name of the control from where the data has to be cleared</param>
        /// <param name="clearData">if true clears all the data from the memeber(_data) else keeps the data intact.</param>
        private void ClearFields(string controlName, bool clearData)
        {
            // The quote boxes are blanked on every call, since they describe a contract that is
            // about to change.
            txtMarketType.Text = string.Empty;
            txtBuyerQty.Text = string.Empty;
            txtBuyerPrice.Text = string.Empty;
            txtSellPrice.Text = string.Empty;
            txtSellQty.Text = string.Empty;
            txtLastTradePrice.Text = string.Empty;
            // An empty control name means a full reset: both text boxes and their _data fields are
            // cleared.
            if (controlName.Equals(string.Empty))
            {
                txtInstrumentName.Text = string.Empty;
                txtSymbol.Text = string.Empty;
                _data.instrumentName = string.Empty;
                _data.isValidInstrumentName = false;
                _data.isValidSymbol = false;
                _data.symbol = string.Empty;
            }
            // A new instrument name invalidates the symbol, and clearData is forced to true so all
            // of _data is reset at the end.
            if (controlName.Equals("txtInstrumentName"))
            {
                txtSymbol.Text = string.Empty;
                _data.isValidSymbol = false;
                _data.symbol = string.Empty;
                clearData = true;
            }
            // A new symbol invalidates only the stored symbol; SetData stores the new one right
            // after.
            if (controlName.Equals("txtSymbol"))
            {
                _data.isValidSymbol = false;
                _data.symbol = string.Empty;
            }

            // The expiry list is kept when the change came from one of the three combos, so
            // picking an expiry, strike or option type does not wipe the lists being chosen from.
            if (!controlName.Equals("cboExpDate") && !controlName.Equals("cboStrikePrice")
                            && !controlName.Equals("cboOptionType"))
            {
                for (int index = cboExpDate.Items.Count - 1; index >= 0; index--)
                {
                    cboExpDate.Items.RemoveAt(index);
                }
                cboExpDate.Text = string.Empty;
            }
            // Same rule for the strike list.
            if (!controlName.Equals("cboExpDate") && !controlName.Equals("cboStrikePrice")
                            && !controlName.Equals("cboOptionType"))
            {
                for (int index = cboStrikePrice.Items.Count - 1; index >= 0; index--)
                {
                    cboStrikePrice.Items.RemoveAt(index);
                }
                cboStrikePrice.Text = string.Empty;
            }
            // Tested against the instrument box's current text; on a full reset that text was just
            // emptied above, so the option list is always cleared and disabled then.
            if (!controlName.Equals("cboOptionType")
                && !txtInstrumentName.Text.Equals("OPTSTK") && !txtInstrumentName.Text.Equals("OPTIDX")
                            && !txtInstrumentName.Text.Equals("OPTFUT"))
            {
                for (int index = cboOptionType.Items.Count - 1; index >= 0; index--)
                {
                    cboOptionType.Items.RemoveAt(index);
                }
                cboOptionType.Text = string.Empty;
                cboOptionType.Enabled = false;
            }
            // Closes the view's current contract on every clear, so no quotes show until BindData
            // adds a new one.
            if (_snapQuoteView != null)
                _snapQuoteView.CloseView();
            // Resets _data to default values, null strings and false flags, only when asked or
            // when the instrument name changed.
            if (clearData)
                _data = new SnapQuoteData();
        }

        /// <summary>
        /// Sets the value into the corresponding field in _data member
        /// </summary>
        /// <param name="controlName">Name of the control</param>
        /// <param name="controlValue">Value ot be set to the _data</param>
        private void SetData(string controlName, string controlValue)
        {
            // Null or blank control names are ignored.
            if (controlName != null && controlName.Trim().Length > 0)
            {
                switch (controlName)
                {
                    // For "MCX" the symbol text is also kept as the instrument name. Otherwise an
                    // instrument name longer than three characters is cut to its first four, e.g.
                    // "OPTIDX" becomes "OPTI". Expiry, strike and option type are then blanked
                    // because they belong to the previous symbol.
                    case ("txtSymbol"):
                        if (cboExchange.Text.Equals("MCX"))
                        {
                            _data.instrumentName = controlValue;
                            _data.isValidInstrumentName = false;
                        }
                        else
                        {
                            if (_data.instrumentName != null && _data.instrumentName.Length > 3)
                                _data.instrumentName = _data.instrumentName.Substring(0, 4);
                        }
                        _data.symbol = controlValue;
                        _data.isValidSymbol = true;
                        _data.instrumentType = string.Empty;
                        _data.isValidInstrumentType = false;
                        _data.expiryDate = string.Empty;
                        _data.isValidExpiryDate = false;
                        _data.strikePrice = string.Empty;
                        _data.isValidStrikePrice = false;
                        _data.optionType = string.Empty;
                        _data.isValidOptionType = false;


                        break;
                    // The instrument type is the first letter of the name, e.g. "FUTIDX" gives "F"
                    // and "OPTSTK" gives "O"; an empty name gives "F". Symbol and all later fields
                    // are blanked.
                    case ("txtInstrumentName"):
                        _data.instrumentName = controlValue;
                        _data.isValidInstrumentName = true;
                        if (controlValue != null && controlValue.Length > 0)
                        {
                            _data.instrumentType = controlValue.Substring(0, 1);
                        }
                        else
                        {
                            _data.instrumentType = "F";
                        }
                        _data.isValidInstrumentType = true;
                        _data.symbol = string.Empty;
                        _data.isValidSymbol = false;
                        _data.expiryDate = string.Empty;
                        _data.isValidExpiryDate = false;
                        _data.strikePrice = string.Empty;
                        _data.isValidStrikePrice = false;
                        _data.optionType = string.Empty;
                        _data.isValidOptionType = false;

                        break;
                    // The three combos each set only their own field and flag, leaving the fields
                    // above them as they are.
                    case ("cboExpDate"):
                        _data.expiryDate = controlValue;
                        _data.isValidExpiryDate = true;
                        break;
                    case ("cboStrikePrice"):
                        _data.strikePrice = controlValue;
                        _data.isValidStrikePrice = true;
                        break;
                    case ("cboOptionType"):
                        _data.optionType = controlValue;
                        _data.isValidOptionType = true;
                        break;

                }
            }
        }

        /// <summary>
        /// Returns true when _lookUpObject already describes what the controls show, so the caller
        /// can skip a fetch. With no lookup or no loaded dates it returns false at once.
        /// </summary>
        private bool ValidateLookUpObject()
        {
            if (_lookUpObject == null || _dateCollection == null || _dateCollection.Count == 0)
                return false;
            // The instrument name is compared only while its box is enabled, since DisplayControls
            // disables it for some instrument types.
            if (txtInstrumentName.Enabled)
            {
                if (!_lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().Equals(txtInstrumentName.Text.ToUpper()))
                    return false;
            }
            // The expiry is compared through its raw value from _dateCollection; an expiry text
            // not in the collection is not compared at all.
            if (_dateCollection.ContainsKey(cboExpDate.Text))
            {
                if (!_lookUpObject.GetFieldValue("EXPIRYDATE").ToString().ToUpper().Equals(_dateCollection[cboExpDate.Text]))
                    return false;
            }
            // The symbol is always compared, ignoring case.
            if (!_lookUpObject.GetFieldValue("SHORTNAME").ToString().ToUpper().Equals(txtSymbol.Text.ToUpper()))
                return false;
            double valueToCheck;
            // The strike is compared as "0.00" text, e.g. a lookup value "1500" must show as
            // "1500.00" in the combo.
            if (cboStrikePrice.Enabled && IsNumber(_lookUpObject.GetFieldValue("STRIKEPRICE").ToString(), out valueToCheck))
            {
                if (!cboStrikePrice.Text.Equals(valueToCheck.ToString("0.00")))
                    return false;
            }
            // The option type is compared only while its combo is enabled.
            if (cboOptionType.Enabled)
            {
                if (!_lookUpObject.GetFieldValue("OPTIONTYPE").ToString().ToUpper().Equals(cboOptionType.Text.ToUpper()))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Validates that the data is in a valid Structure to fetch the Lookup value for the corresponding
        /// selections.
        /// </summary>
        /// <param name="controlName">Name of the control</param>
        /// <returns>true if the data is valid else false.</returns>
        private bool ValidateStructure(string controlName)
        {

            // Each flag is recomputed from whether its string is non-empty, overwriting what
            // SetData set.
            if ((_data.instrumentType != null) && _data.instrumentType.Length > 0)
            {
                _data.isValidInstrumentType = true;
            }
            else
            {
                _data.isValidInstrumentType = false;
            }
            if ((_data.instrumentName != null) && _data.instrumentName.Length > 0)
            {
                _data.isValidInstrumentName = true;
            }
            else
            {
                _data.isValidInstrumentName = false;
            }
            if ((_data.symbol != null) && _data.symbol.Length > 0)
            {
                _data.isValidSymbol = true;
            }
            else
            {
                _data.isValidSymbol = false;
            }
            if ((_data.expiryDate != null) && _data.expiryDate.Length > 0)
            {
                _data.isValidExpiryDate = true;
            }
            else
            {
                _data.isValidExpiryDate = false;
            }
            if ((_data.strikePrice != null) && _data.strikePrice.Length > 0)
            {
                _data.isValidStrikePrice = true;
            }
            else
            {
                _data.isValidStrikePrice = false;
            }
            if ((_data.optionType != null) && _data.optionType.Length > 0)
            {
                _data.isValidOptionType = true;
            }
            else
            {
                _data.isValidOptionType = false;
            }
            // The required fields depend on the control that triggered the check. Any other name,
            // such as "Symbol" or "cboExchange", leaves this false; for example a strike picked
            // with no expiry also gives false.
            _data.isValidData = false;
            switch (controlName)
            {
                case ("txtInstrumentName"):
                    if (_data.isValidInstrumentName)
                    {
                        _data.isValidData = true;
                    }
                    break;
                case ("txtSymbol"):
                    if (_data.isValidSymbol)
                    {
                        _data.isValidData = true;
                    }
                    break;
                case ("cboExpDate"):
                    if (_data.isValidSymbol && _data.isValidExpiryDate)
                    {
                        _data.isValidData = true;
                    }
                    break;
                case ("cboStrikePrice"):
                    if (_data.isValidSymbol && _data.isValidExpiryDate
                                    && _data.isValidStrikePrice)
                    {
                        _data.isValidData = true;
                    }
                    break;
                case ("cboOptionType"):
                    if (_data.isValidSymbol && _data.isValidExpiryDate
                                && _data.isValidOptionType)
                    {
                        _data.isValidData = true;
                    }
                    break;
            }
            return _data.isValidData;
        }

        /// <summary>
        /// Fetches the data from the database according to the specified constraints.
        /// </summary>
        /// <param name="controlName">Name of the control</param>
        /// <returns>Returs the LookUpObject if the the Lookup value is available else null.</returns>
        private ExternalFields FetchValues(string exchange, string controlName)
        {
            // A blank exchange gives null without querying.
            if (exchange == null || exchange.Trim().Length == 0)
                return null;
            // Outside a workspace load, exchanges other than "NCDEX" and "MCX" always end with
            // instrument type "O" or "F": anything other than "O", empty included, becomes "F".
            if (!_isLoadingFromWorkspace)
            {
                if (!exchange.Equals("NCDEX") && !exchange.Equals("MCX"))
                {
                    if (_data.instrumentType == null || _data.instrumentType.Trim().Length == 0)
                    {
                        _data.instrumentType = "F";
                        _data.isValidInstrumentType = true;
                    }
                    else
                        if (!_data.instrumentType.Equals("O"))
                        {
                            _data.instrumentType = "F";
                            _data.isValidInstrumentType = true;
                        }
                }
            }
            // Resetting this lets the next user edit clear dependent fields again.
            _cleared = false;
            string instrumentType = String.Empty;
            // For "MCX", unless the instrument box reads "OPTFUT" or "OPTCOM", "FUTCOM" is passed
            // as an extra filter; otherwise that argument is null.
            if (exchange.Equals("MCX") && !txtInstrumentName.Text.Equals("OPTFUT") && !txtInstrumentName.Text.Equals("OPTCOM"))
            {
                instrumentType = "FUTCOM";
            }
            else
            {
                instrumentType = null;
            }
            // When both text boxes are empty there is nothing to look up and null is returned.
            if (!(txtInstrumentName.Text.Equals(String.Empty) && txtSymbol.Text.Equals(String.Empty)))
            {
                // For exchanges other than "NCDEX" and "MCX" this needs a non-blank instrument
                // type, which the step above supplies except during a workspace load.
                if (exchange.Equals("NCDEX")
                            || exchange.Equals("MCX")
                            || (_data.instrumentType != null && _data.instrumentType.Trim().Length > 0))
                {
                    // When the stored instrument name does not start with "F", "O" or "S" and a
                    // symbol is present, the box text is used instead; for example on "MCX", where
                    // SetData copied a symbol "ABC" into the instrument name, the real instrument
                    // name replaces it.
                    if (_data.isValidInstrumentName && !_data.instrumentName.StartsWith("F") && !_data.instrumentName.StartsWith("O")
                        && !_data.instrumentName.StartsWith("S") && _data.isValidSymbol)
                        _data.instrumentName = txtInstrumentName.Text;
                    ExternalFields lookUpObject = null;
                    // Selecting an expiry queries without strike and option type; every other
                    // caller queries with all stored fields.
                    if (controlName.Equals("cboExpDate"))
                    {
                        lookUpObject = LookUpService.GetLookUpValue(exchange, _data.instrumentType, null, _data.symbol, instrumentType, null, _data.instrumentName, _data.expiryDate, null, null, false);
                    }
                    else
                    {
                        lookUpObject = LookUpService.GetLookUpValue(exchange, _data.instrumentType, null, _data.symbol, instrumentType, null, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, false);
                    }
                    // Stored even when null, in which case ValidateLookUpObject returns false on
                    // the next check.
                    _lookUpObject = lookUpObject;
                    _isDataChanged = false;
                    return lookUpObject;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Databind the data to the controls
        /// </summary>
        /// <param name="lookUpObject">the contract data</param>
        private void BindData(ExternalFields lookUpObject, string controlName)
        {
            // A null lookup leaves every control unchanged.
            if (lookUpObject == null)
                return;
            string symbol = lookUpObject.GetFieldValue("ShortName").ToString();
            string date = lookUpObject.GetFieldValue("ExpiryDate").ToString();
            string instrumentGroup = lookUpObject.GetFieldValue("InstrumentGroup").ToString();
            string strike = lookUpObject.GetFieldValue("StrikePrice").ToString();
            string instrumentName = lookUpObject.GetFieldValue("InstrumentName").ToString();
            string optionType = lookUpObject.GetFieldValue("OptionType").ToString();
            string exchange = lookUpObject.GetFieldValue("EXCHANGE").ToString();
            // Set before any control is changed below so the focused-control handlers
            // (txtSymbol_TextChanged, cboExpDate_SelectedIndexChanged) ignore the programmatic
            // updates; it is reset when this method ends, also when an exception is thrown.
            _isBinding = true;
            try
            {
            int index;
            List<string> data;
            int limit = 0;
            // Every branch fetches all expiries for the symbol with no cap; "NCDEX" and "MCX"
            // filter by instrument name, other exchanges by instrument group.
            if (exchange.Equals("NCDEX") || exchange.Equals("MCX"))
            {
                data = FetchMultipleValues(exchange, "ExpiryDate", instrumentName, symbol, null);
                limit = -1;
            }
            else if (exchange.Equals("NSEL"))
            {
                data = FetchMultipleValues(exchange, "ExpiryDate", instrumentGroup, symbol, null);
                limit = -1;
            }
            else
            {
                data = FetchMultipleValues(exchange, "ExpiryDate", instrumentGroup, symbol, null);
                limit = -1;
            }
           
            // Unless the expiry or strike combo triggered the bind, expiry entries whose text is
            // not in the fetched list are removed before new ones are added.
            if (!controlName.Equals("cboExpDate") && !controlName.Equals("cboStrikePrice")
                && data != null)
            {
                if (cboExpDate.Items.Count > 0)
                {
                    for (index = cboExpDate.Items.Count - 1; index >= 0; index--)
                    {
                        if (!data.Contains(cboExpDate.Items[index].ToString()))
                            cboExpDate.Items.RemoveAt(index);
                    }
                }
            }
            if (data != null)
            {
                // The display-to-raw map is rebuilt from the fetched list on every bind that
                // returns data.
                _dateCollection.Clear();
                foreach (string item in data)
                {
                    // Each raw date is shown as upper-case ddMMMyyyy text, and the raw value is
                    // kept as the map entry for that text.
                    string formattedDate = DateFormatUtility.ConvertRequiredDateFmt(item, "ddMMMyyyy", false).ToUpper();
                    if (!cboExpDate.Items.Contains(formattedDate))
                    {
                        // A limit of -1 means no cap; each branch above sets -1, so every new date
                        // is added.
                        if (limit == -1 || cboExpDate.Items.Count < limit)
                        {
                            cboExpDate.Items.Add(formattedDate);
                        }
                    }

                    // When two raw values give the same display text, the first one is kept.
                    if (!_dateCollection.ContainsKey(formattedDate))
                        _dateCollection.Add(formattedDate, item);
                }
            }
            // Strike and option type lists are built only for options: instrument group "O", or
            // instrument name "OPTFUT" or "OPTCOM".
            if ((instrumentGroup.Equals("O") || instrumentName.Equals("OPTFUT")
                || instrumentName.Equals("OPTCOM")))
            {
                // When the option type combo triggered the bind, both strike and option lists are
                // left as they are.
                if (!controlName.Equals("cboOptionType"))
                {
                    // Strikes are fetched for this symbol and this contract's expiry.
                    data = FetchMultipleValues(exchange, "StrikePrice", instrumentGroup, symbol, date);
                    // Strikes no longer in the fetched list are removed, unless the strike combo
                    // triggered the bind.
                    if (!controlName.Equals("cboStrikePrice") && !controlName.Equals("cboOptionType")
                   && data != null && cboStrikePrice.Items.Count > 0)
                    {
                        for (index = cboStrikePrice.Items.Count - 1; index >= 0; index--)
                        {
                            if (!data.Contains(cboStrikePrice.Items[index].ToString()))
                                cboStrikePrice.Items.RemoveAt(index);
                        }
                    }
                    if (data != null)
                    {
                        double valueToCheck;
                        foreach (string item in data)
                        {
                            // Only numeric strikes are added, formatted as "0.00", e.g. "1500" is
                            // shown as "1500.00"; non-numeric entries are skipped.
                            if (!controlName.Equals("cboStrikePrice") && !controlName.Equals("cboOptionType") && !cboStrikePrice.Items.Contains(item) && IsNumber(item, out valueToCheck))
                            {
                                cboStrikePrice.Items.Add(valueToCheck.ToString("0.00"));
                            }
                        }
                    }
                    double result;
                    // The contract's strike is formatted the same way so IndexOf can find it; when
                    // it is not in the list IndexOf returns -1, which leaves no strike selected.
                    if (IsNumber(strike, out result))
                        strike = result.ToString("0.00");
                    cboStrikePrice.SelectedIndex = cboStrikePrice.Items.IndexOf(strike);
                    // The option type list is emptied before it is refilled for the chosen strike.
                    if (cboOptionType.Items.Count > 0)
                    {
                        cboOptionType.Items.Clear();
                        cboOptionType.Text = string.Empty;
                    }
                    // Single quotes are doubled so the values fit inside quoted SQL text, e.g.
                    // "O'X" becomes "O''X"; a non-numeric strike is written as NULL in the
                    // condition.
                    string sqlSymbol = symbol.Replace("'", "''");
                    string sqlInstrumentName = instrumentName.Replace("'", "''");
                    string sqlStrike = IsNumber(strike, out result) ? strike : "NULL";
                    // The using block disposes the data access object once the option types are
                    // read.
                    using (EltaDor.DAL.SecurityMasterDAL dbManager = new EltaDor.DAL.SecurityMasterDAL())
                    {
                        // For "CDNSE" the distinct option types for this symbol, expiry, strike
                        // and instrument name are read from CDNSEScripMaster in ascending order;
                        // the expiry is parsed with Convert.ToDateTime and reformatted as
                        // MM/dd/yyyy for the query.
                        if (exchange.Equals("CDNSE"))
                        {
                            List<string> optionTypeData = dbManager.GetDataSource("DISTINCT OptionType", "CDNSEScripMaster", "WHERE Shortname ='" + sqlSymbol + "' AND ExpiryDate='" + EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(date).ToString("MM/dd/yyyy")) + "' AND StrikePrice=" + (sqlStrike) + " AND InstrumentName = '" + sqlInstrumentName + "' ORDER BY OptionType ASC");
                            if (optionTypeData != null)
                            {
                                foreach (string item in optionTypeData)
                                {
                                    if (!cboOptionType.Items.Contains(item))
                                        cboOptionType.Items.Add(item);
                                }
                            }
                        }
                        // This test starts a new if-chain, so for "CDNSE" the final else below
                        // also runs and FillOptionTypes is called after the query above.
                        if (exchange.Equals("CDBSE"))
                        {
                            List<string> optionTypeData = dbManager.GetDataSource("DISTINCT OptionType", "CDBSEScripMaster", "WHERE Shortname ='" + sqlSymbol + "' AND ExpiryDate='" + EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(date).ToString("MM/dd/yyyy")) + "' AND StrikePrice=" + (sqlStrike) + " AND InstrumentName = '" + sqlInstrumentName + "' ORDER BY OptionType ASC");
                            if (optionTypeData != null)
                            {
                                foreach (string item in optionTypeData)
                                {
                                    if (!cboOptionType.Items.Contains(item))
                                        cboOptionType.Items.Add(item);
                                }
                            }
                        }
                        else if (exchange.Equals("NSE"))
                        {
                            // For "NSE" the same query runs against FONSEScripMaster.
                            List<string> data1 = dbManager.GetDataSource("DISTINCT OptionType", "FONSEScripMaster", "WHERE Shortname ='" + sqlSymbol + "' AND ExpiryDate='" + EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(date).ToString("MM/dd/yyyy")) + "' AND StrikePrice=" + (sqlStrike) + " AND InstrumentName = '" + sqlInstrumentName + "' ORDER BY OptionType ASC");
                            if (data1 != null)
                            {
                                foreach (string item in data1)
                                {
                                    if (!cboOptionType.Items.Contains(item))
                                        cboOptionType.Items.Add(item);
                                }
                            }
                        }
                        else if (exchange.Equals("BSE"))
                        {
                            // For "BSE" the same query runs against FOBSEScripMaster.
                            List<string> data2 = dbManager.GetDataSource("DISTINCT OptionType", "FOBSEScripMaster", "WHERE Shortname ='" + sqlSymbol + "' AND ExpiryDate='" + EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(date).ToString("MM/dd/yyyy")) + "' AND StrikePrice=" + (sqlStrike) + " AND InstrumentName = '" + sqlInstrumentName + "' ORDER BY OptionType ASC");
                            if (data2 != null)
                            {
                                foreach (string item in data2)
                                {
                                    if (!cboOptionType.Items.Contains(item))
                                        cboOptionType.Items.Add(item);
                                }
                            }
                        }
                        else
                        {
                            // Exchanges without a query get fixed "CE" and "PE" entries, but only
                            // for "OPTIDX" and "OPTSTK".
                            FillOptionTypes(instrumentName);
                        }
                    }
                    // Selects the contract's own option type from the list just filled.
                    cboOptionType.SelectedItem = optionType;
                }
            }
            // Token and company name are passed to the view together with the code from the
            // DFCSCRIPCODE field below.
            string token = lookUpObject.GetFieldValue("Token").ToString();
            string companyName = lookUpObject.GetFieldValue("CompanyName").ToString();
            if (exchange.Equals("MCX"))
            {
                txtInstrumentName.Text = instrumentName;
            }
            else
                txtInstrumentName.Text = instrumentName;
            // This text change is ignored by the symbol handler because _isBinding is true.
            txtSymbol.Text = symbol;
            // Selects the contract's expiry by its display text, or the first expiry when it is
            // not listed.
            index = cboExpDate.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(date, "ddMMMyyyy", false).ToUpper());
            if (cboExpDate.Items.Count > 0)
            {
                if (index > -1)
                {
                    cboExpDate.SelectedIndex = index;
                }
                else
                {
                    cboExpDate.SelectedIndex = 0;
                }
            }
            double valueToSet;
            // For group "O", unless the strike combo triggered the bind, the strike is reselected
            // from _lookUpObject, the last fetched contract, rather than from the lookUpObject
            // argument.
            if (instrumentGroup.Equals("O") && _lookUpObject != null && controlName != null && !controlName.Equals("cboStrikePrice") &&
                 cboStrikePrice.Items.Count > 0 && IsNumber(_lookUpObject.GetFieldValue("StrikePrice").ToString(), out valueToSet))
            {
                cboStrikePrice.SelectedIndex = cboStrikePrice.Items.IndexOf(valueToSet.ToString("0.00"));
                if (cboStrikePrice.SelectedIndex > 0)
                {
                    cboStrikePrice.Text = valueToSet.ToString("0.00");
                }
            }
            string token1 = lookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
            // The expiry combo is disabled for "NSEL" contracts whose instrument name is not
            // "FUTCOM", and enabled for all others.
            if (exchange.Equals("NSEL") && !instrumentName.Equals("FUTCOM"))
                cboExpDate.Enabled = false;
            else
                cboExpDate.Enabled = true;
            // Registering the contract with the view makes the five mapped quote boxes start
            // updating.
            if (_snapQuoteView != null)
                _snapQuoteView.AddScrip(exchange, token1, token, symbol, companyName);
            // The market type comes from the lookup, not from the view.
            txtMarketType.Text = lookUpObject.GetFieldValue("MARKETTYPE").ToString();
            }
            finally
            {
                // Always reached, so the change handlers resume reacting to the user after the
                // bind, even after an exception.
                _isBinding = false;
            }
        }

        /// <summary>
        /// Fetches all the data from the Lookup table
        /// </summary>
        /// <param name="exchange">Name of the exchange</param>
        /// <param name="instrumentType">Instrument type</param>
        /// <param name="symbol"></param>
        /// <param name="expiryDate"></param>
        /// <returns>Collection of the data.</returns>
        private List<string> FetchMultipleValues(string exchange, string fieldName, string instrumentType, string symbol, string expiryDate)
        {
            // Returns null unless exchange, symbol and field name are all non-blank.
            List<string> data = null;
            if (!String.IsNullOrEmpty(exchange) && symbol != null && symbol.Trim().Length > 0 && fieldName != null && fieldName.Trim().Length > 0)
            {
                // Expiry lists for exchanges other than "MCX" use the overload that takes -1 as a
                // last argument; all other fetches use the shorter overload.
                if (fieldName.Equals("ExpiryDate") && !exchange.Equals("MCX"))
                {
                    data = LookUpService.GetDistictValues(exchange, instrumentType, fieldName, symbol, expiryDate, -1);
                }
                else
                {
                    data = LookUpService.GetDistictValues(exchange, instrumentType, fieldName, symbol, expiryDate);
                }
            }
            return data;
        }

        /// <summary>
        /// FIlls the default values for the Option Types according to the specified Instrument Name.
        /// </summary>
        /// <param name="instrumentName">Name of the instrument as specified in the library.</param>
        private void FillOptionTypes(string instrumentName)
        {

            // Only "OPTIDX" and "OPTSTK" get the fixed "CE" and "PE" list; for any other name the
            // combo is left unchanged.
            if (instrumentName != null)
            {
                if (instrumentName.Equals("OPTIDX")
                  || instrumentName.Equals("OPTSTK"))
                {
                    cboOptionType.Items.Clear();
                    cboOptionType.Items.Add("CE");
                    cboOptionType.Items.Add("PE");
                }
            }
        }
        /// <summary>
        /// Switches the strike and option combos on or off according to the instrument key. "O" and
        /// "OPTFUT" enable both with white backgrounds; "F" and "FUTCOM" disable them; "COMDTY" and
        /// "E" disable the instrument box instead; any other key changes nothing.
        /// </summary>
        private void DisplayControls(string instrumentType)
        {
            if (instrumentType.Equals("O"))
            {
                // Enabling both combos and blanking their text makes the user choose a strike and
                // an option type afresh.
                cboStrikePrice.Enabled = true;
                cboOptionType.Enabled = true;
                cboOptionType.BackColor = Color.White;
                cboStrikePrice.BackColor = Color.White;
                cboStrikePrice.Text = string.Empty;
                cboOptionType.Text = string.Empty;
                txtInstrumentName.Enabled = true;
                return;
            }
            else if (instrumentType.Equals("OPTFUT"))
            {
                cboStrikePrice.Enabled = true;
                cboOptionType.Enabled = true;
                cboOptionType.BackColor = Color.White;
                cboStrikePrice.BackColor = Color.White;
                cboStrikePrice.Text = string.Empty;
                cboOptionType.Text = string.Empty;
                txtInstrumentName.Enabled = true;
                return;
            }
            else if (instrumentType.Equals("F") && !cboExchange.Text.Equals("MCX"))
            {
                // "F" outside "MCX" disables both combos and gives them the read-only back color
                // of the quote boxes, so they look like display fields.
                cboStrikePrice.Enabled = false;
                cboOptionType.Enabled = false;
                cboOptionType.BackColor = txtBuyerPrice.BackColor;
                cboStrikePrice.BackColor = txtBuyerPrice.BackColor;
                cboStrikePrice.Text = string.Empty;
                cboOptionType.Text = string.Empty;
               
                txtInstrumentName.Enabled = true;
                return;
            }
            else if (instrumentType.Equals("FUTCOM"))
            {
                // "FUTCOM" also empties the instrument box text but leaves whether it is enabled
                // as it was.
                cboStrikePrice.Enabled = false;
                cboOptionType.Enabled = false;
                cboOptionType.BackColor = txtBuyerPrice.BackColor;
                cboStrikePrice.BackColor = txtBuyerPrice.BackColor;
                cboStrikePrice.Text = string.Empty;
                cboOptionType.Text = string.Empty;
                txtInstrumentName.Text = string.Empty;
                return;
            }
            else if (instrumentType.Equals("COMDTY") || instrumentType.Equals("E"))
            {
                // "COMDTY" and "E" disable and empty the instrument box and leave the combos
                // unchanged.
                txtInstrumentName.Enabled = false;
                txtInstrumentName.Text = string.Empty;
                return;
            }
            else if (instrumentType.Equals("F") && cboExchange.Text.Equals("MCX"))
            {
                // "F" on "MCX" behaves like "FUTCOM": both combos disabled and the instrument text
                // emptied.
                cboStrikePrice.Enabled = false;
                cboOptionType.Enabled = false;
                cboOptionType.BackColor = txtBuyerPrice.BackColor;
                cboStrikePrice.BackColor = txtBuyerPrice.BackColor;
                cboStrikePrice.Text = string.Empty; 
                cboOptionType.Text = string.Empty;

                txtInstrumentName.Text = string.Empty;
                return;
            }
        }
        /// <summary>
        /// Rebinds the structure with the specified lookupobject to prevent false positive lookup when reuqired.
        /// </summary>
        /// <param name="lookUpObject"></param>
        private void RebindDataStructure(ExternalFields lookUpObject)
        {
            // Replaces _data wholly with the lookup's fields and sets every flag to true, so
            // ValidateStructure passes afterwards for any known control name whose fields are
            // non-empty.
            _data = new SnapQuoteData();
            _data.exchange = lookUpObject.GetFieldValue("EXCHANGE").ToString();
            _data.isValidExchange = true;
            _data.expiryDate = lookUpObject.GetFieldValue("EXPIRYDATE").ToString();
            _data.isValidExpiryDate = true;
            _data.instrumentName = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
            _data.isValidInstrumentName = true;
            _data.instrumentType = lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString();
            _data.isValidInstrumentType = true;
            _data.optionType = lookUpObject.GetFieldValue("OPTIONTYPE").ToString();
            _data.isValidOptionType = true;
            _data.strikePrice = lookUpObject.GetFieldValue("STRIKEPRICE").ToString();
            _data.isValidStrikePrice = true;
            _data.symbol = lookUpObject.GetFieldValue("SHORTNAME").ToString();
            _data.isValidSymbol = true;
            _data.isValidData = true;
            _data.MarketType = lookUpObject.GetFieldValue("MARKETTYPE").ToString();
        }

        /// <summary>
        /// Get instance of form
        /// </summary>
        public void getFormInstance()
        {

        }

        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                result = Convert.ToDouble(valueToCheck);
                return true;

            }
            catch
            {
                result = 0;
                return false;
            }
        }

        #endregion
        /// <summary>
        /// Called when another window pushes a contract to this toolbar; both the source name and
        /// Umc must be non-blank or nothing happens.
        /// </summary>
        void ISecurityToolbar.AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            if (sourceName != null && sourceName.Trim().Length > 0 && Umc != null && Umc.Trim().Length > 0)
            {
                ExternalFields lookUpObject = LookUpService.GetLookUpValue(sourceName, Umc, null, null, true);
                if (lookUpObject != null)
                {
                    // The lookup is remembered before the derivative check, so it stays in
                    // _lookUpObject even when it is not bound below.
                    _lookUpObject = lookUpObject;
                    string instrumentGroup = lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString();
                    string instrumentName = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                    string symbol;
                    if (sourceName.Equals("NCDEX"))
                        symbol = instrumentName;
                    else
                        symbol = instrumentGroup;
                    // Same derivative test as GetSelectedPacketData: "NCDEX" with instrument name
                    // "FUTCOM", or instrument group "F" or "O".
                    if (
                            (sourceName.Equals("NCDEX") && instrumentName != null && instrumentName.Trim().Length > 0 && instrumentName.Equals("FUTCOM")) ||
                            (instrumentGroup != null && (instrumentGroup.Equals("F") || instrumentGroup.Equals("O")))
                        )
                    {
                        // The exchange combo is set to the source name as received.
                        cboExchange.Text = sourceName;
                        txtInstrumentName.Text = instrumentName;
                        txtSymbol.Text = shortName;
                        // The full clear empties the two text boxes just written above; BindData
                        // then writes them again from the lookup.
                        ClearFields(string.Empty, false);
                        // Same order as the selected-packet path: fill _data, set which combos are
                        // enabled, then bind.
                        RebindDataStructure(lookUpObject);
                        DisplayControls(symbol);
                        BindData(lookUpObject, string.Empty);
                        return;
                    }
                    // A non-derivative contract only adjusts the controls and then resets
                    // everything, _data included.
                    DisplayControls(symbol);
                    ClearFields(string.Empty, true);
                }
            }
        }

        Hashtable IWorkspace.SaveWorkspaceDetails()
        {
            // Keys written here are the ones LoadWorkspaceDetails reads back.
            Hashtable workspaceTable = new Hashtable();
            // A lookup is run at save time and stored under "lookUpObject"; as a side effect it
            // also replaces _lookUpObject and resets _cleared.
            ExternalFields lookup = FetchValues(cboExchange.Text, "Symbol");
            workspaceTable.Add("Top", Top);
            workspaceTable.Add("Left", Left);
            workspaceTable.Add("ClientSize", ClientSize);
            workspaceTable.Add("SourceName", cboExchange.Text);
            workspaceTable.Add("InstrumentName", txtInstrumentName.Text);
            // The instrument type saved is the first letter of the instrument name, or "F" when
            // the name is empty.
            if (!txtInstrumentName.Text.Equals(string.Empty))
                workspaceTable.Add("InstrumentType", txtInstrumentName.Text.Substring(0, 1));
            else
                workspaceTable.Add("InstrumentType", "F");
            workspaceTable.Add("Symbol", txtSymbol.Text);
            
            workspaceTable.Add("MarketType", txtMarketType.Text);
            workspaceTable.Add("BuyerQty", txtBuyerQty.Text);
            workspaceTable.Add("BuyerPrice", txtBuyerPrice.Text);
            workspaceTable.Add("SellPrice", txtSellPrice.Text);
            workspaceTable.Add("SellQty", txtSellQty.Text);
            workspaceTable.Add("txtLastTradePrice", txtLastTradePrice.Text);
            // The border style is saved as the FormBorderStyle value and cast back on load.
            workspaceTable.Add("TitleBar", this.FormBorderStyle);
            // The expiry is saved as the raw value held in _data, not the combo's display text.
            workspaceTable.Add("ExpiryDate", _data.expiryDate);
            workspaceTable.Add("lookUpObject", lookup);
            return workspaceTable;
        }
        void IWorkspace.LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Show raises Load on first display, so the selected packet may be bound first and is
            // then overwritten by the saved values below.
            MdiParent = mainFormInstance;
            Show();
            ExternalFields lookUpObject = null;
            // Set for the whole load so FetchValues keeps the saved instrument type; cleared at
            // the end.
            _isLoadingFromWorkspace = true;
            if (wspTable.ContainsKey("Top"))
            {
                Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Top"))
            {
                Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("ClientSize"))
            {
                // The table holds a boxed Size, which is cast back here.
                ClientSize = (Size)wspTable["ClientSize"];
            }
            if (wspTable.ContainsKey("SourceName"))
            {
                _data.exchange = wspTable["SourceName"].ToString();
                // Setting the combo by code while it is unfocused does not trigger the clearing in
                // its handler.
                cboExchange.Text = _data.exchange;
            }
            // Instrument name, type and symbol go only into _data; the text boxes are filled later
            // by BindData.
            if (wspTable.ContainsKey("InstrumentName"))
            {
                _data.instrumentName = wspTable["InstrumentName"].ToString();
            }
            if (wspTable.ContainsKey("InstrumentType"))
            {
                _data.instrumentType = wspTable["InstrumentType"].ToString();
            }
            if (wspTable.ContainsKey("Symbol"))
            {
                _data.symbol = wspTable["Symbol"].ToString();

            }


            
            if (wspTable.ContainsKey("MarketType"))
            {
                txtMarketType.Text = wspTable["MarketType"].ToString();
                
            }
           
            
            if (wspTable.ContainsKey("TitleBar"))
            {
                // The saved border style is cast back to the enum.
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
           
            // A null saved expiry leaves _data.expiryDate as it was.
            if (wspTable.ContainsKey("ExpiryDate") && wspTable["ExpiryDate"]!=null)
            {
                _data.expiryDate = wspTable["ExpiryDate"].ToString();
            }
            if(wspTable.ContainsKey("lookUpObject"))
                lookUpObject = (ExternalFields)wspTable["lookUpObject"];
            // Index 2 is "Title Bar", so its check mark is synced with the restored border, as the
            // Opening handler does.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((System.Windows.Forms.ToolStripMenuItem)this._mnuContextMenu.Items[2]).Checked = false;
            }
            else
            {
                ((System.Windows.Forms.ToolStripMenuItem)this._mnuContextMenu.Items[2]).Checked = true;
            }
            // Binds only when the saved lookup has both an instrument name and a short name;
            // otherwise the form keeps just the restored layout and market type.
            if (lookUpObject != null && !string.IsNullOrEmpty(lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString()) && !string.IsNullOrEmpty(lookUpObject.GetFieldValue("SHORTNAME").ToString())
)
            {
                string symbol;
                // Same key choice as the other bind paths: instrument name for "NCDEX", instrument
                // group otherwise.
                if (lookUpObject.GetFieldValue("EXCHANGE").ToString().Equals("NCDEX"))
                    symbol = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                else
                    symbol = lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString();
                DisplayControls(symbol);
                BindData(lookUpObject, String.Empty);
            }
            // Reset so later user fetches default the instrument type again.
            _isLoadingFromWorkspace = false;
        }


        /// <summary>
        /// Reapplies the stored customization under the same key used on Load.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize("DerivativesSnapQuote", false);
        }

        private void cboStrikePrice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every strike text change is stored trimmed and upper-cased, typed or set by
                // code, since this handler checks neither focus nor _isBinding; lookups for a
                // chosen strike happen in cboExpDate_SelectedIndexChanged.
                SetData(((Control)sender).Name, ((Control)sender).Text.Trim().ToUpper());
            }
            catch
            {
            }
        }

    }
}
