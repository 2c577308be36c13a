/*
 * A single-row window that finds one security through LookUpService and hands it to a
 * MarketPictureView, which is bound to the read-only quote boxes. A security arrives in one of
 * four ways: the application controller's selected packet (on Load, or through getFormInstance),
 * ISecurityToolbar.AddScrip, the user leaving one of the code, symbol, series or instrument boxes,
 * or a workspace restore. Whenever code writes the input boxes it raises _isFetching, so that the
 * shared TextChanged handler does not treat the write as a user edit and clear what was just
 * written. Choosing NCDEX makes the instrument-name box editable and greys out the series box, and
 * any other exchange does the reverse. The constructor's order matters: the controls must exist
 * before the exchange list is filled, and the view must exist before the context menu is mapped to
 * it.
 */
namespace EltaDor.UI.Forms.Market
{
    #region USING DIRECTIVES

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using Logging = EltaDor.Utility.Logging;
    using EltaDor.UI.Controllers;

    #endregion USING DIRECTIVES

    /// <summary>
    /// Form to Get SnapQuote
    /// </summary>
    public class SnapQuoteEquity : BaseForm, ISecurityToolbar, IWorkspace, ICustomize
    {

        #region PRIVATE MEMBERS

        /// <summary>
        /// To Handle Security Object
        /// </summary>
        private MarketPictureView _snapQuoteView = null;

        /// <summary>
        /// To Identify isfrom Workspace
        /// </summary>
        private bool _isLoadingFromWorkSpace;

        /// <summary>
        /// Context menu Strip
        /// </summary>
        private ContextMenuStrip _mnuContextMenu = null;

        /// <summary>
        /// to handle packet added agian
        /// </summary>
        private bool _isPacketAddedAgain = false;

        /// <summary>
        /// To Identify Packet Populate
        /// </summary>
        private bool _isFetching = false;

        /// <summary>
        /// To Identify Form Loaded
        /// </summary>
        private static bool _isAlreadyLoaded = false;
        #endregion
        #region UI CONTROLS
        /// <summary>
        /// Owns the two tooltips created in InitializeComponent, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //The drop-down list box for exchange
        private System.Windows.Forms.ComboBox cboExchange;
        //To display Buy Price
        private System.Windows.Forms.TextBox txtBuyerPrice;
        //To display Market Type
        private System.Windows.Forms.TextBox txtMarketType;
        //To display Buy Qty
        private System.Windows.Forms.TextBox txtBuyerQty;
        //To display Sell Price
        private System.Windows.Forms.TextBox txtSellPrice;
        //To display Sell Qty
        private System.Windows.Forms.TextBox txtSellQty;
        //To get Security Series
        private System.Windows.Forms.TextBox txtSecuritySeries;
        //To display Tool tip for controls
        private System.Windows.Forms.ToolTip SnapQuoteToolTip;
        //To get Scrip Code
        private System.Windows.Forms.TextBox txtScripCode;
        //To get Symbol
        private System.Windows.Forms.TextBox txtSymbol;
        //To display LTP
        private System.Windows.Forms.TextBox txtLastTradePrice;
        //To display the tool tip for context menu
        private System.Windows.Forms.ToolTip ToolTipContextMenu;
        /// <summary>
        /// Editable only for NCDEX. For other exchanges it is disabled and takes the sell-price
        /// box's back colour, and the series box is editable in its place.
        /// </summary>
        private System.Windows.Forms.TextBox txtInstrumentName;

        /// <summary>
        /// To handle Language Specific String
        /// </summary>
        private string _strMessageString = "Forms.Forms.Market.SnapQuoteEquity.";

        #endregion

        #region " Constructor "

