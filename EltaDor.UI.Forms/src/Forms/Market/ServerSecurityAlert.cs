/*
 * Builds a price alert for one client and scrip, saves it to a remote alert service and reloads
 * saved alerts for editing. Add runs ConditionBuild, which appends a clause line to lstCondition
 * and matching entries to _arrCondition, _arrKeyCondition and _arrForEvaluate, while colDef
 * gathers the '#'-joined field keys. And and Or add connective lines, and Edit followed by Replace
 * rewrites one line through replaceMode. Save turns _arrKeyCondition into an && / || expression
 * and posts it as JSON with the GetMapkey ticker. Saved alerts come back as '^'-separated rows
 * from GetUrlData, are keyed into dicLoadValues, and KeyName, SetValue and FillUpdateCombos put
 * one back on screen.
 */
using System;
using System.Data;
using System.Text; 
using System.Linq;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.UI.Forms.View;
using EltaDor.DataFeed;
using EltaDor.UI.Utility;
using System.Web;
using System.Collections.Generic;
using System.ServiceModel.Web;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.DAL;
using System.Web.Script.Serialization;
namespace EltaDor.UI.Forms.Market
{
    public partial class ServerSecurityAlert : BaseForm
    {
        /// <summary>
        /// Composite alert keys, each made of fields 1, 2 and 3 of a loaded row joined with '_';
        /// KeyName searches this list for the entry of the current client and alert name.
        /// </summary>
        private System.Collections.Generic.List<string> key = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Raw '^'-separated rows from GetUrlData in arrival order; the load methods pair them with
        /// key by index when filling dicLoadValues.
        /// </summary>
        private System.Collections.Generic.List<string> val = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Maps a composite key to its raw row. SetValue reads from it, and Reset stops early when
        /// accountName is itself one of its keys.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> dicLoadValues = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>
        /// Holds the first connective chosen, "AND" or "OR". btnAnd_Click adds nothing while it is
        /// "OR" and btnOr_Click adds nothing while it is "AND", so one condition joins its clauses
        /// with one kind of connective. Reset and btnClear_Click leave it as it is.
        /// </summary>
        private string OprtrFlag = string.Empty; // For checking OR and AND operators
        /// <summary>
        /// Last non-empty alert name taken from the alert combo; KeyName matches on this field
        /// rather than on its own argument.
        /// </summary>
        private string accountName = string.Empty;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="qpAlert"></param>
        public ServerSecurityAlert(QuotePacket qpAlert)
        {
            // Every exception in this constructor is swallowed, so a failure part way through
            // leaves the form open with the remaining setup steps skipped.
            try
            { 
                InitializeComponent();
                // Reset, reached when SetDefault ticks New Alert, sets lstLeftPane.SelectedIndex
                // to 0, which throws on an empty list; binding the field list first gives it
                // items.
                BindComboandList();
                qp = qpAlert;
                // SetDefault ticks chkboxNewAlert, which starts unticked, so its CheckedChanged
                // handler runs here: it resets the builder and, unless that throws, calls
                // LoadAlertAsPerClient, so saved alerts are requested from the service while the
                // form is still being built.
                SetDefault();
                cboACName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.UpperCaseTextBox_KeyPress);
                cboACName.Leave += new System.EventHandler(this.ResetForNewAleart);
                // Fills cboExchange and selects its first item, which fires
                // cboExchange_SelectedIndexChanged and blanks txtScrip; that is why the exchange
                // and scrip from the quote are set only after this call.
                PopulateMarketSegmentCombobox();

                // An NSE or BSE quote whose scrip code contains '~' maps to the FO variant of the
                // exchange, e.g. source "NSE" with a '~' code gives "FONSE"; any other source name
                // is used as it stands.
                if (qpAlert.SourceName.Equals("NSE") || qpAlert.SourceName.Equals("BSE"))
                {
                    if (qpAlert.ScripCode.Contains('~'))
                    {
                        cboExchange.Text = "FO" + qpAlert.SourceName;
                    }
                    else
                    {
                        cboExchange.Text = qpAlert.SourceName;
                    }
                }
                else
                {
                    // A source name that is not a combo item still shows as text, but LoadData
                    // then refuses to search because the text is not in Items.
                    cboExchange.Text = qpAlert.SourceName;
                }

                // Set last, after every exchange change that would blank it.
                txtScrip.Text = qpAlert.ScripCode;

            }
            catch
            { }
        }

