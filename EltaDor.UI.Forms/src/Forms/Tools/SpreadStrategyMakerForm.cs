using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.DAL;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
namespace EltaDor.UI.Forms.Tools
{
    public partial class SpreadStrategyMakerForm : BaseForm
    {
        StrategyMakerDAL _strategyMakerDAL = new StrategyMakerDAL();
        ArrayList _arrFormulaName = new ArrayList();
        ArrayList _arrStrategies = new ArrayList();

        public SpreadStrategyMakerForm _spreadStrategyMakerForm;
        /// <summary>
        /// Holds one entry per checked leg, keyed by a fixed string per leg and valued with that
        /// leg's "~"-separated fields. SaveToDatabase turns each entry into one section row.
        /// </summary>
        Hashtable htSection = new Hashtable();

        DataSet _dataSet = new DataSet();
        /// <summary>
        /// Set by any edit and cleared after a load or save. SaveToDatabase also uses it to choose
        /// between overwriting and inserting.
        /// </summary>
        bool _isUpdate;

        string strMessageString = "Forms.Forms.Tools.SpreadStrategyMakerForm.";
        string strStrategyname = string.Empty;

        #region Constructor/Destructor

        public SpreadStrategyMakerForm()
        {
            InitializeComponent();
        }

        public SpreadStrategyMakerForm(string strStName)
        {
            InitializeComponent();
            strStrategyname = strStName;
        }

        #endregion

        #region Events/Control Events

        /// <summary>
        /// Load Event of the Spread straingy maker Form
        /// Initialises the Comboboxes.
        /// assigns Arraylist to the comboboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpreadStrategyMakerForm_Load(object sender, EventArgs e)
        {
            try
            {
                //NSE Equity Section
                chkNSEEquities.Checked = true;
                //BSE Equity Section
                chkBSEEquities.Checked = true;
                //Future1 Section
                chkFuture1.Checked = false;
                //Future2 Section
                chkFuture2.Checked = false;
                //OptionCall1 Section
                chkOptionCall1.Checked = false;
                //OptionCall2 Section
                chkOptionCall2.Checked = false;
                //OptionPut1 Section
                chkOptionPut1.Checked = false;
                //OptionPut2 Section
                chkOptionPut2.Checked = false;
                //Strategy Name Section
                PopulateStrategies();
                //Formula Name Section
                PopulateFormulaName();
                //BSEEquity ComboBox
                cboBSEEquities.DataSource = ArlBS2();
                //NSEEquity ComboBox
                cboNSEEquities.DataSource = ArlBS();
                //Future1 ComboBox
                cboFuture1.DataSource = ArlBS();
                //Future2 ComboBox
                cboFuture2.DataSource = ArlBS2();
                //OptionCall1 ComboBox
                cboOptionCall1.DataSource = ArlBS();
                //OptionPut1 ComboBox
                cboOptionPut1.DataSource = ArlBS();
                //OptionCall2 ComboBox
                cboOptionCall2.DataSource = ArlBS2();
                //OptionPut2 ComboBox
                cboOptionPut2.DataSource = ArlBS2();
                //ExpiryFuture1 ComboBox
                cboExpiryFuture1.DataSource = ArlExpiry();
                //ExpiryFuture2 ComboBox
                cboExpiryFuture2.DataSource = ArlExpiry();
                //ExpiryOptionCall1 ComboBox
                cboExpiryOptionCall1.DataSource = ArlExpiry();
                //ExpiryOptionCall2 ComboBox
                cboExpiryOptionCall2.DataSource = ArlExpiry();
                //ExpiryOptionPut1 ComboBox
                cboExpiryOptionPut1.DataSource = ArlExpiry();
                //ExpiryOptionPut2 ComboBox
                cboExpiryOptionPut2.DataSource = ArlExpiry();
                //AtMoneyOptionCall1 ComboBox
                cboAtMoneyOptionCall1.DataSource = ArlStrkPrice();
                //AtMoneyOptionCall2 ComboBox
                cboAtMoneyOptionCall2.DataSource = ArlStrkPrice();
                //AtMonetOptionPut1 ComboBox
                cboAtMoneyOptionPut1.DataSource = ArlStrkPrice();
                //AtMoneyOptionPut2 ComboBox
                cboAtMoneyOptionPut2.DataSource = ArlStrkPrice();

                // Contains is case-sensitive. Setting Text to a listed name selects it, which
                // raises SelectedIndexChanged and loads that strategy.
                if (cboStrategyName.Items.Contains(strStrategyname))
                {
                    cboStrategyName.Text = strStrategyname;
                }
                
                //Focus on the Strategy Name ComboBox
                //When the Page is Loaded
                cboStrategyName.Focus();
                //KeyPress Event Handlers
                cboStrategyName.KeyPress += new KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);

                cboColumnName.KeyPress += new KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);


