/*
 * Builds and stores condition alerts for a scrip or for the portfolio scanner from rows picked in
 * the form. Comparison rows (field, operator, then a value or BETWEEN bounds) alternate with AND
 * or OR joiner rows. Each row sits at the same index in lstCondition and in three parallel
 * ArrayLists holding its display, key and expression forms, and every add, replace and delete
 * changes all four. SaveFormula joins them into a '~'-separated record for the local dictionary,
 * the AlertServices caches, ConditionGeneratorDAL and the alert service; SetValue and
 * FillUpdateCombos split such a record back into the builder. The window title is the mode flag: a
 * title containing "Scanner" selects the scanner cache and suffix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.DAL;
using static EltaDor.Framework.EltaDorApplication;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using System.Text;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;


namespace EltaDor.UI.Forms.Market
{
    public partial class SecurityAlert : BaseForm
    {        
        #region Variables        
        private int _flagDelete = 0;        
        /// <summary>
        /// Set to 1 only while btnReplace_Click runs; ConditionBuild, AddToConditionPane and
        /// GenerateKeyCondition read it to swap the row at the given index instead of inserting a
        /// new one.
        /// </summary>
        private int replaceMode = 0;     
        /// <summary>
        /// Key into AlertServices.AlertCache for the current scrip; set by the quote constructor
        /// and replaced by cboACName_SelectedIndexChanged when the database row holds one. The part
        /// after '!' also goes into new alert names and the window title.
        /// </summary>
        private string MapKey;
        /// <summary>
        /// "#" plus the hex of the chosen colour; set by the colour picker, or at save time from
        /// the colour box when nothing was picked.
        /// </summary>
        string ColorHex;
        /// <summary>
        /// Display text of each condition row, one entry per row of lstCondition and at the same
        /// index as in _arrKeyCondition and _arrForEvaluate; SaveFormula joins it with "|" into
        /// field 1 of the record.
        /// </summary>
        ArrayList _arrCondition = new ArrayList();
        /// <summary>
        /// Key form of each row, e.g. "[K1 &gt;= 100] " for a comparison, or "&amp;" and "@" for
        /// AND and OR joiners.
        /// </summary>
        ArrayList _arrKeyCondition = new ArrayList();
        /// <summary>
        /// Expression form of each row, with field keys in braces and a ":1:0" suffix, e.g. "[{K1}
        /// &gt; 100:1:0] "; SaveFormula wraps the joined text in '$' as field 2 of the record.
        /// </summary>
        ArrayList _arrForEvaluate = new ArrayList();
        QuotePacket qp;
        ConditionGeneratorDAL SecurityAlertDAL = new ConditionGeneratorDAL();
        AlertServices ObjAlert = new AlertServices();
        /// <summary>
        /// Full cache keys, including any '^' part, of the alerts loaded by the quote constructor,
        /// and null otherwise. SaveFormula treats a name found here as an overwrite, and
        /// cboACName_SelectedIndexChanged maps a shortened combo entry back to its full key.
        /// </summary>
        private ArrayList Alertlist;
        private string colDef = string.Empty;
        /// <summary>
        /// This form's copy of alert name to '~'-separated record; filled from
        /// AlertServices.AlertCache by RefetchCache or the all-scrip radio, and updated on save and
        /// delete.
        /// </summary>
        ConcurrentDictionary<string, string> DictScripAleartCombination = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Last joiner pressed, "AND" or "OR". Once it is set, btnadd_Click re-enables only the
        /// matching joiner button, and the other joiner's handler adds nothing.
        /// </summary>
        private string OprtrFlag = string.Empty;
        /// <summary>
        /// Name under which the alert is saved and looked up; built in btnSaveCondition_Click,
        /// copied from the combo on selection, and emptied when a new alert is started.
        /// </summary>
        private string accountName = string.Empty;
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds only the controls and list sources; MapKey and qp stay null, so RefetchCache adds
        /// nothing.
        /// </summary>
        public SecurityAlert()
        {                        
            InitializeComponent();
            // BindComboandList uses controls created by InitializeComponent, so it has to run
            // after it.
            BindComboandList();           
        }

        /// <summary>
        /// Opens the form on a quote. Sender picks the title, and the title later decides whether
        /// SetValue, delete and save work on the scanner cache or on this scrip's alerts.
        /// </summary>
        public SecurityAlert(string Sender, QuotePacket qpAlert)
        {
            try
            {
                                             
                InitializeComponent();                
                BindComboandList();
                qp = qpAlert;
                // MapKey comes from the quote here; cboACName_SelectedIndexChanged may overwrite
                // it with the key stored for a chosen alert.
                MapKey = qpAlert.MapKey.ToString();
               
                // "Make Edit Scanner" contains "Scanner", which SetValue, btnDelalert_Click and
                // SaveFormula test; the other title starts with "Security Alert", which
                // btnSaveCondition_Click and SaveFormula test.
                if (Sender.Equals("Make/Edit Scanner"))                
                    this.Text = "Make Edit Scanner";                    
                else
                    this.Text = "Security Alert for Exchange " + qpAlert.SourceName + " and Scrip " + qpAlert.ScripCode;


                // No cached alerts for this key: open in new-alert mode. SetDefault checks
                // chkboxNewAlert, whose CheckedChanged handler clears the rows and resets the
                // builder.
                if (!AlertServices.AlertCache.ContainsKey(qpAlert.MapKey))
                {
                    SetDefault();
                    // The message text stays disabled until chkboxmsg is checked.
                    TxtSecurityAlertMessage.Enabled = false;
                }
                else if (AlertServices.AlertCache.ContainsKey(qpAlert.MapKey))
                {
                    Alertlist = new ArrayList();
                    chkboxNewAlert.Checked = false;
                    cboACName.Visible = true;
                    txtNewAlert.Visible = false;
                    // Copies this key's cached alerts into DictScripAleartCombination before the
                    // loop below reads it.
                    RefetchCache();

                    foreach (KeyValuePair<string, string> s in DictScripAleartCombination)
                    {
                        if (!s.Key.Equals("DayHighLowScan"))
                        {
                            
                            // The combo shows only the text before '^', e.g. "A^B" is shown as
                            // "A", while Alertlist keeps the full key for lookups.
                            cboACName.Items.Add(s.Key.ToString().Split(new char[] { '^' })[0]);                                                        
                            Alertlist.Add(s.Key.ToString());
                            // With a saved alert loaded, the next row expected is a joiner, so Add
                            // is disabled and And and Or are enabled.
                            btnadd.Enabled = false;
                            btnAnd.Enabled = true;
                            btnOr.Enabled = true;
                        }
                    }
                    // Nothing is loaded when every cached entry is "DayHighLowScan" and Alertlist
                    // is still empty.
                    if (Alertlist.Count > 0)
                    {
                        // SetValue needs the full key because DictScripAleartCombination is keyed
                        // by it, so the shortened combo text is used only when the first key has
                        // no '^'.
                        accountName = Alertlist[0].ToString();       
                        // Setting the index also raises cboACName_SelectedIndexChanged, which
                        // loads the record and reads the map key and validity date from the
                        // database; the combo is sorted, so index 0 is the alphabetically first
                        // shown name.
                        cboACName.SelectedIndex = 0;        
                        SetValue(accountName.Contains("^")? accountName : cboACName.Text);
                    }
                }
                // Typing in the name combo also goes through the shared key-press handler.
                this.cboACName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);

                // Both scope radios start hidden and are shown only for a form opened on a quote.
                rdbSelectedScripAlert.Visible = true;
                rdbAllScripAlert.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Scanner-only constructor: there is no quote and no MapKey, so the form starts in
        /// new-alert mode under the "Make Edit Scanner" title.
        /// </summary>
        public SecurityAlert(string Sender)
        {
            try
            {
                InitializeComponent();
                BindComboandList();
                this.Text = "Make Edit Scanner";
                SetDefault();
                TxtSecurityAlertMessage.Enabled = false;
                this.cboACName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);
            }
            catch { }
        }

        /// <summary>
        /// Clears the builder: empties the pane and the three parallel lists, resets inputs and
        /// selections, and sets the buttons for a first comparison. It does nothing when
        /// accountName is a key of the local dictionary, so a loaded alert is not wiped;
        /// chkboxNewAlert_CheckedChanged empties accountName before calling it.
        /// </summary>
        private void ResetForNewAleart(object sender, EventArgs e)
        {
            if (DictScripAleartCombination.ContainsKey(accountName))
                return;
            
            // Only names longer than 35 characters stop the reset.
            if (ConditionNameCountEvaluate(this.accountName.Trim().Length))
            {                
                lstCondition.Items.Clear();
                btnEdit.Visible = true;
                btnDelete.Visible = true;
                btnReplace.Visible = false;
                btnAnd.Enabled = false;
                btnOr.Enabled = false;
                btnadd.Enabled = true;
                txtUseValue.Text = string.Empty;
                txtSecondIntegerValue.Text = string.Empty;
                txtFirstIntegerValue.Text = string.Empty;
                chkUse.Checked = false;
                _arrCondition.Clear();
                _arrKeyCondition.Clear();
                _arrForEvaluate.Clear();
                // Changing these selections can raise their change handlers, which refill the
                // related-values list and reapply the category rules.
                lstLeftPane.SelectedIndex = 0;
                lstOperator.SelectedIndex = 0;
                lstRelatedValues.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the entries of AlertServices.AlertCache[MapKey] into the local dictionary with
        /// TryAdd, so keys already present keep their local value and nothing is removed; a null or
        /// unknown MapKey leaves the dictionary as it is.
        /// </summary>
        private void RefetchCache()
        {
            if (MapKey != null && AlertServices.AlertCache.ContainsKey(MapKey))
            {
                foreach (KeyValuePair<string, string> KeyValue in AlertServices.AlertCache[MapKey])
                {

                    DictScripAleartCombination.TryAdd(KeyValue.Key.ToString(), KeyValue.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Looks up a record by full alert name, from PortfolioScanningCache when the title
        /// contains "Scanner" and from the local dictionary otherwise, splits it on '~' and passes
        /// the parts to FillUpdateCombos. A missing name, or a record with fewer than five parts,
        /// throws before anything changes, and the empty catch leaves the form as it was.
        /// </summary>
        private void SetValue(string alertname)
        {
            try
            {
                if (this.Text.Contains("Scanner"))
                {
                    if (AlertServices.PortfolioScanningCache.Count > 0)
                    {
                        //From Dictionary
                        string CombinationValues = AlertServices.PortfolioScanningCache[alertname];

                        string[] Values = CombinationValues.Split(new char[] { '~' });

                        // Field 4 is the message text; a non-empty message ticks the message
                        // checkbox and enables its text box.
                        if (!string.IsNullOrEmpty(Values[4].ToString()))
                        {
                            chkboxmsg.Checked = true;
                            TxtSecurityAlertMessage.Enabled = true;
                        }
                        else
                        {
                            chkboxmsg.Checked = false;
                            TxtSecurityAlertMessage.Enabled = false;
                        }

                        FillUpdateCombos(Values);
                    }
                }
                else
                {
                    if (DictScripAleartCombination.Count > 0)
                    {
                        //From Dictionary
                        string CombinationValues = DictScripAleartCombination[alertname];

                        string[] Values = CombinationValues.Split(new char[] { '~' });

                        if (!string.IsNullOrEmpty(Values[4].ToString()))
                        {
                            chkboxmsg.Checked = true;
                            TxtSecurityAlertMessage.Enabled = true;
                        }
                        else
                        {
                            chkboxmsg.Checked = false;
                            TxtSecurityAlertMessage.Enabled = false;
                        }

                        FillUpdateCombos(Values);
                    }                   
                }
            }
            
            catch 
            {}
        }
      

        /// <summary>
        /// Rebuilds the builder from one split record: field 0 is the name, 1 the display rows, 2
        /// the expression rows, 3 the audio choice, 4 the message, 5 the colour. Rows are split on
        /// '|' and '$' with empty parts dropped, so "$[{A} &gt; 1:1:0] |&amp;|$" gives "[{A} &gt;
        /// 1:1:0] " and "&amp;".
        /// </summary>
        private void FillUpdateCombos(string[] Values)
        {
            try
            {
                char[] splitter = { '|', '$' };
                lstCondition.Items.Clear();

                cboACName.Text = Values[0].ToString();
                this.cboAudiofile.SelectedIndex = this.cboAudiofile.Items.IndexOf(Values[0].ToString());
                string condition = Values[1].ToString();//FormulaName
                string KeyCondition = Values[2].ToString();
                string ForEvaluate = Values[2].ToString();
                string[] keycondition = KeyCondition.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                string[] conds = condition.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                string[] forEvaluates = ForEvaluate.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                

                this.lstCondition.Items.AddRange(conds);
                _arrCondition.Clear();
                this._arrKeyCondition.Clear();
                this._arrForEvaluate.Clear();


                // Both _arrKeyCondition and _arrForEvaluate are refilled from field 2, so after a
                // load they hold the same expression text at each index.
                this._arrKeyCondition.AddRange(keycondition);
                this._arrForEvaluate.AddRange(forEvaluates);
                int i;
                // _arrCondition is refilled from the pane itself, so display list and pane stay at
                // matching indexes.
                for (i = 0; i < lstCondition.Items.Count; ++i)
                {
                    _arrCondition.Add(lstCondition.Items[i]);
                }
                // Selecting the last row lets Edit, which needs a selected row, act on it straight
                // away.
                if (lstCondition.Items.Count >= 1)
                {
                    lstCondition.SelectedIndex = (lstCondition.Items.Count - 1);
                    lstCondition.Focus();
                }
                // EvaluateAndDisplay then sets Add, And and Or from whether the last row is a
                // joiner.
                if (cboACName.Text.Trim().Length != 0)
                    this.EvaluateAndDisplay();

                cboACName.Enabled = true;
                btnDelalert.Enabled = true;
                string col = Values[5].ToString();
                // Field 5 is read as an HTML colour string; text FromHtml cannot parse throws, and
                // the empty catch then leaves the message and audio fields below unset.
                Color color = System.Drawing.ColorTranslator.FromHtml(col);
                TxtShowColor.BackColor = color;
                TxtSecurityAlertMessage.Text = Values[4].ToString().Replace("Security Alert- ", "");
                if (Values[4].Contains("Security Alert- "))
                {
                    TxtSecurityAlertMessage.Text = "Security Alert- " + TxtSecurityAlertMessage.Text;
                }
                // The audio combo is matched by item text; a stored value not among its items
                // gives IndexOf -1, which clears the selection.
                this.cboAudiofile.SelectedIndex = this.cboAudiofile.Items.IndexOf(Values[3].ToString());
            }
            catch { }
        }

        private void BindComboandList()
        {
            try
            {	
				// The left pane lists every condition field; its selection drives the
				// related-values list through lstLeftPane_SelectedIndexChanged.
				lstLeftPane.DataSource = ConditionUtility.ConditionFields;
				lstLeftPane.DisplayMember = ConditionUtility.ConditionFields.ToString();
				// Selecting the first operator, "  >=", runs lstOperator_SelectedIndexChanged on
				// its non-BET path.
				lstOperator.SelectedIndex = 0;
				cboACName.Focus();
				
				// These two texts are what SaveFormula stores as the audio field and
				// FillUpdateCombos matches back by text; index 0 is the default.
				cboAudiofile.Items.Add("Disable Beep sound");
				cboAudiofile.Items.Add("Enable Beep sound");
				cboAudiofile.SelectedIndex = 0;                
            }
            catch {}
        }

        /// <summary>
        /// Appends one comparison row after the last row of the pane and of the three lists, then
        /// enables only the joiner buttons OprtrFlag allows and disables Add until a joiner
        /// follows.
        /// </summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            try
            {

                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // For BET the operator handler runs again to hide the related list and clear
                    // its selection and the use-value box, which sends ConditionBuild into its
                    // BETWEEN branch.
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        this.lstOperator_SelectedIndexChanged(sender, e);
                    // An empty operator text makes ConditionBuild add a comparison; the row count
                    // as position puts it last.
                    ConditionBuild("", lstCondition.Items.Count);
                    if (string.IsNullOrEmpty(OprtrFlag))
                    {
                        btnAnd.Enabled = true;
                        btnOr.Enabled = true;
                    }
                    else if (OprtrFlag == "AND")
                    {
                        btnOr.Enabled = false;
                        btnAnd.Enabled = true;
                    }
                    else if (OprtrFlag == "OR")
                    {
                        btnAnd.Enabled = false;
                        btnOr.Enabled = true;
                    }
                    this.btnadd.Enabled = false;
                    this.btnAnd.Focus();
                    this.btnAnd.Select();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnEnd_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same reset as ResetForNewAleart but without the dictionary check; the stored alert and
        /// the caches are not touched until the next save.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    lstCondition.Items.Clear();
                    btnEdit.Visible = true;
                    btnDelete.Visible = true;
                    btnReplace.Visible = false;
                    btnAnd.Enabled = false;
                    btnOr.Enabled = false;
                    btnadd.Enabled = true;
                    txtUseValue.Text = string.Empty;
                    txtSecondIntegerValue.Text = string.Empty;
                    txtFirstIntegerValue.Text = string.Empty;
                    chkUse.Checked = false;
                    _arrCondition.Clear();
                    _arrKeyCondition.Clear();
                    _arrForEvaluate.Clear();
                    lstLeftPane.SelectedIndex = 0;
                    lstOperator.SelectedIndex = 0;
                    lstRelatedValues.SelectedIndex = 0;
                }
                this.btnClear.Focus();
                this.btnClear.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnClear_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Deletes the alert named in the combo from the database and the alert service, drops it
        /// from the matching cache, then refills the combo and shows the first remaining alert, or
        /// clears the form when none is left.
        /// </summary>
        private void btnDelalert_Click(object sender, EventArgs e)
        {
            try
            {                
                string getRemovedresult;
                if (this.Text.Contains("Scanner"))
                {
                    getRemovedresult = string.Empty;                         
                   
                    // Scanner alerts are stored under the name plus "_PortfolioScanner", the same
                    // suffix SaveFormula adds when saving them.
                    SecurityAlertDAL.DeleteAlertVlaue(this.MapKey, this.cboACName.Text + "_PortfolioScanner");
                    //Pass MapKey and CubeName for deleting alert at Server Side                    
                    this.ObjAlert.DeleteSecurityAlert(this.MapKey, this.cboACName.Text + "_PortfolioScanner");


                    // The scanning cache itself is keyed by the bare name, without the suffix.
                    if (AlertServices.PortfolioScanningCache.ContainsKey(this.cboACName.Text))
                        AlertServices.PortfolioScanningCache.TryRemove(this.cboACName.Text, out getRemovedresult);

                    // RefetchCache only adds keys missing from the local dictionary, so what it
                    // restores depends on what AlertServices.AlertCache holds after the delete
                    // call.
                    RefetchCache();

                    string DropDownContent = string.Empty;
                    if (AlertServices.PortfolioScanningCache.Count > 0)
                    {
                        cboACName.Items.Clear();
                        foreach (KeyValuePair<string, string> s in AlertServices.PortfolioScanningCache)
                        {
                            if (!s.Key.Equals("DayHighLowScan"))
                            {
                                cboACName.Items.Add(s.Key);

                                // The first kept key becomes the selection; if every key is
                                // "DayHighLowScan", DropDownContent stays empty, IndexOf gives -1
                                // and nothing is selected.
                                if (string.IsNullOrEmpty(DropDownContent))
                                {
                                    DropDownContent = s.Key;
                                }
                                btnadd.Enabled = false;
                                btnAnd.Enabled = true;
                                btnOr.Enabled = true;
                            }
                        }
                        cboACName.SelectedIndex = cboACName.Items.IndexOf(DropDownContent);
                        SetValue(cboACName.Text);
                    }
                    else
                    {
                        // Nothing left to show: name, audio, message, colour and rows are cleared
                        // so the form shows an empty alert.
                        cboACName.Items.Clear();
                        cboACName.Text = "";
                        cboACName.Enabled = true;
                        cboAudiofile.SelectedIndex = 0;
                        TxtSecurityAlertMessage.Text = "";
                        TxtShowColor.BackColor = Color.White;
                        lstCondition.Items.Clear();
                    }
                }
                else
                {
                    SecurityAlertDAL.DeleteAlertVlaue(this.MapKey, this.cboACName.Text);
                    //Pass MapKey and CubeName for deleting alert at Server Side                    
                    this.ObjAlert.DeleteSecurityAlert(this.MapKey, this.cboACName.Text);
                    DictScripAleartCombination.TryRemove(this.cboACName.Text, out getRemovedresult);
                    RefetchCache();

                    string DropDownContent = string.Empty;
                    if (DictScripAleartCombination.Count > 0)
                    {
                        cboACName.Items.Clear();
                        foreach (KeyValuePair<string, string> s in DictScripAleartCombination)
                        {
                            if (!s.Key.Equals("DayHighLowScan"))
                            {

                                cboACName.Items.Add(s.Key);
                                if (string.IsNullOrEmpty(DropDownContent))
                                {
                                    DropDownContent = s.Key;
                                }
                                btnadd.Enabled = false;
                                btnAnd.Enabled = true;
                                btnOr.Enabled = true;
                            }
                        }
                        cboACName.SelectedIndex = cboACName.Items.IndexOf(DropDownContent);
                        SetValue(cboACName.Text);
                    }
                    else
                    {
                        cboACName.Items.Clear();
                        cboACName.Text = "";
                        cboACName.Enabled = true;
                        cboAudiofile.SelectedIndex = 0;
                        TxtSecurityAlertMessage.Text = "";
                        TxtShowColor.BackColor = Color.White;
                        lstCondition.Items.Clear();
                    }
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Fills the related-values list with the other fields of the selected field's category,
        /// re-enables Add when the last row is a joiner, and applies the category's use-value rule.
        /// </summary>
        private void lstLeftPane_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    ConditionField field = (ConditionField)lstLeftPane.SelectedItem;
                    // FindItem returns a fresh list, so binding it as the data source leaves
                    // ConditionUtility.ConditionFields untouched.
                    List<ConditionField> res = this.FindItem(field.Category, field.DisplayText);
                    lstRelatedValues.DataSource = res;
                    if (lstCondition.Items.Count > 0)
                    {
                        String removeSapce = lstCondition.Items[lstCondition.Items.Count - 1].ToString();
                        // Spaces are removed before testing, so the pane text " AND " is matched
                        // as "AND".
                        if (removeSapce.Replace(" ", "").EndsWith("AND") || removeSapce.Replace(" ", "").EndsWith("OR"))
                        {
                            btnadd.Enabled = true;
                            btnAnd.Enabled = false;
                            btnOr.Enabled = false;
                        }
                    }
                    this.ControlsVisible(field);                    
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstLeftPane_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only repeats the name-length check; a chosen related value is used when the next row is
        /// built.
        /// </summary>
        private void lstRelatedValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstRelatedValues_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Fields of category "sixthCategory" or "seventhCategory" can only be compared with a
        /// typed value: the use-value box is forced on and its checkbox locked. Other categories
        /// start with the related-values list and an unlocked checkbox. A change of chkUse.Checked
        /// runs chkUse_CheckedChanged, which enables or disables the list.
        /// </summary>
        private void ControlsVisible(ConditionField field)
        {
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
        /// Allows up to 35 characters; e.g. a 36-character name shows a message, empties the combo
        /// text, focuses it and returns false. Callers pass the trimmed length of the combo text or
        /// of accountName, so blanks at either end do not count.
        /// </summary>
        private bool ConditionNameCountEvaluate(int Condition)
        {
            if (Condition > 35)
            {
                CommonUtility.ShowMessage("Please enter no more than 35 characters");
                this._flagDelete = 0;
                this.cboACName.Text = "";
                this.cboACName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the fields of the given category except the one with the given display text;
        /// e.g. for a category holding X, Y and Z with X selected, it returns Y and Z.
        /// </summary>
        public List<ConditionField> FindItem(string Category, string Display)
        {
            List<ConditionField> ListMasterData = new List<ConditionField>();
            foreach (ConditionField item in ConditionUtility.ConditionFields)
            {
                if (item.Category.Equals(Category) && !item.DisplayText.Equals(Display))
                {
                    ListMasterData.Add(item);
                }
            }
            return ListMasterData;
        }

        /// <summary>
        /// BET swaps the related list and the use-value box for the two-bound panel. Any other
        /// operator clears the bounds, restores the normal controls and re-runs
        /// lstLeftPane_SelectedIndexChanged so the category rule in ControlsVisible applies again.
        /// </summary>
        private void lstOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    if (lstOperator.SelectedItem.Equals(" BET"))
                    {
                        this.lstRelatedValues.Visible = false;
                        this.chkUse.Checked = false;
                        this.chkUse.Visible = false;
                        this.txtUseValue.Visible = false;
                        this.txtUseValue.Text = string.Empty;
                        this.pnlBetweenValue.Visible = true;
                        // Clearing the selection keeps ConditionBuild from taking a related value
                        // for a BET row.
                        this.lstRelatedValues.SelectedIndex = -1;
                    }
                    else
                    {
                        txtFirstIntegerValue.Text = string.Empty;
                        txtSecondIntegerValue.Text = string.Empty;
                        this.lstRelatedValues.Visible = true;
                        this.chkUse.Visible = true;
                        this.txtUseValue.Visible = true;
                        this.pnlBetweenValue.Visible = false;
                        this.lstLeftPane_SelectedIndexChanged(sender, e);
                    }                    
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstOperator_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Checked means comparing with a typed number, so the related list is disabled and its
        /// selection cleared, sending ConditionBuild to its typed-value branch. Unchecked brings
        /// the list back and erases the typed value.
        /// </summary>
        private void chkUse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkUse.Checked)
                {
                    lstRelatedValues.Enabled = false;
                    txtUseValue.Enabled = true;
                    lstRelatedValues.SelectedIndex = -1;
                }
                else
                {
                    lstRelatedValues.Enabled = true;
                    txtUseValue.Enabled = false;
                    txtUseValue.Text = string.Empty;                    
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkUse_CheckedChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Appends an AND joiner row and records "AND" in OprtrFlag; once OR has been used it adds
        /// nothing. Afterwards Add is the only build button enabled, so a comparison has to come
        /// next.
        /// </summary>
        private void btnAnd_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length) && OprtrFlag != "OR")
                {
                    // Same BET re-layout as in btnadd_Click.
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        this.lstOperator_SelectedIndexChanged(sender, e);
                    // "AND" makes ConditionBuild skip reading the controls and add only a joiner:
                    // the pane shows " AND " and the key and expression lists get "&".
                    ConditionBuild("AND", lstCondition.Items.Count);
                    this.btnOr.Enabled = false;
                    this.btnAnd.Enabled = false;
                    this.btnadd.Enabled = true;
                    OprtrFlag = "AND";
                }
                this.btnadd.Focus();
                this.btnadd.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnAnd_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirror of btnAnd_Click for OR, which the key and expression lists store as "@".
        /// </summary>
        private void btnOr_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length) && OprtrFlag != "AND")
                {
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        this.lstOperator_SelectedIndexChanged(sender, e);
                    ConditionBuild("OR", lstCondition.Items.Count);
                    this.btnOr.Enabled = false;
                    this.btnAnd.Enabled = false;
                    this.btnadd.Enabled = true;
                    OprtrFlag = "OR";
                }
                this.btnadd.Focus();
                this.btnadd.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOr_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds one row and writes it to the pane and the three lists at position. An empty
        /// operatorText means a comparison read from the left pane, the operator list and the
        /// right-hand controls; "AND" or "OR" means a joiner, and the controls are not read. In
        /// replace mode the kind of row is taken from the row being replaced.
        /// </summary>
        private void ConditionBuild(string operatorText, int position)
        {

            string displayLValue = string.Empty;
            string moperator = string.Empty;
            string displayRValue = string.Empty;
            string keyLVal = string.Empty;
            string keyRVal = string.Empty;

            if (string.IsNullOrEmpty(operatorText))
            {
                displayLValue = lstLeftPane.SelectedItem.ToString();
                ConditionField objLeft = (ConditionField)lstLeftPane.SelectedItem;
                keyLVal = objLeft.Key; //keyLVal holds Key of Left Pane Conditions

                // Leading spaces are trimmed from the operator item, e.g. "  >=" becomes ">=".
                moperator = lstOperator.SelectedItem.ToString().TrimStart(new char[] { ' ' });

                // A chosen related field wins: the right side becomes that field's key, and its
                // display text is shown.
                if (lstRelatedValues.SelectedIndex > -1)
                {
                    displayRValue = lstRelatedValues.SelectedItem.ToString();
                    keyRVal = ((ConditionField)lstRelatedValues.SelectedItem).Key;
                }
                else
                {
                    if (chkUse.Checked == true)
                    {
                        double RightValue;
                        if (txtUseValue.Text.Trim().Length == 0)
                        {
                            RightValue = 0;
                            txtUseValue.Text = String.Empty;
                        }
                        else if (!txtUseValue.Text.Trim().Equals("."))
                        {
                            if (IsNotChar(txtUseValue.Text.ToString()))
                            {
                                RightValue = Convert.ToDouble(txtUseValue.Text.ToString());                                
                            }
                            else
                            {
                                RightValue = 0;
                            }
                        }
                        else
                        {
                            RightValue = 0;
                            txtUseValue.Text = String.Empty;
                        }
                        displayRValue = Convert.ToDecimal(RightValue.ToString()).ToString();
                        keyRVal = displayRValue;
                    }
                    else if (lstRelatedValues.Items.Count == 0 && !lstOperator.SelectedItem.Equals(" BET"))
                    {
                        double RightValue;
                        if (txtUseValue.Text.Trim().Length == 0)
                        {
                            RightValue = 0;
                            txtUseValue.Text = String.Empty;
                        }
                        else if (!txtUseValue.Text.Trim().Equals("."))
                        {
                            if (IsNotChar(txtUseValue.Text.ToString()))                            
                            {
                                RightValue = Convert.ToDouble(txtUseValue.Text.ToString());
                            }
                            else
                            {
                                RightValue = 0;
                            }
                        }
                        else
                        {
                            RightValue = 0;
                            txtUseValue.Text = String.Empty;
                        }

                        displayRValue = Convert.ToDecimal(RightValue.ToString()).ToString();
                        keyRVal = displayRValue;
                    }                    
                    else
                    {
                        // BET: both bounds are parsed by the same rules and shown as "BETWEEN (a &
                        // b)", e.g. 10 and 20 give "BETWEEN (10 & 20)"; the operator is emptied
                        // because that text already states the comparison.
                        double firstIntegervValue;
                        if (txtFirstIntegerValue.Text.Trim().Length == 0)
                        {
                            firstIntegervValue = 0;
                            txtFirstIntegerValue.Text = String.Empty;
                        }
                        else if (!txtFirstIntegerValue.Text.Trim().Equals("."))
                        {
                            if (IsNotChar(txtFirstIntegerValue.Text.ToString()))
                            {
                                firstIntegervValue = Convert.ToDouble(txtFirstIntegerValue.Text);
                            }
                            else
                            {
                                firstIntegervValue = 0;
                            }
                        }
                        else
                        {
                            firstIntegervValue = 0;
                            txtFirstIntegerValue.Text = String.Empty;
                        }

                        double secondIntegervValue;
                        if (txtSecondIntegerValue.Text.Trim().Length == 0)
                        {
                            secondIntegervValue = 0;
                            txtSecondIntegerValue.Text = String.Empty;
                        }
                        else if (!txtSecondIntegerValue.Text.Trim().Equals("."))
                        {
                            if (IsNotChar(txtSecondIntegerValue.Text.ToString()))
                            {
                                secondIntegervValue = Convert.ToDouble(txtSecondIntegerValue.Text);
                            }
                            else
                            {
                                secondIntegervValue = 0;
                            }
                        }
                        else
                        {
                            secondIntegervValue = 0;
                            txtSecondIntegerValue.Text = String.Empty;
                        }
                        displayRValue = "BETWEEN (" + Convert.ToDecimal(firstIntegervValue.ToString()) + " & " + Convert.ToDecimal(secondIntegervValue.ToString()) + ")";
                        keyRVal = displayRValue;
                        moperator = string.Empty;
                    }
                }

                // The selected row decides the kind of row: a joiner yields "AND" or "OR" and is
                // re-added as that joiner, while a comparison yields "" and is replaced by the
                // comparison just read.
                if (replaceMode == 1)
                {
                    string result = ForTheReplaceValue(lstCondition.SelectedItem.ToString());
                    operatorText = result;
                }
            }

            AddToConditionPane(displayLValue, moperator, displayRValue, operatorText, position);
            GenerateKeyCondition(keyLVal, moperator, keyRVal, operatorText, position);
        }

        /// <summary>
        /// Splits the row on spaces and tabs and returns the last token equal to "AND", "OR" or
        /// "."; the break leaves only the inner loop, so later tokens still override. E.g. " OR "
        /// gives "OR", while "[K1 &gt;= 100]\t " gives "" because none of its tokens matches
        /// exactly.
        /// </summary>
        private string ForTheReplaceValue(string condition)
        {
            string result = string.Empty;
            string[] delimiterSpace = new string[] { " ", "\t" };
            string[] knownOperators = new string[] { "AND", "OR", "." };
            string[] source = condition.Split(delimiterSpace, StringSplitOptions.RemoveEmptyEntries);

            for (int s = 0; s < source.Length; s++)
            {
                for (int k = 0; k < knownOperators.Length; ++k)
                {
                    if (source[s].Trim().Equals(knownOperators[k].Trim()))
                    {
                        result = knownOperators[k].ToString();
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false when a letter appears in any character.
        /// </summary>
        private bool IsNotChar(string test)
        {
            char[] inputString = test.ToCharArray();   
            for (int i = 0; i < inputString.Length; i++)
            {
                if (char.IsLetter(inputString[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the display form in two shapes. The pane gets "[l op r]\t " for a comparison,
        /// e.g. "[F1 &gt;= 100]\t ", or " AND " for a joiner; _arrCondition gets "[F1 &gt;= 100]\t"
        /// or "AND". SaveFormula stores the _arrCondition shape, and FillUpdateCombos shows stored
        /// rows as they are.
        /// </summary>
        private void AddToConditionPane(string lvalue, string moperator, string rvalue, string operatorText, int position)
        {
            int getSel = position;
            string displayText = string.Empty;

            if (string.IsNullOrEmpty(operatorText))
            {
                displayText = "[" + lvalue + " " + moperator + " " + rvalue + "]\t " + operatorText;
            }
            else
            {
                displayText = " " + operatorText + " ";
            }

            // Replace inserts at position, which pushes the old row to position + 1, then removes
            // that one; e.g. replacing row 2 of five still leaves five rows, with the new one at
            // 2. The pane and _arrCondition are swapped this way, so their indexes stay equal.
            if (replaceMode == 1)
            {
                lstCondition.Items.Insert(position, displayText);
                lstCondition.SelectedIndex = position;
                lstCondition.Items.RemoveAt(getSel + 1);

                if (string.IsNullOrEmpty(operatorText))
                {
                    _arrCondition.Insert(position, "[" + lvalue + " " + moperator + " " + rvalue + "]\t" + operatorText);
                }
                else
                {
                    _arrCondition.Insert(position, operatorText);
                }
                _arrCondition.RemoveAt(getSel + 1);
            }
            else
            {
                lstCondition.Items.Insert(position, displayText);
                if (string.IsNullOrEmpty(operatorText))
                {
                    _arrCondition.Insert(position, "[" + lvalue + " " + moperator + " " + rvalue + "]\t" + operatorText);
                }
                else
                {
                    _arrCondition.Insert(position, operatorText);
                }
            }
        }

        /// <summary>
        /// Writes the key form and the expression form of the row at the same position as
        /// AddToConditionPane, turning AND into "&amp;" and OR into "@". A BETWEEN row becomes two
        /// comparisons joined by "&amp;", e.g. bounds 10 and 20 on key K give "[{K} &gt;= 10:1:0]
        /// &amp; [{K} &lt;=20:1:0] ", and that text goes to both lists.
        /// </summary>
        private void GenerateKeyCondition(string klvalue, string moperator, string krvalue, string operatortext, int position)
        {

            int getSel = position;

            double firstIntegervValue;
            double secondIntegervValue;
            string ForEvaluate;

            switch (operatortext)
            {
                case "AND": operatortext = "&"; break;
                case "OR": operatortext = "@"; break;
            }

            // The bounds are parsed again from the panel boxes, empty or lettered text counting as
            // 0; the result is used only when the right side is a BETWEEN text.
            if (txtFirstIntegerValue.Text.Trim().Length == 0)
            {
                firstIntegervValue = 0;
            }
            else if (IsNotChar(txtFirstIntegerValue.Text.ToString()))
            {
                firstIntegervValue = Convert.ToDouble(txtFirstIntegerValue.Text);                
            }
            else
            {
                firstIntegervValue = 0;
            }
            if (txtSecondIntegerValue.Text.Trim().Length == 0)
            {
                secondIntegervValue = 0;
            }
            else if (IsNotChar(txtSecondIntegerValue.Text.ToString()))
            {
                secondIntegervValue = Convert.ToDouble(txtSecondIntegerValue.Text);
            }
            else
            {
                secondIntegervValue = 0;
            }

            ForEvaluate = string.Empty;

            // Only comparisons need the bound expression; for a joiner the whole entry is "&" or
            // "@".
            if (string.IsNullOrEmpty(operatortext))
            {
                ForEvaluate = "[{" + klvalue + "} >= " + Convert.ToDecimal(firstIntegervValue.ToString()) + ":1:0] & " +
                              "[{" + klvalue + "} <=" + Convert.ToDecimal(secondIntegervValue.ToString()) + ":1:0] " + operatortext;
            }
            else
            {
                ForEvaluate = operatortext;
            }

            // Replace mode swaps the entries of both lists with the same insert-then-remove step
            // as AddToConditionPane, so all three lists keep one entry per pane row.
            if (replaceMode == 1)
            {
                if (krvalue.Contains("BETWEEN"))
                {
                    _arrKeyCondition.Insert(position, ForEvaluate);
                    _arrKeyCondition.RemoveAt(getSel + 1);
                    _arrForEvaluate.Insert(position, ForEvaluate);
                    _arrForEvaluate.RemoveAt(getSel + 1);
                }
                else if (string.IsNullOrEmpty(operatortext))
                {
                    string exactValue;
                    // Numbers are told from field keys by parsing the value, as in insert mode.
                    double parsedValue;
                    // A right side that parses as a number is written bare and anything else is
                    // taken as a field key in braces: "[{K1} > 100:1:0] " against "[{K1} >
                    // {K2}:1:0] ".
                    if (double.TryParse(krvalue, out parsedValue))
                    {
                        exactValue = "[{" + klvalue + "} " + moperator + " " + krvalue + ":1:0] " + operatortext;
                    }
                    else
                    {
                        exactValue = "[{" + klvalue + "} " + moperator + " {" + krvalue + "}:1:0] " + operatortext;
                    }
                    _arrKeyCondition.Insert(position, "[" + klvalue + " " + moperator + " " + krvalue + "] " + operatortext);
                    _arrKeyCondition.RemoveAt(getSel + 1);
                    _arrForEvaluate.Insert(position, exactValue);
                    _arrForEvaluate.RemoveAt(getSel + 1);
                }
                else
                {
                    _arrKeyCondition.Insert(position, operatortext);
                    _arrKeyCondition.RemoveAt(getSel + 1);
                    _arrForEvaluate.Insert(position, operatortext);
                    _arrForEvaluate.RemoveAt(getSel + 1);
                }
            }
            else
            {
                if (krvalue.Contains("BETWEEN"))
                {
                    _arrKeyCondition.Insert(position, ForEvaluate);
                    _arrForEvaluate.Insert(position, ForEvaluate);
                }
                else
                {
                    if (string.IsNullOrEmpty(operatortext))
                    {
                        string exactValue;
                        double parsedValue;
                        if (double.TryParse(krvalue, out parsedValue))
                        {
                            exactValue = "[{" + klvalue + "} " + moperator + " " + krvalue + ":1:0] " + operatortext;
                        }
                        else
                        {
                            exactValue = "[{" + klvalue + "} " + moperator + " {" + krvalue + "}:1:0] " + operatortext;
                        }
                        _arrKeyCondition.Insert(position, "[" + klvalue + " " + moperator + " " + krvalue + "] " + operatortext);
                        _arrForEvaluate.Insert(position, exactValue);
                    }
                    else
                    {
                        _arrKeyCondition.Insert(position, operatortext);
                        _arrForEvaluate.Insert(position, operatortext);
                    }
                    if (string.IsNullOrEmpty(this.colDef))
                    {
                        colDef = klvalue + "#" + krvalue;
                    }
                    if (!string.IsNullOrEmpty(klvalue) && !colDef.Contains(klvalue))
                    {
                        colDef += "#" + klvalue;
                    }
                    if (!string.IsNullOrEmpty(krvalue) && !colDef.Contains(krvalue))
                    {
                        colDef += "#" + krvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Enters edit mode for the selected row: Delete is hidden and Replace shown, so
        /// btnReplace_Click can swap that row; the lists change only when Replace is pressed.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    if (lstCondition.SelectedIndex != -1)
                    {
                        EvaluateAndDisplay();
                        btnDelete.Visible = false;
                        btnReplace.Visible = true;
                        btnCancel.Visible = true;
                        btnEdit.Focus();
                        btnEdit.Select();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Select one Condition");
                        btnEdit.Focus();
                        btnEdit.Select();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnEdit_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets Add, And and Or from the last pane row and returns false only when that row is a
        /// comparison. Last row a comparison: only the joiners are enabled. Last row a joiner: only
        /// Add, or none when it also ends in ".". Empty pane: all three are enabled.
        /// </summary>
        private bool EvaluateAndDisplay()
        {
            if (lstCondition.Items.Count > 0)
            {
                string displayText = lstCondition.Items[lstCondition.Items.Count - 1].ToString();

                if (!displayText.Replace(" ", "").EndsWith("AND") && !displayText.Replace(" ", "").EndsWith("OR"))
                {
                    btnAnd.Enabled = true;
                    btnOr.Enabled = true;
                    btnadd.Enabled = false;
                    return false;
                }
                else
                {
                    if (displayText.EndsWith((".")))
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Works out the alert name, checks the rows, saves through SaveFormula and closes the
        /// form; each failed check shows a message and leaves the form open. The form also closes
        /// when the overwrite prompt in SaveFormula is answered No, and then nothing is saved.
        /// </summary>
        private void btnSaveCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // In scrip mode a new name gets the part of MapKey after '!' appended, with '~'
                // turned into '-'; e.g. "GAP" with key "EX!S~1" becomes "GAP_S-1". A MapKey
                // without '!' throws here and the error is shown. An empty new-name box means the
                // combo's name is used unchanged.
                if (this.Text.StartsWith("Security Alert") && !string.IsNullOrEmpty(this.MapKey))
                {
                    accountName = string.IsNullOrEmpty(this.txtNewAlert.Text) ? this.cboACName.Text : this.txtNewAlert.Text + "_" + this.MapKey.Split('!')[1].Replace("~", "-");
                }
                else
                {
                    accountName = string.IsNullOrEmpty(this.txtNewAlert.Text) ? this.cboACName.Text : this.txtNewAlert.Text;
                }

                // The 35-character limit applies to the full name, suffix included.
                if (ConditionNameCountEvaluate(accountName.Trim().Length))
                {
                    if (lstCondition.Items.Count == 0 || ((accountName.Trim().Length == 0) && (lstCondition.Items.Count == 0)))
                    {
                        CommonUtility.ShowMessage("Security Alert Not Generated");
                        _flagDelete = 1;
                        this.btnSaveCondition.Focus();
                        this.btnSaveCondition.Select();
                        return;
                    }
                    else if (accountName.Trim().Length == 0)
                    {
                        CommonUtility.ShowMessage("Please Enter the Security Alert Name");
                        this.btnSaveCondition.Focus();
                        this.btnSaveCondition.Select();
                        return;
                    }
                    else if (this.dtpValidity.Value.Date < System.DateTime.Now.Date)
                    {
                        CommonUtility.ShowMessage("Please Enter the Valid Date.");
                        this.dtpValidity.Focus();
                        this.btnSaveCondition.Select();
                        return;
                    }
                    else
                    {
                        bool _fmatCheck = true;
                        for (int i = 0; i < lstCondition.Items.Count; i++)
                        {
                            // Only spaces are removed, so the tab after a comparison stays and the
                            // row still starts with "["; e.g. rows "[A > 1]\t ", " AND ", "[B <
                            // 2]\t " pass, while two comparisons in a row fail at index 1.
                            string _currentRow = lstCondition.Items[i].ToString().Replace(" ", "");
                            // Row-layout check. Even rows must be a comparison or a joiner, and
                            // odd rows must be a joiner.
                            if (i == 0 || (i % 2 == 0))
                            {
                                if (!(_currentRow.StartsWith("[") || _currentRow == "AND" || _currentRow == "OR"))
                                {
                                    _fmatCheck = false;
                                }
                            }
                            else if (i == 1 || (i % 2 == 1))
                            {
                                if (!(_currentRow.ToUpper().StartsWith("AND") || _currentRow.ToUpper().StartsWith("OR")))
                                {
                                    _fmatCheck = false;
                                }
                            }
                        }

                        if (_fmatCheck == false)
                        {
                            CommonUtility.ShowMessage("Security Alert NOT Properly formatted.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.btnSaveCondition.Focus();
                            this.btnSaveCondition.Select();
                            return;
                        }

                        // After the layout check, the last row must also be a comparison, so a
                        // trailing joiner is refused.
                        string displayText = lstCondition.Items[lstCondition.Items.Count - 1].ToString();

                        if (!displayText.Replace(" ", "").EndsWith("AND") && !displayText.Replace(" ", "").EndsWith("OR"))
                        {
                            SaveFormula();
                        }
                        else
                        {
                            CommonUtility.ShowMessage("Security Alert NOT Properly formatted. END not found.");
                            this.btnSaveCondition.Focus();
                            this.btnSaveCondition.Select();
                            return;
                        }
                    }

                }
                else
                {
                    return;
                }
                this.btnSaveCondition.Focus();
                this.btnSaveCondition.Select();
                this.Close();
            }
            catch (Exception ex)
            {
                FileLogger.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Builds the '~'-separated record and stores it. For a name found in Alertlist it asks
        /// before overwriting, then replaces the entry in the local dictionary and in
        /// AlertCache[MapKey], updates the database and pushes the dictionary to the alert service.
        /// A new name gets the same cache updates, then either a scanner save under the
        /// "_PortfolioScanner" suffix plus PortfolioScanningCache, or a scrip save plus the service
        /// push.
        /// </summary>
        private void SaveFormula()
        {
            string conditionalFormula = string.Empty;
            string keyForDB = string.Empty;
            string getMessage = string.Empty;
            string ForEvaluate = string.Empty;
            bool ok;
            string dateTime = string.Empty;

            string getRemovedresult = string.Empty;
            // With no colour picked, the colour box's colour is used; ToArgb gives a signed int
            // and "x6" prints its full two's-complement hex, so Color.Red, 0xFFFF0000, becomes
            // "#ffff0000".
            if (string.IsNullOrEmpty(this.ColorHex))
            {
                int colors = TxtShowColor.BackColor.ToArgb();//Convert ARGB to Int value
                ColorHex = "#" + string.Format("{0:x6}", colors);
            }

            // The three lists are joined in the same order, each entry followed by '|'; they need
            // equal lengths or indexing _arrKeyCondition or _arrForEvaluate throws. E.g. "[A >=
            // 1]\t" and "AND" give "[A >= 1]\t|AND|".
            for (int i = 0; i < _arrCondition.Count; i++)
            {
                conditionalFormula += _arrCondition[i] + "|";
                keyForDB += _arrKeyCondition[i] + "|";
                ForEvaluate += _arrForEvaluate[i] + "|";
            }
            // The expression text is wrapped in '$'. For a new alert "[{A} >= 1:1:0] |&|[{B} <
            // 2:1:0] |" ends in "] |", so its last '|' is cut and "|$" added, giving "$[{A} >=
            // 1:1:0] |&|[{B} < 2:1:0] |$"; for a name in Alertlist two characters are cut instead.
            if (Alertlist != null && Alertlist.Contains(accountName))
            {
                getMessage = accountName;
                if (ForEvaluate.EndsWith("]|"))
                {
                    ForEvaluate = "$" + ForEvaluate + "$";
                }
                else
                {
                    ForEvaluate = "$" + ForEvaluate.Substring(0, ForEvaluate.Length - 2) + "|$";
                }
            }
            else
            {
                getMessage = accountName;
                if (ForEvaluate.EndsWith("]|"))
                {
                    ForEvaluate = "$" + ForEvaluate + "$";
                }
                else
                {
                    ForEvaluate = "$" + ForEvaluate.Substring(0, ForEvaluate.Length - 1) + "|$";
                }
            }
           
            StringBuilder sbuilder = new StringBuilder();
            int first = -1;
            if (Alertlist != null)
            {
                // 0 for a name already in Alertlist, -1 otherwise; it chooses between the
                // overwrite path and the new-save path below.
                first = Alertlist.Contains(accountName) ? 0 : -1;
            }
            string audioString = cboAudiofile.SelectedItem.ToString();
            string mesageBoxText = this.TxtSecurityAlertMessage.Text.ToString();
            // The prefix follows the title, "Security Alert- " or "Portfolio Scanner- ". An empty
            // message becomes prefix + name + " triggered", and typed text just gets the prefix,
            // e.g. "Check" in scrip mode is stored as "Security Alert- Check".
            if (string.IsNullOrEmpty(mesageBoxText))
            {
                if (this.Text.StartsWith("Security Alert"))
                    mesageBoxText = "Security Alert- " + getMessage + " triggered";
                else
                    mesageBoxText = "Portfolio Scanner- " + getMessage + " triggered"; 
            }
            else if (this.Text.StartsWith("Security Alert"))
            {
                mesageBoxText = "Security Alert- " + mesageBoxText;
            }
            else
            {
                mesageBoxText = "Portfolio Scanner- " + mesageBoxText;
            }
            // Record fields in order: name, display rows, expression, audio text, message, then
            // the colour and "IsActive" appended below; SetValue and FillUpdateCombos read it back
            // by these positions.
            sbuilder.Append(accountName + "~");
            sbuilder.Append(conditionalFormula + "~");
            sbuilder.Append(ForEvaluate + "~");
            sbuilder.Append(audioString + "~");
            sbuilder.Append(mesageBoxText + "~");

            string _mapKey = "";
            // Without a quote the lookup key falls back to "Exchange!Default"; this key is used
            // only for the stored-record lookup just below.
            if (qp == null || qp.MapKey == null)
            {
                _mapKey = "Exchange!Default";
            }
            else
            {
                _mapKey = qp.MapKey;
            }

            // When no colour hex is set and the cache already holds this name, the stored record's
            // text from its first '#' up to the next '~' is appended as an extra field.
            if (string.IsNullOrEmpty(this.ColorHex) && AlertServices.AlertCache.ContainsKey(_mapKey))
            {
                ConcurrentDictionary<string, string> dictFetch = new ConcurrentDictionary<string, string>();
                dictFetch = AlertServices.AlertCache[_mapKey];

                if (dictFetch.ContainsKey(getMessage))
                {
                    string value = dictFetch[getMessage];

                    string getSegmentIndx = value.Substring(value.IndexOf('#')).Split('~')[0].ToString();
                    sbuilder.Append(getSegmentIndx + "~");
                }
            }

            if (!string.IsNullOrEmpty(ColorHex))
                sbuilder.Append(ColorHex + "~");
            else
                sbuilder.Append("#ffff0000" + "~");

            sbuilder.Append("IsActive");

            string getAddedresult = string.Empty;
            // When MapKey has no cache entry this new dictionary is used, so the record reaches
            // the alert service in it but AlertServices.AlertCache gets no new key.
            ConcurrentDictionary<string, string> dictFilteredCache = new ConcurrentDictionary<string, string>();

            if (first != -1)
            {
                DialogResult dr = CommonUtility.ShowMessage("Overwrite Previously Stored Security Alert in " + accountName + " ?", String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (dr == DialogResult.Yes)
                {
                    // Removing first makes the TryAdd below replace the record, since TryAdd
                    // leaves an existing key untouched.
                    if (DictScripAleartCombination.ContainsKey(getMessage))
                        DictScripAleartCombination.TryRemove(getMessage, out getAddedresult);

                    DictScripAleartCombination.TryAdd(getMessage, sbuilder.ToString());

                    if (MapKey != null && AlertServices.AlertCache.ContainsKey(MapKey))
                    {
                        // This is the dictionary object held in AlertServices.AlertCache, so the
                        // TryRemove and TryAdd below change the shared cache directly.
                        dictFilteredCache = AlertServices.AlertCache[MapKey];
                    }
                    if (dictFilteredCache.ContainsKey(getMessage))
                    {
                        dictFilteredCache.TryRemove(getMessage, out getAddedresult);
                    }
                    dictFilteredCache.TryAdd(getMessage, sbuilder.ToString());
                    if (MapKey == null)
                        MapKey = "";

                    // The database update receives the composed name, the record, MapKey (null
                    // turned into "" just above) and the validity date.
                    ok = SecurityAlertDAL.UpdateSecurityAlert(accountName, sbuilder.ToString(), MapKey, dtpValidity.Value);

                    ObjAlert.SecurityAlertServices(MapKey, dictFilteredCache);

                    cboACName.SelectedItem = cboACName;

                    if (ok)
                    {
                        CommonUtility.ShowMessage(accountName + ": Alert Saved Successfully", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                if (DictScripAleartCombination.ContainsKey(getMessage))
                    DictScripAleartCombination.TryRemove(getMessage, out getAddedresult);

                DictScripAleartCombination.TryAdd(getMessage, sbuilder.ToString());

                if (MapKey != null && AlertServices.AlertCache.ContainsKey(MapKey))
                {
                    dictFilteredCache = AlertServices.AlertCache[MapKey];
                }
                if (dictFilteredCache.ContainsKey(getMessage))
                {
                    dictFilteredCache.TryRemove(getMessage, out getAddedresult);
                }
                dictFilteredCache.TryAdd(getMessage, sbuilder.ToString());

                if (this.Text.Contains("Scanner"))
                {
                    // The value returned for the suffixed name is passed on as the fourth save
                    // argument; scanner alerts are saved with an empty map key and kept in
                    // PortfolioScanningCache under the bare name.
                    string getScanningalert = SecurityAlertDAL.GetAlertName(accountName + "_PortfolioScanner");

                    ok = SecurityAlertDAL.SaveSecurityAlert(accountName + "_PortfolioScanner", sbuilder.ToString(), "", getScanningalert, dtpValidity.Value);
                    if (AlertServices.PortfolioScanningCache.ContainsKey(accountName))
                        AlertServices.PortfolioScanningCache.TryRemove(accountName, out getRemovedresult);
                    AlertServices.PortfolioScanningCache.TryAdd(accountName, sbuilder.ToString());
                }
                else
                {
                    // The scrip path saves with MapKey and the validity date, then pushes the
                    // scrip's dictionary to the alert service.
                    dateTime = SecurityAlertDAL.GetAlertName(accountName);
                    ok = SecurityAlertDAL.SaveSecurityAlert(accountName, sbuilder.ToString(), this.MapKey, dateTime, this.dtpValidity.Value);                    
                    ObjAlert.SecurityAlertServices(MapKey, dictFilteredCache);
                }

                if (ok)
                {
                    CommonUtility.ShowMessage(getMessage + ": File Successfully Saved", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

        }

        /// <summary>
        /// Replaces the selected row with the current field, operator and value. replaceMode stays 1 for
        /// the whole build, so the pane and the parallel lists insert and then remove at that
        /// index. If the build throws, replaceMode is reset to 0 in the catch.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    // Same BET re-layout as in btnadd_Click, so the replacement is built from the
                    // two bounds.
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        this.lstOperator_SelectedIndexChanged(sender, e);
                    if (lstCondition.SelectedIndex > -1)
                    {
                        int selectedIndex = lstCondition.SelectedIndex;
                        replaceMode = 1;
                        ConditionBuild("", selectedIndex);
                        btnReplace.Visible = false;
                        btnEdit.Visible = true;
                        btnDelete.Visible = true;
                        // Recomputes Add, And and Or from the new last row.
                        EvaluateAndDisplay();
                        // Back to 0 so later Add, And and Or presses insert rows instead of
                        // replacing them.
                        replaceMode = 0;
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Select one Condition");
                        return;
                    }
                }
                this.btnReplace.Focus();
            }
            catch (Exception ex)
            {
                replaceMode = 0;
                FileLogger.logMessage("btnReplace_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Leaves edit mode without changing any row: Replace is hidden, Edit and Delete come back
        /// and the build buttons are recomputed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length))
                {
                    EvaluateAndDisplay();
                    this.btnEdit.Visible = true;
                    this.btnDelete.Visible = true;
                    this.btnReplace.Visible = false;
                }
                this.btnCancel.Focus();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnCancel_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Removes the selected row from the pane and from all three lists, then recomputes the
        /// build buttons.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(this.cboACName.Text.Trim().Length) && lstCondition.Items.Count > 0 && lstCondition.SelectedIndex != -1)
                {
                    // The lists are trimmed first because removing the pane item changes
                    // lstCondition.SelectedIndex; the pane item goes last, while the index is
                    // still the one removed from the lists.
                    this._arrCondition.RemoveAt(lstCondition.SelectedIndex);
                    this._arrKeyCondition.RemoveAt(lstCondition.SelectedIndex);
                    this._arrForEvaluate.RemoveAt(lstCondition.SelectedIndex);

                    lstCondition.Items.RemoveAt(lstCondition.SelectedIndex);

                    EvaluateAndDisplay();
                    lstRelatedValues.Focus();
                }
                this.btnDelete.Focus();
                this.btnDelete.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnDelete_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Cancelling the dialog keeps both the previous box colour and the previous ColorHex.
        /// </summary>
        private void BtnPicjkColor_Click(object sender, EventArgs e)
        {
            try
            {
                // ColorHex is set only when a colour is chosen, so it matches TxtShowColor.
                ColorDialog cd = new ColorDialog();
                DialogResult result = cd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.TxtShowColor.BackColor = cd.Color;
                    int colors = cd.Color.ToArgb();//Convert ARGB to Int value
                    ColorHex = "#" + string.Format("{0:x6}", colors);
                }
            }
            catch { }
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            if (chkboxmsg.Checked)
            {
                AlertServices.IsActive = true;
                chkboxmsg.Checked = true;
            }
            else
            {
                AlertServices.IsActive = false;
                chkboxmsg.Checked = false;
            }
        }

        /// <summary>
        /// Loads the chosen alert: the combo text becomes accountName, a shortened name is mapped
        /// to its full key, SetValue fills the builder, and the database row for the name supplies
        /// the map key and validity date.
        /// </summary>
        private void cboACName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cmb = (ComboBox)sender;

                if (!string.IsNullOrEmpty(cmb.Text) && cmb.Text != accountName)
                {
                    accountName = cmb.Text;
                }
                string actName = accountName;
                // The combo may show a key shortened at '^', so the full key is taken from Alertlist.
                if (Alertlist != null && !Alertlist.Contains(actName))
                {
                    foreach (object fullKey in Alertlist)
                    {
                        if (fullKey.ToString().Contains("^") && fullKey.ToString().Split('^')[0] == actName)
                        {
                            actName = fullKey.ToString();
                            break;
                        }
                    }
                }

                this.SetValue(actName);
                cboACName.SelectedIndex = cmb.SelectedIndex;

                string mapKey = string.Empty;
                //Fetch MapKey for Alert Name
                DataTable dt = new DataTable();
                using (ConditionGeneratorDAL cgDAL = new ConditionGeneratorDAL())
                {
                    // The name is put into the SQL text with single quotes doubled, e.g. A'B is
                    // sent as 'A''B'.
                    dt = cgDAL.ExecuteSelectQuery("SELECT MapKey, ValidityDate FROM SecurityAlertColor WHERE ConditionName='" + cmb.Text.Trim().Replace("'", "''") + "'");
                }
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // A non-empty stored MapKey replaces the form's own and rewrites the title
                        // from its '!' parts, e.g. "EX!S1" gives "Security Alert for Exchange EX
                        // and Scrip S1", which also puts the form in scrip mode. A key without '!'
                        // throws here, and the validity date is then left unread.
                        mapKey = dt.Rows[0]["MapKey"].ToString();
                        if (!string.IsNullOrEmpty(mapKey))
                        {
                            this.MapKey = mapKey;
                            this.Text = "Security Alert for Exchange " + mapKey.Split('!')[0].ToString() + " and Scrip " + mapKey.Split('!')[1].ToString();
                        }

                        if (!string.IsNullOrEmpty(dt.Rows[0]["ValidityDate"].ToString()))
                        {
                            // An empty stored date leaves the picker as it is; the text is
                            // converted with the current culture's date rules.
                            dtpValidity.Value = Convert.ToDateTime(dt.Rows[0]["ValidityDate"].ToString());
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the alert log report for the quote's scrip and the combo's alert name; qp is set
        /// only by the quote constructor and is dereferenced here. For the two source names tested
        /// the expiry argument is empty, otherwise it is the quote's "SEREXP" field.
        /// </summary>
        private void btnAlertLog_Click(object sender, EventArgs e)
        {
            string exp = string.Empty;
            if (qp.SourceName == "NSE" || qp.SourceName == "BSE")
            {
                exp = "";
            }
            else
            {
                exp = qp.getFieldValue("SEREXP");
            }
            string strikePrice = qp.getFieldValue("STRIKEPRICE");
            string option = qp.getFieldValue("OPTIONTYPE");
            MainFormController.OpenAlertLogReport(qp.SourceName, qp.ScripCode, "", exp, strikePrice, option, cboACName.Text, "SecurityAlertWindow");
        }       

        /// <summary>
        /// Checked switches to new-alert mode: scope radios locked, builder cleared, accountName
        /// emptied. Unchecked goes back to the saved alerts: SetAlertDetails refills the combo, and
        /// its first entry is selected and loaded.
        /// </summary>
        private void chkboxNewAlert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkboxNewAlert.Checked == true)
                {
                    rdbAllScripAlert.Enabled = false;
                    rdbSelectedScripAlert.Enabled = false;
                    // SetDefault sets chkboxNewAlert.Checked to true again; it already is true, so
                    // no second event fires.
                    SetDefault();
                    TxtSecurityAlertMessage.Text = "";
                    lstCondition.Items.Clear();
                    accountName = "";
                    this.ResetForNewAleart(null, null);
                }
                else
                {
                    if (rdbAllScripAlert.Visible)
                    {
                        rdbAllScripAlert.Enabled = true;
                        rdbSelectedScripAlert.Enabled = true;
                    }
                    SetAlertDetails();
                    // SetAlertDetails lists full keys, so the combo text can be passed straight to
                    // SetValue.
                    if (cboACName.Items.Count > 0)
                    {
                        cboACName.SelectedIndex = 0;
                    }
                    SetValue(cboACName.Text); 

                }
            }
            catch { }
        }

        /// <summary>
        /// Puts the form in new-alert mode: name box shown instead of the combo, red colour, Add on
        /// and joiners off, alert delete and log off. Checking chkboxNewAlert when it was unchecked
        /// runs chkboxNewAlert_CheckedChanged, which calls this method once more and then clears
        /// the builder.
        /// </summary>
        private void SetDefault()
        {
            chkboxmsg.Checked = false;
            btnadd.Enabled = true;
            btnAnd.Enabled = false;
            btnOr.Enabled = false;
            cboACName.Enabled = true;
            btnDelalert.Enabled = false;
            btnAlertLog.Enabled = false;
            TxtShowColor.BackColor = Color.Red;

            cboACName.Visible = false;
            txtNewAlert.Visible = true;
            chkboxNewAlert.Checked = true;
        }

        /// <summary>
        /// Refills the combo with every alert name of the current mode except "DayHighLowScan":
        /// scanner names from PortfolioScanningCache, scrip names from the local dictionary. Any
        /// name added switches the buttons to the joiner-next state.
        /// </summary>
        private void SetAlertDetails()
        {
            chkboxNewAlert.Checked = false;
            cboACName.Visible = true;
            txtNewAlert.Visible = false;
            if (cboACName.Items.Count > 0)
                cboACName.Items.Clear();
            if (this.Text.Contains("Scanner"))
            {
                foreach (KeyValuePair<string, string> s in AlertServices.PortfolioScanningCache)
                {
                    if (!s.Key.Equals("DayHighLowScan"))
                    {                        
                        cboACName.Items.Add(s.Key);                        
                        btnadd.Enabled = false;
                        btnAnd.Enabled = true;
                        btnOr.Enabled = true;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, string> s in DictScripAleartCombination)
                {
                    if (!s.Key.Equals("DayHighLowScan"))
                    {
                        cboACName.Items.Add(s.Key);
                        btnadd.Enabled = false;
                        btnAnd.Enabled = true;
                        btnOr.Enabled = true;
                    }
                }
            }
            
        }

        /// <summary>
        /// The message can be typed only while the box is checked; SaveFormula reads the text
        /// either way.
        /// </summary>
        private void chkboxmsg_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkboxmsg.Checked == true)
                {
                    TxtSecurityAlertMessage.Enabled = true;
                }
                else
                {
                    TxtSecurityAlertMessage.Enabled = false ;
                }
            }
            catch { }
        }

        /// <summary>
        /// Names starting with "default" in any letter case are refused when the box loses focus,
        /// e.g. "Default1" is cleared.
        /// </summary>
        private void txtNewAlert_Leave(object sender, EventArgs e)
        {
            if (txtNewAlert.Text.ToUpper().StartsWith("DEFAULT"))
            {
                MessageBox.Show("Alert name should not start with default", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNewAlert.Text = string.Empty;
            }
        }

        /// <summary>
        /// Checked merges the alerts of every cached scrip, except those under "Exchange!Default"
        /// or an empty key, into the local dictionary; TryAdd keeps the first record seen for a
        /// name. Unchecked, which also happens when the other radio is chosen, clears the
        /// dictionary and refills it from this MapKey only. Either way the combo is rebuilt and its
        /// first alert loaded.
        /// </summary>
        private void rdbAllScripAlert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (rdbAllScripAlert.Checked)
                {
                    foreach (KeyValuePair<string, ConcurrentDictionary<string, string>> data in AlertServices.AlertCache)
                    {
                        if (!data.Key.Equals("Exchange!Default") && !data.Key.Equals(String.Empty))
                        {
                            foreach (KeyValuePair<string, string> keyValue in AlertServices.AlertCache[data.Key])
                            {
                                DictScripAleartCombination.TryAdd(keyValue.Key.ToString(), keyValue.Value.ToString());
                            }
                        }
                    }
                }
                else
                {
                    DictScripAleartCombination.Clear();
                    if (AlertServices.AlertCache.ContainsKey(MapKey))
                    {
                        foreach (KeyValuePair<string, string> KeyValue in AlertServices.AlertCache[MapKey])
                        {

                            DictScripAleartCombination.TryAdd(KeyValue.Key.ToString(), KeyValue.Value.ToString());
                        }
                    }
                }
                SetAlertDetails();
                if (cboACName.Items.Count > 0)
                {
                    cboACName.SelectedIndex = 0;
                }
                SetValue(cboACName.Text);
                // With no alerts loaded the combo text is cleared so no earlier name stays
                // visible.
                if (DictScripAleartCombination.Count.Equals(0))
                    cboACName.Text = "";
            }
            catch { }
        }

    }
}