        public ServerSecurityAlert()
        {
            // Same setup as the quote constructor without the exchange and scrip prefill; here
            // SetDefault runs after the combo key handlers are attached, and any failure is
            // swallowed the same way.
            try
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();
                BindComboandList();
                cboACName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.UpperCaseTextBox_KeyPress);
                cboACName.Leave += new System.EventHandler(this.ResetForNewAleart);
                SetDefault();
                PopulateMarketSegmentCombobox();
            }
            catch
            { }

        }

        private void PopulateMarketSegmentCombobox()
        {
            // Adds each exchange the dealer may trade in a fixed order, so combo positions follow
            // this order and not the dealer's list. Selecting index 0 fires
            // cboExchange_SelectedIndexChanged, which blanks txtScrip; with no exchange added the
            // selection throws and the message is shown instead.
            try
            {
               
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    cboExchange.Items.Add("NSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                {
                    cboExchange.Items.Add("FONSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    cboExchange.Items.Add("BSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                {
                    cboExchange.Items.Add("MCX");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                {
                    cboExchange.Items.Add("NCDEX");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                {
                    cboExchange.Items.Add("CDNSE");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                {
                    cboExchange.Items.Add("CDBSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    cboExchange.Items.Add("MCXSX");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                {
                    cboExchange.Items.Add("FOBSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                {
                    cboExchange.Items.Add("OFSNSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSBSE"))
                {
                    cboExchange.Items.Add("OFSBSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                {
                    cboExchange.Items.Add("COMNSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                {
                    cboExchange.Items.Add("COMBSE");
                }
                cboExchange.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }
        #region EventHandlers
        private void ResetForNewAleart(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Method to Reset Controls after alert is saved
        /// </summary>
        private void Reset()
        {
            // Stops before clearing anything when accountName is itself a key of dicLoadValues.
            if (dicLoadValues.ContainsKey(accountName))
            {
                return;
            }
            // The stored alert name length is the 35-character gate here; an over-long name shows
            // the warning and blanks the combo instead of resetting.
            if (ConditionNameCountEvaluate(accountName.Trim().Length))
            {
                this.lstCondition.Items.Clear();
                this.btnEdit.Visible = true;
                this.btnReplace.Visible = false;
                this.btnAnd.Enabled = false;
                this.btnOr.Enabled = false;
                btnadd.Enabled = true;
                this.txtUseValue.Text = string.Empty;
                this.txtSecondIntegerValue.Text = string.Empty;
                this.txtFirstIntegerValue.Text = string.Empty;
                this.chkUse.Checked = false;
                _arrCondition.Clear();
                _arrKeyCondition.Clear();
                _arrForEvaluate.Clear();
                // Selecting the first field fires lstLeftPane_SelectedIndexChanged, which refills
                // lstRelatedValues before its index is set two lines below. Reset has no catch of
                // its own, so any exception from these steps goes to the caller's handler.
                this.lstLeftPane.SelectedIndex = 0;
                this.lstOperator.SelectedIndex = 0;
                this.lstRelatedValues.SelectedIndex = 0;
                chkEmail.Checked = false;
                chkScreen.Checked = false;
                chkSelf.Checked = false;
                txtScrip.Text = "";
                // Deactivate stays off until an existing alert is loaded again, since SetValue and
                // the unticking of New Alert are what re-enable it.
                chkDeactiveAlert.Enabled = false;
                txtNewAlert.Text = "";
                chkSms.Checked = false;
            }
        }

        /// <summary>
        /// Set Values of Alert to the form
        /// </summary>
        /// <param name="alertname"></param>
        private void SetValue(string alertname)
        {
            try
            {
                // Reads only when alerts are loaded. A name that is not a key throws
                // KeyNotFoundException and the empty catch leaves the form as it was; otherwise
                // the row is split on '^' into the array FillUpdateCombos reads by position.
                if (dicLoadValues.Count > 0)
                {
                    string values = dicLoadValues[alertname];
                    string[] setValues = values.Split('^');
                    FillUpdateCombos(setValues);
                    // Deactivate becomes available only after a stored alert is shown.
                    chkDeactiveAlert.Enabled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Get Values from the revert back Strives
        /// </summary>
        /// <param name="Values"></param>
        private void FillUpdateCombos(string[] Values)
        {
            try
            {
                string exc;
                string btn;
                string OperatorinCondition;
                string ConditionName;
                string Scrip;
                string ExchangeInCondition;
           
                // Positions this method relies on: 2 alert name, 3 ticker as prefix!scrip, 4 whole
                // condition expression, 5 saved column list, 6 email, 7 SMS, 9 front-end flag. A
                // shorter row throws at the first missing index and the empty catch keeps whatever
                // was already set.
                ExchangeInCondition = Values[3].ToString();
                SetExchangeName(ExchangeInCondition);
                ConditionName = Values[2].ToString();
                // The whole stored expression becomes one line in lstCondition and one entry in
                // each key list, so a loaded alert is not split back into separate clauses.
                this.lstCondition.Items.Clear();
                this.cboACName.Text = ConditionName;
                OperatorinCondition = Values[4].ToString();
                exc = Values[4].ToString();
                btn = Values[4].ToString();
                this.lstCondition.Items.Add(OperatorinCondition);
                _arrCondition.Clear();
                _arrKeyCondition.Clear();
                _arrForEvaluate.Clear();
                // exc, btn and OperatorinCondition all hold field 4, so the same text enters the
                // key list sent on save and the evaluate list.
                _arrKeyCondition.Add(exc);
                _arrForEvaluate.Add(btn);
                for (int i = 0; i < this.lstCondition.Items.Count; i++)
                {
                    _arrCondition.Add(this.lstCondition.Items[i]);
                }
              
                if (this.lstCondition.Items.Count > 1)
                {
                    this.lstCondition.SelectedIndex = lstCondition.Items.Count - 1;
                    lstCondition.Focus();
                }
                // With the one loaded line normally ending without a connective, this enables And
                // and Or and disables Add.
                if (this.cboACName.Text.Trim().Length != 0)
                {
                    this.EvaluateAndDisplay();
                }
               
                cboACName.Enabled = true;
                // Takes the text after the first '!' in field 3, e.g. "4.1!ABC" gives "ABC";
                // without a '!' the index throws and the flags below stay unchanged.
                Scrip = Values[3].Split('!')[1].ToString();
                txtScrip.Text = Scrip;
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
                // throws and ends the fill here.
                chkEmail.Checked = Convert.ToBoolean(Values[6].ToString());
                chkSms.Checked = Convert.ToBoolean(Values[7].ToString());
                chkScreen.Checked = Convert.ToBoolean(Values[9].ToString());
                // Restores the saved column list, which save sends unchanged when editing an alert
                // and no '#'-joined keys were added since.
                colDef = Values[5].ToString();
               
            }
            catch { }
        }

        /// <summary>
        /// Set Exchange Name
        /// </summary>
        /// <param name="sourceNumber"></param>
        private void SetExchangeName(string sourceNumber)
        {
            try
            {
               
                // Reverses the prefixes written by GetMapkey. Only the NSE prefix is tested with
                // StartsWith; the others use Contains, so order matters: "17.1" is tested before
                // "7.1", which it contains. For NSE and BSE, "~F" or "~O" in the ticker selects
                // the FO segment. A ticker matching none leaves cboExchange unchanged.
                if (sourceNumber.StartsWith("4.1"))
                {
                    if (sourceNumber.Contains("~F") || sourceNumber.Contains("~O"))
                    {
                        cboExchange.Text = "FONSE";
                    }
                    else
                    {
                        cboExchange.Text = "NSE";
                    }
                }
                else if (sourceNumber.Contains("1.1"))
                {
                    if (sourceNumber.Contains("~F") || sourceNumber.Contains("~O"))
                    {
                        cboExchange.Text = "FOBSE";
                    }
                    else
                    {
                        cboExchange.Text = "BSE";
                    }
                }
                else if (sourceNumber.Contains("17.1"))
                {
                    cboExchange.Text = "CDBSE";
                }
                else if (sourceNumber.Contains("13.1"))
                {
                    cboExchange.Text = "CDNSE";
                }
                else if (sourceNumber.Contains("7.1"))
                {
                    cboExchange.Text = "MCX";
                }
                else if (sourceNumber.Contains("14.1"))
                {
                    cboExchange.Text = "MCXSX";
                }
                else if (sourceNumber.Contains("8.1"))
                {
                    cboExchange.Text = "NCDEX";
                }
                else if (sourceNumber.Contains("20.1"))
                {
                    cboExchange.Text = "OFSNSE";
                }
                else if (sourceNumber.Contains("5.1"))
                {
                    cboExchange.Text = "COMNSE";
                }
                else if (sourceNumber.Contains("2.1"))
                {
                    cboExchange.Text = "COMBSE";
                }

            }
            catch { }
        }

        /// <summary>
        /// Binding left Page and Operator Page
        /// </summary>
        private void BindComboandList()
        {
            try
            {
                // The alert-engine field list feeds the left pane; FindItem re-reads the same list
                // to build the related-values choices.
                lstLeftPane.DataSource = ConditionUtility.ConditionFieldsAlertEngine;
                lstLeftPane.DisplayMember = ConditionUtility.ConditionFieldsAlertEngine.ToString();
                // Starts the operator list at its first entry, ">=".
                lstOperator.SelectedIndex = 0;
                cboACName.Focus();
            }
            catch { }
        }
        
        /// <summary>
        /// To add new Condition from Left pane to Condition in right pane
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnadd_Click(object sender, EventArgs e)
        {
            try
            {
                // Every builder action first runs the 35-character check on the alert combo text;
                // a longer name shows a warning, clears the combo and skips the action.
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // For BET, re-runs the operator handler so the related list is hidden with no
                    // selection and Use Value is off; ConditionBuild then takes its range branch.
                    if (lstOperator.SelectedItem.Equals(" BET"))
                    {
                        
                        lstOperator_SelectedIndexChanged(sender, e);
                    }
                    // Passing the current line count as position makes the new clause the last
                    // line.
                    this.ConditionBuild(string.Empty, this.lstCondition.Items.Count);
                     // Re-enables only the connective already in use: with none chosen both are
                     // enabled, otherwise just the one matching OprtrFlag.
                     if (string.IsNullOrEmpty(this.OprtrFlag))
                     {
                         btnAnd.Enabled = true;
                         btnOr.Enabled = true;
                     }
                     else if (this.OprtrFlag == "AND")
                     {
                         btnOr.Enabled = false;
                         btnAnd.Enabled = true;
                     }
                     else if (this.OprtrFlag == "OR")
                     {
                         btnAnd.Enabled = false;
                         btnOr.Enabled = true;
                     }
                     // Add stays off until a connective is added, so two clauses never sit next to
                     // each other without one between them.
                     this.btnadd.Enabled = false;
                     btnAnd.Focus();
                     btnAnd.Select();
                }
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("btnEnd_Click " + err.Message + " : " + err.StackTrace);
            }
        }

        /// <summary>
        /// To clear the condition in the Condition pane
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the visible lines, the three parallel lists and the value boxes together
                // so later positions start again from zero.
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    this.lstCondition.Items.Clear();
                    this.btnEdit.Visible = true;
                    this.btnReplace.Visible = false;
                    this.btnAnd.Enabled = false;
                    this.btnOr.Enabled = false;
                    btnadd.Enabled = true;
                    this.txtUseValue.Text = string.Empty;
                    this.txtSecondIntegerValue.Text = string.Empty;
                    this.txtFirstIntegerValue.Text = string.Empty;
                    this.chkUse.Checked = false;
                    _arrCondition.Clear();
                    _arrKeyCondition.Clear();
                    _arrForEvaluate.Clear();
                    // Each index change fires its handler: the left pane refills lstRelatedValues,
                    // and an operator change away from BET brings back the related list and Use
                    // Value.
                    this.lstLeftPane.SelectedIndex = 0;
                    this.lstOperator.SelectedIndex = 0;
                    this.lstRelatedValues.SelectedIndex = 0;
                    colDef = string.Empty;
                }
                // Focus returns to Clear whether or not the name check passed.
                btnClear.Focus();
                btnClear.Select();
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("btnClear_Click " + err.Message + " : " + err.StackTrace);
            }
        }


        /// <summary>
        /// Loading Client Search AutoCompleteList
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // Drops any previous suggestion source first; when the preloaded "CLIENTALL" entry
                // is missing or is not an AutoCompleteStringCollection, the box is left without
                // suggestions.
                txtClientSearch.AutoCompleteCustomSource = null;
                string strCategory = "CLIENTALL";
                AutoCompleteStringCollection autoCompleteCollection = null;
                if (ConfigurationService.preLoadedClientList.ContainsKey(strCategory))
                {
                    autoCompleteCollection = ConfigurationService.preLoadedClientList[strCategory] as AutoCompleteStringCollection;
                }
                if (autoCompleteCollection != null)
                {
                    this.txtClientSearch.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    this.txtClientSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    this.txtClientSearch.AutoCompleteCustomSource = autoCompleteCollection;

                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError(err + ".LoadAutoCompleteForClient() ", err, "1");
            }
        }
        /// <summary>
        /// For Generating the alert expression from Left pane
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstLeftPane_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    ConditionField item = (ConditionField)lstLeftPane.SelectedItem;
                    // Related values are the other fields of the selected field's category; e.g.
                    // with A and B in one category and C in another, choosing A offers only B.
                    System.Collections.Generic.List<ConditionField> ItemsRemains = FindItem(item.Category, item.DisplayText);
                    lstRelatedValues.DataSource = ItemsRemains;

                    // After a connective line the next step is a clause, so Add is enabled and
                    // both connectives disabled; spaces are removed first so " AND " and " OR "
                    // lines match.
                    if (lstCondition.Items.Count > 0)
                    {
                        string strBuild = lstCondition.Items[lstCondition.Items.Count - 1].ToString();
                        if (strBuild.Replace(" ", "").EndsWith("AND") || strBuild.Replace(" ", "").EndsWith("OR"))
                        {
                            btnadd.Enabled = true;
                            btnAnd.Enabled = false;
                            btnOr.Enabled = false;
                        }
                    }
                   
                    // Runs last; it may tick or untick Use Value, whose handler then enables or
                    // clears the related list and the value box.
                    ControlsVisible(item);
                }
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("lstLeftPane_SelectedIndexChanged " + err.Message + " : " + err.StackTrace);
            }
        }
        /// <summary>
        /// Validates the condition name when a related value is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRelatedValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A too-long name is reported and cleared as soon as a related value is picked.
                ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length);
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("lstRelatedValues_SelectedIndexChanged " + err.Message + " : " + err.StackTrace);
            }
        }
      
        /// <summary>
        /// Visibility Check for Controls in Left Pane based on Selection Changed of Left pane Combo
        /// </summary>
        /// <param name="field"></param>
        private void ControlsVisible(ConditionField field)
        {
            // Fields in "sixthCategory" or "seventhCategory" are set up for a typed value only:
            // Use Value is forced on and locked. Fields of any other category get Use Value
            // unticked and free.
            if (field.Category.Equals("sixthCategory") || field.Category.Equals("seventhCategory"))
            {
                chkUse.Checked = true;
                chkUse.Enabled = false;
                txtUseValue.Enabled = true;
            }
            else
            {
                chkUse.Checked = false;
                chkUse.Enabled = true;
                txtUseValue.Enabled = false;
            }
        }

        /// <summary>
        /// Check to ensure that Condition name has at most 35 characers
        /// </summary>
        /// <param name="Condition"></param>
        /// <returns></returns>
        private bool ConditionNameCountEvaluate(int Condition)
        {
            // Takes a length, not the text; e.g. 35 passes, while 36 warns, clears the combo,
            // refocuses it and returns false so the caller skips its action.
            if (Condition <= 35)
            {
                return true;
            }
            else
            {
                CommonUtility.ShowMessage("Please enter no more than 35 characters", "", MessageBoxButtons.OK,
                 MessageBoxIcon.Warning);
                cboACName.Text = "";
                cboACName.Focus();
                return false;
            }
        }

        /// <summary>
        /// Find Remaining Items for the given combo in the right pane
        /// </summary>
        /// <param name="Category"></param>
        /// <param name="Display"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ConditionField> FindItem(string Category, string Display)
        {
            System.Collections.Generic.List<ConditionField> itemRemainder = new System.Collections.Generic.List<ConditionField>();
            // Scans the full field list in its own order, keeping items whose Category equals the
            // given one and whose DisplayText differs; an unknown category gives an empty list.
            foreach (ConditionField item in ConditionUtility.ConditionFieldsAlertEngine)
            {
                if (item.Category.Equals(Category))
                {
                    if (!item.DisplayText.Equals(Display))
                    {
                        itemRemainder.Add(item);
                    }
                }
            }
            return itemRemainder;
        }
        
        /// <summary>
        /// allow the operation only between cetain Condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // BET swaps the related list and Use Value controls for the two-box range
                    // panel and drops the related selection, so ConditionBuild cannot take a
                    // related field for a range.
                    if (lstOperator.SelectedItem.Equals(" BET"))
                    {
                        lstRelatedValues.Visible = false;
                        // Unticking Use Value fires chkUse_CheckedChanged, which re-enables the
                        // related list and clears the typed value.
                        chkUse.Checked = false;
                        chkUse.Visible = false;
                        this.txtUseValue.Visible = false;
                        this.txtUseValue.Text = string.Empty;
                        pnlBetweenValue.Visible = true;
                        this.lstRelatedValues.SelectedIndex = -1;
                    }
                    else
                    {
                        // Leaving BET clears both range boxes and shows the related controls
                        // again.
                        this.txtFirstIntegerValue.Text = string.Empty;
                        this.txtSecondIntegerValue.Text = string.Empty;
                        lstRelatedValues.Visible = true;
                        chkUse.Visible = true;
                        this.txtUseValue.Visible = true;
                        pnlBetweenValue.Visible = false;
                        // Re-runs the left-pane handler to rebuild the related list and the Use
                        // Value state for the current field.
                        lstLeftPane_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("lstOperator_SelectedIndexChanged " + err.Message + " : " + err.StackTrace);
            }
        }

        /// <summary>
        /// To control enablity for the Use value check box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Use Value and a related field exclude each other: ticking it disables the
                // related list and drops its selection so ConditionBuild takes the typed value,
                // and unticking clears the typed value.
                if (chkUse.Checked)
                {
                    this.lstRelatedValues.Enabled = false;
                    txtUseValue.Enabled = true;
                    this.lstRelatedValues.SelectedIndex = -1;
                }
                else
                {
                    this.lstRelatedValues.Enabled = true;
                    txtUseValue.Enabled = false;
                    this.txtUseValue.Text = string.Empty;
                }
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("chkUse_CheckedChanged " + err.Message + " : " + err.StackTrace);
            }
        }

        private void btnAnd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // After OR has been used this does nothing except move focus to Add.
                    if (OprtrFlag != "OR") // To avoid mixing of and / or beyond limit
                    {
                        if (lstOperator.SelectedItem.Equals(" BET"))
                        {
                            lstOperator_SelectedIndexChanged(sender, e);
                        }

                        // Appends " AND " to the visible list and "&" to both key lists at the
                        // end.
                        this.ConditionBuild("AND", this.lstCondition.Items.Count);
                         btnOr.Enabled = false;
                        btnAnd.Enabled = false;
                        this.btnadd.Enabled = true;
                        // From here on only AND can join clauses in this condition.
                        this.OprtrFlag = "AND";
                    }
                }
                // Focus moves to Add even when the connective was refused.
                btnadd.Focus();
                btnadd.Select();

            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("btnAnd_Click " + err.Message + " : " + err.StackTrace);
            }
        }

        /// <summary>
        /// To provide the or operator for every two condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOr_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // Mirror of btnAnd_Click: refused once AND has been used; it records "OR",
                    // which the key lists hold as "@" and save sends as "||".
                    if (OprtrFlag != "AND")
                    {
                        if (lstOperator.SelectedItem.Equals(" BET"))
                        {
                           lstOperator_SelectedIndexChanged(sender, e);
                        }
                        this.ConditionBuild("OR", this.lstCondition.Items.Count);
                        btnOr.Enabled = false;
                        btnAnd.Enabled = false;
                        this.btnadd.Enabled = true;
                        this.OprtrFlag = "OR";
                    }
                }
                btnadd.Focus();
                btnadd.Select();
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("btnOr_Click " + err.Message + " : " + err.StackTrace);
            }
        }


        /// <summary>
        /// To form two strives for left and right pane
        /// </summary>
        /// <param name="operatorText"></param>
        private void ConditionBuild(string operatorText, int position)
        {
            try
            {
                string lvalue = string.Empty;
                string rvalue = string.Empty;
                string klvalue = string.Empty;
                string krvalue = string.Empty;
                string moperator = string.Empty;
                // An empty operatorText builds a clause from the current selections; "AND" or "OR"
                // skips this block and leaves every value string empty, so only a connective line
                // is added.
                if (string.IsNullOrEmpty(operatorText))
                {
                    // lvalue is the field's display text for the visible line; klvalue is its key
                    // for the key lists.
                    lvalue = lstLeftPane.SelectedItem.ToString();
                    ConditionField klvaluee = (ConditionField)lstLeftPane.SelectedItem;
                    klvalue = klvaluee.Key;
                    // TrimStart removes the padding of the list entries, e.g. "  >=" becomes ">=".
                    moperator = lstOperator.SelectedItem.ToString().TrimStart();
                    // The branches are tried in order: a selected related field, then Use Value,
                    // then a field with no related fields, then the range.
                    if (this.lstRelatedValues.SelectedIndex > -1)
                    {
                        rvalue = lstRelatedValues.SelectedItem.ToString();
                        krvalue = ((ConditionField)lstRelatedValues.SelectedItem).Key;
                    }
                    else if (chkUse.Checked)
                    {
                        double param2;
                        if (this.txtUseValue.Text.Trim().Length == 0)
                        {
                            param2 = 0;
                            txtUseValue.Text = string.Empty;
                        }
                        else if (!this.txtUseValue.Text.Trim().Equals("."))
                        {
                            if (this.IsNotChar(this.txtUseValue.Text.ToString()))
                            {
                                param2 = Convert.ToDouble(this.txtUseValue.Text.ToString());
                            }
                            else
                            {
                                param2 = 0;
                            }
                        }
                        else
                        {
                            param2 = 0;
                            txtUseValue.Text = string.Empty;
                        }
                        rvalue = Convert.ToDecimal(param2.ToString()).ToString();
                        krvalue = rvalue;
                    }
                    else if (lstRelatedValues.Items.Count == 0 && !(lstOperator.SelectedItem.Equals(" BET")))
                    {
                        // A field with no related fields and an operator other than BET takes the
                        // typed value the same way, even with Use Value unticked.
                        double param2;
                        if (this.txtUseValue.Text.Trim().Length == 0)
                        {
                            param2 = 0;
                            txtUseValue.Text = string.Empty;
                        }
                        else if (!this.txtUseValue.Text.Trim().Equals("."))
                        {

                            if (this.IsNotChar(this.txtUseValue.Text.ToString()))
                            {
                                param2 = Convert.ToDouble(this.txtUseValue.Text.ToString());
                            }
                            else
                            {
                                param2 = 0;
                            }
                        }
                        else
                        {
                            param2 = 0;
                            txtUseValue.Text = string.Empty;
                        }
                        rvalue = Convert.ToDecimal(param2.ToString()).ToString();
                        krvalue = rvalue;

                    }
                    else
                    {
                        double param2;
                        double param3;
                        // The remaining case, reached with the BET operator, parses both bounds
                        // like the single value; e.g. 10 and 20 give "BETWEEN (10 & 20)".
                        if (this.txtFirstIntegerValue.Text.Trim().Length == 0)
                        {
                            param2 = 0;
                            txtFirstIntegerValue.Text = string.Empty;
                        }
                        else if (!this.txtFirstIntegerValue.Text.Trim().Equals("."))
                        {
                            if (this.IsNotChar(this.txtFirstIntegerValue.Text.ToString()))
                            {
                                param2 = Convert.ToDouble(this.txtFirstIntegerValue.Text);
                            }
                            else
                            {
                                param2 = 0;
                            }
                        }
                        else
                        {
                            param2 = 0;
                            txtFirstIntegerValue.Text = string.Empty;
                        }
                        if (this.txtSecondIntegerValue.Text.Trim().Length == 0)
                        {
                            param3 = 0;
                            txtSecondIntegerValue.Text = string.Empty;
                        }
                        else if (!this.txtSecondIntegerValue.Text.Trim().Equals("."))
                        {
                            if (this.IsNotChar(this.txtSecondIntegerValue.Text.ToString()))
                            {
                                param3 = Convert.ToDouble(this.txtSecondIntegerValue.Text);
                            }
                            else
                            {
                                param3 = 0;
                            }
                        }
                        else
                        {
                            param3 = 0;
                            txtSecondIntegerValue.Text = string.Empty;
                        }
                        rvalue = "BETWEEN (" + Convert.ToDecimal(param2.ToString()).ToString() + " & " + Convert.ToDecimal(param3.ToString()).ToString() + ")";
                        krvalue = rvalue;
                        // moperator is emptied because the range text carries the comparison, so
                        // the visible line reads "[F  BETWEEN (10 & 20)]".
                        moperator = string.Empty;
                    }
                    {
                        // In replace mode the selected line is scanned for a connective word; if
                        // it was " AND " or " OR ", the rebuilt line is that connective again
                        // rather than a clause.
                        if (this.replaceMode == 1)
                        {
                          string  valToSet = this.ForTheReplaceValue(this.lstCondition.SelectedItem.ToString());
                          operatorText = valToSet;
                        }
                    }
                }
                // Both helpers get the same position, keeping the visible list and the key lists
                // aligned line for line.
                this.AddToConditionPane(lvalue, moperator, rvalue, operatorText, position);
                this.GenerateKeyCondition(klvalue, moperator, krvalue, operatorText, position);

            }
            catch { }
        }


       private string ForTheReplaceValue(string condition)
		{
			try
			{
				string returnValue = string.Empty;
				string[] seperatorTobeSplit = new string[]
				{
					" ",
					"\t"
				};
				string[] andorDot = new string[]
				{
					"AND",
					"OR",
					"."
				};
				// Splits on spaces and tabs and returns the matching word, or an empty string when
				// none is found; e.g. " OR " gives "OR", while "[F >= 100]" followed by a tab
				// gives "".
				string[] splits = condition.Split(seperatorTobeSplit, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < splits.Length; i++)
				{
					for (int j = 0; j < andorDot.Length; j++)
					{
						if (splits[i].Trim().Equals(andorDot[j].Trim()))
						{
							returnValue = andorDot[j].ToString();
							// The break leaves only the inner loop, so a later matching token
							// overwrites an earlier one.
							break;
						}
					}
				}
				return returnValue;
			}
			catch
			{
				return "";
			}
		}
        
        /// <summary>
        /// to check the string in each characer of string i.e not number 
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        private bool IsNotChar(string test)
        {
            // Returns false as soon as any letter is found and true otherwise, including for an
            // empty string; digits, signs and punctuation all pass, so true does not promise a
            // parsable number.
            char[] oneTestValue = test.ToCharArray();
            for (int i = 0; i < oneTestValue.Length; i++)
            {
                if (char.IsLetter(oneTestValue[i]))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// To form a strive and load a list on the bottom of the form
        /// </summary>
        /// <param name="lvalue"></param>
        /// <param name="moperator"></param>
        /// <param name="rvalue"></param>
        /// <param name="operatorText"></param>
        private void AddToConditionPane(string lvalue, string moperator, string rvalue, string operatorText, int position)
        {
            try
            {
                int remove = position;
                string Contain = string.Empty;
                // A clause line is "[F >= 100]" followed by a tab and a space; a connective line
                // is the word padded with spaces, e.g. " AND ". _arrCondition keeps the clause
                // with a bare tab and the connective as the plain word.
                if (string.IsNullOrEmpty(operatorText))
                {
                    Contain = "[" + lvalue + " " + moperator + " " + rvalue + "]" + "\t " + operatorText;
                }
                else
                {
                    Contain = " " + operatorText + " ";
                }

                // Replacing inserts the new line at position and removes the old one pushed to
                // position+1; e.g. [A, AND, B] replacing index 2 becomes [A, AND, B2, B] and then
                // [A, AND, B2].
                if (this.replaceMode == 1)
                {
                    this.lstCondition.Items.Insert(position, Contain);
                    this.lstCondition.SelectedIndex = position;
					this.lstCondition.Items.RemoveAt(remove+1);
                    if (string.IsNullOrEmpty(operatorText))
                    {
                        _arrCondition.Insert(position, "[" + lvalue + " " + moperator + " " + rvalue + "]" + "\t" + operatorText);
                    }
                    else
                    {
                        _arrCondition.Insert(position, operatorText);
                    }
                    if (_arrCondition.Count > remove + 1)
                    {
                        _arrCondition.RemoveAt(remove + 1);
                    }
                }
                else
                {
                    // Normal add: callers pass the line count as position, so the line is
                    // appended.
                    this.lstCondition.Items.Insert(position, Contain);
                    if (string.IsNullOrEmpty(operatorText))
                    {
                        _arrCondition.Insert(position, "[" + lvalue + " " + moperator + " " + rvalue + "]" + "\t" + operatorText);
                    }
                    else
                    {
                        _arrCondition.Insert(position, operatorText);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// To form a two strive for club in Condition name
        /// </summary>
        /// <param name="klvalue"></param>
        /// <param name="moperator"></param>
        /// <param name="krvalue"></param>
        /// <param name="operatortext"></param>
        private void GenerateKeyCondition(string klvalue, string moperator, string krvalue, string operatortext, int position)
        {
            try
            {
                int remove = position;
                // Connectives are stored as single symbols, "&" for AND and "@" for OR;
                // btnSaveCondition_Click later expands them to "&&" and "||".
                switch (operatortext)
                {
                    case "AND":
                        {
                            operatortext = "&";
                            break;
                        }
                    case "OR":
                        {
                            operatortext = "@";
                            break;
                        }
                }
                double param1;
                double param2;
                if (this.txtFirstIntegerValue.Text.Trim().Length == 0)
                {
                    param1 = 0;
                }
                else if (this.IsNotChar(this.txtFirstIntegerValue.Text.ToString()))
                {
                    param1 = Convert.ToDouble(this.txtFirstIntegerValue.Text);
                }
                else
                {
                    param1 = 0;
                }
                if (this.txtSecondIntegerValue.Text.Trim().Length == 0)
                {
                    param2 = 0;
                }
                else if (this.IsNotChar(this.txtSecondIntegerValue.Text.ToString()))
                {
                    param2 = Convert.ToDouble(this.txtSecondIntegerValue.Text);
                }
                else
                { param2 = 0; }

                string lvalue = string.Empty;
                // For a clause, lvalue is the range in key form, e.g. key F with 10 and 20 gives
                // "(F>= 10) & (F<=20) ", and it is used only when krvalue holds "BETWEEN". For a
                // connective it is just the symbol.
                if (String.IsNullOrEmpty(operatortext))
                {
                    lvalue = "(" + klvalue + ">= " + Convert.ToDecimal(param1.ToString()).ToString() + ") & (" + klvalue + "<=" + Convert.ToDecimal(param2.ToString()).ToString() + ") " + operatortext;
                }
                else
                {
                    lvalue = operatortext;
                }
                string klvalueExp;
                if (this.replaceMode == 1 )
                {
                    // In replace mode a range line replaces the entry at position in both key
                    // lists.
                    if (krvalue.Contains("BETWEEN"))
                    {
                        _arrKeyCondition.Insert(position, lvalue);
                        _arrKeyCondition.RemoveAt(remove + 1);
                        _arrForEvaluate.Insert(position, lvalue);
                        _arrForEvaluate.RemoveAt(remove + 1);
                    }
                    else if (!string.IsNullOrEmpty(operatortext))
                    {
                        // A connective line stays a connective in the key lists as well.
                        _arrKeyCondition.Insert(position, operatortext);
                        _arrKeyCondition.RemoveAt(remove + 1);
                        _arrForEvaluate.Insert(position, operatortext);
                        _arrForEvaluate.RemoveAt(remove + 1);
                    }
                    else
                    {
                        // A right side that ends with a digit is written bare as a literal. Any
                        // other right side is a field key and is wrapped in braces, e.g. "[{F} >=
                        // 10:1:0] " versus "[{F} >= {G}:1:0] ".
                        if (Char.IsDigit(krvalue, krvalue.Length - 1))
                        {
                            klvalueExp = "[{" + klvalue + "} " + moperator + " " + krvalue + ":1:0] " + operatortext;
                        }
                        else
                        {
                            klvalueExp = "[{" + klvalue + "} " + moperator + " {" + krvalue + "}:1:0] " + operatortext;
                        }
                        // The key list keeps the plain "[F >= 100] " form that save sends; the
                        // evaluate list keeps the braced form with ":1:0".
                        _arrKeyCondition.Insert(position, "[" + klvalue + " " + moperator + " " + krvalue + "] " + operatortext);
                        if (_arrKeyCondition.Count > remove + 1)
                        {
                            _arrKeyCondition.RemoveAt(remove + 1);
                        }
                        _arrForEvaluate.Insert(position, klvalueExp);
                        if (_arrForEvaluate.Count > remove + 1)
                        {
                            _arrForEvaluate.RemoveAt(remove + 1);
                        }
                    }
                    // colDef collects the keys a condition uses, '#'-joined: an empty colDef
                    // becomes "left#right", and later keys are appended when not already present.
                    // Contains is a substring test, so a key that appears inside one already
                    // listed is not appended.
                    if (string.IsNullOrEmpty(colDef))
                    {
                        colDef = klvalue + "#" + krvalue;
                    }
                    if (!(string.IsNullOrEmpty(klvalue)) && !colDef.Contains(klvalue))
                    {
                        colDef += "#" + klvalue;
                    }
                    if (!(string.IsNullOrEmpty(krvalue)) && !colDef.Contains(krvalue))
                    {
                        colDef += "#" + krvalue;
                    }
                }

                else
                {
                    // Adding a range line puts the key-form range in both lists and leaves colDef
                    // as it is.
                    if (krvalue.Contains("BETWEEN"))
                    {
                        _arrKeyCondition.Insert(position, lvalue);
                        _arrForEvaluate.Insert(position, lvalue);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(operatortext))
                        {
                            if (Char.IsDigit(krvalue, krvalue.Length - 1))
                            {
                                klvalueExp = "[{" + klvalue + "} " + moperator + " " + krvalue + ":1:0] " + operatortext;
                            }
                            else
                            {
                                klvalueExp = "[{" + klvalue + "} " + moperator + " {" + krvalue + "}:1:0] " + operatortext;
                            }
                            _arrKeyCondition.Insert(position, "[" + klvalue + " " + moperator + " " + krvalue + "] " + operatortext);
                            _arrForEvaluate.Insert(position, klvalueExp);
                        }
                        else
                        {
                            _arrKeyCondition.Insert(position, operatortext);
                            _arrForEvaluate.Insert(position, operatortext);
                        }

                        // Connective lines pass empty keys, which leave colDef unchanged except
                        // that an empty colDef becomes "#".
                        if (string.IsNullOrEmpty(colDef))
                        {
                            colDef = klvalue + "#" + krvalue;
                        }
                        if (!(string.IsNullOrEmpty(klvalue)) && !colDef.Contains(klvalue))
                        {
                            colDef += "#" + klvalue;
                        }
                        if (!(string.IsNullOrEmpty(krvalue)) && !colDef.Contains(krvalue))
                        {
                            colDef += "#" + krvalue;
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Event to Edit the selected Condition in the Condition buider
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // Edit only arms replacement: it shows Replace, and the next Replace rebuilds
                    // the selected line from the current field, operator and value choices.
                    if (this.lstCondition.SelectedIndex != -1)
                    {
                        this.EvaluateAndDisplay();
                        this.btnReplace.Visible = true;
                        this.btnCancel.Visible = true;
                        btnEdit.Focus();
                        btnEdit.Select();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Select one Condition", "", MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                        btnEdit.Focus();
                        btnEdit.Select();
                        return;
                    }
                }
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("btnEdit_Click " + err.Message + " : " + err.StackTrace);
            }
        }

        /// <summary>
        /// To activate the and / or button
        /// for every literal it should be AND / OR available
        /// </summary>
        /// <returns></returns>
        private bool EvaluateAndDisplay()
        {
            // Decides the next allowed step from the last line only. No connective at its end
            // means a clause was just added, so And and Or are enabled, Add disabled and false
            // returned. A trailing AND or OR enables only Add, a trailing '.' disables all three,
            // and an empty list enables all three; these return true.
            if (this.lstCondition.Items.Count > 0)
            {
                string Lastvalue = this.lstCondition.Items[lstCondition.Items.Count - 1].ToString();
                if (!Lastvalue.Trim().EndsWith("AND") && !Lastvalue.Trim().EndsWith("OR") && !Lastvalue.Trim().EndsWith("."))
                {
                    btnAnd.Enabled = true;
                    btnOr.Enabled = true;
                    btnadd.Enabled = false;
                    return false;
                }
                else
                {
                    
                    if (Lastvalue.EndsWith("."))
                    {
                        btnAnd.Enabled = false;
                        btnOr.Enabled = false;
                        btnadd.Enabled = false;
                        return true;
                    }
                    else
                    {
                        btnAnd.Enabled = false;
                        btnOr.Enabled = false;
                        btnadd.Enabled = true;
                        return true;

                    }
                }
            }
            else
            {
                btnAnd.Enabled = true;
                btnOr.Enabled = true;
                btnadd.Enabled = true;
                return true;
            }
          
        }


        /// <summary>
        /// Close The Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Getting ServiceIpaddress and portnumber
        /// </summary>
        /// <returns></returns>
        private string GetServiceIpPort()
        {
            try
            {
                string connection = ConfigurationService.ServiceIPAddress.ToString() + ":" + ConfigurationService.ServicePortNumber.ToString();
                return connection;
            }
            catch { return "0.0.0.0:0"; }
        }



        /// <summary>
        /// Save the alert condition and set alert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveCondition_Click(object sender, EventArgs e)
        {
            // The finally re-enables Add on every exit, including the early returns after failed
            // checks.
            try
            {
                try
                {
                    // Checks run in order and stop at the first failure: a client unless Self is
                    // ticked, a scrip, a name for a new alert, then at least one condition line.
                    if (!chkSelf.Checked && string.IsNullOrEmpty(txtClientSearch.Text))
                    {
                        CommonUtility.ShowMessage("Please select a client", "", MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
                        txtClientSearch.Focus();
                        return;
                    }

                    if (string.IsNullOrEmpty(txtScrip.Text))
                    {
                        CommonUtility.ShowMessage("Please select a scrip", "", MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
                        txtScrip.Focus();
                        return;
                    }

                    if (chkboxNewAlert.Checked == true && string.IsNullOrEmpty(txtNewAlert.Text))
                    {
                        CommonUtility.ShowMessage("Please write Alert Name", "", MessageBoxButtons.OK,
                 MessageBoxIcon.Information);
                        txtNewAlert.Focus();
                        return;
                    }

                    if (lstCondition.Items.Count <= 0)
                    {
                        CommonUtility.ShowMessage("Please select a condition", "", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
                        return;
                    }

                    string Mapkey = string.Empty;
                    string ColumnsSelcted = string.Empty;
                    string conditioncheck = string.Empty;
                    string Scrip = string.Empty;
                    string AlertMessage = string.Empty;
                    // Remembered so the same alert can be reselected after the list is reloaded.
                    int selectedAlertIndex = cboACName.SelectedIndex;
                    Mapkey = this.GetMapkey();
                    string[] sample = colDef.Split('#');
                    try
                    {
                        // Editing an existing alert whose colDef has no '#' sends colDef as
                        // loaded. Otherwise the '#' parts become a comma list without empty or
                        // all-digit parts, e.g. "F#100#G" gives "F,G".
                        if (chkboxNewAlert.Checked == false && !colDef.Contains("#"))
                        {
                            ColumnsSelcted = colDef;
                        }
                        else
                        {
                            foreach (string strCheck in sample)
                            {
                                if (!string.IsNullOrEmpty(strCheck) && !(System.Text.RegularExpressions.Regex.IsMatch(strCheck, "^\\d+$")))
                                {
                                    ColumnsSelcted += "," + strCheck;
                                }
                            }
                            if (!string.IsNullOrEmpty(ColumnsSelcted))
                            {
                                ColumnsSelcted = ColumnsSelcted.Substring(1);
                            }
                        }

                        string tempChkboxvalue;
                        // Builds the expression from the key list: spaces removed, '@' to "||",
                        // and each '&' to "&&" after first folding "&&" to '&', so text already
                        // holding "&&" does not grow to "&&&&". E.g. "[F >= 100] ", "&", "[G < 5]
                        // " gives "[F>=100]&&[G<5]".
                        foreach (string keyCondition in _arrKeyCondition)
                        {
                            tempChkboxvalue = keyCondition.Replace(" ", "");
                            tempChkboxvalue = tempChkboxvalue.Replace("@", "||");
                            tempChkboxvalue = tempChkboxvalue.Replace("&&", "&").Replace("&", "&&");
                            conditioncheck += tempChkboxvalue;
                        }

                        // Square brackets become parentheses, giving "(F>=100)&&(G<5)", which is
                        // then URL-encoded.
                        conditioncheck = conditioncheck.Replace("[", "(");
                        conditioncheck = conditioncheck.Replace("]", ")");
                        conditioncheck = System.Web.HttpUtility.UrlEncode(conditioncheck);

                        string url;
                        url = GetServiceIpPort();

                        {
                            Dictionary<string, string> dicRequest = new Dictionary<string, string>();
                                if (chkSelf.Checked)
                                {
                                    // Self uses the dealer's own code; otherwise the text before
                                    // the first '-' in the client box is sent, e.g. "C1-Name"
                                    // gives "C1".
                                    dicRequest.Add("ClientCode", EltaDorApplication.DealerInfo.ClientCode.ToString());
                                }
                                else
                                {
                                    dicRequest.Add("ClientCode",txtClientSearch.Text.Trim().Split('-')[0]);
                                }

                                if (chkboxNewAlert.Checked == true)
                                {
                                    dicRequest.Add("AlertName",txtNewAlert.Text);
                                }
                                else
                                {
                                    dicRequest.Add("AlertName",cboACName.Text);
                                }
                                // The ticker is the exchange prefix plus the scrip from GetMapkey.
                                dicRequest.Add("Ticker", Mapkey);
                                dicRequest.Add("AlertExpression", conditioncheck);
                                dicRequest.Add("ColumnList", ColumnsSelcted);
                                if (chkEmail.Checked)
                                {
                                    dicRequest.Add("EmailNotification", "1");
                                }
                                else
                                {
                                    dicRequest.Add("EmailNotification", "0");
                                }

                                if (chkSms.Checked)
                                {
                                    dicRequest.Add("SMSNotification", "1");
                                }
                                else
                                {
                                    dicRequest.Add("SMSNotification", "0");
                                }

								// Push notification is always sent as off.
								dicRequest.Add("PushNotification", "0");

                                if (chkScreen.Checked)
                                {
                                    dicRequest.Add("ApplicationNotification", "1");
                                }
                                else
                                {
                                    dicRequest.Add("ApplicationNotification", "0");
                                }

                                // Status is "0" when Deactivate is ticked and "1" otherwise; the
                                // load request asks for Status "1".
                                if (chkDeactiveAlert.Checked)
                                {
                                    dicRequest.Add("Status", "0");
                                }
                                else
                                {
                                    dicRequest.Add("Status", "1");
                                }
                               

                                JavaScriptSerializer js = new JavaScriptSerializer();
                                string json = js.Serialize(dicRequest);
                                string url_sfx = "/FeedAPI/Services.ProcessRequest"; //Service for Alert - SaveAlert
                                // Posts the JSON to the alert service path with the request name
                                // "SaveAlertEx".
                                WebRequestProcessor webRequestProcessor = new WebRequestProcessor(url_sfx, "POST", json, "SaveAlertEx", "Alert");
                                Dictionary<string, object> jsonData = webRequestProcessor.FetchedData;
                               
                                object responseData;
                                // AlertMessage stays empty unless the response carries "data" and
                                // ErrorCode 0; an empty message marks the save as failed.
                                if (jsonData!= null && jsonData.TryGetValue("data", out responseData))
                                {
                                    // A reply with "data" but no "ErrorCode" throws here, and the
                                    // empty catch below leads to the could-not-be-saved message.
                                    int errorCode = Convert.ToInt32(jsonData["ErrorCode"]);
                                    if (errorCode == 0)
                                    {
                                        AlertMessage = Convert.ToString(jsonData["Message"]);
                                    }
                                }
                        }
                    }
                    catch { }
                    // Also reached when the inner try failed, since its catch is empty and
                    // AlertMessage is then still empty.
                    if (string.IsNullOrEmpty(AlertMessage))
                    {
                        CommonUtility.ShowMessage("Alert could not be saved", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    CommonUtility.ShowMessage(AlertMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After a successful save the key list, builder, client and colDef are
                    // cleared; when an existing alert was edited, its list is fetched again and
                    // the previous index reselected.
                    this._arrKeyCondition.Clear();
                    Reset();
					txtClientSearch.Text = "";
                    sample = null;
                    colDef = "";
                    if (!chkboxNewAlert.Checked)
                    {
                        FetchData();
                        if (cboACName.Items.Count > 0)
                        {
                            // An index beyond the reloaded list throws, and the outer catch logs
                            // it.
                            cboACName.SelectedIndex = selectedAlertIndex;
                        }
                    }
                }
                catch (Exception err)
                {
                    ErrorLogger.HandleError("btnSaveCondition_Click", err, "");
                }
            }
            finally
            {
                btnadd.Enabled = true;
            }
        }

        /// <summary>
        /// Form single strive for ticker
        /// </summary>
        /// <returns></returns>
        private string GetMapkey()
        {
            string mapKey = string.Empty;
            string tempMapKey = string.Empty;
            try
            {
                // Maps the exchange to the prefix SetExchangeName reverses. NSE and FONSE share
                // "4.1!", BSE and FOBSE share "1.1!", so the FO segment is recovered from "~F" or
                // "~O" in the scrip text. E.g. NSE with scrip ABC gives "4.1!ABC"; an exchange not
                // listed here, such as OFSBSE, gets no prefix.
                if (cboExchange.Text.Equals("NSE") || cboExchange.Text.Equals("FONSE"))
                {
                    tempMapKey = "4.1!";
                }
                else if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("FOBSE"))
                {
                    tempMapKey = "1.1!";
                }
                else if (cboExchange.Text.Equals("CDBSE"))
                {
                    tempMapKey = "17.1!";
                }
                else if (cboExchange.Text.Equals("CDNSE"))
                {
                    tempMapKey = "13.1!";
                }
                else if (cboExchange.Text.Equals("MCX"))
                {
                    tempMapKey = "7.1!";
                }
                else if (cboExchange.Text.Equals("MCXSX"))
                {
                    tempMapKey = "14.1!";
                }
                else if (cboExchange.Text.Equals("NCDEX"))
                {
                    tempMapKey = "8.1!";
                }
                else if (cboExchange.Text.Equals("OFSNSE"))
                {
                    tempMapKey = "20.1!";
                }
                else if (cboExchange.Text.Equals("COMNSE"))
                {
                    tempMapKey = "5.1!";
                }
                else if (cboExchange.Text.Equals("COMBSE"))
                {
                    tempMapKey = "2.1!";
                }
                mapKey = tempMapKey + txtScrip.Text;
                return mapKey;
            }
            catch
            { return ""; }
        }
        

        /// <summary>
        /// To Replace the selected clause in the condition builder
        /// and to Replace that clause from the Condition name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // colDef is kept, so the other clauses keep their columns, and the replaced
                    // clause's columns are added to it.
                    this._arrCondition.Clear();
                    // For BET, first restores the range layout so ConditionBuild takes the range
                    // branch.
                    if (lstOperator.SelectedItem.Equals(" BET"))
                    {
                        lstOperator_SelectedIndexChanged(sender, e);
                    }
                    if (this.lstCondition.SelectedIndex > -1)
                    {
                        int position = this.lstCondition.SelectedIndex;
                        // replaceMode 1 switches ConditionBuild and its helpers into replace mode and
                        // must be reset to 0 afterwards, or later adds would overwrite lines.
                        this.replaceMode = 1;
                        // ConditionBuild catches its own exceptions, so the reset of replaceMode
                        // below is reached even when rebuilding fails.
                        this.ConditionBuild(string.Empty, position);
                        this.btnReplace.Visible = false;
                        this.btnEdit.Visible = true;
                        this.EvaluateAndDisplay();
                        this.replaceMode = 0;
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Select one Condition", "", MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                        return;
                    }
                }
                btnReplace.Focus();
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("btnReplace_Click " + err.Message + " : " + err.StackTrace);
            }
        }

        /// <summary>
        /// Button cancel visible button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaves the lines untouched, only restoring Edit and recomputing which step
                // buttons are enabled.
                if (this.ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    EvaluateAndDisplay();
                    this.btnEdit.Visible = true;
                    this.btnReplace.Visible = false;
                }
                btnCancel.Focus();
            }
            catch (Exception err)
            {
                EltaDor.Utility.Logging.FileLogger.logMessage("btnCancel_Click " + err.Message + " : " + err.StackTrace);
            }
        }
        /// <summary>
        /// Go to the particular Alert once selecting it in the combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboACName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            string keyName = string.Empty;
            // An empty combo text keeps the previous accountName, so the last chosen alert is
            // looked up again.
            if (!string.IsNullOrEmpty(cb.Text))
            {
                if (cb.Text != this.accountName)
                {
                    this.accountName = cb.Text;
                }
            }
            // KeyName turns the name into the composite key for the current client, and SetValue
            // shows that alert.
            keyName = this.KeyName(this.accountName);
            SetValue(keyName);
            cboACName.SelectedIndex = cb.SelectedIndex;
            if (lstCondition.Items.Count > 0)
            {
                // Selects the first line so Edit can be used without picking one.
                lstCondition.SelectedIndex = 0;
            }

        }


        /// <summary>
        /// Form the string to set Condition
        /// </summary>
        /// <param name="_keyName"></param>
        /// <returns></returns>
        private string KeyName(string _keyName)
        {
            try
            {
                // Returns the first key containing "client_name_", where client is the client box
                // text before '-' and name is accountName; e.g. "C1" and "Gap" match
                // "C1_Gap_4.1!ABC". With no match the argument comes back unchanged, and any
                // exception returns null, which SetValue's catch absorbs.
                int keyFound = 0;
                foreach (string _key in key)
                {
                    if (_key.Contains(txtClientSearch.Text.Split('-')[0] + "_" + accountName + "_") && keyFound == 0)
                    {
                        _keyName = _key;
                        keyFound = 1;
                    }
                }
                return _keyName;
            }
            catch { return null; }
        }


        /// <summary>
        /// Event to View AlertLog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlertLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the log as a separate non-modal window, as an MDI child of the main form
                // unless the log reports OpenOutSide.
                AlertLog alertlog = new AlertLog();
                alertlog.ShowInTaskbar = false;
                alertlog.MinimizeBox = false;
                alertlog.MaximizeBox = false;
                if (alertlog.OpenOutSide)
                {
                    alertlog.MdiParent = null;
                }
                else
                {
                    alertlog.MdiParent = MainFormController._mainForm;
                }
                alertlog.Show();
            }
            catch { }
        }


        /// <summary>
        /// when chooising the new Alert the entire Value should not hide / delete
        /// when going for existing alert 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkboxNewAlert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset runs first in both directions. Ticking switches to the name box, clears
                // the lines and accountName, and loads the dealer's alerts; unticking re-enables
                // Deactivate and fills the alert combo through FetchData, which shows the first
                // alert.
                Reset();
                if(chkboxNewAlert.Checked == true)
                {
                    this.SetDefault();
                    lstCondition.Items.Clear();
                    accountName = "";
                    ResetForNewAleart(null, null);
                    LoadAlertAsPerClient();
                }
                else
                {
                    chkDeactiveAlert.Enabled = true;
                    FetchData();
                }



            }
            catch { }
        }

        private void LoadAlertAsPerClient()
        {
            try
            {
                string classNames = string.Empty;
                string comboname = string.Empty;
                string[] xmlDatas = null;
                string combovaluse = string.Empty;
                // Fetches and parses rows like FillAlertCombo but keeps the form in new-alert mode
                // and skips duplicate keys when building key.
                combovaluse = GetUrlData();

                dicLoadValues.Clear();
                key.Clear();
                val.Clear();
                this.cboACName.Items.Clear();
                this.cboACName.Text = "";
                // A reply containing "No ClientCode specified" counts as no alerts and leaves the
                // combo empty.
                if (!string.IsNullOrEmpty(combovaluse) && !combovaluse.Contains("No ClientCode specified"))
                {
                    string[] lines = combovaluse.Split('\n');
                    foreach (string line in lines)
                    {
                        if (!(string.IsNullOrEmpty(line)))
                        {
                            val.Add(line);
                            // Each key is fields 1, 2 and 3 of a row joined with '_', e.g. row
                            // "x^C1^Gap^4.1!ABC^..." gives "C1_Gap_4.1!ABC"; the combo shows the
                            // second '_' part, "Gap".
                            comboname += ("," + line.Split('^')[1] + "_" + line.Split('^')[2] + "_" + line.Split('^')[3]);
                        }
                    }
                    // If every line is empty, comboname stays empty, Substring(1) throws and the
                    // catch leaves the combo cleared.
                    comboname = comboname.Substring(1);
                    xmlDatas = comboname.Split(',');
                    for (int i = 0; i < xmlDatas.Length; i++)
                    {
                        cboACName.Items.Add(xmlDatas[i].Split('_')[1]);
                        if (!key.Contains(xmlDatas[i]))
                        {
                            key.Add(xmlDatas[i]);
                        }
                    }

                    // Pairs each entry of key with the row at the same index in val.
                    for (int j = 0; j < key.Count; j++)
                    {
                        if (!dicLoadValues.ContainsKey(key[j]))
                        {
                            dicLoadValues.Add(key[j], val[j]);
                        }
                    }
                    if (cboACName.Items.Count > 0)
                    {
                        // Selecting the first alert fires cboACName_SelectedIndexChanged, which
                        // loads it into the builder.
                        cboACName.SelectedIndex = 0;
                    }
                }
            }
            catch
            { }
        }

        private void FetchData()
        {
            try
            {
                // FillAlertCombo switches to existing-alert mode and reloads the list; selecting
                // the first alert fires cboACName_SelectedIndexChanged, and KeyName and SetValue
                // then show it once more.
                FillAlertCombo();
                if (cboACName.Items.Count > 0)
                {
                    cboACName.SelectedIndex = 0;
                }
                string keyName = string.Empty;
                keyName = this.KeyName(this.cboACName.Text);
                SetValue(keyName);
            }
            catch { }
        }

        private void SetDefault()
        {
            // Puts the builder in new-alert mode: Add on, connectives off, and the alert-name box
            // shown in place of the alert combo at the same spot. Ticking chkboxNewAlert fires its
            // handler only when the box was unticked.
            this.btnadd.Enabled = true;
            this.btnAnd.Enabled = false;
            this.btnOr.Enabled = false;
            cboACName.Enabled = true;
            btnAlertLog.Enabled = true;
            cboACName.Visible = false;
            txtNewAlert.Visible = true;
            chkboxNewAlert.Checked = true;
            chkSelf.Checked = false;
        }

        /// <summary>
        /// Loads the stored alerts into the alert combo
        /// </summary>
        /// <returns></returns>
        private void FillAlertCombo()
        {
            try
            {
                string classNames = string.Empty;
                string comboname = string.Empty;
                string[] xmlDatas = null;
                string combovaluse = string.Empty;
                // Switches to existing-alert mode: New Alert unticked and the alert combo shown in
                // place of the name box.
                chkboxNewAlert.Checked = false;
                cboACName.Visible = true;
                txtNewAlert.Visible = false;
                combovaluse = GetUrlData();


                dicLoadValues.Clear();
                key.Clear();
                val.Clear();
                this.cboACName.Items.Clear();
                this.cboACName.Text = "";
                // A reply containing "No ClientCode specified" counts as no alerts and leaves the
                // combo empty.
                if (!string.IsNullOrEmpty(combovaluse) && !combovaluse.Contains("No ClientCode specified"))
                {
                    string[] lines = combovaluse.Split('\n');
                    foreach (string line in lines)
                    {
                        if (!(string.IsNullOrEmpty(line)))
                        {
                            val.Add(line);
                            comboname += ("," + line.Split('^')[1] + "_" + line.Split('^')[2] + "_" + line.Split('^')[3]);
                        }
                    }
                    comboname = comboname.Substring(1);
                    xmlDatas = comboname.Split(',');
                    for (int i = 0; i < xmlDatas.Length; i++)
                    {
                        cboACName.Items.Add(xmlDatas[i].Split('_')[1]);
                        // Unlike LoadAlertAsPerClient, repeated keys are kept, so key stays
                        // index-aligned with val; the dictionary keeps the first row for a
                        // repeated key.
                        key.Add(xmlDatas[i]);
                    }

                    for (int j = 0; j < key.Count; j++)
                    {
                        if (!dicLoadValues.ContainsKey(key[j]))
                        {
                            dicLoadValues.Add(key[j], val[j]);
                        }

                    }
                }
            }
            catch { }
        }

        private string GetUrlData()
        {
            try
            {
                string connectionspot = string.Empty;
               
                Dictionary<string, string> dicRequest = new Dictionary<string, string>();
                // Always asks for the dealer's own client code with Status "1", not the code in
                // the client box; KeyName later picks the typed client's entries from the result.
                dicRequest.Add("ClientCode", EltaDorApplication.DealerInfo.ClientCode);
                dicRequest.Add("Status", "1");
                JavaScriptSerializer js = new JavaScriptSerializer();
                string json = js.Serialize(dicRequest);
                string url_sfx = "/FeedAPI/Services.ProcessRequest";
                WebRequestProcessor webRequestProcessor = new WebRequestProcessor(url_sfx, "POST", json, "LoadAlertsEx", "Alert");
                Dictionary<string, object> jsonData = webRequestProcessor.FetchedData;

                StringBuilder alertRows = new StringBuilder();
                string returnStatus = string.Empty;
                object responseData;
                if (jsonData != null && jsonData.TryGetValue("data", out responseData))
                {
                    // A reply with "data" but no "ErrorCode" throws here, and the method returns
                    // an empty string.
                    int errorCode = Convert.ToInt32(jsonData["ErrorCode"]);
                    if (errorCode == 0)
                    {
                        
                        // The "data" value is itself a JSON array of string maps.
                        var jsResult = js.Deserialize<List<Dictionary<string, string>>>(jsonData["data"].ToString());

                        if (jsResult != null)
                        {
                            foreach (var data in jsResult)
                            {
                                // Each map becomes one row: every value followed by '^', except
                                // the "Message" value, which is followed by a newline. Field
                                // positions therefore follow the key order of the reply, e.g.
                                // {A:1, B:2, Message:m} gives "1^2^m" and a newline.
                                foreach (KeyValuePair<string, string> value in data)
                                {
                                    if (value.Key != "Message")
                                    {
                                        alertRows.Append(value.Value + "^");
                                    }
                                    else
                                    {
                                        alertRows.Append(value.Value + "\n");
                                    }
                                }
                            }

                            connectionspot = alertRows.ToString();
                        }
                    }
                }

                 // Empty when the reply lacks "data", has a non-zero ErrorCode, or anything
                 // throws.
                 return connectionspot ;
            }
            catch
            { return "";}
        }

        private void chkboxmsg_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ServerSecurityAlert_Load(object sender, EventArgs e)
        {
            // For trading source "7" the client box is prefilled with the dealer's code and
            // front-end notification enabled; the box is locked unless multi-level clients are
            // allowed.
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                txtClientSearch.Text = EltaDorApplication.DealerInfo.ClientCode;
                chkScreen.Enabled = true;

                if (!ConfigurationService.MultiLevelClient)
                {
                    txtClientSearch.Enabled = false;
                }
            }
            // Client autocomplete is attached on every load, whatever the trading source.
            LoadAutoCompleteForClient();
        }
        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            OpenScripSearch();
        }
        /// <summary>
        /// To load scrip search grid.
        /// </summary>
        private void OpenScripSearch()
        {
            try
            {
                DataTable dataTable = new DataTable();
                dataTable = LoadData();

					// Returns without a dialog when the first row equals the typed scrip exactly,
					// comparing ShortName for NSE and BSE and ContractName otherwise.
					if (cboExchange.Text.Equals("NSE") || cboExchange.Text.Equals("BSE"))
					{
						if (dataTable != null && dataTable.Rows.Count > 0 && dataTable.Rows[0]["ShortName"].ToString().Equals(txtScrip.Text))
						{
                            return;
						}
					}
					else
					{
						if (dataTable != null && dataTable.Rows.Count > 0 && dataTable.Rows[0]["ContractName"].ToString().Equals(txtScrip.Text))
						{
                            return;
						}
					}
                    


                    // No matching rows gives LoadData's fresh DataTable, which has no columns, so
                    // the scrip is cleared, as it is for a null result.
                    if (dataTable != null && dataTable.Columns.Count>0)
                    {
                        objScripSearch = new ScripSearch(dataTable);
                        objScripSearch.ShowDialog();

                        // For NSE the picked scrip is joined with its series, matching the
                        // concatenated ShortName the NSE query returns, and nothing picked clears
                        // the box; other exchanges keep the current text when nothing is picked.
                        if (cboExchange.SelectedItem.ToString().Equals("NSE"))
                        {
                            if (!string.IsNullOrEmpty(objScripSearch.scrip))
                            {
                                this.txtScrip.Text = objScripSearch.scrip + objScripSearch.series;
                            }
                            else
                            {
                                this.txtScrip.Text = "";
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(objScripSearch.scrip))
                            {
                                this.txtScrip.Text = objScripSearch.scrip;
                            }
                        }

                    }
                    else
                    {
                        txtScrip.Text = "";
                    }



            }
            catch
            {
            }
        }

        /// <summary>
        /// To load data for scrip search.
        /// </summary>
        /// <returns></returns>
        private DataTable LoadData()
        {
            try
            {
                // Only exchange text that is one of the combo items goes on, since it becomes the
                // table-name prefix, e.g. "BSE" reads "BSEScripmaster".
                if (!cboExchange.Items.Contains(cboExchange.Text.Trim()))
                {
                    return null;
                }
                string whereClause = QueryGenerator();
                string field = "";
                string query = "";
                DataTable dataTable = new DataTable();
                if (cboExchange.Text.ToUpper().Equals("NSE") || cboExchange.Text.ToUpper().Equals("BSE"))
                {
                    field = "ShortName";
                }
                else
                {
                    field = "ContractName";
                }

                if (cboExchange.Text.ToUpper().Equals("NSE"))
                {
                    // NSE returns ShortName joined with Series under the name ShortName; BSE also
                    // leaves out rows whose SuspStatus is 'S'; other exchanges search
                    // ContractName.
                    query = "select Concat(ShortName, Series) AS ShortName from " + cboExchange.Text.Trim() + "Scripmaster where 1=1 " + whereClause + "order by " + field;
                }
                else if (cboExchange.Text.ToUpper().Equals("BSE"))
                {
                    query = "select " + field + " from " + cboExchange.Text.Trim() + "Scripmaster where 1=1 " + whereClause + "and ifnull(SuspStatus,'') <> 'S' order by " + field;
                }
                else
                {
                    query = "select " + field + " from " + cboExchange.Text.Trim() + "Scripmaster where 1=1 " + whereClause + "order by " + field;
                }
                using (TradesDAL objTradesDAL = new TradesDAL())
                {
                    DataSet ds = objTradesDAL.SelectScripSearch(query);
                    // Only a non-empty first table replaces the empty DataTable returned
                    // otherwise.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        dataTable = ds.Tables[0];
                    }
                }
                return dataTable;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// To generate query for Scrip search based on textbox text.
        /// </summary>
        /// <returns></returns>
        private string QueryGenerator()
        {
            string whereClause = "";
            // Single quotes are doubled so the typed text stays inside the SQL string literal;
            // e.g. AB'C becomes the prefix pattern "AB''C%".
            string scripText = this.txtScrip.Text.Trim().Replace("'", "''");

            if (cboExchange.Text.ToUpper().Equals("NSE") || cboExchange.Text.ToUpper().Equals("BSE"))
            {
                // NSE and BSE match the start of ShortName joined with Series; other exchanges
                // match the start of ContractName.
                whereClause += " And Concat(ShortName, Series) Like '" + scripText + "%'";
            }
            else
            {
                whereClause += " And ContractName Like '" + scripText + "%'";
            }
            return whereClause;
        }

        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exchange change, including the SelectedIndex = 0 in
            // PopulateMarketSegmentCombobox, blanks the scrip.
            txtScrip.Text = "";
        }

        private void txtScrip_Leave(object sender, EventArgs e)
        {
            // Leaving the scrip box always runs the search, which may open the picker dialog or
            // clear the text.
            OpenScripSearch();
        }

        private void txtClientSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape in the client box closes the whole form.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        private void chkSelf_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked: the client becomes the dealer's own code, the box is locked, and that
            // client's alerts are loaded into the combo.
            if (chkSelf.Checked )
            {
                chkScreen.Enabled = true;
                txtClientSearch.Text = EltaDorApplication.DealerInfo.ClientCode;
                txtClientSearch.Enabled = false;
                LoadAlertAsPerClient();
            }
            else
            {
                // Unticked: for trading source "7" without multi-level clients the box stays
                // locked with its text; otherwise it is unlocked and emptied. Front-end
                // notification is then switched off and disabled.
                if (ConfigurationService.getTradingSource().Equals("7") && !ConfigurationService.MultiLevelClient)
                {
                    txtClientSearch.Enabled = false;
                }
                else
                {
                    txtClientSearch.Enabled = true;
                    txtClientSearch.Text = string.Empty;
                }
                
                
                chkScreen.Enabled = false;
                chkScreen.Checked = false;
            }

        }

        private void txtClientSearch_Leave(object sender, EventArgs e)
        {
            // Leaving the client box clears the visible condition lines.
            this.lstCondition.Items.Clear();
            MapClientDAL objmapdal = new MapClientDAL();
            // Keeps only the code before the first '-', e.g. "C1-Name" becomes "C1".
            txtClientSearch.Text = txtClientSearch.Text.Split('-')[0];
            
            // An unknown code opens the client map form, whose returned text replaces the box
            // text.
            if (!(objmapdal.IsClientIdPresent(txtClientSearch.Text)))
            {
                txtClientSearch.Text = EltaDorApplication.MainFormController
                            .OpenClientMapForm(txtClientSearch.Text.Trim().ToString(), "");
                txtClientSearch.TabStop = false;
            }
            // In existing-alert mode the alert list is reloaded for the client.
            if (!(chkboxNewAlert.Checked) && !string.IsNullOrEmpty(txtClientSearch.Text))
            {
                this.FetchData();
            }
        }

        private void txtNewAlert_Leave(object sender, EventArgs e)
        {
            // Rejects names containing ~ $ ^ ` # or %; '^' separates the fields of rows from
            // GetUrlData, so a name holding it would shift the fields when reloaded. The name is
            // cleared and focus returned to it.
            if (txtNewAlert.Text.Contains('~') || txtNewAlert.Text.Contains('$') ||
                txtNewAlert.Text.Contains('^') || txtNewAlert.Text.Contains('`') 
                || txtNewAlert.Text.Contains('#') || txtNewAlert.Text.Contains('%') )
            {
                CommonUtility.ShowMessage("~, &, ^, `, #, % These special character are not allowed.",
                   "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNewAlert.Text = "";
                txtNewAlert.Focus();
            }
        }

        private void ServerSecurityAlert_Activated(object sender, EventArgs e)
        {
            // Each activation moves focus to the condition list.
            lstCondition.Focus();
        }
    }
}