                this.ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("SpreadStrategyMakerForm_Load " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// buttonopenCall1.Click Event
        /// calls the btn_Click Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionCall1_Click(object sender, EventArgs e)
        {
            try
            {
                // Click fires before MouseClick on a mouse click, so the sign is toggled before
                // btnOptionCall1_MouseClick reads it into the section value.
                btn_Click(btnOptionCall1);



            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionCall1_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// buttonOptionPut.Click Event
        /// calls the btn_Click Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionPut1_Click(object sender, EventArgs e)
        {
            try
            {
                btn_Click(btnOptionPut1);

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionPut1_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// buttonOptionCall2.Click Event
        /// calls the btn_Click Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionCall2_Click(object sender, EventArgs e)
        {
            try
            {
                btn_Click(btnOptionCall2);

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionCall2_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// buttonOptionPut2.Click Event
        /// calls the btn_Click Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionPut2_Click(object sender, EventArgs e)
        {
            try
            {
                btn_Click(btnOptionPut2);

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionPut2_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Create Button Click Event.
        /// Creates the Instance of ExpresssionBuilderForm
        /// Also populates the Formulas List.
        /// Popups the Expression Builder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                //Creation of the Instance of the ExpressionBuilder Form.
                ExpressionBuilderForm objExpressionbuilderform = new ExpressionBuilderForm();
                // ShowDialog is modal. The formula list is refreshed only after the builder
                // closes, so new formulas show up straight away.
                objExpressionbuilderform.MdiParent = _spreadStrategyMakerForm;
                //Clear the Formula Items
                cboFormula.Items.Clear();
                //Shows the Expression builder Form
                objExpressionbuilderform.ShowDialog();
                objExpressionbuilderform.Dispose();
                //Populate the FormulaName
                PopulateFormulaName();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnCreate_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// ButtonClick Event
        /// Toggles the Text of the Button between + and -
        /// </summary>
        /// <param name="btn"></param>
        private void btn_Click(Button btn)
        {
            // Only "+" and "-" are used. The button text becomes the first character of the stored
            // strike offset.
            if (btn.Text == "+")
            {
                btn.Text = "-";
            }
            else
            {
                btn.Text = "+";
            }
        }


        /// <summary>
        ///AddButton Click Event
        ///checks message on not pressing the button after the fields are not empty
        ///addes the column name into the listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboColumnName.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Column Name cannot be Empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (cboFormula.Text.Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Formula Name Cannot Be Empty", "Error:Strategy Maker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    bool valid;
                    valid = SameColumnFormulaValid();
                    if (valid)
                    {
                        _isUpdate = true;
                        // This is the "COLUMN::FORMULA" format that every reader of the list
                        // splits on. Both parts are trimmed before being stored.
                        string strCol = this.cboColumnName.Text.Trim() + "::" + this.cboFormula.Text.Trim();
                        this.lstColumnFormula.Items.Add(strCol);
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnAdd_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// RemoveButton Click Event
        /// Checks whether any count is selected or not
        /// Removes the column from the listview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstColumnFormula.SelectedItems.Count == 0)
                {
                    CommonUtility.ShowMessage("No Items Selected For Deletion", "Error:Strategy Maker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The list allows multiple selections. Removing the selected item changes the
                    // selection, so the loop repeats until nothing is selected.
                    for (; lstColumnFormula.SelectedItems.Count > 0; )
                    {
                        this._isUpdate = true;
                        lstColumnFormula.Items.Remove(this.lstColumnFormula.SelectedItem);
                        this.cboColumnName.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnRemove_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// CloseButton Click Event
        /// Closes the Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                //Closes the Form
                this.Close();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnClose_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        ///  Save Button click event
        ///  Checks Whehter the Strategy Name is Empty of not
        ///  Checks for the atleast 2 checkboxes checked or not
        ///  calls the secion and formula valid method to insert records into the
        ///  database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //Checks whether the Strategy Name is Entered or not
                if (cboStrategyName.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Strategy Name Cannot Be Empty", "Error:Strategy Maker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    try
                    {
                        // Flags in the order BSE, Future 1, Future 2, NSE, Call 1, Call 2, Put 1,
                        // Put 2. The order does not matter here, because the flags are only
                        // counted.
                        bool[] boolCheckBox = new bool[8];
                        //Insert the Status of  All the CheckBoxes into a array
                        boolCheckBox[0] = this.chkBSEEquities.Checked;
                        boolCheckBox[1] = this.chkFuture1.Checked;
                        boolCheckBox[2] = this.chkFuture2.Checked;
                        boolCheckBox[3] = this.chkNSEEquities.Checked;
                        boolCheckBox[4] = this.chkOptionCall1.Checked;
                        boolCheckBox[5] = this.chkOptionCall2.Checked;
                        boolCheckBox[6] = this.chkOptionPut1.Checked;
                        boolCheckBox[7] = this.chkOptionPut2.Checked;

                        int intCounter = 0;
                        for (int i = 0; i < 8; i++)
                        {
                            if (boolCheckBox[i])
                            {
                                intCounter = intCounter + 1;
                            }
                        }
                        //Checks atleast 2 checkbox checked then only the records
                        //will be entered into the database else message being shown to the user.
                        if (intCounter >= 2)
                        {
                            //To Check the Formulette Validity.
                            //Calls the SectionFormulaValid() to 
                            //Check whether the formula is valid or not
                            SectionFormulaValid();
                            //Items Cleared in the Combo Box.
                            cboStrategyName.Items.Clear();
                            //Calls the PopuatesStrategies because after clicking the save button the 
                            //newly added strategy name has to be populated.
                            PopulateStrategies();
                        }
                        else
                        {
                            CommonUtility.ShowMessage("Atleast 2 checkbox should be checked");
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonUtility.ShowMessage(ex.Message.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnSave_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Delete Record 
        /// Deletes the column aswell as the Strategy Name fromt the Strategy Name Combobox 
        /// and the data from the table.
        /// Clears all the combo box if the StrategyName list is Empty.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                //Checks whether the Strategy Name is Entered or not
                if (cboStrategyName.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("No Items Is Selected For deletion", "Error:Strategy Maker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Delete asks for confirmation because it removes the sections, the columns
                    // and the strategy row itself.
                    DialogResult dg = CommonUtility.ShowMessage(" Are you sure you want to Delete Strategy :" + cboStrategyName.Text + "?",
                                                                        "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dg == DialogResult.Yes)
                    {
                        //Deletes the records from the TBL_STRATEGY_SECTION and TBL_STRATEGY_COLUMN tables
                        DeleteStrategySection(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text));
                        //As the record corresponding to the perticular Strategy is deleted, 
                        //the the strategy name corresponding to the record is also deleted from the combo box.
                        cboStrategyName.Items.Remove(cboStrategyName.Text);
                        //if the Combo box Count is greater than 0 then the first strategy is selected
                        //Else all the fields are reset.
                        if (cboStrategyName.Items.Count > 0)
                        {
                            // Selecting the first remaining name raises SelectedIndexChanged,
                            // which loads that strategy's sections and columns into the form.
                            cboStrategyName.SelectedIndex = 0;
                        }
                        else
                        {
                            // With no strategies left, nothing raises a reload, so every control
                            // is reset by hand below.
                            cboStrategyName.SelectedIndex = -1;
                            lstColumnFormula.Items.Clear();
                            //As the record corresponding to the perticular Strategy is deleted, 
                            //the the strategy name corresponding to the record is also deleted from the combo box.
                            cboStrategyName.Text = string.Empty;
                            //Calls the Clear Columns
                            ClearColumns();
                            //Clear the Column Name
                            cboColumnName.Text = string.Empty;
                            //Clear the Formulae Name
                            cboFormula.Text = string.Empty;
                            //Check the NSE EQuities
                            chkNSEEquities.Checked = true;
                            //Check the BSE EQuities
                            chkBSEEquities.Checked = true;
                            // After a delete empties the list, every leg is checked, unlike the
                            // form's load state, where only the two equity legs are checked.
                            chkFuture1.Checked = true;
                            chkFuture2.Checked = true;
                            chkOptionCall1.Checked = true;
                            chkOptionCall2.Checked = true;
                            chkOptionPut1.Checked = true;
                            chkOptionPut2.Checked = true;

                            //Select The Item of the cboNSEEquities
                            cboNSEEquities.Text = cboNSEEquities.Items[0].ToString();
                            //Select The Item of the CboBSEEquities
                            cboBSEEquities.Text = cboBSEEquities.Items[0].ToString();
                            //Select The Item of the CboFuture1
                            cboFuture1.Text = cboFuture1.Items[0].ToString();
                            //Select The Item of the CboFuture2
                            cboFuture2.Text = cboFuture2.Items[0].ToString();
                            //Select The Item of the CboOptionCall1 
                            cboOptionCall1.Text = cboOptionCall1.Items[0].ToString();
                            //Select The Item of the CboOptionCall2
                            cboOptionCall2.Text = cboOptionCall2.Items[0].ToString();
                            //Select The Item of the CboOptionPut1
                            cboOptionPut1.Text = cboOptionPut1.Items[0].ToString();
                            //Select The Item of the CboOptionPut2
                            cboOptionPut2.Text = cboOptionPut2.Items[0].ToString();
                            //Select The Item of the Expiry Comboboxes
                            cboExpiryFuture1.Text = cboExpiryFuture1.Items[0].ToString();
                            cboExpiryFuture2.Text = cboExpiryFuture2.Items[0].ToString();
                            cboExpiryOptionCall1.Text = cboExpiryOptionCall1.Items[0].ToString();
                            cboExpiryOptionCall2.Text = cboExpiryOptionCall2.Items[0].ToString();
                            cboExpiryOptionPut1.Text = cboExpiryOptionPut1.Items[0].ToString();
                            cboExpiryOptionPut2.Text = cboExpiryOptionPut2.Items[0].ToString();

                            //Clears the Toggel Button of the OptionCall1
                            btnOptionCall1.Text = "+";
                            //Clears the TToggle Button of the OptionCall2 
                            btnOptionCall2.Text = "+";
                            //Clears the Toggel Button od the OptionPut1
                            btnOptionPut1.Text = "+";
                            //Clears the Toggel Button of the OptionPut2
                            btnOptionPut2.Text = "+";

                            //Select the Items in the AtMoneyOptionCall1
                            cboAtMoneyOptionCall1.Text = cboAtMoneyOptionCall1.Items[0].ToString();
                            //Select the Items in the AtMoneyOptionCall2
                            cboAtMoneyOptionCall2.Text = cboAtMoneyOptionCall2.Items[0].ToString();
                            //Select the Items in the AtMoneyOptionPut1
                            cboAtMoneyOptionPut1.Text = cboAtMoneyOptionPut1.Items[0].ToString();
                            //Select the Items in the AtMoneyOptionPut2
                            cboAtMoneyOptionPut2.Text = cboAtMoneyOptionPut2.Items[0].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnDelete_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Strategy Name Selection Changed Event
        /// Gets the Selected Value ID of the Strategy Name and calls the two functions
        /// getting the value into the column name and the checkbox status and value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStrategyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //When the Straingy Name is Changed.
                GetStrategySectionValues(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text.ToString()));
                GetStrategyColumnValues(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text.ToString()));
                //Populate the Formulae Name
                PopulateFormulaName();
                // Loading calls the section methods, which set _isUpdate. It is cleared
                // afterwards, so a strategy that was only viewed does not prompt to save on close.
                _isUpdate = false;
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboStrategyName_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Strategy Name Leave Event
        /// If any value is selected and then tracing to any other value
        /// then the entire record is shown in the Combo Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStrategyName_Leave(object sender, EventArgs e)
        {
            try
            {
                //When the Straingy Name is Changed.
                if (_strategyMakerDAL != null)
                {
                    GetStrategySectionValues(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text.ToString()));
                    GetStrategyColumnValues(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text.ToString()));
                    // Leaving the name box reloads the strategy named in the text, which covers
                    // names that were typed rather than picked from the list.
                    _isUpdate = false;
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboStrategyName_Leave " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the NSE Equity section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNSEEquities_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                NseEquitySection();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkNSEEquities_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the NSE Equity section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNSEEquities_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Space toggles a checkbox, and by KeyUp the new Checked state is already set.
                if (e.KeyCode == Keys.Space)
                {
                    NseEquitySection();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkNSEEquities_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the NSE Equity section when the Up and Down Arrows are Pressed
        /// in the corresponding combobox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboNSEEquities_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down change the selection in a drop-down list. SelectedValueChanged also
                // fires for this, so the section may be rebuilt twice, which leaves the same
                // single entry.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    NseEquitySection();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboNSEEquities_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the NSE Equity section when the combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboNSEEquities_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                NseEquitySection();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboNSEEquities_SelectedValueChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the BSE Equity section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBSEEquities_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                BseEquitySection();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkBSEEquities_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the BSE Equity section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBSEEquities_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    BseEquitySection();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkBSEEquities_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the BSE Equity section when the Up and Down Arrows are Pressed
        /// in the corresponding combobox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBSEEquities_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    BseEquitySection();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboBSEEquities_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the BSE Equity section when the combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBSEEquities_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                BseEquitySection();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboBSEEquities_SelectedValueChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 1 section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFuture1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    Future1Section();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkFuture1_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 1 section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFuture1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Future1Section();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkFuture1_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 1 section when the Up and Down Arrows are Pressed
        /// in the corresponding comboboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFuture1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    Future1Section();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboFuture1_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 1 section when a corresponding combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFuture1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Future1Section();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboFuture1_SelectedValueChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 2 section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFuture2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    Future2Section();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkFuture2_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 2 section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFuture2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Future2Section();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkFuture2_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 2 section when the Up and Down Arrows are Pressed
        /// in the corresponding comboboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFuture2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    Future2Section();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboFuture2_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Future 2 section when a corresponding combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFuture2_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Future2Section();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("NetPositionEquity_GotFocus " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 1 section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionCall1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    OptionCall1Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionCall1_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 1 section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionCall1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                OptionCall1Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionCall1_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 1 section when the Up and Down Arrows are Pressed
        /// in the corresponding comboboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionCall1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    OptionCall1Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionCall1_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 1 section when the toggle button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionCall1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                OptionCall1Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionCall1_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 1 section when the Up and Down Arrows are Pressed
        /// in the strike price combobox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAtMoneyOptionCall1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    OptionCall1Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboAtMoneyOptionCall1_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 1 section when a corresponding combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionCall1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                OptionCall1Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionCall1_SelectedValueChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 1 section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionPut1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                OptionPut1Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionPut1_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 1 section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionPut1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    OptionPut1Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionPut1_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 1 section when the Up and Down Arrows are Pressed
        /// in the corresponding comboboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionPut1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    OptionPut1Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionPut1_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 1 section when the toggle button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionPut1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                OptionPut1Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionPut1_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 1 section when a corresponding combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionPut1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                OptionPut1Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionPut1_SelectedValueChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 2 section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionCall2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    OptionCall2Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionCall2_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 2 section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionCall2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                OptionCall2Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionCall2_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 2 section when the Up and Down Arrows are Pressed
        /// in the corresponding comboboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionCall2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    OptionCall2Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionCall2_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 2 section when the toggle button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionCall2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                OptionCall2Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionCall2_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Call 2 section when a corresponding combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionCall2_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                OptionCall2Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionCall2_SelectedValueChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 2 section when the checkbox is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionPut2_MouseClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                OptionPut2Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionPut2_MouseClick_1 " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 2 section when Space is pressed on the checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOptionPut2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    OptionPut2Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkOptionPut2_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 2 section when the Up and Down Arrows are Pressed
        /// in the corresponding comboboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionPut2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    OptionPut2Method();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionPut2_KeyUp " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 2 section when the toggle button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptionPut2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                OptionPut2Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOptionPut2_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Updates the Option Put 2 section when a corresponding combobox value changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptionPut2_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                OptionPut2Method();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOptionPut2_SelectedValueChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Populate Strategies 
        /// Populates the Strategy Name into the Strategy Name i.e., cboList Box
        /// whren the form is Loaded.
        /// </summary>
        private void PopulateStrategies()
        {
            try
            {
                // Items.AddRange appends, so callers that reload must clear cboStrategyName.Items
                // first.
                _arrStrategies = _strategyMakerDAL.LoadStrategies();
                cboStrategyName.Items.AddRange(_arrStrategies.ToArray());
                cboStrategyName.ValueMember = "StrategyID";
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("PopulateStrategies " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Populate Formula name in cboList which accepts Names given in Expression Builder.
        /// </summary>
        private void PopulateFormulaName()
        {
            try
            {
                // The formula list is rebuilt from the database each time. The selection is then
                // set to the formula that GetFormulaName returns for the current strategy name.
                using (ExpressionBuilderDAL _objExpression = new ExpressionBuilderDAL())
                {
                    _arrFormulaName = _objExpression.LoadFormulaName();
                    cboFormula.Items.Clear();
                    cboFormula.Items.AddRange(_arrFormulaName.ToArray());
                    //Selects the Formula Name corresponding to the Strategy Name.
                    cboFormula.Text = _objExpression.GetFormulaName(cboStrategyName.Text);
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("PopulateFormulaName " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Checked Status Changed Event of the CheckBox
        /// Enables the Combo boxes of the section on Check and Disables them on Unchecking.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkstatechanged(object sender, EventArgs e)
        {
            try
            {
                // Handles CheckStateChanged for all eight legs. It therefore also runs when the
                // code sets Checked during load, reload and reset, and not only when the user
                // clicks.
                CheckBox chkSection = (sender as CheckBox);
                _isUpdate = true;
                // The match is on the checkbox Text, including the '&' mnemonic. Editing a label
                // in the designer without editing the case here would stop that section from
                // enabling or disabling.
                switch (chkSection.Text)
                {
                    case "NSE E&quities":
                        {
                            if (chkNSEEquities.Checked)
                            {
                                cboNSEEquities.Enabled = true;
                            }
                            else
                            {
                                cboNSEEquities.Enabled = false;
                            }
                            break;
                        }
                    case "&BSE Equities":
                        {
                            if (chkBSEEquities.Checked)
                            {
                                cboBSEEquities.Enabled = true;
                                //Select the first value in the BSE Equity
                                cboBSEEquities.SelectedIndex = 0;
                            }
                            else
                            {
                                cboBSEEquities.Enabled = false;
                            }
                            break;
                        }
                    case "&Future 1":
                        {
                            if (chkFuture1.Checked)
                            {
                                cboFuture1.Enabled = true;
                                cboExpiryFuture1.Enabled = true;
                            }
                            else
                            {
                                cboFuture1.Enabled = false;
                                cboExpiryFuture1.Enabled = false;
                            }
                            break;
                        }
                    case "Fu&ture 2":
                        {
                            if (chkFuture2.Checked)
                            {
                                cboFuture2.Enabled = true;
                                //Select the first value in the Future 2
                                //if the user doesnt explicitly selects a value
                                cboFuture2.SelectedIndex = 0;
                                cboExpiryFuture2.Enabled = true;
                            }
                            else
                            {
                                cboFuture2.Enabled = false;
                                cboExpiryFuture2.Enabled = false;
                            }
                            break;
                        }
                    case "O&ption Call 1":
                        {
                            if (chkOptionCall1.Checked)
                            {
                                cboOptionCall1.Enabled = true;
                                cboExpiryOptionCall1.Enabled = true;
                                cboAtMoneyOptionCall1.Enabled = true;
                                btnOptionCall1.Enabled = true;
                            }
                            else
                            {
                                cboOptionCall1.Enabled = false;
                                cboExpiryOptionCall1.Enabled = false;
                                cboAtMoneyOptionCall1.Enabled = false;
                                btnOptionCall1.Enabled = false;
                            }
                            break;
                        }
                    case "Option P&ut 1":
                        {
                            if (chkOptionPut1.Checked)
                            {
                                cboOptionPut1.Enabled = true;
                                cboExpiryOptionPut1.Enabled = true;
                                cboAtMoneyOptionPut1.Enabled = true;
                                btnOptionPut1.Enabled = true;
                            }
                            else
                            {
                                cboOptionPut1.Enabled = false;
                                cboExpiryOptionPut1.Enabled = false;
                                cboAtMoneyOptionPut1.Enabled = false;
                                btnOptionPut1.Enabled = false;
                            }
                            break;
                        }
                    case "Opt&ion Call 2":
                        {
                            if (chkOptionCall2.Checked)
                            {
                                cboOptionCall2.Enabled = true;
                                //Select the first value in the Option Call 2
                                cboOptionCall2.SelectedIndex = 0;
                                cboExpiryOptionCall2.Enabled = true;
                                cboAtMoneyOptionCall2.Enabled = true;
                                btnOptionCall2.Enabled = true;
                            }
                            else
                            {
                                cboOptionCall2.Enabled = false;
                                cboExpiryOptionCall2.Enabled = false;
                                cboAtMoneyOptionCall2.Enabled = false;
                                btnOptionCall2.Enabled = false;
                            }
                            break;
                        }
                    case "Option Put &2":
                        {
                            if (chkOptionPut2.Checked)
                            {
                                cboOptionPut2.Enabled = true;
                                //Select the first value in the Option Put 2
                                //if the user doesnt explicitly selects a value
                                cboOptionPut2.SelectedIndex = 0;
                                cboExpiryOptionPut2.Enabled = true;
                                cboAtMoneyOptionPut2.Enabled = true;
                                btnOptionPut2.Enabled = true;
                            }
                            else
                            {
                                cboOptionPut2.Enabled = false;
                                cboExpiryOptionPut2.Enabled = false;
                                cboAtMoneyOptionPut2.Enabled = false;
                                btnOptionPut2.Enabled = false;
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("chkstatechanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Same Column Formula Valid
        /// Checks whether the newly added Column name is same as the earlier added column name or not.
        /// </summary>
        /// <returns></returns>
        private bool SameColumnFormulaValid()
        {
            //NOT Allowed to use the Same Columns and Formulae Name.
            int intInd;
            string strColumnName, strFormula, strMsg;
            //Restrict the user to be able to enter the same name
            //if the user enters the same name then display message.
            foreach (string strListItem in lstColumnFormula.Items)
            {
                // Entries are always stored with "::" by btnAdd_Click and GetStrategyColumnValues,
                // so IndexOf does not return -1 here.
                intInd = strListItem.IndexOf("::");
                strColumnName = strListItem.Substring(0, intInd);
                strFormula = strListItem.Substring(intInd + 2);

                // An entry is rejected if either its column name or its formula is already in the
                // list. The comparison is exact and case-sensitive, against the untrimmed combo
                // text.
                if ((strColumnName == cboColumnName.Text) || (strFormula == cboFormula.Text))
                {
                    strMsg = "Cannot Add Column/Formula ...Possible Reason" +
                                                 "\nColumn/Formula Already In Use For This Strategy";
                    CommonUtility.ShowMessage(strMsg, "Error:Strategy Maker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;

                }

            }
            return true;
        }


        /// <summary>
        /// Section Formula Valid
        /// used to show message whenever the certain formulaes are selected
        /// and the certain guage in not satisfied.
        /// </summary>
        private void SectionFormulaValid()
        {
            //No Coupling Check.
            bool blnValid = true;
            string formulaName = string.Empty;
            foreach (string strFormula in lstColumnFormula.Items)
            {
                //Spiltting the Formuale
                int index = strFormula.IndexOf("::");
                string column = strFormula.Substring(index + 2);
                //Load ExpressionBuilderDAL refrences
                DataSet dataSet;
                using (ExpressionBuilderDAL expressionBuilderDAL = new ExpressionBuilderDAL())
                {
                    //Loads the Records from the Expression Builder.
                    dataSet = expressionBuilderDAL.LoadFormula();
                }

                DataView dataView = dataSet.Tables[0].DefaultView;
                // Single quotes are doubled so that a formula name containing a quote does not
                // break the RowFilter expression.
                string strExpre = "FormulaName IN ('" + column.Replace("'", "''") + "')";
                dataView.RowFilter = strExpre;
                foreach (DataRowView row in dataView)
                {
                    string _valueExpression = row.Row["ValueExpression"].ToString();
                    // Equity tokens tie a formula to a specific leg: N_EQ needs NSE checked and
                    // B_EQ needs BSE checked.
                    if (_valueExpression.Contains("Price[N_EQ]") || _valueExpression.Contains("Qty[N_EQ]") || _valueExpression.Contains("Price[B_EQ]") || _valueExpression.Contains("Qty[B_EQ]") != false)
                    {
                        if (_valueExpression.Contains("Price[N_EQ]") || _valueExpression.Contains("Qty[N_EQ]") != false)
                        {
                            if (!chkNSEEquities.Checked)
                            {
                                // When several formulas fail, the message names only the last one
                                // found.
                                formulaName = column;
                                blnValid = false;
                            }
                        }
                        if (_valueExpression.Contains("Price[B_EQ]") || _valueExpression.Contains("Qty[B_EQ]") != false)
                        {
                            if (!chkBSEEquities.Checked)
                            {
                                formulaName = column;
                                blnValid = false;
                            }
                        }
                    }
                    // Any derivative token only needs at least one of the six derivative legs
                    // checked. For example, a formula using [N_PUT2] passes with only Future 1
                    // checked.
                    if (_valueExpression.Contains("[N_FUT1]") | _valueExpression.Contains("[N_FUT2]") | _valueExpression.Contains("[N_CALL1]") | _valueExpression.Contains("[N_CALL2]") | _valueExpression.Contains("[N_PUT1]") | _valueExpression.Contains("[N_PUT2]") != false)
                    {
                        if (!chkFuture1.Checked && !chkFuture2.Checked && !chkOptionCall1.Checked && !chkOptionCall2.Checked && !chkOptionPut1.Checked && !chkOptionPut2.Checked)
                        {
                            formulaName = column;
                            blnValid = false;
                        }
                    }
                }
            }
            // Nothing is written unless every formula in the list passes.
            if (blnValid == false)
            {
                string msg;
                msg = "The Formulas " + formulaName + " Is Not Valid for the Sections Selected.\n Kindly Select the Relevant Sections";

                //Show the message if the formula does not fit the selected sections.
                CommonUtility.ShowMessage(msg, "Error:Strategy Maker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                if (blnValid == true)
                {
                    UpdateStrategyOrSave();
                }
            }
        }


        /// <summary>
        /// Nse Equity Section
        /// Stores the values of the cboNseEquities and the checkBox chkNSEEquities in the section table.
        /// </summary>
        private void NseEquitySection()
        {
            _isUpdate = true;
            //Strides the Section List.
            string strPosition = string.Empty;
            string strWhere = "SectionID";
            //Inserts the Value Of the Selected Section into the Int.
            int intSection = Convert.ToInt32(chkNSEEquities.Tag);
            string strTable = "SectionName";
            string strTableType = "NSEEQUITIES";
            string strCbo = "cboNSEEquities";

            if (cboNSEEquities.SelectedItem != null)
            {
                strPosition = cboNSEEquities.SelectedItem.ToString();
            }
            // Each leg owns one fixed key built from control names, so removing and then adding
            // replaces the previous entry. Hashtable.Add would throw on a duplicate key.
            if (htSection.ContainsKey(strWhere + "~" + strCbo + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCbo + "~" + strTable);
            }
            if (chkNSEEquities.Checked == true)
            {
                // NSE value example: with Tag 1 and "B" selected, the value is "1~B~NSEEQUITIES".
                htSection.Add(strWhere + "~" + strCbo + "~" + strTable, intSection + "~" + strPosition + "~" + strTableType);
            }
            else
            {
                if (chkNSEEquities.Checked == false)
                {
                    htSection.Remove(strWhere + "~" + strCbo + "~" + strTable);
                }
            }
        }


        /// <summary>
        /// BSE Equity Section
        /// Stores the values of the cboBSEEquities and the checkBox chkBSEEquities in the section table.
        /// </summary>
        private void BseEquitySection()
        {
            _isUpdate = true;
            string strBuySell = string.Empty;
            string strWhere = "SectionID";
            int intSection = Convert.ToInt32(chkBSEEquities.Tag);
            string strTable = "SectionName";
            string strTableType = "BSEEQUITIES";
            string strCbo = "cboBSEEquities";

            if (cboBSEEquities.SelectedItem != null)
            {
                strBuySell = cboBSEEquities.SelectedItem.ToString();
            }
            if (htSection.ContainsKey(strWhere + "~" + strCbo + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCbo + "~" + strTable);
            }
            if (chkBSEEquities.Checked == true)
            {
                htSection.Add(strWhere + "~" + strCbo + "~" + strTable, intSection + "~" + strBuySell + "~" + strTableType);
            }
            else
            {
                if (chkBSEEquities.Checked == false)
                {
                    htSection.Remove(strWhere + "~" + strCbo + "~" + strTable);
                }
            }
        }


        /// <summary>
        /// Future Section 1
        /// Stores the values of the Future 1 comboboxes and the checkBox chkFuture1 in the section table.
        /// </summary>
        private void Future1Section()
        {
            _isUpdate = true;
            string strBuySell = string.Empty;
            string strExpiry = string.Empty;

            string strWhere = "SectionID";
            int intSection = Convert.ToInt32(chkFuture1.Tag);
            string strTable = "SectionName";

            string strTableType = "FUTURE1";
            string strCboBuySell = "cboFuture1";
            string strCboExpiry = "cboExpiryFuture1";

            if (cboFuture1.SelectedItem != null)
            {
                strBuySell = cboFuture1.SelectedItem.ToString();
            }
            if (cboExpiryFuture1.SelectedItem != null)
            {
                // The expiry is saved as the selected index, not its text. For example, "CURRENT +
                // 1" is saved as "1", which matches how ExpiryTime is read back.
                strExpiry = cboExpiryFuture1.SelectedIndex.ToString();
            }
            if (htSection.ContainsKey(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable);
            }
            if (chkFuture1.Checked == true)
            {
                // Future example: Tag 3, "S", expiry index 0 gives "3~S~0~FUTURE1".
                htSection.Add(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable, intSection + "~" +
                    strBuySell + "~" + strExpiry + "~" + strTableType);
            }
            else
            {
                if (chkFuture1.Checked == false)
                {
                    htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable);
                }
            }
        }


        /// <summary>
        /// Future Section 2
        /// Stores the values of the Future 2 comboboxes and the checkBox chkFuture2 in the section table.
        /// </summary>
        private void Future2Section()
        {
            _isUpdate = true;
            string strBuySell = string.Empty;
            string strExpiry = string.Empty;

            string strWhere = "SectionID";
            int intSection = Convert.ToInt32(chkFuture2.Tag);
            string strTable = "SectionName";

            string strTableType = "FUTURE2";
            string strCboBuySell = "cboFuture2";
            string strCboExpiry = "cboExpiryFuture2";

            if (cboFuture2.SelectedItem != null)
            {
                strBuySell = cboFuture2.SelectedItem.ToString();
            }
            if (cboExpiryFuture2.SelectedItem != null)
            {
                strExpiry = cboExpiryFuture2.SelectedIndex.ToString();
            }
            if (htSection.ContainsKey(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable);
            }
            if (chkFuture2.Checked == true)
            {
                htSection.Add(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable, intSection + "~" +
                    strBuySell + "~" + strExpiry + "~" + strTableType);
            }
            else
            {
                if (chkFuture2.Checked == false)
                {
                    htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strTable);
                }
            }
        }


        /// <summary>
        /// Option Call 1 Method
        /// Stores the values of the Option Call 1 controls and the checkBox chkOptionCall1 in the section table.
        /// </summary>
        private void OptionCall1Method()
        {
            _isUpdate = true;
            string strBuySell = string.Empty;
            string strExpiry = string.Empty;
            string strAtMoney = string.Empty;

            string strWhere = "SectionID";
            int intSection = Convert.ToInt32(chkOptionCall1.Tag);
            string strTable = "SectionName";

            string strTableType = "OPTIONCALL1";
            string strCboBuySell = "cboOptionCall1";
            string strCboExpiry = "cboExpiryOptionCall1";
            string strCboAtMoney = "cboAtMoneyOptionCall1";

            if (cboOptionCall1.SelectedItem != null)
            {
                strBuySell = cboOptionCall1.SelectedItem.ToString();
            }
            if (cboExpiryOptionCall1.SelectedItem != null)
            {
                strExpiry = cboExpiryOptionCall1.SelectedIndex.ToString();
            }
            if (cboAtMoneyOptionCall1.SelectedItem != null)
            {
                // The toggle button's text, "+" or "-", is prefixed to the offset. For example,
                // "+" with "3" gives "+3", which GetStrategySectionValues splits back apart on the
                // first character.
                strAtMoney = btnOptionCall1.Text + cboAtMoneyOptionCall1.SelectedItem.ToString();
            }
            if (htSection.ContainsKey(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable);
            }
            if (chkOptionCall1.Checked == true)
            {
                htSection.Add(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable,
                    intSection + "~" + strBuySell + "~" + strExpiry + "~" + strAtMoney + "~" + strTableType);
            }
            else
            {
                if (chkOptionCall1.Checked == false)
                {
                    htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable);
                }
            }

        }


        /// <summary>
        /// Option Put 1 Method
        /// Stores the values of the Option Put 1 controls and the checkBox chkOptionPut1 in the section table.
        /// </summary>
        private void OptionPut1Method()
        {
            _isUpdate = true;

            string strBuySell = string.Empty;
            string strExpiry = string.Empty;
            string strAtMoney = string.Empty;

            string strWhere = "SectionID";
            int intSection = Convert.ToInt32(chkOptionPut1.Tag);
            string strTable = "SectionName";

            string strTableType = "OPTIONPUT1";
            string strCboBuySell = "cboOptionPut1";
            string strCboExpiry = "cboExpiryOptionPut1";
            string strCboAtMoney = "cboAtMoneyOptionPut1";
            // This leg reads SelectedValue, not SelectedItem. With a plain list as DataSource and
            // no ValueMember, both return the same string.
            if (cboOptionPut1.SelectedValue != null)
            {
                strBuySell = cboOptionPut1.SelectedValue.ToString();
            }
            if (cboExpiryOptionPut1.SelectedValue != null)
            {
                strExpiry = cboExpiryOptionPut1.SelectedIndex.ToString();
            }
            if (cboAtMoneyOptionPut1.SelectedValue != null)
            {
                strAtMoney = btnOptionPut1.Text + cboAtMoneyOptionPut1.SelectedValue.ToString();
            }
            if (htSection.ContainsKey(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable);
            }
            if (chkOptionPut1.Checked == true)
            {
                htSection.Add(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable,
                    intSection + "~" + strBuySell + "~" + strExpiry + "~" + strAtMoney + "~" + strTableType);
            }
            else
            {
                if (chkOptionPut1.Checked == false)
                {
                    htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable);
                }
            }
        }


        /// <summary>
        /// Option Call 2 Methods
        /// Stores the values of the Option Call 2 controls and the checkBox chkOptionCall2 in the section table.
        /// </summary>
        private void OptionCall2Method()
        {
            _isUpdate = true;
            string strBuySell = string.Empty;
            string strExpiry = string.Empty;
            string strAtMoney = string.Empty;
            string strWhere = "SectionID";
            int intSection = Convert.ToInt32(chkOptionCall2.Tag);
            string strTable = "SectionName";
            string strTableType = "OPTIONCALL2";
            string strCboBuySell = "cboOptionCall2";
            string strCboExpiry = "cboExpiryOptionCall2";
            string strCboAtMoney = "cboAtMoneyOptionCall2";
            if (cboOptionCall2.SelectedValue != null)
            {
                strBuySell = cboOptionCall2.SelectedValue.ToString();
            }
            if (cboExpiryOptionCall2.SelectedValue != null)
            {
                strExpiry = cboExpiryOptionCall2.SelectedIndex.ToString();
            }
            if (cboAtMoneyOptionCall2.SelectedValue != null)
            {
                strAtMoney = btnOptionCall2.Text + cboAtMoneyOptionCall2.SelectedValue.ToString();
            }
            if (htSection.ContainsKey(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable);
            }
            if (chkOptionCall2.Checked == true)
            {
                htSection.Add(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable,
                    intSection + "~" + strBuySell + "~" + strExpiry + "~" + strAtMoney + "~" + strTableType);
            }
            else
            {
                if (chkOptionCall2.Checked == false)
                {
                    htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable);
                }
            }
        }


        /// <summary>
        /// Option Put 2 Method
        /// Stores the values of the Option Put 2 controls and the checkBox chkOptionPut2 in the section table.
        /// </summary>
        private void OptionPut2Method()
        {
            _isUpdate = true;
            string strBuySell = string.Empty;
            string strExpiry = string.Empty;
            string strAtMoney = string.Empty;
            string strWhere = "SectionID";
            int intSection = Convert.ToInt32(chkOptionPut2.Tag);
            string strTable = "SectionName";
            string strTableType = "OPTIONPUT2";
            string strCboBuySell = "cboOptionPut2";
            string strCboExpiry = "cboExpiryOptionPut2";
            string strCboAtMoney = "cboAtMoneyOptionPut2";
            if (cboOptionPut2.SelectedItem != null)
            {
                strBuySell = cboOptionPut2.SelectedItem.ToString();
            }
            if (cboExpiryOptionPut2.SelectedItem != null)
            {
                strExpiry = cboExpiryOptionPut2.SelectedIndex.ToString();
            }
            if (cboAtMoneyOptionPut2.SelectedItem != null)
            {
                strAtMoney = btnOptionPut2.Text + cboAtMoneyOptionPut2.SelectedItem.ToString();
            }
            if (htSection.ContainsKey(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable))
            {
                htSection.Remove(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable);
            }
            if (chkOptionPut2.Checked == true)
            {

                htSection.Add(strWhere + "~" + strCboBuySell + "~" + strCboExpiry + "~" + strCboAtMoney + "~" + strTable,
                    intSection + "~" + strBuySell + "~" + strExpiry + "~" + strAtMoney + "~" + strTableType);

            }
            else
            {
                if (chkOptionPut2.Checked == false)
                {


                    htSection.Remove(strWhere + "~" + strCboBuySell + "~" +
                    strCboExpiry + "~" + strCboAtMoney + "~" + strTable);

                }
            }
        }
        #endregion

        #region Get Methods


        /// <summary>
        /// Get Strategy ColumnValues
        /// Populate the values from the Strategy Columns.
        /// </summary>
        /// <param name="strategyId">Integer</param>
        private void GetStrategyColumnValues(Int32 strategyId)
        {
            // The list is cleared even when the strategy has no columns, so switching strategies
            // never carries over the previous strategy's columns.
            lstColumnFormula.Items.Clear();
            DataSet dataSet = _strategyMakerDAL.GetStrategyColumnsByStratagyID(strategyId);
            if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    string strColumnName = dataRow["ColumnName"].ToString();
                    string strFormulaName = dataRow["FormulaName"].ToString();
                    string col = strColumnName + "::" + strFormulaName;
                    this.lstColumnFormula.Items.Add(col);
                    // The column-name combo is rebound inside the loop, once per row, to the same
                    // query for this strategy.
                    _dataSet = _strategyMakerDAL.GetColumnNamesByStrategyID(strategyId);
                    this.cboColumnName.DisplayMember = "ColumnName";
                    this.cboColumnName.DataSource = _dataSet.Tables[0];
                }
            }
        }


        /// <summary>
        /// Get Strategy SectionValues
        /// Populates the Values into the CheckBoxes and the perticular combobox.
        /// </summary>
        /// <param name="strategyId">Integer</param>
        private void GetStrategySectionValues(Int32 strategyId)
        {
            DataSet dataSet = _strategyMakerDAL.GetStrategySectionsByStratagyID(strategyId);
            if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                // All legs are cleared first, so only the sections present in the rows end up
                // checked. This runs only when the strategy has rows; otherwise the current state
                // is left as it is.
                chkNSEEquities.Checked = false;
                chkBSEEquities.Checked = false;
                chkFuture1.Checked = false;
                chkFuture2.Checked = false;
                chkOptionCall1.Checked = false;
                chkOptionPut1.Checked = false;
                chkOptionCall2.Checked = false;
                chkOptionPut2.Checked = false;
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    if (dataRow != null && dataRow["SectionID"] != null)
                    {
                        // SectionID values 1 to 8 match the checkbox Tags: 1 NSE, 2 BSE, 3 Future
                        // 1, 4 Future 2, 5 Call 1, 6 Put 1, 7 Call 2, 8 Put 2.
                        if (Convert.ToInt32(dataRow["SectionID"]) == 1)
                        {
                            chkNSEEquities.Checked = true;
                            cboNSEEquities.Text = dataRow["BuyOrSell"].ToString();
                        }
                        if (Convert.ToInt32(dataRow["SectionID"]) == 2)
                        {
                            chkBSEEquities.Checked = true;
                            cboBSEEquities.Text = dataRow["BuyOrSell"].ToString();
                        }
                        if (Convert.ToInt32(dataRow["SectionID"]) == 3)
                        {
                            chkFuture1.Checked = true;
                            cboFuture1.Text = dataRow["BuyOrSell"].ToString();
                            // ExpiryTime is stored as the index into CURRENT, CURRENT + 1, CURRENT
                            // + 2, so it must be 0, 1 or 2 or the assignment throws.
                            cboExpiryFuture1.SelectedIndex = Convert.ToInt32(dataRow["ExpiryTime"]);
                        }
                        if (Convert.ToInt32(dataRow["SectionID"]) == 4)
                        {
                            chkFuture2.Checked = true;
                            cboFuture2.Text = dataRow["BuyOrSell"].ToString();
                            cboExpiryFuture2.SelectedIndex = Convert.ToInt32(dataRow["ExpiryTime"]);
                        }
                        if (Convert.ToInt32(dataRow["SectionID"]) == 5)
                        {
                            chkOptionCall1.Checked = true;
                            cboOptionCall1.Text = dataRow["BuyOrSell"].ToString();
                            cboExpiryOptionCall1.SelectedIndex = Convert.ToInt32(dataRow["ExpiryTime"]);
                            //Split the sign from the strike price offset
                            string strikePrice = dataRow["StrikePrice"].ToString();
                            // StrikePrice is stored as a one-character sign followed by the
                            // offset. For example, "-12" puts "-" on the toggle button and "12" in
                            // the offset combo. A value shorter than one character would throw
                            // here.
                            string sign = strikePrice.Substring(0, 1);
                            string offset = strikePrice.Substring(1);
                            btnOptionCall1.Text = sign;
                            cboAtMoneyOptionCall1.Text = offset;
                        }
                        if (Convert.ToInt32(dataRow["SectionID"]) == 6)
                        {
                            chkOptionPut1.Checked = true;
                            cboOptionPut1.Text = dataRow["BuyOrSell"].ToString();
                            cboExpiryOptionPut1.SelectedIndex = Convert.ToInt32(dataRow["ExpiryTime"]);
                            //Split the sign from the strike price offset
                            string strikePrice = dataRow["StrikePrice"].ToString();
                            string sign = strikePrice.Substring(0, 1);
                            string offset = strikePrice.Substring(1);
                            btnOptionPut1.Text = sign;
                            cboAtMoneyOptionPut1.Text = offset;
                        }
                        if (Convert.ToInt32(dataRow["SectionID"]) == 7)
                        {
                            chkOptionCall2.Checked = true;
                            cboOptionCall2.Text = dataRow["BuyOrSell"].ToString();
                            string strikePrice = dataRow["StrikePrice"].ToString();
                            cboExpiryOptionCall2.SelectedIndex = Convert.ToInt32(dataRow["ExpiryTime"]);
                            //Split the sign from the strike price offset
                            string sign = strikePrice.Substring(0, 1);
                            string offset = strikePrice.Substring(1);
                            btnOptionCall2.Text = sign;
                            cboAtMoneyOptionCall2.Text = offset;
                        }
                        if (Convert.ToInt32(dataRow["SectionID"]) == 8)
                        {
                            chkOptionPut2.Checked = true;
                            cboOptionPut2.Text = dataRow["BuyOrSell"].ToString();
                            string strikePrice = dataRow["StrikePrice"].ToString();
                            cboExpiryOptionPut2.SelectedIndex = Convert.ToInt32(dataRow["ExpiryTime"]);
                            //Split the sign from the strike price offset
                            string sign = strikePrice.Substring(0, 1);
                            string offset = strikePrice.Substring(1);
                            btnOptionPut2.Text = sign;
                            cboAtMoneyOptionPut2.Text = offset;
                        }
                    }
                }
                // These calls rebuild htSection from the controls just filled in. Checked legs get
                // fresh entries and unchecked legs are removed, so a later save writes what was
                // loaded.
                this.NseEquitySection();
                this.BseEquitySection();
                this.Future1Section();
                this.Future2Section();
                this.OptionCall1Method();
                this.OptionPut1Method();
                this.OptionCall2Method();
                this.OptionPut2Method();
            }
        }
        #endregion

        #region Save/Delete/Update/FillData/Where/ANOther

        /// <summary>
        /// Update strategy or Save
        /// If Strategy name already present in the combobox than shows message if the it is to be overwritten.
        /// </summary>
        private void UpdateStrategyOrSave()
        {
            //Checks whether the strategy name entered is already present or not.
            int intIndex = cboStrategyName.FindStringExact(cboStrategyName.Text);
            //If the strategy name entered is already present then it equals not -1.
            if (intIndex != -1)
            {
                //if already present then show message.
                DialogResult dReslt = CommonUtility.ShowMessage("OVERWRITE " + cboStrategyName.Text, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question); ;
                if (dReslt == DialogResult.Yes)
                {
                    //As the name is already present it is now set to update.
                    //SaveToDatabase Function is called
                    _isUpdate = true;
                    // _isUpdate is set to true so that SaveToDatabase deletes and rewrites the
                    // rows, and it is cleared afterwards so that closing does not prompt again.
                    SaveToDatabase();
                    _isUpdate = false;
                }
            }
            //When the strategy name is not found then new strategy name will be inserted.
            else
            {
                // A name that is not in the list is inserted as a new strategy.
                _isUpdate = false;
                SaveToDatabase();
            }
        }


        /// <summary>
        /// Clear Columns
        /// Populates the combobox with the predefined columns.
        /// </summary>
        private void ClearColumns()
        {
            // This rebinds the column-name combo to the predefined column list from the DAL.
            _dataSet = _strategyMakerDAL.GetColumnsFromTable();
            this.cboColumnName.DataSource = this._dataSet.Tables[0];
        }


        /// <summary>
        /// Save To Database
        /// Saving the records into the database with the insert queries
        /// </summary>
        private void SaveToDatabase()
        {
            //Check the Condition to know whether the Straegy has to be Updated or not
            //When the _isUpdate Variable is set to True
            //the existing sections and columns are deleted first
            if (_isUpdate.Equals(false))
            {
                _strategyMakerDAL.InsertStrategy(cboStrategyName.Text.Trim());
            }
            else
            {
                _strategyMakerDAL.DeleteStrategySection(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text.Trim()));
                _strategyMakerDAL.DeleteStrategyColumn(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text.Trim()));
            }
            #region Add Columns
            int intInd;
            string strColumnName, strFormula;
            foreach (string strListItem in lstColumnFormula.Items)
            {
                // List entries are "COLUMN::FORMULA", split at the first "::". For example,
                // "SPREAD::DIFF1" gives column "SPREAD" and formula "DIFF1".
                intInd = strListItem.IndexOf("::");
                strColumnName = strListItem.Substring(0, intInd);
                strFormula = strListItem.Substring(intInd + 2);
                if (_isUpdate.Equals(false))
                {
                    // Column rows are written before section rows. Both use the same id rule, new
                    // or looked up, that is chosen by _isUpdate.
                    _strategyMakerDAL.InsertStrategyColumns(_strategyMakerDAL.GetStrategyId(), strColumnName, strFormula);
                }
                else
                {
                    _strategyMakerDAL.InsertStrategyColumns(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text.Trim()), strColumnName, strFormula);
                }
            }
            #endregion
            #region Strategy Section Insert Queries
            string[] strSection;
            char[] separator = new char[] { '~' };
            string strExpTime = null;
            string strAtMoney = null;
            string strBuySell = null;
            int intSectionVal;
            string strTbltype = null;
            foreach (string key in htSection.Keys)
            {
                // Each value is "sectionId~buySell~...~type", split on '~'. Equity legs give 3
                // fields, for example "1~B~NSEEQUITIES". Futures give 4, for example
                // "3~S~0~FUTURE1". Options give 5, for example "5~S~1~+3~OPTIONCALL1".
                strSection = htSection[key].ToString().Split(separator);//splitting with the delimiter.
                // Field 0 is the checkbox Tag (1 to 8), which is the SectionID that
                // GetStrategySectionValues matches on when reloading.
                intSectionVal = Convert.ToInt32(strSection[0]);
                strAtMoney = string.Empty;
                strExpTime = string.Empty;
                strBuySell = string.Empty;
                strTbltype = strSection[1];
                // Length 3 is an equity leg, which has no expiry and no strike offset.
                if (strSection.Length == 3)
                {
                    strBuySell = strSection[2];
                }
                // Length 4 is a future leg, which has an expiry index but no strike offset.
                if (strSection.Length == 4)
                {
                    strExpTime = strSection[2].ToString();
                    strAtMoney = string.Empty;
                    strBuySell = strSection[3];
                }
                else if (strSection.Length > 4)
                {
                    strExpTime = strSection[2].ToString();
                    strAtMoney = strSection[3].ToString();
                    strBuySell = strSection[4];
                }
                // A new strategy takes its id from GetStrategyId after InsertStrategy. An
                // overwrite looks the id up again by name, because the old one is kept.
                if (_isUpdate.Equals(false))
                {
                    _strategyMakerDAL.InsertStrategySection(_strategyMakerDAL.GetStrategyId(), intSectionVal, strTbltype,
                        strExpTime, strAtMoney, strBuySell);
                }
                else
                {
                    _strategyMakerDAL.InsertStrategySection(_strategyMakerDAL.GetStrategyIdFromName(cboStrategyName.Text), intSectionVal,
                        strTbltype, strExpTime, strAtMoney, strBuySell);
                }
            }
            CommonUtility.ShowMessage("File Saved Successfully", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            #endregion
        }


        /// <summary>
        /// Delete Strategy Section
        /// Deletes the sections, the columns and the name of the strategy
        /// from the Strategy Section, Strategy Column and Strategy tables.
        /// </summary>
        /// <param name="strategyId">Integer</param>
        private void DeleteStrategySection(Int32 strategyId)
        {
            _strategyMakerDAL.DeleteStrategySection(strategyId);
            _strategyMakerDAL.DeleteStrategyColumn(strategyId);
            _strategyMakerDAL.DeleteStrategyName(strategyId);
        }
        #endregion

        #region ArrayLists
        /// <summary>
        /// Array List Buy Sell
        /// Setting the Array List with BuySell
        /// </summary>
        /// <returns>ArrayList</returns>
        private ArrayList ArlBS()
        {
            ArrayList _arlBs = new ArrayList();
            _arlBs.Insert(0, "B");
            _arlBs.Insert(1, "S");
            return _arlBs;
        }


        /// <summary>
        /// Array List Buy Sell 2
        /// Setting the Array List with SellBuy
        /// </summary>
        /// <returns>ArrayList</returns>
        private ArrayList ArlBS2()
        {
            // Sell is listed first, so second legs default to "S" when first selected.
            ArrayList _arlBS = new ArrayList();
            _arlBS.Insert(0, "S");
            _arlBS.Insert(1, "B");
            return _arlBS;
        }


        /// <summary>
        /// Array List Expiry
        /// Setting the Array List with Expity Months
        /// </summary>
        /// <returns>ArrayList</returns>
        private ArrayList ArlExpiry()
        {
            // The index of each entry is what gets saved as the expiry, so the order must not
            // change.
            ArrayList _arlExpiry = new ArrayList();
            _arlExpiry.Insert(0, "CURRENT");
            _arlExpiry.Insert(1, "CURRENT + 1");
            _arlExpiry.Insert(2, "CURRENT + 2");
            return _arlExpiry;
        }


        /// <summary>
        /// Array List Strike Price
        /// setting the Array List with Strike Price offsets
        /// Eg. 0, 1 ... 86
        /// </summary>
        /// <returns>ArrayList</returns>
        private ArrayList ArlStrkPrice()
        {
            ArrayList arlStrkPrice = new ArrayList();
            // There are 87 offsets, "0" to "86". The sign comes separately from the toggle button.
            for (int i = 0; i <= 86; i++)
            {
                arlStrkPrice.Add(i.ToString());
            }
            return arlStrkPrice;
        }

        #endregion

        /// <summary>
        /// FormClosed Event of the Spread strategy maker Form
        /// Calls the Save prompt Message if the record has not yet been saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpreadStrategyMakerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This prompts only when something was modified and a name is present. Saving here
                // runs the same formula check as the Save button.
                if (_isUpdate && !cboStrategyName.Text.Trim().Equals(string.Empty))
                {
                    DialogResult dResult = CommonUtility.ShowMessage("The Strategy has been Modified." + "\n"
                                    + " Do you wish to save it ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dResult.Equals(DialogResult.Yes))
                    {
                        SectionFormulaValid();
                    }
                }
                if (_strategyMakerDAL != null)
                {
                    // The DAL is set to null after disposing it. The Leave handler checks for null
                    // because focus can leave the name box while the form closes.
                    _strategyMakerDAL.Dispose();
                    _strategyMakerDAL = null;
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("SpreadStrategyMakerForm_FormClosed " + ex.Message + " : " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Strategy Name Key Press. If the Strategy Name equals Enter then the Focus 
        /// is being changed to the Save Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStrategyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Changes the Focus to the Save Button.
            if (e.KeyChar == '\r')
            {
                // Pressing Enter in the name box moves focus to Save instead of saving directly.
                btnSave.Focus();
            }
        }

    }
}