        /// <summary>
        /// Constructor of SnapQuote.
        /// </summary>
        public SnapQuoteEquity()
        {
            // Controls are created first because PopulateExchange writes cboExchange and
            // txtScripCode. The view is not created yet at that point, which is why ClearData
            // checks _snapQuoteView for null before closing it.
            InitializeComponent();
            this.PopulateExchange();
            // The view must exist before AddContextMenu, which passes it to
            // ContextMenuMapper.GetMenus.
            this.InitialiseView();
            this.AddContextMenu();

        }
        /// <summary>
        /// Form Load Event - Apply the Grid Theme Form Form Load
        /// </summary>
        /// <param name="sender">Object that has fired the event</param>
        /// <param name="e">Event data</param>
        private void SnapQuoteEquity_Load(object sender, EventArgs e)
        {
            // When an exchange prefix was filled into the scrip code, focus goes there with the
            // caret after the prefix, so typing appends to it. For example, a prefix of length 3
            // puts the caret at position 3.
            if (!String.IsNullOrEmpty(this.txtScripCode.Text))
            {
                this.ActiveControl = this.txtScripCode;
                this.txtScripCode.Focus();
                this.txtScripCode.Select(this.txtScripCode.Text.Length, 0);
            }
            else
            {
                this.ActiveControl = this.txtSymbol;
                this.txtSymbol.Focus();
            }
            // LoadWorkspaceDetails sets this flag before calling Show(), so the Load raised by
            // that Show keeps the restored security instead of pulling in the selected packet.
            if (!_isLoadingFromWorkSpace)
            {
                this._isPacketAddedAgain = false;
                GetSelectedPacketData();
            }
            // Keeps the Title Bar tick in step with the current border each time the menu opens.
            this._mnuContextMenu.Opening += new CancelEventHandler(this._mnuContextMenu_Opening);
            // Customisation is keyed by the view's Name, which InitialiseView sets to "SnapQuote".
            this.formCustomize(this._snapQuoteView.Name, false);
            ApplyTheam(this.Name, Application.OpenForms);
        }
        /// <summary>
        /// To handle Form Closed Event
        /// </summary>
        /// <param name="sender">Object that has fired the event</param>
        /// <param name="e">Event data</param>
        private void SnapQuoteEquity_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Errors from closing the view are logged under message key suffix "2" rather than
            // interrupting the close.
            try
            {
            if (_snapQuoteView != null)
            {
                // The field is nulled after CloseView, so later calls such as ClearData or
                // SetScripViewDetails see no view and skip it.
                this._snapQuoteView.CloseView();
                this._snapQuoteView = null;
            }
        }
            catch (Exception exception)
            {
                Logging.ErrorLogger.HandleError("SnapQuoteEquity_FormClosed", exception, _strMessageString + "2");

        }
        }
        /// <summary>
        /// To Restrict Security Series Input
        /// </summary>
        /// <param name="sender">Object that has fired the event</param>
        /// <param name="e">Event data</param>
        private void txtSecuritySeries_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            
               try
            {
                // Only letters, digits and Backspace get through. With MaxLength 2 and upper
                // casing, typing '-' is suppressed, while 'e' is accepted and shown as 'E'.
                if (!(char.IsLetter(e.KeyChar)) && (e.KeyChar != (char)Keys.Back) && (!char.IsDigit(e.KeyChar)))
                {
                    e.Handled = true;
                }
            }
               catch (Exception exception)
               {
                   // Logged under message key suffix "3".
                   Logging.ErrorLogger.HandleError("txtSecuritySeries_KeyPress", exception, _strMessageString + "3");
               }
        }

        /// <summary>
        /// To Handle Scrip Code Text Updation
        /// </summary>
        /// <param name="sender">Object that has fired the event</param>
        /// <param name="e">Event data</param>
        private void txtScripCode_TextChanged(object sender, EventArgs e)
        {
            // One handler serves the exchange combo's SelectedIndexChanged and the TextChanged of
            // the scrip code, symbol, series and instrument boxes. It tells them apart by the
            // sender's Name.
            try
            {
            // Writes made by code run with _isFetching raised, so they must not trigger the
            // clearing below.
            if (this._isFetching)
            {
                return;
            }
            // A new exchange resets every input box and the quote boxes, then switches which of
            // instrument name and series is editable.
            if (((Control)sender).Name.Equals("cboExchange"))
            {
                this.ClearFields();
                if (cboExchange.Text.Equals("NCDEX"))
                {
                    txtInstrumentName.Enabled = true;
                    this.txtInstrumentName.BackColor = System.Drawing.Color.White;
                    this.txtSecuritySeries.BackColor = txtSellPrice.BackColor;
                    txtSecuritySeries.Enabled = false;
                }
                else
                {
                    this.txtInstrumentName.Enabled = false;
                    this.txtInstrumentName.BackColor = txtSellPrice.BackColor;
                    this.txtSecuritySeries.Enabled = true;
                    txtSecuritySeries.BackColor = System.Drawing.Color.White;
                }
            }
            // Once a quote is shown or code, symbol and series are all filled, any edit drops the
            // current security: ClearData empties the quote boxes and closes the view. For
            // example, with code, symbol and series filled, typing in the code box empties series
            // and symbol but keeps the typed code. Emptying series fires this handler again with
            // sender txtSecuritySeries, but by then both checks are false, so nothing more is
            // cleared.
            if (this.HasViewData() || this.HasScripDetails())
            {
                this.ClearData();
                // Series is kept only when series itself was edited; editing the code also clears
                // the symbol.
                if (!((Control)sender).Name.Equals("txtSecuritySeries"))
                {
                    this.txtSecuritySeries.Text = string.Empty;
                    if (((Control)sender).Name.Equals("txtScripCode"))
                    {
                        this.txtSymbol.Text = string.Empty;
                    }
                }
            }
        }
            catch (Exception exception)
            {
                // Logged under message key suffix "6".
                Logging.ErrorLogger.HandleError("txtScripCode_TextChanged", exception, _strMessageString + "6");
            }
        }

        /// <summary>
        /// To Get Security
        /// </summary>
        /// <param name="sender">Object that has fired the event</param>
        /// <param name="e">Event data</param>
        private void txtSymbol_Leave(object sender, System.EventArgs e)
        {
            // Shared Leave handler for the code, symbol, series and instrument boxes. It tries
            // lookups with fewer and fewer criteria until one matches, then applies the match
            // through SetScripViewDetails.
            try
            {
            ExternalFields lookUpObject = null;
            string instrumentName = null;
            string controlName = ((Control)sender).Name;

            // When the instrument box is enabled (NCDEX) but empty and another box is being left,
            // "COMDTY" is used as the instrument name for the lookup.
            if (!controlName.Equals("txtInstrumentName") && this.txtInstrumentName.Enabled && this.txtInstrumentName.Text.Trim().Length == 0)
            {
                instrumentName = "COMDTY";
            }
            else
            {
                instrumentName = this.txtInstrumentName.Text;
            }

            //// Getting Lookup Object in different ways.
            if (controlName.Equals("txtSymbol"))
            {
                // With code, symbol and series all filled, it tries all three first, then symbol
                // with series, then symbol alone. With only a symbol typed, it tries the symbol
                // alone.
                if (this.HasScripDetails())
                {
                    lookUpObject = FetchData(this.cboExchange.Text, instrumentName, this.txtScripCode.Text.Trim(), this.txtSymbol.Text.Trim(), this.txtSecuritySeries.Text.Trim());
                    if (lookUpObject == null)
                    {
                        lookUpObject = FetchData(this.cboExchange.Text, instrumentName, null, this.txtSymbol.Text.Trim(), this.txtSecuritySeries.Text.Trim());
                    }
                    if (lookUpObject == null)
                    {
                        lookUpObject = FetchData(this.cboExchange.Text, instrumentName, null, this.txtSymbol.Text.Trim(), null);
                    }
                }
                else if (!string.IsNullOrEmpty(this.txtSymbol.Text))
                {
                    lookUpObject = FetchData(this.cboExchange.Text, instrumentName, null, this.txtSymbol.Text.Trim(), null);
                }
            }
            else if (controlName.Equals("txtScripCode"))
            {
                // On the code side it tries all three, then code with series, then code alone.
                // With only a code typed, it tries the code alone.
                if (this.HasScripDetails())
                {
                    lookUpObject = FetchData(this.cboExchange.Text, instrumentName, this.txtScripCode.Text.Trim(), this.txtSymbol.Text.Trim(), this.txtSecuritySeries.Text.Trim());
                    if (lookUpObject == null)
                    {
                        lookUpObject = FetchData(this.cboExchange.Text, instrumentName, this.txtScripCode.Text.Trim(), null, this.txtSecuritySeries.Text.Trim());
                    }
                    if (lookUpObject == null)
                    {
                        lookUpObject = FetchData(this.cboExchange.Text, instrumentName, this.txtScripCode.Text.Trim(), null, null);
                    }
                }
                else if (!string.IsNullOrEmpty(this.txtScripCode.Text))
                {
                    lookUpObject = FetchData(this.cboExchange.Text, instrumentName, this.txtScripCode.Text, null, null);
                }
            }
            else if (controlName.Equals("txtSecuritySeries"))
            {
                // Leaving the series box looks anything up only when a symbol is present, and
                // falls back to the symbol alone.
                if (!string.IsNullOrEmpty(this.txtSymbol.Text.Trim()))
                {
                    lookUpObject = FetchData(this.cboExchange.Text, instrumentName, null, this.txtSymbol.Text.Trim(), this.txtSecuritySeries.Text.Trim());
                    if (lookUpObject == null)
                    {
                        lookUpObject = FetchData(this.cboExchange.Text, instrumentName, null, this.txtSymbol.Text.Trim(), this.txtSecuritySeries.Text.Trim());
                    }
                    if (lookUpObject == null)
                    {
                        lookUpObject = FetchData(this.cboExchange.Text, instrumentName, null, this.txtSymbol.Text.Trim(), null);
                    }
                }
            }
            else if ((controlName.Equals("txtInstrumentName")) && (this.txtInstrumentName.Text.Trim().Length > 0))
            {
                //// NCDEX
                lookUpObject = FetchData(this.cboExchange.Text, this.txtInstrumentName.Text.Trim(), null, this.txtSymbol.Text.Trim(), null);
                // For NCDEX it tries instrument with symbol, then the instrument alone.
                if (lookUpObject == null)
                {
                    lookUpObject = FetchData(this.cboExchange.Text, this.txtInstrumentName.Text.Trim(), null, null, null);
                }
            }
            // When nothing matched, only the box just left is emptied, which fires its
            // TextChanged; the other boxes keep their text.
            if (lookUpObject == null)
            {
                ((Control)sender).Text = string.Empty;
                return;
            }

            //// Set Field values
            SetScripViewDetails(lookUpObject);
        }
            catch (Exception exception)
            {
                // Logged under message key suffix "12".
                Logging.ErrorLogger.HandleError("txtSymbol_Leave", exception, _strMessageString + "12");
            }
        }

        /// <summary>
        /// To Handle the menu items will highlight
        /// </summary>
        /// <param name="sender">Object that has fired the event</param>
        /// <param name="e">Event data</param>
        private void _mnuContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Index 2 is the "Title Bar" entry in the order AddContextMenu adds items. It is
            // ticked whenever the form shows a border.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)this._mnuContextMenu.Items[2]).Checked = false;
            }
            else ((ToolStripMenuItem)_mnuContextMenu.Items[2]).Checked = true;
        }

        /// <summary>
        /// handling the context form hide event
        /// </summary>
        /// <param name="sender">Object that has fired the event</param>
        /// <param name="e">Event data</param>
        private void SnapQuoteEquity_MouseUp(object sender, MouseEventArgs e)
        {
            // Hides the tooltip shown by the "What is this?" menu entry.
            if (this.ToolTipContextMenu != null)
                this.ToolTipContextMenu.Hide(this);
        }

        #endregion PRIVATE METHODS

        #region ISecurityToolbar Members

        /// <summary>
        /// To Add A Selected Stock
        /// </summary>
        /// <param name="sourceName">Source Name of Selected scrip</param> 
        /// <param name="scripCode">ScripCode of Selected scrip</param>
        void ISecurityToolbar.AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // A null or blank source name leaves the form unchanged.
            if (sourceName == null || sourceName.Trim().Length == 0)
            {
                return;
            }
            // Same NCDEX toggle as an exchange change in txtScripCode_TextChanged.
            if (sourceName.Equals("NCDEX"))
            {
                txtInstrumentName.Enabled = true;
                this.txtInstrumentName.BackColor = System.Drawing.Color.White;
                this.txtSecuritySeries.BackColor = txtSellPrice.BackColor;
                txtSecuritySeries.Enabled = false;
            }
            else
            {
                this.txtInstrumentName.Enabled = false;
                this.txtInstrumentName.BackColor = txtSellPrice.BackColor;
                this.txtSecuritySeries.BackColor = System.Drawing.Color.White;
                txtSecuritySeries.Enabled = true;
            }
            // Because && binds tighter than ||, this reads as (NCDEX and code equal to shortName)
            // or (code contains neither "~F" nor "~O"). For example, a non-NCDEX code "123" is
            // accepted, while "123~F" falls to ClearFields.
            if ((sourceName.Equals("NCDEX") && scripCode.Equals(shortName)) || scripCode.IndexOf("~F") == -1 && scripCode.IndexOf("~O") == -1)
            {
                // The lookup uses Umc, not scripCode.
                ExternalFields lookUpObject = LookUpService.GetLookUpValue(sourceName, Umc, null, null, false);
                if (lookUpObject != null)
                {
                    // Raised so that setting cboExchange.Text and the boxes below does not run the
                    // change handler's ClearFields or ClearData. It is lowered again before the
                    // view is given the security.
                    this._isFetching = true;
                    if (!sourceName.Equals("NCDEX"))
                    {
                        txtSecuritySeries.Text = lookUpObject.GetFieldValue("SERIES").ToString();
                        txtInstrumentName.Text = string.Empty;
                    }
                    else
                    {
                        txtInstrumentName.Text = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        txtSecuritySeries.Text = string.Empty;
                    }
                    cboExchange.Text = lookUpObject.GetFieldValue("EXCHANGE").ToString();
                    txtScripCode.Text = lookUpObject.GetFieldValue("TOKEN").ToString();
                    txtSymbol.Text = lookUpObject.GetFieldValue("SHORTNAME").ToString();
                    // The view receives the DFCSCRIPCODE field, while the box shows TOKEN.
                    string dfcScripCode = lookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
                    string companyName = lookUpObject.GetFieldValue("COMPANYNAME").ToString();
                    this._isFetching = false;
                    this._snapQuoteView.AddScrip(sourceName, dfcScripCode, this.txtScripCode.Text.Trim(), this.txtSymbol.Text.Trim(), companyName);
                }
            }
            else
            {
                this.ClearFields();
            }
        }
        #endregion

        #region IWorkSpace Members
        /// <summary>
        /// Saves The Workspace Details
        /// </summary>
        /// <returns>Returns Hash Table To Save</returns>
        Hashtable IWorkspace.SaveWorkspaceDetails()
        {
            // Stores position, size, the input boxes, the quote box texts and the border style.
            // LoadWorkspaceDetails reads back position, size, source, code, symbol, series, market
            // type and title bar, but not the quote values.
            Hashtable parameters = new Hashtable
            {
                {
                    "Top",
                    this.Top
                },
                {
                    "Left",
                    this.Left
                },
                {
                    "ClientSize",
                    this.ClientSize
                },
                {
                    "SourceName",
                    this.cboExchange.Text
                },
                {
                    "ScripCode",
                    this.txtScripCode.Text
                },
                {
                    "Symbol",
                    this.txtSymbol.Text
                },
                {
                    "Series",
                    this.txtSecuritySeries.Text
                },
                {
                    "MarketType",
                    this.txtMarketType.Text
                },
                {
                    "BuyerQty",
                    this.txtBuyerQty.Text
                },
                {
                    "BuyerPrice",
                    this.txtBuyerPrice.Text
                },
                {
                    "SellPrice",
                    this.txtSellPrice.Text
                },
                {
                    "SellQty",
                    this.txtSellQty.Text
                },
                {
                    "txtLastTradePrice",
                    this.txtLastTradePrice.Text
                },
                {
                    "TitleBar",
                    this.FormBorderStyle
                }
            };
            return parameters;
        }

        /// <summary>
        /// Populates The Form with previously saved data
        /// </summary>
        /// <param name="wspTable">Hash Table containing the value to populate for the form</param>
        /// <param name="mainFormInstance">Instance Of Main Form</param>
        void IWorkspace.LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            ExternalFields lookUpObject = null;
            // Must be set before Show() so that the Load it raises skips the selected packet.
            this._isLoadingFromWorkSpace = true;
            this.MdiParent = mainFormInstance;
            this.Show();

            // Every key is optional; a missing key leaves the value set by the constructor.
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("ClientSize"))
            {
                // ClientSize was stored as a Size object and is cast back, so the table must still
                // hold a Size under this key.
                this.ClientSize = (Size)wspTable["ClientSize"];
            }
            if (wspTable.ContainsKey("SourceName"))
            {
                // If this changes the selected exchange, the shared change handler runs
                // ClearFields. That is why code, symbol and series are written after it.
                this.cboExchange.Text = wspTable["SourceName"].ToString();
            }
            if (wspTable.ContainsKey("ScripCode"))
            {
                this.txtScripCode.Text = wspTable["ScripCode"].ToString();
            }
            if (wspTable.ContainsKey("Symbol"))
            {
                this.txtSymbol.Text = wspTable["Symbol"].ToString();
            }
            if (wspTable.ContainsKey("Series"))
            {
                // Once series is written with code and symbol already filled, the change handler
                // can run ClearData, which resets MarketType to "N". MarketType is therefore
                // restored after series.
                this.txtSecuritySeries.Text = wspTable["Series"].ToString();
            }
            if (wspTable.ContainsKey("MarketType"))
            {
                this.txtMarketType.Text = wspTable["MarketType"].ToString();
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                // Stored as the FormBorderStyle value and cast back.
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }

            // Same tick sync as _mnuContextMenu_Opening, done here because the menu may not open
            // before the user sees it.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)this._mnuContextMenu.Items[2]).Checked = false;
            }
            else ((ToolStripMenuItem)this._mnuContextMenu.Items[2]).Checked = true;

            // The security is looked up again only when code, symbol and series were all restored;
            // otherwise the boxes keep their text and no scrip is added to the view.
            if (!txtScripCode.Text.Equals(string.Empty) && !txtSymbol.Text.Equals(string.Empty) && !txtSecuritySeries.Text.Equals(string.Empty))
            {
                lookUpObject = LookUpService.GetLookUpValue(cboExchange.Text, txtScripCode.Text, txtSymbol.Text, txtSecuritySeries.Text, false);
            }
            if (lookUpObject != null)
            {
                this.txtSymbol.Text = lookUpObject.GetFieldValue("SHORTNAME").ToString();
                this.txtSecuritySeries.Text = lookUpObject.GetFieldValue("SERIES").ToString();
                string companyName = lookUpObject.GetFieldValue("COMPANYNAME").ToString();
                // For NSE the view gets symbol plus series as its code; for example "ABC" and "EQ"
                // give "ABCEQ". Other exchanges get the symbol.
                string dfcscripCode = this.txtSymbol.Text + this.txtSecuritySeries.Text;
                if (cboExchange.Text.Equals("NSE"))
                {
                    this._snapQuoteView.AddScrip(cboExchange.Text, dfcscripCode, this.txtScripCode.Text, this.txtSymbol.Text, companyName);
                }
                else
                {
                    this._snapQuoteView.AddScrip(cboExchange.Text, this.txtSymbol.Text, this.txtScripCode.Text, this.txtSymbol.Text, companyName);
                }
            }
        }
        #endregion IWorkSpace Members

        #region ICustomize Members
        /// <summary>
        /// customize event
        /// </summary>
        /// <param name="customizeDO">to get custmize properties</param>
        public void  Customize(CustomizeDO customizeDO)
        {
            // The argument is not read; customisation is reapplied by the view's name.
            this.formCustomize(this._snapQuoteView.Name, false);
        }
        #endregion
        #region UTILITY METHODS

        /// <summary>
        /// To Get the Active Form Instance
        /// </summary>
        public void getFormInstance()
        {
            // The flag is static, so it is shared by every instance of this form. The first call
            // in the process only sets it, and every later call, from any instance, pulls the
            // selected packet.
            if (SnapQuoteEquity._isAlreadyLoaded)
            {
                GetSelectedPacketData();
            }
            else
            {
                SnapQuoteEquity._isAlreadyLoaded = true;
            }
        }

        /// <summary>
        /// To Populate Exchange DropDown
        /// </summary>
        private void PopulateExchange()
        {
            // Runs only on an empty list, so items are added once, in the fixed order BSE, NSE,
            // MCXSXEQ, whatever the order of the dealer's list.
            if (this.cboExchange.Items.Count == 0)
            {
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    this.cboExchange.Items.Add("BSE");
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    this.cboExchange.Items.Add("NSE");
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSXEQ"))
                {
                    this.cboExchange.Items.Add("MCXSXEQ");
                }
                // Setting the text raises SelectedIndexChanged, which runs ClearFields while the
                // view is still null; the prefix is then filled again below.
                this.cboExchange.Text = PreferencesController.PreferredExchange;
                FillPrefixScripCode(this.cboExchange.Text);
            }
        }
        /// <summary>
        /// To Fill Scrip Prefix Code
        /// </summary>
        /// <param name="exchange">Exchange of selected Scrip</param>
        private void FillPrefixScripCode(string exchange)
        {
            // Only BSE and NSE have a prefix; any other exchange leaves the scrip code as it is.
            switch (exchange)
            {
                case "BSE":
                    this.txtScripCode.Text = PreferencesController.ScripCodePrefix_ForBSEEQ;
                    break;

                case "NSE":
                    this.txtScripCode.Text = PreferencesController.ScripCodePrefix_ForNSEEQ;
                    break;
            }
        }

        /// <summary>
        /// To Clear Fields
        /// </summary>
        private void ClearFields()
        {
            // ClearData runs first, so the view is closed before the inputs are emptied. The
            // prefix is then put back and focus placed as in Load.
            this.ClearData();
            this.txtScripCode.Text = string.Empty;
            this.txtSymbol.Text = string.Empty;
            this.txtSecuritySeries.Text = string.Empty;
            this.txtInstrumentName.Text = string.Empty;
            this.FillPrefixScripCode(this.cboExchange.Text);
            if (!String.IsNullOrEmpty(this.txtScripCode.Text))
            {
                this.ActiveControl = this.txtScripCode;
                this.txtScripCode.Focus();
                this.txtScripCode.Select(this.txtScripCode.Text.Length, 0);
            }
            else
            {
                this.ActiveControl = this.txtSymbol;
                this.txtSymbol.Focus();
            }
        }

        /// <summary>
        /// To Get View Data is available
        /// </summary>
        /// <returns>View Data Is There Or Not</returns>
        private bool HasViewData()
        {
            // True when any of the five quote boxes has non-blank text. MarketType is not counted,
            // since ClearData sets it to "N".
            return ((!string.IsNullOrEmpty(this.txtBuyerPrice.Text.Trim())) || (!string.IsNullOrEmpty(this.txtSellPrice.Text.Trim())) || (!string.IsNullOrEmpty(this.txtBuyerQty.Text.Trim())) || (!string.IsNullOrEmpty(this.txtSellQty.Text.Trim())) || (!string.IsNullOrEmpty(this.txtLastTradePrice.Text.Trim())));
        }

        /// <summary>
        /// To Get Scrip Data is available
        /// </summary>
        /// <returns>Scrip Data Is There Or Not</returns>
        private bool HasScripDetails()
        {
            // True only when code, symbol and series are all non-blank.
            return ((!string.IsNullOrEmpty(this.txtScripCode.Text.Trim())) && (!string.IsNullOrEmpty(this.txtSymbol.Text.Trim())) && (!string.IsNullOrEmpty(this.txtSecuritySeries.Text.Trim())));
        }

        /// <summary>
        /// To Clear Data
        /// </summary>
        private void ClearData()
        {
            this.txtBuyerPrice.Text = string.Empty;
            this.txtBuyerQty.Text = string.Empty;
            this.txtSellPrice.Text = string.Empty;
            this.txtSellQty.Text = string.Empty;
            this.txtLastTradePrice.Text = string.Empty;
            // MarketType goes back to "N", not to empty.
            this.txtMarketType.Text = "N";
            if (this._snapQuoteView != null)
            {
                // The view is closed but kept, so a later AddScrip can reuse it; only FormClosed
                // nulls it.
                _snapQuoteView.CloseView();
            }
        }

        /// <summary>
        /// To populate the form with the selected packet data
        /// </summary>
        private void GetSelectedPacketData()
        {
            //For Getting selected Packet Values from Market Watch Window
            if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
            {
                // Held for the whole fill. Each early return below lowers it again, or every later
                // user edit would be ignored by the change handler.
                this._isFetching = true;

                string scripToken = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.Umc;
                string exchangeName = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.SourceName;

                ExternalFields lookUpObject = null;

                if (exchangeName != null && exchangeName.Trim().Length > 0)
                {
                    if (scripToken != null && scripToken.Trim().Length > 0)
                    {
                        // Looked up by the packet's Umc.
                        lookUpObject = LookUpService.GetLookUpValue(exchangeName, scripToken, null, null, false);
                        if (lookUpObject == null)
                        {
                            this._isFetching = false;
                            return;
                        }
                        // Non-NCDEX packets with INSTRUMENTGROUP "F" or "O" are ignored. NCDEX
                        // packets are taken only when INSTRUMENTNAME is "COMDTY".
                        string instrumentGroup = lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString();
                        string instrumentName = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        // Cleared before branching, so a non-NCDEX packet never leaves a stale
                        // instrument name.
                        this.txtInstrumentName.Text = string.Empty;

                        if (!exchangeName.Equals("NCDEX"))
                        {
                            this.txtInstrumentName.Enabled = false;
                            this.txtInstrumentName.BackColor = txtSellPrice.BackColor;
                            this.txtSecuritySeries.Enabled = true;
                            this.txtSecuritySeries.BackColor = System.Drawing.Color.White;

                            if (instrumentGroup != null && instrumentGroup.Trim().Length > 0)
                            {
                                if (instrumentGroup.Equals("F") || instrumentGroup.Equals("O"))
                                {
                                    this._isFetching = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            this.txtInstrumentName.Enabled = true;
                            this.txtInstrumentName.BackColor = System.Drawing.Color.White;
                            this.txtSecuritySeries.Enabled = false;
                            this.txtSecuritySeries.BackColor = this.txtSellPrice.BackColor;

                            // For example, an NCDEX packet with instrument name "FUTCOM" returns
                            // here and leaves the form unchanged.
                            if (instrumentName.Trim().Length == 0 || !instrumentName.Equals("COMDTY"))
                            {
                                this._isFetching = false;
                                return;
                            }
                            this.txtInstrumentName.Text = instrumentName;
                        }
                    }
                }

                // When the exchange or token is blank, no lookup is made and the boxes are filled
                // straight from the packet, leaving series as it was.
                this.cboExchange.Text = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.SourceName;
                this.txtScripCode.Text = scripToken;
                this.txtSymbol.Text = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.ShortName;
                // Series is written only when the series box is enabled, that is, for exchanges
                // other than NCDEX.
                if (lookUpObject != null && this.txtSecuritySeries.Enabled)
                {
                    this.txtSecuritySeries.Text = lookUpObject.GetFieldValue("SERIES").ToString();
                }
                this._isFetching = false;

                // The view is given the packet object itself, unlike the other paths, which pass
                // separate fields.
                this._snapQuoteView.AddScrip(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket);
                this._isPacketAddedAgain = true;

                // Raises the window above sibling forms.
                this.BringToFront();
            }
        }

        /// <summary>
        /// To Initialise View
        /// </summary>
        private void InitialiseView()
        {
            //Create the SnapQuote View
            if (this._snapQuoteView == null)
            {
                // Created only once. The name "SnapQuote" is the key used for layout,
                // customisation and the customise dialog.
                this._snapQuoteView = new MarketPictureView("SNAPQUOTE", this);
                this._snapQuoteView.Name = "SnapQuote";
                this.applyLayout(this._snapQuoteView.Name);
                // Registers the four quote boxes and the last-trade box with the view, each under
                // its own numeric key.
                this._snapQuoteView.AddControl(15, this.txtBuyerQty);
                this._snapQuoteView.AddControl(16, this.txtBuyerPrice);
                this._snapQuoteView.AddControl(17, this.txtSellPrice);
                this._snapQuoteView.AddControl(18, this.txtSellQty);
                this._snapQuoteView.AddControl(56, this.txtLastTradePrice);
            }
        }
        /// <summary>
        /// Method To FetchData
        /// </summary>
        /// <param name="exchange">Exchange of the scrip</param>
        /// <param name="instrumentName">Instrument name of the scrip</param>
        /// <param name="token">Token of the scrip</param>
        /// <param name="symbol">Symbol of the scrip</param>
        /// <param name="series">Series of the scrip</param>
        /// <returns>ExternalFields</returns>
        private ExternalFields FetchData(string exchange, string instrumentName, string token, string symbol, string series)
        {
            // Returns null for a blank exchange. NCDEX passes the instrument name and no series,
            // MCX passes the series, and every other exchange passes "E" and the series.
            ExternalFields lookUpObject = null;
            if (exchange != null && exchange.Trim().Length > 0)
            {
                if (exchange.Equals("NCDEX"))
                {
                    lookUpObject = LookUpService.GetLookUpValue(exchange, null, token, symbol, null, null, instrumentName, null, null, null, false);
                }
                else if (exchange.Equals("MCX"))
                {
                    lookUpObject = LookUpService.GetLookUpValue(exchange, null, token, symbol, series, null, null, null, null, null, false);
                }
                else
                {
                    lookUpObject = LookUpService.GetLookUpValue(exchange, "E", token, symbol, series, null, null, null, null, null, false);
                }
            }
            return lookUpObject;
        }

        /// <summary>
        /// To Set Scrip View Details
        /// </summary>
        /// <param name="lookUpObject">LookUpObject</param>
        private void SetScripViewDetails(ExternalFields lookUpObject)
        {
            // Applies the same filters as GetSelectedPacketData. A rejected match leaves the boxes
            // as the user typed them and adds nothing to the view.
            try
            {
            if (lookUpObject != null)
            {
                this._isFetching = true;

                string instrumentGroup = lookUpObject.GetFieldValue("INSTRUMENTGROUP").ToString();
                string instrumentName = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                string exchange = lookUpObject.GetFieldValue("EXCHANGE").ToString();
                string series = lookUpObject.GetFieldValue("SERIES").ToString();
                string dfcScripCode = lookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
                string shortName = lookUpObject.GetFieldValue("SHORTNAME").ToString();
                string token = lookUpObject.GetFieldValue("TOKEN").ToString();
                string companyName = lookUpObject.GetFieldValue("COMPANYNAME").ToString();
                if (!exchange.Equals("NCDEX"))
                {
                    if (instrumentGroup != null && instrumentGroup.Trim().Length > 0)
                    {
                        if (instrumentGroup.Equals("F") || instrumentGroup.Equals("O"))
                        {
                            this._isFetching = false;
                            return;
                        }
                    }
                    this.txtSecuritySeries.Text = series;
                    this.txtInstrumentName.Text = string.Empty;
                }
                else if (instrumentName.Equals("COMDTY"))
                {
                    this.txtInstrumentName.Text = lookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
                }
                else
                {
                    this._isFetching = false;
                    return;
                }

                // Code and symbol are written while _isFetching is still raised, so their
                // TextChanged does not clear the series just set.
                this.txtScripCode.Text = token;
                this.txtSymbol.Text = shortName;
                this._isFetching = false;

                if (this._snapQuoteView != null)
                {
                    this._snapQuoteView.AddScrip(exchange, dfcScripCode, token, shortName, companyName);
                }
            }
        }
            catch (Exception exception)
            {
                // Lowered here as well, so a failing field read cannot leave the change handler
                // disabled.
                this._isFetching = false;
                Logging.ErrorLogger.HandleError("SetScripViewDetails", exception, _strMessageString + "12");
            }
        }        
        /// <summary>
        /// To Initilise Context Menu
        /// </summary>
        private void AddContextMenu()
        {
            // The order of items matters, because the Title Bar tick is reached as Items[2]; "-"
            // entries act as separators.
            _mnuContextMenu = new ContextMenuStrip();
            _mnuContextMenu.Items.Add("What is this?");
            _mnuContextMenu.Items.Add("-");
            _mnuContextMenu.Items.Add("Title Bar");
            _mnuContextMenu.Items.Add("-");
            _mnuContextMenu.Items.Add("Customize..");
            _mnuContextMenu.Items.Add("-");
            _mnuContextMenu.Items.Add("Close");
            this.ContextMenuStrip = this._mnuContextMenu;
            // Maps menus for this form and its view before the click handler is bound.
            EltaDor.Framework.EltaDorApplication.ContextMenuMapper.GetMenus(this, _snapQuoteView);
            MenuEventHandler();
        }
        /// <summary>
        /// To Bind Menu Event
        /// </summary>
        private void MenuEventHandler()
        {
            // Binds the same click handler to every item in the strip at this point, including any
            // added by GetMenus.
            for (int i = 0; i < _mnuContextMenu.Items.Count; i++)
            {
                _mnuContextMenu.Items[i].Click += new System.EventHandler(SnapQuoteEquity_Click);
            }
        }
        /// <summary>
        /// To Handle Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SnapQuoteEquity_Click(object sender, EventArgs e)
        {
            try
            {
            // Dispatches on the item's text. Any exception here is swallowed without logging.
            switch (((ToolStripMenuItem)sender).Text)
            {
                case "What is this?":
                    ToolTipContextMenu.Show("Displays the current Market Data for the Security and Series entered", this);
                    break;
                case "Title Bar":
                    // Flips the tick and switches between no border and a sizable border. The
                    // designer starts with FixedSingle, so after two toggles the form becomes
                    // Sizable rather than returning to FixedSingle.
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
                    // Opens the dialog keyed by the view's name; Customize later reapplies the
                    // settings.
                    CommonServiceUtility.OpenCustomizeDialog(this._snapQuoteView.Name, this);
                    break;

                case "-":
                    return;

                case "Close":
                    // Closing raises FormClosed, which closes and releases the view.
                    Close();
                    break;
            }
        }
            catch
            {
            }
        }
        #endregion UTILITY METHODS

        /// <summary>
        /// Disposes only the components container and its tooltips; the view is closed in
        /// FormClosed instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one 826 by 30 row. Exchange, code, instrument, symbol and series are editable
        /// with tab order 0 to 4, while market type and the quote boxes are read-only and out of
        /// the tab order. It also wires the shared change and Leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtBuyerPrice = new System.Windows.Forms.TextBox();
            this.txtMarketType = new System.Windows.Forms.TextBox();
            this.txtBuyerQty = new System.Windows.Forms.TextBox();
            this.txtSellPrice = new System.Windows.Forms.TextBox();
            this.txtSellQty = new System.Windows.Forms.TextBox();
            this.txtLastTradePrice = new System.Windows.Forms.TextBox();
            this.txtSecuritySeries = new System.Windows.Forms.TextBox();
            this.SnapQuoteToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.txtScripCode = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtInstrumentName = new System.Windows.Forms.TextBox();
            this.ToolTipContextMenu = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cboExchange
            // 
            this.cboExchange.BackColor = System.Drawing.SystemColors.Window;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(5, 5);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(65, 21);
            this.cboExchange.TabIndex = 0;
            this.SnapQuoteToolTip.SetToolTip(this.cboExchange, "Select Exchange");
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.txtScripCode_TextChanged);
            // 
            // txtBuyerPrice
            // 
            this.txtBuyerPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuyerPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBuyerPrice.ForeColor = System.Drawing.Color.Blue;
            this.txtBuyerPrice.Location = new System.Drawing.Point(497, 5);
            this.txtBuyerPrice.Name = "txtBuyerPrice";
            this.txtBuyerPrice.ReadOnly = true;
            this.txtBuyerPrice.Size = new System.Drawing.Size(54, 20);
            this.txtBuyerPrice.TabIndex = 7;
            this.txtBuyerPrice.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtBuyerPrice, "Buy Price");
            // 
            // txtMarketType
            // 
            this.txtMarketType.BackColor = System.Drawing.SystemColors.Control;
            this.txtMarketType.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMarketType.Location = new System.Drawing.Point(416, 5);
            this.txtMarketType.Name = "txtMarketType";
            this.txtMarketType.ReadOnly = true;
            this.txtMarketType.Size = new System.Drawing.Size(22, 20);
            this.txtMarketType.TabIndex = 5;
            this.txtMarketType.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtMarketType, "Market Type");
            // 
            // txtBuyerQty
            // 
            this.txtBuyerQty.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuyerQty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBuyerQty.ForeColor = System.Drawing.Color.Blue;
            this.txtBuyerQty.Location = new System.Drawing.Point(444, 5);
            this.txtBuyerQty.Name = "txtBuyerQty";
            this.txtBuyerQty.ReadOnly = true;
            this.txtBuyerQty.Size = new System.Drawing.Size(47, 20);
            this.txtBuyerQty.TabIndex = 6;
            this.txtBuyerQty.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtBuyerQty, "Buy Quantity");
            // 
            // txtSellPrice
            // 
            this.txtSellPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtSellPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSellPrice.ForeColor = System.Drawing.Color.Red;
            this.txtSellPrice.Location = new System.Drawing.Point(557, 5);
            this.txtSellPrice.Name = "txtSellPrice";
            this.txtSellPrice.ReadOnly = true;
            this.txtSellPrice.Size = new System.Drawing.Size(83, 20);
            this.txtSellPrice.TabIndex = 8;
            this.txtSellPrice.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtSellPrice, "Sell Price");
            // 
            // txtSellQty
            // 
            this.txtSellQty.BackColor = System.Drawing.SystemColors.Control;
            this.txtSellQty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSellQty.ForeColor = System.Drawing.Color.Red;
            this.txtSellQty.Location = new System.Drawing.Point(646, 5);
            this.txtSellQty.Name = "txtSellQty";
            this.txtSellQty.ReadOnly = true;
            this.txtSellQty.Size = new System.Drawing.Size(81, 20);
            this.txtSellQty.TabIndex = 9;
            this.txtSellQty.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtSellQty, "Sell Quantity");
            // 
            // txtLastTradePrice
            // 
            this.txtLastTradePrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtLastTradePrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLastTradePrice.Location = new System.Drawing.Point(733, 5);
            this.txtLastTradePrice.Name = "txtLastTradePrice";
            this.txtLastTradePrice.ReadOnly = true;
            this.txtLastTradePrice.Size = new System.Drawing.Size(88, 20);
            this.txtLastTradePrice.TabIndex = 10;
            this.txtLastTradePrice.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtLastTradePrice, "Last Traded  Price");
            // 
            // txtSecuritySeries
            // 
            this.txtSecuritySeries.BackColor = System.Drawing.Color.White;
            this.txtSecuritySeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecuritySeries.Location = new System.Drawing.Point(379, 5);
            this.txtSecuritySeries.MaxLength = 2;
            this.txtSecuritySeries.Name = "txtSecuritySeries";
            this.txtSecuritySeries.Size = new System.Drawing.Size(31, 20);
            this.txtSecuritySeries.TabIndex = 4;
            this.SnapQuoteToolTip.SetToolTip(this.txtSecuritySeries, "Security Series");
            this.txtSecuritySeries.TextChanged += new System.EventHandler(this.txtScripCode_TextChanged);
            this.txtSecuritySeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecuritySeries_KeyPress);
            this.txtSecuritySeries.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // SnapQuoteToolTip
            // 
            this.SnapQuoteToolTip.AutomaticDelay = 200;
            // 
            // txtScripCode
            // 
            this.txtScripCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtScripCode.Location = new System.Drawing.Point(75, 5);
            this.txtScripCode.MaxLength = 10;
            this.txtScripCode.Name = "txtScripCode";
            this.txtScripCode.Size = new System.Drawing.Size(100, 20);
            this.txtScripCode.TabIndex = 1;
            this.SnapQuoteToolTip.SetToolTip(this.txtScripCode, "Enter Scrip Code");
            this.txtScripCode.TextChanged += new System.EventHandler(this.txtScripCode_TextChanged);
            this.txtScripCode.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // txtSymbol
            // 
            this.txtSymbol.AcceptsTab = true;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(273, 5);
            this.txtSymbol.MaxLength = 50;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(100, 20);
            this.txtSymbol.TabIndex = 3;
            this.SnapQuoteToolTip.SetToolTip(this.txtSymbol, "Enter Security Symbol");
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtScripCode_TextChanged);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // txtInstrumentName
            // 
            this.txtInstrumentName.BackColor = System.Drawing.SystemColors.Control;
            this.txtInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrumentName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInstrumentName.Location = new System.Drawing.Point(180, 5);
            this.txtInstrumentName.MaxLength = 6;
            this.txtInstrumentName.Name = "txtInstrumentName";
            this.txtInstrumentName.Size = new System.Drawing.Size(88, 20);
            this.txtInstrumentName.TabIndex = 2;
            this.SnapQuoteToolTip.SetToolTip(this.txtInstrumentName, "Enter Instrument ");
            this.txtInstrumentName.TextChanged += new System.EventHandler(this.txtScripCode_TextChanged);
            this.txtInstrumentName.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // SnapQuoteEquity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(826, 30);
            this.Controls.Add(this.txtInstrumentName);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtScripCode);
            this.Controls.Add(this.txtSecuritySeries);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.txtLastTradePrice);
            this.Controls.Add(this.txtSellQty);
            this.Controls.Add(this.txtSellPrice);
            this.Controls.Add(this.txtBuyerQty);
            this.Controls.Add(this.txtMarketType);
            this.Controls.Add(this.txtBuyerPrice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnapQuoteEquity";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Snap Quote(Equity)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SnapQuoteEquity_FormClosed);
            this.Load += new System.EventHandler(this.SnapQuoteEquity_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SnapQuoteEquity_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
