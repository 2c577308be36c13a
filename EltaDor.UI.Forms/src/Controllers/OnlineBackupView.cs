/*
 * Drives the online backup window. It keeps the form's checkboxes, text boxes and buttons
 * consistent with the selected market segment and with each other, and builds default backup file
 * names from the current month and day. On Generate it resolves and creates the target files, then
 * asks the application controller for each selected trade, order or spread report. State is shared
 * through the form's controls, three flags recording whether a path was chosen in a save dialog,
 * and integer options copied into each report request. Events must be wired before the segment
 * list is filled, because selecting the first segment runs the segment handler that sets up the
 * dependent controls.
 */
namespace EltaDor.UI.Controllers
{
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using EltaDor.DAL;
    using static EltaDor.Framework.EltaDorApplication;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Forms.Tools;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;
    using EltaDor.Utility.Logging;

    /// <summary>
    /// Connects the OnlineBackUp Form to business rules
    /// </summary>
    internal class OnlineBackupView
    {
        #region ***************************** PRIVATE VARIABLES ***************************************

        /// <summary>
        /// Member variable holding Reference to Forms.
        /// </summary>
        private OnlineBackupForm _onlineBackupForm;
        DataTable tradeTable;
        /// <summary>
        /// member variable Indicating Online BackUpView
        /// </summary>
        private VirtualGridDataView _onlineBackupView;

        /// <summary>
        /// member variable Indicating User Remarks
        /// </summary>
        private int UserRemarks;

        /// <summary>
        /// member variable Indicating UCC
        /// </summary>
        private int Ucc;

        /// <summary>
        /// member variable Indicating ProClient
        /// </summary>
        private int ProClient;

        /// <summary>
        /// member variable Indicating Dealer Code
        /// </summary>
        private int DealerCode;

        /// <summary>
        /// member variable Indicating Is Trade ChangePath
        /// </summary>
        private bool IsTradeChangePath;

        /// <summary>
        /// member variable Indicating Is Order ChangePath
        /// </summary>
        private bool IsOrderChangePath;

        /// <summary>
        /// member variable Indicating Is Spread ChangePath
        /// </summary>
        private bool IsSpreadChangePath;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineBackupView" /> class.
        /// </summary>
        /// <param name="onlineBackupForm">Window for the View</param>
        public OnlineBackupView(OnlineBackupForm onlineBackupForm)
        {
            // The form reference is stored first because the handlers and helpers below read and
            // write controls only through it.
            this._onlineBackupForm = onlineBackupForm;
            // Events are attached before the segment list is filled. PopulateMarketSegmentCombobox
            // sets SelectedIndex to 0, which raises SelectedIndexChanged, so the segment handler
            // already runs once here and sets the initial checkbox, text box and file name state.
            // Swapping these two calls would leave the form without that first setup.
            AddEvents();
            this.PopulateMarketSegmentCombobox();
            // The symbol filter box starts disabled; only chkSymbol_Click turns it back on.
            this._onlineBackupForm.txtSymbol.Enabled = false;
            // The placed-by-self option stays usable only when the trading source is not "7" and
            // the client type, trimmed and upper-cased, is "G". Otherwise it is unchecked and
            // locked. A disabled checkbox cannot be clicked, so UserRemarks can then only become 0
            // or 1.
            if (ConfigurationService.getTradingSource().Equals("7") || !ConfigurationService.ClientType.ToUpper().Trim().Equals("G"))
            {
                this._onlineBackupForm.chkOrderPlacedBySelf.Checked = false;
                this._onlineBackupForm.chkOrderPlacedBySelf.Enabled = false;
            }
        }

        /// <summary>
        /// Primarys the form KeyDown.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void _onlineBackupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled, and it closes the window; every other key is ignored here.
            if (e.KeyCode == Keys.Escape)
            {
                this._onlineBackupForm.Close();
            }
        }

        /// <summary>
        /// This function is used for adding the events for the online backup form.
        /// </summary>
        private void AddEvents()
        {
            // Each handler is attached exactly once, from the constructor. The whole block shares
            // one try, so an exception partway through is logged and leaves the handlers after
            // that point unattached.
            try
            {
                // The segment handler is the hub of the form: it sets checkbox states and then
                // calls the trade, order, exercise and spread click handlers directly to rebuild
                // the dependent controls.
                this._onlineBackupForm.cboMarketSegment.SelectedIndexChanged += new EventHandler(this.cboMarketSegment_SelectedIndexChanged);
                this._onlineBackupForm.btnTradeChange.Click += new EventHandler(this.btnTradeChange_Click);
                this._onlineBackupForm.btnOrderChange.Click += new EventHandler(this.btnOrderChange_Click);
                this._onlineBackupForm.btnSpreadChange.Click += new EventHandler(this.btnSpreadChange_Click);
                this._onlineBackupForm.chkTrade.Click += new EventHandler(this.chkTrade_Click);
                this._onlineBackupForm.chkOrder.Click += new EventHandler(this.chkOrder_Click);
                this._onlineBackupForm.chkSpread.Click += new EventHandler(this.chkSpread_Click);
                this._onlineBackupForm.chkClientCode.Click += new EventHandler(this.chkClientCode_Click);
                this._onlineBackupForm.chkUserRemarks.Click += new EventHandler(this.chkUserremarks_Click);
                this._onlineBackupForm.ChkUCC.Click += new EventHandler(this.ChkUCC_Click);
                this._onlineBackupForm.chkDealerwise.Click += new EventHandler(this.chkDealerwise_Click);
                this._onlineBackupForm.chkSymbol.Click += new EventHandler(this.chkSymbol_Click);
                this._onlineBackupForm.chkProClient.Click += new EventHandler(this.chkProClient_Click);
                this._onlineBackupForm.txtClientCode.Leave += new EventHandler(this.txtClientCode_Leave);
                this._onlineBackupForm.txtSymbol.Leave += new EventHandler(this.txtSymbol_Leave);
                this._onlineBackupForm.KeyDown += new KeyEventHandler(this._onlineBackupForm_KeyDown);
                this._onlineBackupForm.btnGenerateFile.Click += new EventHandler(this.btnGenerateFile_Click);

                this._onlineBackupForm.chkOrderPlacedBySelf.Click += new EventHandler(this.chkOrderPlacedBySelf_Click);
            }
            catch (Exception ex)
            {
                // A failure is only logged; the form stays open with whatever handlers were
                // attached before it.
                ErrorLogger.Errorlog("AddEvents" + ex.Message);
            }
        }

        /// <summary>
        /// Chk Symbol_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkSymbol_Click(object sender, EventArgs e)
        {
            // Checking enables the symbol box. Unchecking disables and clears it, so
            // DownloadReport then sends an empty Scrip.
            if (this._onlineBackupForm.chkSymbol.Checked)
            {
                this._onlineBackupForm.txtSymbol.Enabled = true;
            }
            else
            {
                this._onlineBackupForm.txtSymbol.Enabled = false;
                this._onlineBackupForm.txtSymbol.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// Chk ClientCode_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkClientCode_Click(object sender, EventArgs e)
        {
            // Same pattern as the symbol filter: unchecking clears txtClientCode, so the report
            // request carries an empty ClientCode. The segment handler relabels this checkbox
            // "&Ex" or "&Del", and HandleExBackup, CreateExFile and CreateDeliveryFile read
            // txtClientCode as a file name.
            if (this._onlineBackupForm.chkClientCode.Checked)
            {
                this._onlineBackupForm.txtClientCode.Enabled = true;
            }
            else
            {
                this._onlineBackupForm.txtClientCode.Enabled = false;
                this._onlineBackupForm.txtClientCode.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// chkProClient_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkProClient_Click(object sender, EventArgs e)
        {
            // Checking pro-client disables, unchecks and clears the client code filter and sets
            // ProClient to 1. Turning pro-client on here therefore always wipes any client code
            // that was typed.
            if (this._onlineBackupForm.chkProClient.Checked)
            {
                this._onlineBackupForm.chkClientCode.Enabled = false;
                this._onlineBackupForm.chkClientCode.Checked = false;
                this._onlineBackupForm.txtClientCode.Enabled = false;
                this._onlineBackupForm.txtClientCode.Text = string.Empty;
                ProClient = 1;
            }
            else
            {
                // Unchecking re-enables only the client code checkbox; txtClientCode stays
                // disabled until chkClientCode is clicked again. ProClient goes back to 0, which
                // is the value DownloadReport passes on.
                this._onlineBackupForm.chkClientCode.Enabled = true;
                this._onlineBackupForm.txtClientCode.Text = string.Empty;
                 ProClient = 0;
            }
        }

        /// <summary>
        /// chkDealerwise_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkDealerwise_Click(object sender, EventArgs e)
        {
            // DealerCode mirrors the checkbox as 1 or 0 and is copied into each ReportParams by
            // DownloadReport. It changes only on a user click, so it starts at 0. Setting Checked
            // in code does not raise Click, so programmatic changes do not update it.
            if (this._onlineBackupForm.chkDealerwise.Checked)
            {
                DealerCode = 1;
            }
            else
            {
                DealerCode = 0;
            }
        }

        /// <summary>
        /// ChkUCC_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs e</param>
        private void ChkUCC_Click(object sender, EventArgs e)
        {
            // Ucc mirrors the UCC checkbox as 1 or 0 for ReportParams.UCC. It follows the same
            // click-only update as DealerCode.
            if (this._onlineBackupForm.ChkUCC.Checked)
            {
                Ucc = 1;
            }
            else
            {
                Ucc = 0;
            }
        }

        /// <summary>
        /// txtSymbol_Leave
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs e</param>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            // Completes a typed symbol prefix from the selected segment's scrip master table when
            // the box loses focus.
            DataTable dt = new DataTable();
            try
            {
                // The lookup runs only for more than one non-blank character. A single character
                // or empty text is left exactly as typed.
                if (this._onlineBackupForm.txtSymbol.Text.Trim().Length > 1)
                {
                    // The DAL object is disposed by the using block right after its single query.
                    using (EltaDor.DAL.SecurityMasterDAL securityContractDAL = new EltaDor.DAL.SecurityMasterDAL())
                    {
                        // The table name is the segment text followed by "ScripMaster". Single
                        // quotes in the typed text are doubled before it goes into the LIKE
                        // pattern. Example: segment "NSE" and text "REL" give Select ShortName
                        // from NSEScripMaster where ShortName Like 'REL%' limit 1.
                        dt = securityContractDAL.GetTableFromDB("Select ShortName from " + this._onlineBackupForm.cboMarketSegment.Text + "ScripMaster where ShortName Like '" + this._onlineBackupForm.txtSymbol.Text.Replace("'", "''") + "%' limit 1");
                    }

                    // If a row matches, the box is replaced by the first ShortName. With no rows
                    // or a null table, the typed text stays.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        this._onlineBackupForm.txtSymbol.Text = dt.Rows[0]["ShortName"].ToString();
                    }
                }

                // The box is taken out of the tab order after its first leave, whether or not a
                // match was found.
                _onlineBackupForm.txtSymbol.TabStop = false;
            }
            catch (Exception ex)
            {
                // Query failures are logged and the typed text is kept unchanged.
                ErrorLogger.Errorlog("txtSymbol_Leave" + ex.Message);
            }
        }

        /// <summary>
        /// txtClientCode_Leave
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs e</param>
        private void txtClientCode_Leave(object sender, EventArgs e)
        {
            try
            {
                // The trimmed code is handed to the main form controller's client map form.
                // Whatever that returns replaces the box text, even an empty string.
                this._onlineBackupForm.txtClientCode.Text = EltaDor.Framework.EltaDorApplication.MainFormController.OpenClientMapForm(this._onlineBackupForm.txtClientCode.Text.Trim().ToString(), string.Empty);
                // Like the symbol box, the client code box leaves the tab order after its first
                // leave.
                _onlineBackupForm.txtClientCode.TabStop = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("txtClientCode_Leave" + ex.Message);
            }
        }

        /// <summary>
        /// GenerateFileName
        /// </summary>
        /// <returns>string</returns>
        private string GenerateFileName()
        {
            // Builds the two-digit month followed by the two-digit day, used as the prefix of
            // default file names.
            string monthName;
            string futureDay;
            string ddMM;
            
            try
            {
                monthName = System.DateTime.Today.Month.ToString();

                futureDay = System.DateTime.Today.Day.ToString();

                // Adding the int 0 to a string concatenates, so a one-digit month "4" becomes
                // "04". The day is padded the same way below.
                if (monthName.Length == 1)
                {
                    monthName = 0 + monthName;
                }

                if (futureDay.Length == 1)
                {
                    futureDay = 0 + futureDay;
                }

                // The result is month then day, despite the variable name. Month 4, day 5 gives
                // "0405"; month 11, day 23 gives "1123".
                ddMM = monthName + futureDay;
                
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("GenerateFileName" + ex.Message);
                // On error the prefix is empty, so default names fall back to just the segment
                // code and table text.
                return string.Empty;
            }

            return ddMM;
        }

        /// <summary>
        /// Displays the File Names
        /// </summary>
        private void DisplayFileName()
        {
            // Fills the name boxes of the checked backups from the unpadded month followed by the
            // four-digit year and a per-backup suffix. For month 4 the text starts with "4" and
            // then the year, unlike GenerateFileName's "04".
            try
            {
                if (_onlineBackupForm.chkTrade.Checked)
                {
                    this._onlineBackupForm.txtTrade.Text = System.DateTime.Today.Month.ToString() + System.DateTime.Today.Year.ToString() + EltaDor.Utility.Enums.OnlineBackUpFileShortCutName.TRADETABLE.ToString();
                }
                if (_onlineBackupForm.chkOrder.Checked)
                {
                    this._onlineBackupForm.txtOrder.Text = System.DateTime.Today.Month.ToString() + System.DateTime.Today.Year.ToString() + EltaDor.Utility.Enums.OnlineBackUpFileShortCutName.ORDERTABLE.ToString();
                }
                if (_onlineBackupForm.chkSpread.Checked)
                {
                    this._onlineBackupForm.txtSpread.Text = System.DateTime.Today.Month.ToString() + System.DateTime.Today.Year.ToString() + EltaDor.Utility.Enums.OnlineBackUpFileShortCutName.SPREADTABLE.ToString();
                }
                // The client code checkbox stands for the exercise backup here, so txtClientCode
                // receives the EXERCISETABLE suffix rather than a client code.
                if (_onlineBackupForm.chkClientCode.Checked)
                {
                    this._onlineBackupForm.txtClientCode.Text = System.DateTime.Today.Month.ToString() + System.DateTime.Today.Year.ToString() + EltaDor.Utility.Enums.OnlineBackUpFileShortCutName.EXERCISETABLE.ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("DisplayFileName" + ex.Message);
            }
        }

        /// <summary>
        /// PopulateMarketSegmentCombobox
        /// </summary>
        private void PopulateMarketSegmentCombobox()
        {
            try
            {
                // Segments are added in this fixed order, each only when the dealer's exchange
                // list contains its code, so this order decides the default selection. Example: a
                // list holding "BSE" and "MCX" yields the items BSE then MCX, with BSE selected.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("NSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("FONSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("BSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("MCX");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("NCDEX");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("CDNSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("CDBSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("MCXSX");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("FOBSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("OFSNSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("COMNSE");
                }

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                {
                    this._onlineBackupForm.cboMarketSegment.Items.Add("COMBSE");
                }

                // Selecting index 0 raises SelectedIndexChanged and so runs the segment handler.
                // With an empty list this throws ArgumentOutOfRangeException. The catch logs it,
                // EnableDisableSpread is skipped, and the controls keep their designer state.
                this._onlineBackupForm.cboMarketSegment.SelectedIndex = 0;

                /* Disable NSE,BSE,OFSNSE and Enable FONSE for Spread Download */
                this.EnableDisableSpread();
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("PopulateMarketSegmentCombobox" + ex.Message);
            }
        }

        /// <summary>
        /// Enable Disable Spread
        /// </summary>
        private void EnableDisableSpread()
        {
            // The segment text is trimmed and upper-cased before comparing, so " nse" matches. For
            // NSE, BSE and OFSNSE the spread option is unchecked and locked. Any other segment
            // re-enables it but keeps its checked state. Unchecking here does not run
            // chkSpread_Click, so txtSpread and its button change only when the segment handler
            // calls that handler.
            string marketSegment = this._onlineBackupForm.cboMarketSegment.Text.Trim().ToUpper();
            if (marketSegment.Equals("NSE") || marketSegment.Equals("BSE") || marketSegment.Equals("OFSNSE"))
            {
                this._onlineBackupForm.chkSpread.Enabled = false;
                this._onlineBackupForm.chkSpread.Checked = false;
            }
            else
            {
                this._onlineBackupForm.chkSpread.Enabled = true;
            }
        }

        /// <summary>
        /// Handles Order Checkbox
        /// </summary>
        private void HandleOrderCheckbox()
        {
            try
            {
                // Sets the visibility of the symbol (date) option and the user remarks option from
                // the segment text and the trade and order checkboxes. A segment text that matches
                // none of the branches leaves both visibilities unchanged.
                if (this._onlineBackupForm.cboMarketSegment.Text.Equals("BSE Equities"))
                {
                    // For "BSE Equities" the symbol option is shown whenever trade is checked. If
                    // order is also checked it keeps its state; if order is off it is unchecked.
                    // With trade off it is hidden and unchecked.
                    if (this._onlineBackupForm.chkTrade.Checked && this._onlineBackupForm.chkOrder.Checked)
                    {
                        this._onlineBackupForm.chkSymbol.Visible = true;
                    }
                    else if (this._onlineBackupForm.chkTrade.Checked && !this._onlineBackupForm.chkOrder.Checked)
                    {
                        this._onlineBackupForm.chkSymbol.Visible = true;
                        this._onlineBackupForm.chkSymbol.Checked = false;
                    }
                    else
                    {
                        this._onlineBackupForm.chkSymbol.Visible = false;
                        this._onlineBackupForm.chkSymbol.Checked = false;
                    }
                }
                else if (this._onlineBackupForm.cboMarketSegment.Text.Equals("NSE Equities"))
                {
                    // For "NSE Equities" only the symbol option follows the trade checkbox. Its
                    // Checked value is kept even while hidden, and the file writers read Checked
                    // regardless of visibility.
                    if (this._onlineBackupForm.chkTrade.Checked)
                    {
                        this._onlineBackupForm.chkSymbol.Visible = true;
                    }
                    else
                    {
                        this._onlineBackupForm.chkSymbol.Visible = false;
                    }
                }
                else if (this._onlineBackupForm.cboMarketSegment.Text.Equals("NSE Derivatives"))
                {
                    // For "NSE Derivatives" the symbol option follows trade. User remarks is
                    // hidden only when both trade and order are unchecked.
                    if (this._onlineBackupForm.chkTrade.Checked)
                    {
                        this._onlineBackupForm.chkSymbol.Visible = true;
                    }
                    else
                    {
                        this._onlineBackupForm.chkSymbol.Visible = false;
                    }

                    if (this._onlineBackupForm.chkOrder.Checked == false && this._onlineBackupForm.chkTrade.Checked == false)
                    {
                        this._onlineBackupForm.chkUserRemarks.Visible = false;
                    }
                    else
                    {
                        this._onlineBackupForm.chkUserRemarks.Visible = true;
                    }
                }
                else if (this._onlineBackupForm.cboMarketSegment.Text.Equals("MCX Commodities") || this._onlineBackupForm.cboMarketSegment.Text.Equals("NCDEX Commodities") 
                    || this._onlineBackupForm.cboMarketSegment.Text.Equals("COMNSE Commodities") || this._onlineBackupForm.cboMarketSegment.Text.Equals("COMBSE Commodities")
                    || this._onlineBackupForm.cboMarketSegment.Text.Equals("CDNSE Derivatives") || this._onlineBackupForm.cboMarketSegment.Text.Equals("CDBSE Derivatives"))
                {
                    // Commodity and currency derivative texts follow the same two rules as "NSE
                    // Derivatives".
                    if (this._onlineBackupForm.chkTrade.Checked)
                    {
                        this._onlineBackupForm.chkSymbol.Visible = true;
                    }
                    else
                    {
                        this._onlineBackupForm.chkSymbol.Visible = false;
                    }

                    if (this._onlineBackupForm.chkOrder.Checked == false && this._onlineBackupForm.chkTrade.Checked == false)
                    {
                        this._onlineBackupForm.chkUserRemarks.Visible = false;
                    }
                    else
                    {
                        this._onlineBackupForm.chkUserRemarks.Visible = true;
                    }
                }


            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("HandleOrderCheckbox" + ex.Message);
            }
        }

        /// <summary>
        /// Handles TradeBackup
        /// </summary>
        private void HandleTradeBackup()
        {

        }

        /// <summary>
        /// Downloads Report
        /// </summary>
        /// <param name="Exchange">The Exchange</param>
        /// <param name="UserRemarks">The user Remarks</param>
        /// <param name="ReportType">The Report Type</param>
        private void DownloadReport(string Exchange, int UserRemarks, string[] ReportType)
        {
            // Sends one report request per name in ReportType, each carrying the same filter
            // values taken from the fields and text boxes.
            try
            {
                // A null list returns without sending any request.
                if (ReportType == null)
                {
                    return;
                }

                for (int index = 0; index < ReportType.Length; index++)
                {
                    // The trade controller's single-download flag is set to true again before
                    // every request.
                    EltaDor.Framework.EltaDorApplication.TradeController._isSingleDownload = true;
                    // A fresh ReportParams is built per report. The UserRemarks parameter hides
                    // the field of the same name, but the caller passes that field, so the value
                    // matches. ClientCode and Scrip come straight from the text boxes, which the
                    // filter checkboxes clear when turned off, so an unchecked filter arrives as
                    // an empty string.
                    ReportParams reportParams = new ReportParams();

                    reportParams.ReportName = ReportType[index].ToString();
                    reportParams.Exchange = Exchange;
                    reportParams.UserRemarks = UserRemarks;
                    reportParams.UCC = Ucc;
                    reportParams.DealerCode = DealerCode;
                    reportParams.ClientCode = this._onlineBackupForm.txtClientCode.Text;
                    reportParams.Scrip = this._onlineBackupForm.txtSymbol.Text;
                    reportParams.ProClient = ProClient;
                
                    // Reports are requested one at a time in array order, trade before order
                    // before spread. A failure on one report stops the remaining ones; the catch
                    // logs it and tells the user.
                    EltaDor.Framework.EltaDorApplication.ApplicationController.GetTradeReport(reportParams.ReportName, reportParams);

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("DownloadReport" + ex.Message);
                CommonUtility.ShowMessage("Online Backup could not be completed for all selected reports.");
            }
        }

        /// <summary>
        /// Sets the Directory Path for Online Backup
        /// </summary>
        private void SetDirectoryPath()
        {
            // Resolves and creates an empty target file for each checked backup, in the order
            // trade, order, spread. Each file's full path is written back into the matching
            // ConfigurationService backup setting.
            try
            {
                // OnlineBackUpSettings is called before the three paths are read, as the change
                // buttons and the single-backup setters also do.
                EltaDor.Utility.ConfigurationService.OnlineBackUpSettings();
                string tradepath = EltaDor.Utility.ConfigurationService.OnlineBackUpTrade;
                string orderpath = EltaDor.Utility.ConfigurationService.OnlineBackUpOrder;
                string spreadpath = EltaDor.Utility.ConfigurationService.OnlineBackUpSpread;
                DirectoryInfo directoryInfo;
                // fileInfo is shared by the three blocks. Each block assigns it on every branch
                // before it is used.
                FileInfo fileInfo = null;
                bool folderExists;

                if (this._onlineBackupForm.chkTrade.Checked)
                {
                    // The configured folder is created if it is missing; Directory.CreateDirectory
                    // also creates any missing parent folders.
                    directoryInfo = new DirectoryInfo(tradepath);
                    if (!Directory.Exists(directoryInfo.FullName))
                    {
                        Directory.CreateDirectory(directoryInfo.FullName);
                    }

                    // This path rule is shared with the order and spread blocks and the
                    // single-backup setters. If the text's parent folder exists, the text is taken
                    // as the file path, with ".txt" added unless it already contains ".txt":
                    // "C:\Backup\0405NSE" becomes "C:\Backup\0405NSE.txt". Otherwise the dialog
                    // flag decides the branch below.
                    folderExists = this.IsFolderExists(this._onlineBackupForm.txtTrade.Text.Trim());

                    if (folderExists)
                    {
                        if (!this._onlineBackupForm.txtTrade.Text.Contains(".txt"))
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtTrade.Text + ".txt");
                        }
                        else
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtTrade.Text);
                        }
                    }
                    else if (!this.IsTradeChangePath)
                    {
                        // Default case with no dialog choice: a bare name such as "0405NSE" plus
                        // the trade suffix is placed in the configured folder, with ".txt"
                        // appended.
                        fileInfo = new FileInfo(directoryInfo.FullName + "\\" + this._onlineBackupForm.txtTrade.Text + ".txt");
                    }
                    else
                    {
                        // The dialog was used but the parent folder check failed. If the text is
                        // not part of the configured folder path, the text plus ".txt" is used,
                        // and a relative text resolves against the process's current directory.
                        // Otherwise the configured folder path itself is taken as the file.
                        if (!directoryInfo.FullName.Contains(this._onlineBackupForm.txtTrade.Text))
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtTrade.Text + ".txt");
                        }
                        else
                        {
                            fileInfo = new FileInfo(directoryInfo.FullName);
                        }
                    }

                    // CreateText creates the file or truncates an existing one, and closing it at
                    // once leaves an empty file at the resolved path.
                    StreamWriter textFile = fileInfo.CreateText();
                    textFile.Close();
                    // The resolved full path is written back to the OnlineBackUpTrade setting.
                    EltaDor.Utility.ConfigurationService.OnlineBackUpTrade = fileInfo.FullName;
                }
                // The order block repeats the trade block's steps and path rule, using txtOrder,
                // IsOrderChangePath and OnlineBackUpOrder.
                if (this._onlineBackupForm.chkOrder.Checked)
                {
                    directoryInfo = new DirectoryInfo(orderpath);
                    if (!Directory.Exists(directoryInfo.FullName))
                    {
                        Directory.CreateDirectory(directoryInfo.FullName);
                    }

                    folderExists = this.IsFolderExists(this._onlineBackupForm.txtOrder.Text.Trim());

                    if (folderExists)
                    {
                        if (!this._onlineBackupForm.txtOrder.Text.Contains(".txt"))
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtOrder.Text + ".txt");
                        }
                        else
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtOrder.Text);
                        }
                    }
                    else if (!this.IsOrderChangePath)
                    {
                        fileInfo = new FileInfo(directoryInfo.FullName + "\\" + this._onlineBackupForm.txtOrder.Text + ".txt");
                    }
                    else
                    {
                        if (!directoryInfo.FullName.Contains(this._onlineBackupForm.txtOrder.Text))
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtOrder.Text + ".txt");
                        }
                        else
                        {
                            fileInfo = new FileInfo(directoryInfo.FullName);
                        }
                    }

                    StreamWriter textFile = fileInfo.CreateText();
                    textFile.Close();
                    EltaDor.Utility.ConfigurationService.OnlineBackUpOrder = fileInfo.FullName;
                }
                // The spread block repeats the same steps with txtSpread, IsSpreadChangePath and
                // OnlineBackUpSpread.
                if (this._onlineBackupForm.chkSpread.Checked)
                {
                    directoryInfo = new DirectoryInfo(spreadpath);
                    if (!Directory.Exists(directoryInfo.FullName))
                    {
                        Directory.CreateDirectory(directoryInfo.FullName);
                    }

                    folderExists = this.IsFolderExists(this._onlineBackupForm.txtSpread.Text.Trim());

                    if (folderExists)
                    {
                        if (!this._onlineBackupForm.txtSpread.Text.Contains(".txt"))
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtSpread.Text + ".txt");
                        }
                        else
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtSpread.Text);
                        }
                    }
                    else if (!this.IsSpreadChangePath)
                    {
                        fileInfo = new FileInfo(directoryInfo.FullName + "\\" + this._onlineBackupForm.txtSpread.Text + ".txt");
                    }
                    else
                    {
                        if (!directoryInfo.FullName.Contains(this._onlineBackupForm.txtSpread.Text))
                        {
                            fileInfo = new FileInfo(this._onlineBackupForm.txtSpread.Text + ".txt");
                        }
                        else
                        {
                            fileInfo = new FileInfo(directoryInfo.FullName);
                        }
                    }

                    StreamWriter textFile = fileInfo.CreateText();
                    textFile.Close();
                    EltaDor.Utility.ConfigurationService.OnlineBackUpSpread = fileInfo.FullName;
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining blocks, and files already created stay on
                // disk. The caller still continues to its confirmation prompt afterwards.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SetDirectoryPath" + ex.Message);
            }
        }

        /// <summary>
        /// Set Order Directory Path
        /// </summary>
        private void SetOrderDirectoryPath()
        {
            // Single-backup version of the order block in SetDirectoryPath. It reloads settings,
            // ensures the folder, applies the same path rule, creates the file empty and stores
            // its full path.
            try
            {
                EltaDor.Utility.ConfigurationService.OnlineBackUpSettings();
                string orderpath = EltaDor.Utility.ConfigurationService.OnlineBackUpOrder;
                DirectoryInfo directoryInfo = new DirectoryInfo(orderpath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                FileInfo fileInfo = null;
                bool folderExists = this.IsFolderExists(this._onlineBackupForm.txtOrder.Text.Trim());

                if (folderExists)
                {
                    if (!this._onlineBackupForm.txtOrder.Text.Contains(".txt"))
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtOrder.Text + ".txt");
                    }
                    else
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtOrder.Text);
                    }
                }
                else if (!this.IsOrderChangePath)
                {
                    fileInfo = new FileInfo(directoryInfo.FullName + "\\" + this._onlineBackupForm.txtOrder.Text + ".txt");
                }
                else
                {
                    if (!directoryInfo.FullName.Contains(this._onlineBackupForm.txtOrder.Text))
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtOrder.Text + ".txt");
                    }
                    else
                    {
                        fileInfo = new FileInfo(directoryInfo.FullName);
                    }
                }

                StreamWriter textFile = fileInfo.CreateText();
                textFile.Close();
                EltaDor.Utility.ConfigurationService.OnlineBackUpOrder = fileInfo.FullName;

                // When trade is checked as well, the trade file is resolved after the order file.
                if (this._onlineBackupForm.chkTrade.Checked && this._onlineBackupForm.chkOrder.Checked)
                {
                    this.SetTradeDirectoryPath();
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SetOrderDirectoryPath" + ex.Message);
            }
        }

        /// <summary>
        /// Sets Trade Directory Path
        /// </summary>
        private void SetTradeDirectoryPath()
        {
            // Single-backup version of the trade block. It reloads settings, ensures the
            // configured folder, resolves the file by the shared rule, creates it empty and stores
            // the full path in OnlineBackUpTrade.
            try
            {
                EltaDor.Utility.ConfigurationService.OnlineBackUpSettings();
                string tradepath = EltaDor.Utility.ConfigurationService.OnlineBackUpTrade;
                DirectoryInfo directoryInfo = new DirectoryInfo(tradepath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                FileInfo fileInfo = null;
                bool folderExists = this.IsFolderExists(this._onlineBackupForm.txtTrade.Text.Trim());

                if (folderExists)
                {
                    if (!this._onlineBackupForm.txtTrade.Text.Contains(".txt"))
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtTrade.Text + ".txt");
                    }
                    else
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtTrade.Text);
                    }
                }
                else if (!this.IsTradeChangePath)
                {
                    fileInfo = new FileInfo(directoryInfo.FullName + "\\" + this._onlineBackupForm.txtTrade.Text + ".txt");
                }
                else
                {
                    if (!directoryInfo.FullName.Contains(this._onlineBackupForm.txtTrade.Text))
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtTrade.Text + ".txt");
                    }
                    else
                    {
                        fileInfo = new FileInfo(directoryInfo.FullName);
                    }
                }

                StreamWriter textFile = fileInfo.CreateText();
                textFile.Close();
                EltaDor.Utility.ConfigurationService.OnlineBackUpTrade = fileInfo.FullName;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SetTradeDirectoryPath" + ex.Message);
            }
        }

        /// <summary>
        /// Sets Spread Directory Path
        /// </summary>
        private void SetSpreadDirectoryPath()
        {
            // Single-backup version of the spread block, with the same steps against txtSpread,
            // IsSpreadChangePath and OnlineBackUpSpread.
            try
            {
                EltaDor.Utility.ConfigurationService.OnlineBackUpSettings();
                string spreadpath = EltaDor.Utility.ConfigurationService.OnlineBackUpSpread;
                DirectoryInfo directoryInfo = new DirectoryInfo(spreadpath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                FileInfo fileInfo = null;
                bool folderExists = this.IsFolderExists(this._onlineBackupForm.txtSpread.Text.Trim());

                if (folderExists)
                {
                    if (!this._onlineBackupForm.txtSpread.Text.Contains(".txt"))
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtSpread.Text + ".txt");
                    }
                    else
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtSpread.Text);
                    }
                }
                else if (!this.IsSpreadChangePath)
                {
                    fileInfo = new FileInfo(directoryInfo.FullName + "\\" + this._onlineBackupForm.txtSpread.Text + ".txt");
                }
                else
                {
                    if (!directoryInfo.FullName.Contains(this._onlineBackupForm.txtSpread.Text))
                    {
                        fileInfo = new FileInfo(this._onlineBackupForm.txtSpread.Text + ".txt");
                    }
                    else
                    {
                        fileInfo = new FileInfo(directoryInfo.FullName);
                    }
                }

                StreamWriter textFile = fileInfo.CreateText();
                textFile.Close();
                EltaDor.Utility.ConfigurationService.OnlineBackUpSpread = fileInfo.FullName;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SetSpreadDirectoryPath" + ex.Message);
            }
        }

        /// <summary>
        /// Handles Order Backup
        /// </summary>
        private void HandleOrderBackup()
        {

        }

        /// <summary>
        /// Handles ExBackup
        /// </summary>
        private void HandleExBackup()
        {
            // Writes the exercise or delivery backup in one pass, but only while chkClientCode is
            // checked.
            try
            {
                if (this._onlineBackupForm.chkClientCode.Checked)
                {
                    DataSet dsExRepDetails = null;
                    using (EltaDor.DAL.TradesDAL tradesDAL = new EltaDor.DAL.TradesDAL())
                    {
                        // The segment text selects the data, and the DAL object is disposed right
                        // after the call.
                        dsExRepDetails = tradesDAL.GetExRepDetailsForOnlineBackup(this._onlineBackupForm.cboMarketSegment.Text);
                    }

                    // A null dataset, or one without tables, ends silently with no message. Only
                    // the first table is used.
                    if (dsExRepDetails != null && dsExRepDetails.Tables != null && dsExRepDetails.Tables.Count > 0)
                    {
                        DataTable ExReportTable = dsExRepDetails.Tables[0];
                        if (ExReportTable != null && ExReportTable.Rows != null && ExReportTable.Rows.Count > 0)
                        {
                            // The checkbox label picks the file type. The segment handler sets
                            // "&Del" for the commodity segments, which gives a delivery file, and
                            // "&Ex" for the others it relabels, which gives an exercise file.
                            if (this._onlineBackupForm.chkClientCode.Text.Contains("Del"))
                            {
                                CreateDeliveryFile(ExReportTable);
                            }
                            else
                            {
                                CreateExFile(ExReportTable);
                            }

                           // CreateDeliveryFile and CreateExFile catch their own exceptions, so
                           // this message is shown as soon as they return.
                           if (this._onlineBackupForm.chkClientCode.Text.Contains("Del"))
                            {
                                CommonUtility.ShowMessage("File Generated Successfully for DeliveryReport");
                            }
                            else
                            {
                                CommonUtility.ShowMessage("File Generated Successfully for ExersiceReport");
                            }
                        }
                    else
                        {
                        // An empty first table gets an information message naming the report type,
                        // chosen by the same "Del" test.
                        if (this._onlineBackupForm.chkClientCode.Text.Contains("Del"))
                        {
                            CommonUtility.ShowMessage("No Record Available for DeliveryReport.", "Online Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            CommonUtility.ShowMessage("No Record Available for ExerciseReport.", "Online Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    }
                }
             }
          catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("HandleExBackup" + ex.Message);
            }
        }

        private string BuildOnlineBackupURLMAp()
        {
            return ConfigurationService.GetOnlineBackUpURL();
        }

        /// <summary>
        /// Creates Trade File
        /// </summary>
        private void CreateTradeFile(DataTable tradeTable)
        {
            // Writes a trade table as separator-delimited text: a header line built from the
            // table's columns, a blank line, then one line per row from PopulateTradeData. Unlike
            // SetDirectoryPath, it ignores IsTradeChangePath and always appends ".txt".
            try
            {
                DirectoryInfo directoryInfo;
                // The OnlineBackUpTrade setting is read as it stands, without calling
                // OnlineBackUpSettings first.
                string Tradepath = EltaDor.Utility.ConfigurationService.OnlineBackUpTrade;
                directoryInfo = new DirectoryInfo(Tradepath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                FileInfo fileInfo;
                // Same parent-folder test as elsewhere. A text whose folder exists is taken as the
                // full path; otherwise the name is joined to the configured folder with
                // Path.DirectorySeparatorChar.
                bool folderExists = this.IsFolderExists(this._onlineBackupForm.txtTrade.Text.Trim());
                if (folderExists)
                {
                    fileInfo = new FileInfo(this._onlineBackupForm.txtTrade.Text + ".txt");
                }
                else
                {
                    fileInfo = new FileInfo(directoryInfo.FullName + Path.DirectorySeparatorChar + this._onlineBackupForm.txtTrade.Text + ".txt");
                }
                
                // The writer is opened before the column check, so a table with no columns still
                // leaves an empty file behind.
                StreamWriter textFile = fileInfo.CreateText();
                // The separator depends only on the segment text and is used for both the header
                // and the rows.
                string Separator = this.GetSeparator();
                if (tradeTable != null && tradeTable.Columns != null && tradeTable.Columns.Count > 0)
                {
                    foreach (DataColumn col in tradeTable.Columns)
                    {
                        // Header rules: ProductType is written only with pro-client checked, and
                        // UserRemarks only with user remarks checked. ExchangeTradeDate is written
                        // as TradeDate and only with the symbol option checked. ExchangeTradeTime
                        // is never written. Each name is followed by the separator, so columns A
                        // and B give "A,B,".
                        if (col.ColumnName == "ProductType")
                        {
                            if (this._onlineBackupForm.chkProClient.Checked)
                            {
                                textFile.Write(col.ColumnName + Separator);
                            }
                        }
                        else if (col.ColumnName == "UserRemarks")
                        {
                            if (this._onlineBackupForm.chkUserRemarks.Checked)
                            {
                                textFile.Write(col.ColumnName + Separator);
                            }
                        }
                        else if (col.ColumnName == "ExchangeTradeDate")
                        {
                            if (this._onlineBackupForm.chkSymbol.Checked)
                            {
                                textFile.Write("TradeDate" + Separator);
                            }
                        }
                        else if (col.ColumnName == "ExchangeTradeTime")
                        {
                        }
                        else
                        {
                            textFile.Write(col.ColumnName + Separator);
                        }
                    }
                    // Two newlines end the header and leave one blank line before the first data
                    // row.
                    textFile.Write(textFile.NewLine);
                    textFile.Write(textFile.NewLine);
                    // Rows are written in PopulateTradeData's own fixed column order, not in the
                    // table's column order.
                    PopulateTradeData(tradeTable, textFile, Separator);
                }

                // Closing flushes the buffered text to disk and releases the file.
                textFile.Close();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("CreateTradeFile" + ex.Message);
            }
        }

        /// <summary>
        /// Gets the Separator
        /// </summary>
        /// <returns>Returns string Value</returns>
        private string GetSeparator()
        {
            try
            {
                string separator;

                // Only the exact text "BSE Equities" gives a pipe. Every other segment text,
                // including an empty one, gives a comma.
                if (this._onlineBackupForm.cboMarketSegment.Text.Equals("BSE Equities"))
                {
                    separator = "|";
                }
                else
                {
                    separator = ",";
                }

                return separator;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("GetSeparator" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Populates Trade Data
        /// </summary>
        /// <param name="tradeTable">The Trade Table</param>
        /// <param name="textFile">The Text File</param>
        /// <param name="separator">The Separator</param>
        private void PopulateTradeData(DataTable tradeTable, StreamWriter textFile, string separator)
        {
            try
            {
                // Nothing is written for a null writer, a null table or a table without rows.
                if (tradeTable != null && textFile != null && tradeTable.Rows != null && tradeTable.Rows.Count > 0)
                {
                    foreach (DataRow tradeRow in tradeTable.Rows)
                    {
                        // Each row uses a fixed column order, and every value is followed by the
                        // separator. A DBNull becomes a single space, so a row with OrderPlacedBy
                        // "D1" and a null ScripCode starts "D1, ,". A column missing from the
                        // table makes the indexer throw ArgumentException, which ends the loop in
                        // the catch.
                        if (tradeRow != null && tradeRow["OrderPlacedBy"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["OrderPlacedBy"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["ScripCode"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["ScripCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["SymbolScripID"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["SymbolScripID"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["Price"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["Price"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["Quantity"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["Quantity"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        // The trade date is written only with the symbol option checked, matching
                        // the header's TradeDate rule; the trade time is never written.
                        if (this._onlineBackupForm.chkSymbol.Checked)
                        {
                            if (tradeRow != null && tradeRow["ExchangeTradeDate"] != System.DBNull.Value)
                            {
                                textFile.Write(tradeRow["ExchangeTradeDate"].ToString() + separator);
                            }
                            else
                            {
                                textFile.Write(" " + separator);
                            }
                        }
                        if (tradeRow != null && tradeRow["ClientCode"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["ClientCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["OrderID"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["OrderID"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["BuySellIndicator"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["BuySellIndicator"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["ProClientId"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["ProClientId"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        // ProductType and UserRemarks follow the same checkbox gates here as in
                        // the header.
                        if (this._onlineBackupForm.chkProClient.Checked)
                        {
                            if (tradeRow != null && tradeRow["ProductType"] != System.DBNull.Value)
                            {
                                textFile.Write(tradeRow["ProductType"].ToString() + separator);
                            }
                            else
                            {
                                textFile.Write(" " + separator);
                            }
                        }
                        if (this._onlineBackupForm.chkUserRemarks.Checked)
                        {
                            if (tradeRow != null && tradeRow["UserRemarks"] != System.DBNull.Value)
                            {
                                textFile.Write(tradeRow["UserRemarks"].ToString() + separator);
                            }
                            else
                            {
                                textFile.Write(" " + separator);
                            }
                        }
                        // Each row ends with the writer's newline, so rows never share a line.
                        textFile.Write(textFile.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the failure is logged and the writer closed, which flushes the rows
                // already written into the file.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("PopulateTradeData" + ex.Message);
                textFile.Close();
            }
        }

        /// <summary>
        /// Creates Order File
        /// </summary>
        private void CreateOrderFile(DataTable orderTable)
        {
            // Order counterpart of CreateTradeFile. It uses the same path rule with txtOrder and
            // OnlineBackUpOrder and the same header layout. BrokerOrderDate is written as
            // OrderDate under the symbol option, and BrokerOrderTime is always left out.
            try
            {
                string Orderpath = EltaDor.Utility.ConfigurationService.OnlineBackUpOrder;
                DirectoryInfo directoryInfo = new DirectoryInfo(Orderpath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                FileInfo fileInfo;
                bool folderExists = this.IsFolderExists(this._onlineBackupForm.txtOrder.Text.Trim());
                if (folderExists)
                {
                    fileInfo = new FileInfo(this._onlineBackupForm.txtOrder.Text + ".txt");
                }
                else
                {
                    fileInfo = new FileInfo(directoryInfo.FullName + Path.DirectorySeparatorChar + this._onlineBackupForm.txtOrder.Text + ".txt");
                }

                // As in CreateTradeFile, the file is created even when the table has no columns.
                StreamWriter textFile = fileInfo.CreateText();
                string Separator = this.GetSeparator();
                if (orderTable != null && orderTable.Columns != null && orderTable.Columns.Count > 0)
                {
                    foreach (DataColumn col in orderTable.Columns)
                    {
                        if (col.ColumnName == "ProductType")
                        {
                            if (this._onlineBackupForm.chkProClient.Checked)
                            {
                                textFile.Write(col.ColumnName + Separator);
                            }
                        }
                        else if (col.ColumnName == "UserRemarks")
                        {
                            if (this._onlineBackupForm.chkUserRemarks.Checked)
                            {
                                textFile.Write(col.ColumnName + Separator);
                            }
                        }
                        else if (col.ColumnName == "BrokerOrderDate")
                        {
                            if (this._onlineBackupForm.chkSymbol.Checked)
                            {
                                textFile.Write("OrderDate" + Separator);
                            }
                        }
                        else if (col.ColumnName == "BrokerOrderTime")
                        {
                        }
                        else
                        {
                            textFile.Write(col.ColumnName + Separator);
                        }
                    }
                    textFile.Write(textFile.NewLine);
                    textFile.Write(textFile.NewLine);
                    // Data follows PopulateOrderData's fixed order, which ends with IsinCode.
                    PopulateOrderData(orderTable, textFile, Separator);
                }
                textFile.Close();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("CreateOrderFile" + ex.Message);
            }
        }

        /// <summary>
        /// Creates Ex File
        /// </summary>
        private void CreateExFile(DataTable ExReportTable)
        {
            // Writes the exercise table to a file named from txtClientCode, placed under
            // OnlineBackUpEx unless the text already points into an existing folder. No checkbox
            // filters the columns here.
            try
            {
                string Expath = EltaDor.Utility.ConfigurationService.OnlineBackUpEx;
                DirectoryInfo directoryInfo = new DirectoryInfo(Expath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                FileInfo fileInfo;
                // The same parent-folder test decides between the text as a full path and the
                // configured exercise folder; ".txt" is appended in both cases.
                bool folderExists = this.IsFolderExists(this._onlineBackupForm.txtClientCode.Text.Trim());
                if (folderExists)
                {
                    fileInfo = new FileInfo(this._onlineBackupForm.txtClientCode.Text + ".txt");
                }
                else
                {
                    fileInfo = new FileInfo(directoryInfo.FullName + Path.DirectorySeparatorChar + this._onlineBackupForm.txtClientCode.Text + ".txt");
                }

                StreamWriter textFile = fileInfo.CreateText();
                string Separator = this.GetSeparator();
                if (ExReportTable != null && ExReportTable.Columns != null && ExReportTable.Columns.Count > 0)
                {
                    foreach (DataColumn col in ExReportTable.Columns)
                    {
                        // Every column is written in the header; BrokerOrderDate and
                        // BrokerOrderTime are headed ExReportDate and ExReportTime.
                        if (col.ColumnName == "BrokerOrderDate")
                        {
                            textFile.Write("ExReportDate" + Separator);
                        }
                        else if (col.ColumnName == "BrokerOrderTime")
                        {
                            textFile.Write("ExReportTime" + Separator);
                        }
                        else
                        {
                            textFile.Write(col.ColumnName + Separator);
                        }
                    }
                    textFile.Write(textFile.NewLine);
                    textFile.Write(textFile.NewLine);
                    PopulateExData(ExReportTable, textFile, Separator);
                }
                textFile.Close();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("CreateExFile" + ex.Message);
            }
        }

        /// <summary>
        /// Creates Delivery File
        /// </summary>
        private void CreateDeliveryFile(DataTable DeliveryReportTable)
        {
            // Same as CreateExFile, but under OnlineBackUpDelivery. The two time columns are
            // headed DeliveryReportDate and DeliveryReportTime, and rows come from
            // PopulateDeliveryData.
            try
            {
                string Expath = EltaDor.Utility.ConfigurationService.OnlineBackUpDelivery;
                DirectoryInfo directoryInfo = new DirectoryInfo(Expath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                FileInfo fileInfo;
                // The file name again comes from txtClientCode, which the segment and exercise
                // handlers fill with the delivery default for commodity segments.
                bool folderExists = this.IsFolderExists(this._onlineBackupForm.txtClientCode.Text.Trim());
                if (folderExists)
                {
                    fileInfo = new FileInfo(this._onlineBackupForm.txtClientCode.Text + ".txt");
                }
                else
                {
                    fileInfo = new FileInfo(directoryInfo.FullName + Path.DirectorySeparatorChar + this._onlineBackupForm.txtClientCode.Text + ".txt");
                }

                StreamWriter textFile = fileInfo.CreateText();
                string Separator = this.GetSeparator();
                if (DeliveryReportTable != null && DeliveryReportTable.Columns != null && DeliveryReportTable.Columns.Count > 0)
                {
                    foreach (DataColumn col in DeliveryReportTable.Columns)
                    {
                        if (col.ColumnName == "BrokerOrderDate")
                        {
                            textFile.Write("DeliveryReportDate" + Separator);
                        }
                        else if (col.ColumnName == "BrokerOrderTime")
                        {
                            textFile.Write("DeliveryReportTime" + Separator);
                        }
                        else
                        {
                            textFile.Write(col.ColumnName + Separator);
                        }
                    }
                    textFile.Write(textFile.NewLine);
                    textFile.Write(textFile.NewLine);
                    PopulateDeliveryData(DeliveryReportTable, textFile, Separator);
                }
                textFile.Close();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("CreateDeliveryFile" + ex.Message);
            }
        }

        /// <summary>
        /// Populates Order Data
        /// </summary>
        /// <param name="orderTable">The Order Table</param>
        /// <param name="textFile">The Text File</param>
        /// <param name="separator">The Separator</param>
        private void PopulateOrderData(DataTable orderTable, StreamWriter textFile, string separator)
        {
            try
            {
                // Same row rules as PopulateTradeData: a fixed order, a separator after each
                // value, a single space for DBNull, and an ArgumentException if a named column is
                // absent.
                if (orderTable != null && textFile != null && orderTable.Rows != null && orderTable.Rows.Count > 0)
                {
                    foreach (DataRow tradeRow in orderTable.Rows)
                    {
                        if (tradeRow != null && tradeRow["MemberCode"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["MemberCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["UserId"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["UserId"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["ScripCode"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["ScripCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["ScripID"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["ScripID"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["Price"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["Price"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["Quantity"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["Quantity"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["OppMemberid"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["OppMemberid"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["OppTraderid"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["OppTraderid"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        // The order date is written only with the symbol option checked, matching
                        // the OrderDate header rule.
                        if (this._onlineBackupForm.chkSymbol.Checked)
                        {
                            if (tradeRow != null && tradeRow["BrokerOrderDate"] != System.DBNull.Value)
                            {
                                textFile.Write(tradeRow["BrokerOrderDate"].ToString() + separator);
                            }
                            else
                            {
                                textFile.Write(" " + separator);
                            }
                        }
                        if (tradeRow != null && tradeRow["ClientCode"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["ClientCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["OrderID"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["OrderID"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["TransactionType"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["TransactionType"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["BuySell"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["BuySell"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (tradeRow != null && tradeRow["ProClientId"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["ProClientId"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        // ProductType and UserRemarks follow the pro-client and user remarks
                        // checkboxes, as in the header.
                        if (this._onlineBackupForm.chkProClient.Checked)
                        {
                            if (tradeRow != null && tradeRow["ProductType"] != System.DBNull.Value)
                            {
                                textFile.Write(tradeRow["ProductType"].ToString() + separator);
                            }
                            else
                            {
                                textFile.Write(" " + separator);
                            }
                        }
                        if (this._onlineBackupForm.chkUserRemarks.Checked)
                        {
                            if (tradeRow != null && tradeRow["UserRemarks"] != System.DBNull.Value)
                            {
                                textFile.Write(tradeRow["UserRemarks"].ToString() + separator);
                            }
                            else
                            {
                                textFile.Write(" " + separator);
                            }
                        }
                        // IsinCode is always the last value before the line break.
                        if (tradeRow != null && tradeRow["IsinCode"] != System.DBNull.Value)
                        {
                            textFile.Write(tradeRow["IsinCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        textFile.Write(textFile.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("PopulateOrderData" + ex.Message);
                textFile.Close();
            }
        }

        /// <summary>
        /// Populates Ex Data
        /// </summary>
        /// <param name="ExTable">The Ex Table</param>
        /// <param name="textFile">The Text File</param>
        /// <param name="separator">The Separator</param>
        private void PopulateExData(DataTable ExTable, StreamWriter textFile, string separator)
        {
            try
            {
                // Writes each exercise row in the fixed order OrderPlacedBy, ScripCode,
                // SymbolScripID, StrikePrice, Quantity, BrokerOrderDate, BrokerOrderTime,
                // ClientCode, BrokerTranID, BuySellIndicator and ProClientIndicator, with a space
                // for each DBNull.
                if (ExTable != null && textFile != null && ExTable.Rows != null && ExTable.Rows.Count > 0)
                {
                    foreach (DataRow ExRow in ExTable.Rows)
                    {
                        if (ExRow != null && ExRow["OrderPlacedBy"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["OrderPlacedBy"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["ScripCode"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["ScripCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["SymbolScripID"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["SymbolScripID"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["StrikePrice"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["StrikePrice"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["Quantity"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["Quantity"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["BrokerOrderDate"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["BrokerOrderDate"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["BrokerOrderTime"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["BrokerOrderTime"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["ClientCode"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["ClientCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["BrokerTranID"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["BrokerTranID"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["BuySellIndicator"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["BuySellIndicator"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (ExRow != null && ExRow["ProClientIndicator"] != System.DBNull.Value)
                        {
                            textFile.Write(ExRow["ProClientIndicator"].ToString());
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        textFile.Write(textFile.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("PopulateExData" + ex.Message);
                textFile.Close();
            }
        }

        /// <summary>
        /// Populates Delivery Data
        /// </summary>
        /// <param name="DeliveryTable">The Delivery Table</param>
        /// <param name="textFile">The Text File</param>
        /// <param name="separator">The Separator</param>
        private void PopulateDeliveryData(DataTable DeliveryTable, StreamWriter textFile, string separator)
        {
            try
            {
                // Writes each delivery row in the fixed order OrderPlacedBy, Scrip, Contract,
                // Quantity, BrokerOrderDate, BrokerOrderTime, ClientCode and BrokerTranID. Each
                // value is followed by the separator, and a DBNull is written as a space.
                if (DeliveryTable != null && textFile != null && DeliveryTable.Rows != null && DeliveryTable.Rows.Count > 0)
                {
                    foreach (DataRow DeliveryRow in DeliveryTable.Rows)
                    {
                        if (DeliveryRow != null && DeliveryRow["OrderPlacedBy"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["OrderPlacedBy"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                       
                        if (DeliveryRow != null && DeliveryRow["Scrip"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["Scrip"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }

                        if (DeliveryRow != null && DeliveryRow["Contract"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["Contract"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }

                        if (DeliveryRow != null && DeliveryRow["Quantity"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["Quantity"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (DeliveryRow != null && DeliveryRow["BrokerOrderDate"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["BrokerOrderDate"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }

                        if (DeliveryRow != null && DeliveryRow["BrokerOrderTime"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["BrokerOrderTime"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }

                        if (DeliveryRow != null && DeliveryRow["ClientCode"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["ClientCode"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        if (DeliveryRow != null && DeliveryRow["BrokerTranID"] != System.DBNull.Value)
                        {
                            textFile.Write(DeliveryRow["BrokerTranID"].ToString() + separator);
                        }
                        else
                        {
                            textFile.Write(" " + separator);
                        }
                        textFile.Write(textFile.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("PopulateDeliveryData" + ex.Message);
                textFile.Close();
            }
        }

        /// <summary>
        /// Returns true only when the directory formed from all but the last path element of
        /// the given text exists; empty or null input and any exception return false. Callers use
        /// true to mean the text box already holds a full path rather than a bare file name.
        /// </summary>
        private bool IsFolderExists(string folderPath)
        {
            string[] folderNames;
            string FolderPath = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(folderPath) == false)
                {
                    // The text is split only on Path.DirectorySeparatorChar. On Windows a path
                    // typed with forward slashes stays one element and is treated as a bare name.
                    folderNames = folderPath.Split(Path.DirectorySeparatorChar); 

                    if (folderNames != null && folderNames.Length > 0)
                    {
                        // Joins every element except the last. For "C:\Backup\Day\0405NSE.txt"
                        // the parts are "C:", "Backup", "Day" and "0405NSE.txt", so the loop runs
                        // for indices 0, 1 and 2 and checks "C:\Backup\Day". A bare name has one part,
                        // the loop never runs, and the empty path makes Directory.Exists return
                        // false.
                        for (int i = 0; i < folderNames.Length - 1; i++)
                        {
                            if (string.IsNullOrEmpty(FolderPath))
                            {
                                FolderPath = folderNames[i].ToString();
                            }
                            else
                            {
                                FolderPath = FolderPath + Path.DirectorySeparatorChar + folderNames[i].ToString();
                            }
                        }

                        // A relative parent, such as "Backup" in "Backup\x.txt", is checked
                        // against the process's current directory.
                        if (Directory.Exists(FolderPath))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("IsFolderExists" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// btnTradeChange_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void btnTradeChange_Click(object sender, EventArgs e)
        {
            // Lets the user pick the trade file in a save dialog. The dialog opens in the
            // configured trade folder, which is created first if missing, and is prefilled with
            // the current text.
            try
            {
                EltaDor.Utility.ConfigurationService.OnlineBackUpSettings();
                string tradepath = EltaDor.Utility.ConfigurationService.OnlineBackUpTrade;
                DirectoryInfo directoryInfo = new DirectoryInfo(tradepath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

                saveFileDialog1.Filter = "Text files(*.txt) | *.*";
                saveFileDialog1.InitialDirectory = directoryInfo.FullName;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes. Relative names in the path rules resolve against that directory.
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FileName = this._onlineBackupForm.txtTrade.Text;

                // On OK the box gets the dialog's full path and IsTradeChangePath is set, which
                // sends SetDirectoryPath into its dialog branch. Cancel leaves both unchanged, and
                // chkTrade_Click clears the flag again.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.IsTradeChangePath = true;
                    this._onlineBackupForm.txtTrade.Text = saveFileDialog1.FileName;
                }

                saveFileDialog1.Dispose();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("btnTradeChange_Click" + ex.Message);
            }
        }

        /// <summary>
        /// btnOrderChange_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void btnOrderChange_Click(object sender, EventArgs e)
        {
            // Same as the trade button, for txtOrder, OnlineBackUpOrder and IsOrderChangePath.
            try
            {
                EltaDor.Utility.ConfigurationService.OnlineBackUpSettings();
                string orderpath = EltaDor.Utility.ConfigurationService.OnlineBackUpOrder;
                DirectoryInfo directoryInfo = new DirectoryInfo(orderpath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

                saveFileDialog1.Filter = "Text files(*.txt) | *.*";
                saveFileDialog1.InitialDirectory = directoryInfo.FullName;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FileName = this._onlineBackupForm.txtOrder.Text;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.IsOrderChangePath = true;
                    this._onlineBackupForm.txtOrder.Text = saveFileDialog1.FileName;
                }

                saveFileDialog1.Dispose();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("btnOrderChange_Click" + ex.Message);
            }
        }

        /// <summary>
        /// btnSpreadChange_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void btnSpreadChange_Click(object sender, EventArgs e)
        {
            // Same as the trade button, for txtSpread, OnlineBackUpSpread and IsSpreadChangePath.
            try
            {
                EltaDor.Utility.ConfigurationService.OnlineBackUpSettings();
                string spreadpath = EltaDor.Utility.ConfigurationService.OnlineBackUpSpread;
                DirectoryInfo directoryInfo = new DirectoryInfo(spreadpath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

                saveFileDialog1.Filter = "Text files(*.txt) | *.*";
                saveFileDialog1.InitialDirectory = directoryInfo.FullName;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FileName = this._onlineBackupForm.txtSpread.Text;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.IsSpreadChangePath = true;
                    this._onlineBackupForm.txtSpread.Text = saveFileDialog1.FileName;
                }

                saveFileDialog1.Dispose();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("btnSpreadChange_Click" + ex.Message);
            }
        }

        /// <summary>
        /// btnExChange_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void btnExChange_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder depends on the segment text: the exercise folder for "NSE
                // Derivatives", the delivery folder for the commodity texts. For any other text
                // exPath stays empty, the DirectoryInfo constructor throws ArgumentException, and
                // the catch logs it.
                String exPath = string.Empty;
                if (this._onlineBackupForm.cboMarketSegment.Text.Equals("NSE Derivatives"))
                {
                    exPath = EltaDor.Utility.ConfigurationService.OnlineBackUpEx;
                }
                else if (this._onlineBackupForm.cboMarketSegment.Text.Equals("MCX Commodities") || this._onlineBackupForm.cboMarketSegment.Text.Equals("NCDEX Commodities") || 
                    this._onlineBackupForm.cboMarketSegment.Text.Equals("COMNSE Commodities") || this._onlineBackupForm.cboMarketSegment.Text.Equals("COMBSE Commodities"))
                {
                    exPath = EltaDor.Utility.ConfigurationService.OnlineBackUpDelivery;
                }
                
                DirectoryInfo directoryInfo = new DirectoryInfo(exPath);
                if (!Directory.Exists(directoryInfo.FullName))
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

                saveFileDialog1.Filter = "Text files(*.txt) | *.*";
                saveFileDialog1.InitialDirectory = directoryInfo.FullName;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FileName = this._onlineBackupForm.txtClientCode.Text;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this._onlineBackupForm.txtClientCode.Text = saveFileDialog1.FileName;
                }

                saveFileDialog1.Dispose();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("btnExChange_Click" + ex.Message);
            }
        }

        /// <summary>
        /// btnGenerateFile_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void btnGenerateFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled for the whole run and re-enabled after the try, whatever
                // happens, because the catch swallows every exception.
                this._onlineBackupForm.btnGenerateFile.Enabled = false;
                string[] reportTypes = null;
                bool trade = this._onlineBackupForm.chkTrade.Checked;
                bool order = this._onlineBackupForm.chkOrder.Checked;
                bool spread = this._onlineBackupForm.chkSpread.Checked;

                // Two or more selections go through SetDirectoryPath, which handles every checked
                // backup; a single selection uses its own setter. Report names are listed in
                // trade, order, spread order. For example, order and spread give OnlineBackupOrder
                // then OnlineBackupSpread.
                if (trade && order && spread)
                {
                    this.SetDirectoryPath();
                    reportTypes = new string[] { "OnlineBackupTrade", "OnlineBackupOrder", "OnlineBackupSpread" };
                }
                else if (trade && order)
                {
                    this.SetDirectoryPath();
                    reportTypes = new string[] { "OnlineBackupTrade", "OnlineBackupOrder" };
                }
                else if (order && spread)
                {
                    this.SetDirectoryPath();
                    reportTypes = new string[] { "OnlineBackupOrder", "OnlineBackupSpread" };
                }
                else if (trade && spread)
                {
                    this.SetDirectoryPath();
                    reportTypes = new string[] { "OnlineBackupTrade", "OnlineBackupSpread" };
                }
                else if (trade)
                {
                    this.SetTradeDirectoryPath();
                    reportTypes = new string[] { "OnlineBackupTrade" };
                }
                else if (order)
                {
                    this.SetOrderDirectoryPath();
                    reportTypes = new string[] { "OnlineBackupOrder" };
                }
                else if (spread)
                {
                    this.SetSpreadDirectoryPath();
                    reportTypes = new string[] { "OnlineBackupSpread" };
                }

                // Path setup, which creates or empties the target files, has already run at this
                // point. Answering No skips only the download, so those empty files remain.
                // Nothing is asked when no backup is checked.
                if (this._onlineBackupForm.chkTrade.Checked || this._onlineBackupForm.chkOrder.Checked || this._onlineBackupForm.chkSpread.Checked)
                {
                    DialogResult result = MessageBox.Show("The Online Backup may take significant amount of time. Are you sure you want to perform this activity?", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The segment text becomes the report's Exchange. The UserRemarks field
                        // carries the 0, 1, 3 or 4 code built from the two remarks checkboxes.
                        this.DownloadReport(this._onlineBackupForm.cboMarketSegment.Text, this.UserRemarks, reportTypes);
                    }
                }
            }
            catch
            {
            }

            this._onlineBackupForm.btnGenerateFile.Enabled = true;
        }

        /// <summary>
        /// chkTrade_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkTrade_Click(object sender, EventArgs e)
        {
            try
            {
                // Every click, checked or not, clears the dialog flag. A default name set below is
                // then placed in the configured folder rather than being handled as a dialog
                // choice.
                this.IsTradeChangePath = false;
                if (this._onlineBackupForm.chkTrade.Checked)
                {
                    // Dealer-wise filtering is offered unless the trimmed trading source is "7".
                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        this._onlineBackupForm.chkDealerwise.Enabled = true;
                    }

                    this._onlineBackupForm.txtTrade.Enabled = true;
                    this._onlineBackupForm.btnTradeChange.Enabled = true;
                    this._onlineBackupForm.ChkUCC.Enabled = true;

                    string marketSegment = this._onlineBackupForm.cboMarketSegment.Text;
                    // User remarks is enabled for every segment except BSE and FOBSE.
                    if (!marketSegment.Equals("BSE") && !marketSegment.Equals("FOBSE"))
                    {
                        this._onlineBackupForm.chkUserRemarks.Enabled = true;
                    }

                    // A default name is built only for segments in this list: GenerateFileName,
                    // the segment code and the TRADETABLE text. For example, month 4, day 5 and
                    // NSE give "0405NSE" followed by that text. Other segments keep whatever the
                    // box holds.
                    string[] tradeSegments = new string[] { "BSE", "NSE", "FONSE", "MCX", "NCDEX", "COMNSE", "COMBSE", "CDNSE", "CDBSE", "MCXSX", "FOBSE", "OFSNSE" };
                    if (Array.IndexOf(tradeSegments, marketSegment) >= 0)
                    {
                        this._onlineBackupForm.txtTrade.Text = this.GenerateFileName() + marketSegment + OnlineBackUpFileShortCutName.TRADETABLE.ToString();
                    }
                }
                else if (!this._onlineBackupForm.chkOrder.Checked && !this._onlineBackupForm.chkSpread.Checked)
                {
                    // The shared options (UCC, dealer-wise and user remarks) are disabled only
                    // when order and spread are also unchecked, since those backups use them too.
                    // Disabling does not uncheck them.
                    this._onlineBackupForm.ChkUCC.Enabled = false;
                    this._onlineBackupForm.chkDealerwise.Enabled = false;
                    this._onlineBackupForm.chkUserRemarks.Enabled = false;
                    this._onlineBackupForm.txtTrade.Enabled = false;
                    this._onlineBackupForm.btnTradeChange.Enabled = false;
                    this._onlineBackupForm.txtTrade.Text = string.Empty;
                }
                else
                {
                    // Another backup is still selected, so only the trade controls are turned off
                    // and the trade name cleared.
                    this._onlineBackupForm.txtTrade.Enabled = false;
                    this._onlineBackupForm.btnTradeChange.Enabled = false;
                    this._onlineBackupForm.txtTrade.Text = string.Empty;
                }

                // Symbol and remarks visibility depend on trade and order, so they are recomputed
                // after every trade click.
                this.HandleOrderCheckbox();
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("chkTrade_Click" + ex.Message);
            }
        }

        /// <summary>
        /// chkOrder_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors chkTrade_Click for the order backup, with its own dialog flag, text box
                // and change button.
                this.IsOrderChangePath = false;
                if (this._onlineBackupForm.chkOrder.Checked)
                {
                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        this._onlineBackupForm.chkDealerwise.Enabled = true;
                    }

                    this._onlineBackupForm.txtOrder.Enabled = true;
                    this._onlineBackupForm.btnOrderChange.Enabled = true;
                    this._onlineBackupForm.ChkUCC.Enabled = true;

                    string marketSegment = this._onlineBackupForm.cboMarketSegment.Text;
                    if (!marketSegment.Equals("BSE") && !marketSegment.Equals("FOBSE"))
                    {
                        this._onlineBackupForm.chkUserRemarks.Enabled = true;
                    }

                    // A default name is built from GenerateFileName, the segment code and the
                    // ORDERTABLE text for any segment in this list.
                    string[] orderSegments = new string[] { "BSE", "NSE", "FONSE", "MCX", "NCDEX", "COMNSE", "COMBSE", "CDNSE", "CDBSE", "MCXSX", "FOBSE", "NSEL", "MCXSXEQ", "MCXSXFO", "OFSNSE" };
                    if (Array.IndexOf(orderSegments, marketSegment) >= 0)
                    {
                        this._onlineBackupForm.txtOrder.Text = this.GenerateFileName() + marketSegment + OnlineBackUpFileShortCutName.ORDERTABLE.ToString();
                    }
                }
                else if (!this._onlineBackupForm.chkTrade.Checked && !this._onlineBackupForm.chkSpread.Checked)
                {
                    // The shared options are disabled only when trade and spread are also
                    // unchecked; disabling leaves their checked state alone.
                    this._onlineBackupForm.chkUserRemarks.Enabled = false;
                    this._onlineBackupForm.chkDealerwise.Enabled = false;
                    this._onlineBackupForm.ChkUCC.Enabled = false;
                    this._onlineBackupForm.txtOrder.Enabled = false;
                    this._onlineBackupForm.btnOrderChange.Enabled = false;
                    this._onlineBackupForm.txtOrder.Text = string.Empty;
                }
                else
                {
                    this._onlineBackupForm.txtOrder.Enabled = false;
                    this._onlineBackupForm.btnOrderChange.Enabled = false;
                    this._onlineBackupForm.txtOrder.Text = string.Empty;
                }

                this.HandleOrderCheckbox();
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("chkOrder_Click" + ex.Message);
            }
        }

        /// <summary>
        /// chkSpread_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkSpread_Click(object sender, EventArgs e)
        {
            try
            {
                // Spread differs from trade and order in three ways. User remarks is enabled
                // regardless of segment, the default name has no segment code (GenerateFileName
                // plus the SPREADTABLE text), and HandleOrderCheckbox is not called.
                this.IsSpreadChangePath = false;
                if (this._onlineBackupForm.chkSpread.Checked)
                {
                    this._onlineBackupForm.chkUserRemarks.Enabled = true;
                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        this._onlineBackupForm.chkDealerwise.Enabled = true;
                    }

                    this._onlineBackupForm.ChkUCC.Enabled = true;
                    this._onlineBackupForm.txtSpread.Enabled = true;
                    this._onlineBackupForm.btnSpreadChange.Enabled = true;
                    this._onlineBackupForm.txtSpread.Text = this.GenerateFileName() + OnlineBackUpFileShortCutName.SPREADTABLE.ToString();
                }
                else if (!this._onlineBackupForm.chkTrade.Checked && !this._onlineBackupForm.chkOrder.Checked)
                {
                    // The shared options are disabled only when trade and order are also
                    // unchecked.
                    this._onlineBackupForm.chkUserRemarks.Enabled = false;
                    this._onlineBackupForm.chkDealerwise.Enabled = false;
                    this._onlineBackupForm.ChkUCC.Enabled = false;
                    this._onlineBackupForm.txtSpread.Enabled = false;
                    this._onlineBackupForm.btnSpreadChange.Enabled = false;
                    this._onlineBackupForm.txtSpread.Text = string.Empty;
                }
                else
                {
                    this._onlineBackupForm.txtSpread.Enabled = false;
                    this._onlineBackupForm.btnSpreadChange.Enabled = false;
                    this._onlineBackupForm.txtSpread.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("chkSpread_Click" + ex.Message);
            }
        }

        /// <summary>
        /// chkUserremarks_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkUserremarks_Click(object sender, EventArgs e)
        {
            // UserRemarks encodes both remarks checkboxes: 0 for neither, 1 for remarks only, 3
            // for placed-by-self only and 4 for both. chkOrderPlacedBySelf_Click uses the same
            // table, so the value matches whichever box was clicked last.
            if (this._onlineBackupForm.chkUserRemarks.Checked)
            {
                this.UserRemarks = this._onlineBackupForm.chkOrderPlacedBySelf.Checked ? 4 : 1;
            }
            else
            {
                this.UserRemarks = this._onlineBackupForm.chkOrderPlacedBySelf.Checked ? 3 : 0;
            }
        }

        /// <summary>
        /// chkOrderPlacedBySelf_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkOrderPlacedBySelf_Click(object sender, EventArgs e)
        {
            // Same four-value table seen from the other checkbox. Checking placed-by-self gives 4
            // with remarks on and 3 without; unchecking gives 1 or 0.
            if (this._onlineBackupForm.chkOrderPlacedBySelf.Checked)
            {
                this.UserRemarks = this._onlineBackupForm.chkUserRemarks.Checked ? 4 : 3;
            }
            else
            {
                this.UserRemarks = this._onlineBackupForm.chkUserRemarks.Checked ? 1 : 0;
            }
        }

        /// <summary>
        /// chkEx_Click
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void chkEx_Click(object sender, EventArgs e)
        {
            try
            {
                // Invoked from the segment handler. It enables the exercise/delivery name box and
                // fills it with a default name that depends on the segment.
                string marketSegment = this._onlineBackupForm.cboMarketSegment.Text;
                if (this._onlineBackupForm.chkClientCode.Checked)
                {
                    this._onlineBackupForm.txtClientCode.Enabled = true;
                    // "NSE Derivatives" gets the EXERCISETABLE text and the commodity texts get
                    // the DELIVERYTABLE text, each after the month-day prefix and followed by
                    // ".TXT". For other segments the box is enabled but its text kept.
                    if (marketSegment.Equals("NSE Derivatives"))
                    {
                        this._onlineBackupForm.txtClientCode.Text = this.GenerateFileName() + OnlineBackUpFileShortCutName.EXERCISETABLE.ToString() + ".TXT";
                    }
                    else if (marketSegment.Equals("MCX Commodities") || marketSegment.Equals("NCDEX Commodities") || marketSegment.Equals("COMNSE Commodities") || marketSegment.Equals("COMBSE Commodities"))
                    {
                        this._onlineBackupForm.txtClientCode.Text = this.GenerateFileName() + OnlineBackUpFileShortCutName.DELIVERYTABLE.ToString() + ".TXT";
                    }
                }
                else
                {
                    // Unchecked: the name box is disabled and cleared, so HandleExBackup has
                    // nothing to write.
                    this._onlineBackupForm.txtClientCode.Enabled = false;
                    this._onlineBackupForm.txtClientCode.Text = string.Empty;
                }

                // The segment handler disables user remarks before calling this. It is re-enabled
                // here for a checked trade backup outside BSE and FOBSE.
                if (!marketSegment.Equals("BSE") && !marketSegment.Equals("FOBSE") && this._onlineBackupForm.chkTrade.Checked)
                {
                    this._onlineBackupForm.chkUserRemarks.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("chkEx_Click" + ex.Message);
            }
        }

        /// <summary>
        /// cboMarketSegment_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboMarketSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Spread availability is decided first from the new segment; the branches below
                // may then override it.
                this.EnableDisableSpread();
                // Trade controls are re-enabled up front because the OFSNSE branch disables them,
                // and a later segment change has to undo that.
                this._onlineBackupForm.chkTrade.Enabled = true;
                this._onlineBackupForm.txtTrade.Enabled = true;
                this._onlineBackupForm.btnTradeChange.Enabled = true;

                string marketSegment = this._onlineBackupForm.cboMarketSegment.Text;
                // Equity texts: trade and order are on, and spread and the exercise option are off
                // and locked. Pro-client is shown, and checked only for "NSE Equities". The option
                // is relabelled "&Ex".
                if (marketSegment.Equals("BSE Equities") || marketSegment.Equals("NSE Equities"))
                {
                    this._onlineBackupForm.chkTrade.Checked = true;
                    this._onlineBackupForm.chkOrder.Checked = true;
                    this._onlineBackupForm.chkSpread.Checked = false;
                    this._onlineBackupForm.chkClientCode.Checked = false;
                    this._onlineBackupForm.chkSpread.Enabled = false;
                    this._onlineBackupForm.chkClientCode.Enabled = false;
                    this._onlineBackupForm.txtSpread.Enabled = false;
                    this._onlineBackupForm.btnSpreadChange.Enabled = false;
                    this._onlineBackupForm.txtClientCode.Enabled = false;
                    this._onlineBackupForm.chkProClient.Visible = true;
                    this._onlineBackupForm.chkProClient.Checked = marketSegment.Equals("NSE Equities");
                    this._onlineBackupForm.chkUserRemarks.Checked = false;
                    this._onlineBackupForm.chkSymbol.Checked = false;
                    this._onlineBackupForm.chkClientCode.Text = "&Ex";
                }
                else if (marketSegment.Equals("NSE Derivatives") || marketSegment.Equals("MCX Commodities") || marketSegment.Equals("COMNSE Commodities")
                    || marketSegment.Equals("COMBSE Commodities") || marketSegment.Equals("NCDEX Commodities"))
                {
                    // Derivative and commodity texts: all four backups are checked and enabled.
                    // The option is labelled "&Ex" for NSE Derivatives and "&Del" for the
                    // commodities, which is the label HandleExBackup tests for "Del".
                    this._onlineBackupForm.chkTrade.Checked = true;
                    this._onlineBackupForm.chkOrder.Checked = true;
                    this._onlineBackupForm.chkSpread.Enabled = true;
                    this._onlineBackupForm.chkClientCode.Enabled = true;
                    this._onlineBackupForm.chkSpread.Checked = true;
                    this._onlineBackupForm.chkClientCode.Checked = true;
                    this._onlineBackupForm.txtSpread.Enabled = true;
                    this._onlineBackupForm.btnSpreadChange.Enabled = true;
                    this._onlineBackupForm.txtClientCode.Enabled = true;
                    this._onlineBackupForm.chkClientCode.Text = marketSegment.Equals("NSE Derivatives") ? "&Ex" : "&Del";
                    this._onlineBackupForm.chkProClient.Visible = false;
                    this._onlineBackupForm.chkUserRemarks.Checked = false;
                    this._onlineBackupForm.chkSymbol.Checked = false;
                }
                else if (marketSegment.Equals("CDBSE Derivatives") || marketSegment.Equals("CDNSE Derivatives"))
                {
                    // Currency derivative texts: trade, order and spread are on, and the exercise
                    // option is off and locked. Only CDNSE relabels it "&Ex"; CDBSE keeps the
                    // previous label.
                    this._onlineBackupForm.chkTrade.Checked = true;
                    this._onlineBackupForm.chkOrder.Checked = true;
                    this._onlineBackupForm.chkSpread.Enabled = true;
                    this._onlineBackupForm.chkClientCode.Enabled = false;
                    this._onlineBackupForm.chkSpread.Checked = true;
                    this._onlineBackupForm.chkClientCode.Checked = false;
                    this._onlineBackupForm.txtSpread.Enabled = true;
                    this._onlineBackupForm.btnSpreadChange.Enabled = true;
                    this._onlineBackupForm.txtClientCode.Enabled = false;
                    this._onlineBackupForm.chkProClient.Visible = false;
                    this._onlineBackupForm.chkUserRemarks.Checked = false;
                    this._onlineBackupForm.chkSymbol.Checked = false;
                    if (marketSegment.Equals("CDNSE Derivatives"))
                    {
                        this._onlineBackupForm.chkClientCode.Text = "&Ex";
                    }
                }
                else if (marketSegment.Equals("OFSNSE"))
                {
                    // OFSNSE has no trade backup: the trade checkbox is unchecked and locked and
                    // its name cleared. Order, spread and the exercise option are left as they
                    // were.
                    this._onlineBackupForm.chkTrade.Enabled = false;
                    this._onlineBackupForm.txtTrade.Enabled = false;
                    this._onlineBackupForm.btnTradeChange.Enabled = false;
                    this._onlineBackupForm.chkTrade.Checked = false;
                    this._onlineBackupForm.txtTrade.Text = string.Empty;
                }

                // Setting Checked in code does not raise Click. So user remarks is first disabled,
                // and then the click handlers are called directly in this order to re-derive
                // enabled states, default names and dialog flags from the checkboxes just set.
                // Each of them may re-enable user remarks.
                this._onlineBackupForm.chkUserRemarks.Enabled = false;
                this.chkTrade_Click(sender, e);
                this.chkOrder_Click(sender, e);
                this.chkEx_Click(sender, e);
                this.chkSpread_Click(sender, e);
                // Visibility is recomputed once more, after the spread and exercise handlers have
                // also run, so it reflects the final trade and order states.
                this.HandleOrderCheckbox();
            }
            catch (Exception ex)
            {
                // Any failure is logged, leaving the controls as far as the handler got.
                ErrorLogger.Errorlog("cboMarketSegment_SelectedIndexChanged" + ex.Message);
            }
        }
    }
}
