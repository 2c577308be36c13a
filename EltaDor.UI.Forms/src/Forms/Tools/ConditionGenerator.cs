/*
 * Builds, edits, saves and deletes named conditions. Each row pairs a field from the left pane
 * with a comparison operator and a right side, which is another field of the same category, a
 * typed number or a BETWEEN range, and ends with AND, OR or the END mark '.'. ConditionBuild reads
 * the editors and passes one row to AddToConditionPane and GenerateKeyCondition, which insert it
 * at one index into lstCondition and into three ArrayLists: display text, key text and an
 * evaluable formula. Selecting a shown row runs lstCondition_SelectedIndexChanged, which parses
 * the row back into the editors. SaveFormula joins the arrays with '|' and hands them to
 * ConditionGeneratorDAL, and choosing a name in the combo reads those stored columns back. Most
 * handlers first check the name length through ConditionNameCountEvaluate, and the
 * replaceInProgress flag makes the builders overwrite a row instead of inserting one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Drawing.Design;

namespace EltaDor.UI.Forms.Tools
{
    ///<summary>
    ///class for Condition Generator
    ///</summary>
    public class ConditionGenerator : BaseForm
    {
        #region "Declaration"
        string strMessageString = "Forms.Forms.Tools.ConditionGenerator.";
        /// <summary>
        /// Display text of each built row, written as "[field op right]" plus a tab and the joining
        /// word, with no space after the tab; SaveFormula joins these entries into the stored value
        /// column.
        /// </summary>
        ArrayList _arrCondition = new ArrayList();
        /// <summary>
        /// Key form of each built row, such as "[K1 &gt;= 12.5] &amp;", with AND and OR already
        /// turned into '&amp;' and '@'; a BETWEEN row holds the same text here as in its formula.
        /// </summary>
        ArrayList _arrKeyCondition = new ArrayList();
        /// <summary>
        /// Formula form of each built row, with field keys in braces and ":1:0" before the closing
        /// bracket; SaveFormula joins the entries and wraps the result in '$'.
        /// </summary>
        ArrayList _arrForEvaluate = new ArrayList();
        /// <summary>
        /// Set to 1 by btnReplace_Click only around its ConditionBuild call. While it is 1,
        /// ConditionBuild keeps the old row's joining word, and AddToConditionPane and
        /// GenerateKeyCondition overwrite the row at the given index instead of inserting a new
        /// one.
        /// </summary>
        int replaceInProgress = 0;//used for Replace Operation
        /// <summary>
        /// Set to 1 when a save is refused because there are no rows, and back to 0 by the
        /// name-length warning and by the not-found branch of btnDeleteCondition_Click, which reads
        /// it to pick its message.
        /// </summary>
        int _flagDelete; 
        /// <summary>
        /// Data access object used here to load, save, update, look up and delete stored
        /// conditions.
        /// </summary>
        ConditionGeneratorDAL ConditionGeneratorDAL = new ConditionGeneratorDAL();
        private string _conditionName;
        /// <summary>
        /// Table last read from ConditionGeneratorDAL. It is read again on every name selection,
        /// and column 0 of each row supplies the names shown in the combo.
        /// </summary>
        DataTable _dtConditionName = new DataTable();
        #endregion "Declaration"

        #region "Default Constructor"
        /// <summary>
        /// Public Default Constructor
        /// </summary>
        public ConditionGenerator()
        {
            // Designer setup creates the controls and wires the Load, Closed and form-level
            // KeyDown handlers along with the control handlers below.
            InitializeComponent();
        }
        #endregion "Default Constructor"

        #region "Form Event Handlers"
        /// <summary>
        /// This method is called when the form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConditionGenerator_Load(object sender, EventArgs e)
        {
            try
            {
                ApplyTheam(this.Name, Application.OpenForms);


                // Adds the shared CommonUtility key handler to the name combo, alongside the empty
                // cboConditionName_KeyPress that the designer wires.
                cboConditionName.KeyPress += CommonUtility.UpperCaseTextBox_KeyPress;

                //Bind the left pane to the condition fields
                lstLeftPane.DataSource = ConditionUtility.ConditionFields;
                lstLeftPane.DisplayMember = ConditionUtility.ConditionFields.ToString();


                // Selecting the first operator raises lstOperator_SelectedIndexChanged, which for
                // a non-BET item re-runs the left-pane handler and binds the related values for
                // the selected field.
                lstOperator.SelectedIndex = 0;
                cboConditionName.Focus();

                //Load all the condition names into combobox
                LoadConditionName();

                //Clearing all arrylist,after deleting process
                _arrCondition.Clear();
                _arrKeyCondition.Clear();
                _arrForEvaluate.Clear();

                // This runs after the names are loaded so that a name passed in through
                // ConditionName can match a combo item. The resulting selection change runs
                // cboConditionName_SelectedIndexChanged, which reads that condition's rows into
                // the list.
                cboConditionName.SelectedItem = ConditionName;
            }
            catch (Exception ex)
            {
                // Errors are logged and not shown, so a failed load leaves the form open in
                // whatever state it had reached.
                FileLogger.logMessage("ConditionGenerator_Load " + ex.Message + " : " + ex.StackTrace);
            }
        }
        #endregion "Form Event Handlers"

        #region "Events"
        /// <summary>
        /// This method is called when the Index of the list changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstLeftPane_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // As in most handlers here, the trimmed name length is checked first. A name over
                // 21 characters is cleared, and nothing else happens.
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    // The cast holds because the left pane is bound to
                    // ConditionUtility.ConditionFields.
                    ConditionField clickedItem = (ConditionField)lstLeftPane.SelectedItem;
                    // The right-hand choices are the other fields of the same category. A field
                    // that is alone in its category gets an empty list, which makes ConditionBuild
                    // use the typed value.
                    List<ConditionField> found = FindItem(clickedItem.Category, clickedItem.DisplayText);
                    lstRelatedValues.DataSource = found;
                    // Fields in the sixth and seventh categories are switched to a typed value
                    // here, and the check box is locked.
                    ControlsVisible(clickedItem);
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstLeftPane_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }

        }


        /// <summary>
        /// This method is called when the Index of the Operator list is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    //To Check whether BETWEEN Operator is Selected
                    if (lstOperator.SelectedItem.Equals(" BET"))
                    {
                        // BETWEEN takes two typed bounds, so the related list and the single value
                        // box are hidden and cleared. Clearing the related selection and
                        // unchecking Use Value also steer ConditionBuild into its range branch.
                        lstRelatedValues.Visible = false;
                        chkUse.Checked = false;
                        chkUse.Visible = false;
                        txtUseValue.Visible = false;
                        txtUseValue.Text = string.Empty;
                        pnlBetweenValue.Visible = true;
                        lstRelatedValues.SelectedIndex = -1;
                    }
                    else
                    {
                        // Leaving BETWEEN empties both bound boxes, so old bounds are not read
                        // again by GenerateKeyCondition for later rows.
                        txtFirstIntegerValue.Text = string.Empty;
                        txtSecondIntegerValue.Text = string.Empty;
                        lstRelatedValues.Visible = true;
                        chkUse.Visible = true;
                        txtUseValue.Visible = true;
                        pnlBetweenValue.Visible = false;
                        // Check for Category of selected item whether it is 6th Category or 7th Category
                        //If it is 6th or 7th Category then Check box should be Checked Allowing user input into the integer value textbox
                        lstLeftPane_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstOperator_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }



        /// <summary>
        /// This method is called whenever a key is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboConditionName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }


        /// <summary>
        /// This metho controls pressing of keys of 1st integer textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFirstIntegerValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The shared filter accepts digits, one '.' and backspace, and limits the length
                // and the number of decimals; see CheckForInteger.
                CheckForInteger(e, txtFirstIntegerValue);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtFirstIntegerValue_KeyPress " + ex.Message + " : " + ex.StackTrace);
            }
        }



        /// <summary>
        /// This metho controls pressing of keys of 2nd integer textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSecondIntegerValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CheckForInteger(e, txtSecondIntegerValue);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtSecondIntegerValue_KeyPress " + ex.Message + " : " + ex.StackTrace);
            }
        }



        /// <summary>
        /// This metho controls pressing of keys of usevalue textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUseValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CheckForInteger(e, txtUseValue);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtUseValue_KeyPress " + ex.Message + " : " + ex.StackTrace);
            }

        }

        ///<summary>
        ///This method controls the Up and Down key of UseValue textbox
        ///</summary>     
        private void txtUseValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtUseValue.Text.Trim().Length != 0)
                {
                    double ConditionValue;
                    // Down and Up step the value by 0.25, so "1.5" becomes "1.25" on Down and
                    // "1.75" on Up. The result is written back through decimal text.
                    if (e.KeyCode == Keys.Down)
                    {
                        ConditionValue = Convert.ToDouble(txtUseValue.Text.ToString());
                        ConditionValue = ConditionValue - 0.25;
                        txtUseValue.Text = Convert.ToDecimal(ConditionValue.ToString()).ToString(); ;
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        ConditionValue = Convert.ToDouble(txtUseValue.Text.ToString());
                        ConditionValue = ConditionValue + 0.25;
                        txtUseValue.Text = Convert.ToDecimal(ConditionValue.ToString()).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtUseValue_KeyDown " + ex.Message + " : " + ex.StackTrace);
            }
        }


        ///<summary> 
        ///This method is used to control moving of control to condition pane when selecting item in the condition   
        /// </summary>
        private void lstCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ConditionValue = string.Empty;
            // Splitting on these tokens leaves only the field, the right side and the row tail.
            // Longer tokens come first, so '>=' and '<=' are taken whole before '>', '<' or '='
            // can match.
            string[] strDelimiter = new string[] { ">=", "<=", ">", "<", "=", "<>", "BETWEEN", "AND", "OR", "[", "]", "&" };

            try
            {
                // Only selections made while the list has focus are handled. This is why
                // cboConditionName_SelectedIndexChanged focuses the list and then calls this
                // method directly, and why the selection set during a replace does not reload the
                // editors.
                if (!lstCondition.Focused)
                    return;
                if (lstCondition.Items.Count <= 0)
                    return;
                if (lstCondition.SelectedIndex > -1)
                {
                    ConditionValue = lstCondition.SelectedItem.ToString();
                }

                // For example, "[Open >= 12.5]\t AND" splits into "Open ", " 12.5" and "\t ". A
                // range row such as "[Open  BETWEEN (1 & 5)]\t AND" splits into "Open  ", " (1 ",
                // " 5)" and "\t ".
                string[] strSubstring = ConditionValue.Split(strDelimiter, StringSplitOptions.RemoveEmptyEntries);

                // Range rows have four parts, so only this block handles them, and the three-part
                // block below is skipped.
                if (ConditionValue.Contains("BETWEEN"))
                {
                    string strLeftListPane = strSubstring[0].Trim();
                    int iLeftListPaneIndex = lstLeftPane.FindStringExact(strLeftListPane, 0);
                    // Selecting the field and then " BET" raises both pane handlers, which rebind
                    // the related values and show the range panel. The explicit settings below
                    // repeat that state.
                    lstLeftPane.SetSelected(iLeftListPaneIndex, true);
                    int itempOperator = lstOperator.FindString(" BET", 0);
                    lstOperator.SetSelected(itempOperator, true);

                    chkUse.Visible = false;
                    txtUseValue.Text = string.Empty;
                    txtUseValue.Visible = false;
                    lstRelatedValues.Visible = false;
                    lstRelatedValues.SelectedIndex = -1;
                    pnlBetweenValue.Visible = true;
                    txtFirstIntegerValue.Visible = true;
                    txtSecondIntegerValue.Visible = true;

                    // " (1 " trims to "(1", and Substring(1) drops the bracket, which gives "1".
                    string strFirst = strSubstring[1].Trim().Substring(1);
                    txtFirstIntegerValue.Text = strFirst;

                    // The length comes from the untrimmed " 5)". Its single leading space makes
                    // Length - 2 equal to the trimmed length minus the ')', which gives "5". With
                    // " 5.25)" the result is "5.25".
                    string strSecond = strSubstring[2].Trim().Substring(0, strSubstring[2].Length - 2);
                    txtSecondIntegerValue.Text = strSecond;
                    txtFirstIntegerValue.Focus();
                }

                // A plain row splits into three parts: field, right side and tail. A right side
                // that parses as a number marks it as a typed number rather than another field.
                if (strSubstring.Length == 3)
                {
                    decimal dTypedValue;
                    if (decimal.TryParse(strSubstring[1].Trim(), out dTypedValue))
                    {
                        string strLeftListPane = strSubstring[0].Trim();
                        int iLeftListPaneIndex = lstLeftPane.FindStringExact(strLeftListPane, 0);
                        lstLeftPane.SetSelected(iLeftListPaneIndex, true);

                        // ForTheOperator returns the last operator token in the row, for example
                        // ">=" for "[Open >= 12.5]\t AND".
                        string strOperatorSelectedIndex = ForTheOperator(ConditionValue);
                        // Operator items are stored with two leading spaces, so the prefix is
                        // needed for FindStringExact to match.
                        int iOperatorIndex = lstOperator.FindStringExact("  " + strOperatorSelectedIndex, 0);
                        lstOperator.SetSelected(iOperatorIndex, true);

                        // Checking the box runs chkUse_CheckedChanged, which disables and
                        // deselects the related list and enables the value box before the number
                        // is written into it.
                        chkUse.Checked = true;
                        txtUseValue.Enabled = true;
                        // For these two field names the check box is also locked, so the row can
                        // only be re-edited as a typed value.
                        if (strSubstring[0].Trim().Equals("% Change") || strSubstring[0].Trim().Equals("Net Change in Rs"))
                        {
                            chkUse.Enabled = false;
                        }
                        txtUseValue.Text = strSubstring[1].Trim();

                        cboConditionName.Focus();



                    }
                    else
                    {

                        string strLeftListPane = strSubstring[0].Trim();
                        int iLeftListPaneIndex = lstLeftPane.FindStringExact(strLeftListPane, 0);
                        lstLeftPane.SetSelected(iLeftListPaneIndex, true);

                        string strOperatorSelectedIndex = ForTheOperator(ConditionValue);
                        int iOperatorIndex = lstOperator.FindStringExact("  " + strOperatorSelectedIndex, 0);
                        lstOperator.SetSelected(iOperatorIndex, true);
                        // Unchecking re-enables the related list, so the stored right-hand field
                        // can be selected by its exact text.
                        chkUse.Checked = false;

                        string strRelatedValues = strSubstring[1].Trim();

                        // FindStringExact returns -1 when the text is not among the items.
                        // SetSelected then throws, and the exception is logged.
                        int iRelatedValuesIndex = lstRelatedValues.FindStringExact(strRelatedValues, 0);
                        lstRelatedValues.SetSelected(iRelatedValuesIndex, true);

                    }

                }


            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstCondition_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        ///<summary> 
        ///This method is used to select UseValue CheckBox  
        /// </summary>
        private void chkUse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked means the right side is typed. The related list is disabled and
                // deselected because ConditionBuild prefers a selected related value over the
                // typed one.
                if (chkUse.Checked == true)
                {
                    lstRelatedValues.Enabled = false;
                    txtUseValue.Enabled = true;
                    txtUseValue.Focus();
                    lstRelatedValues.SelectedIndex = -1;

                }
                else
                {
                    // Unchecking empties the value box, so an old number is not read by a later
                    // build.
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
        /// This method used to evaluate the Condition when selecting a condition from Condition list
        /// </summary>
        private void cboConditionName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list is emptied first, so rows from the previously chosen name never mix
                // with the new ones.
                lstCondition.Items.Clear();

                // '|' separates stored rows and '$' wraps the formula column. Splitting on both
                // with empty entries removed yields the bare rows.
                char[] delimiterChars = { '|', '$' };

                string strSelectedCondition = cboConditionName.Text.ToString();//Getting the Selected Condition from Condition List
                // The table is read again on each selection, so rows saved during this session are
                // found.
                _dtConditionName = ConditionGeneratorDAL.LoadConditionGeneratorValues();

                // Single quotes in the name are doubled for the DataTable filter syntax. If no row
                // matches, rdr[0] throws and the exception is logged, which leaves the list empty.
                DataRow[] rdr = _dtConditionName.Select("ConditionName ='" + strSelectedCondition.Replace("'", "''") + "'");

                string ValueCondition = rdr[0]["ValueCondition"].ToString();
                string KeyCondition = rdr[0]["KeyCondition"].ToString();
                string strExpression = rdr[0]["ConditionKeyForEvaluate"].ToString();

                string[] strKeycondition = KeyCondition.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                string[] strValueCondition = ValueCondition.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                string[] strEvaluate = strExpression.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                // Only the value column is shown; the key and formula columns go only into the
                // arrays.
                lstCondition.Items.AddRange(strValueCondition);

                _arrCondition.Clear();
                _arrKeyCondition.Clear();
                _arrForEvaluate.Clear();
                for (int i = 0; i < lstCondition.Items.Count; i++)
                {
                    _arrCondition.Add(lstCondition.Items[i]);
                    _arrKeyCondition.AddRange(strKeycondition);
                    _arrForEvaluate.AddRange(strEvaluate);
                }


                if (lstCondition.Items.Count >= 1)
                {
                    // The event raised by setting SelectedIndex returns early unless the list
                    // already has focus. Focusing the list and then calling the handler directly
                    // loads the last row into the editors.
                    lstCondition.SelectedIndex = (lstCondition.Items.Count - 1);
                    lstCondition.Focus();
                    lstCondition_SelectedIndexChanged(sender, e);
                }
                // EvaluateAndDisplay disables AND, OR and END when the last row ends with the END
                // mark '.', and enables them otherwise.
                if (cboConditionName.Text.Trim().Length != 0)
                {
                    EvaluateAndDisplay();
                }

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboConditionName_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// This method is called when the AND Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnd_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    // With BETWEEN chosen, re-running the operator handler unchecks Use Value and
                    // clears the related selection, so ConditionBuild falls through to its range
                    // branch.
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        lstOperator_SelectedIndexChanged(sender, e);
                    // Passing the current count as the position appends the new row at the end of
                    // the list and of the arrays.
                    ConditionBuild("AND", lstCondition.Items.Count);
                }
                btnAnd.Focus();
                btnAnd.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnAnd_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// This method is called when the END  Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {

                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        lstOperator_SelectedIndexChanged(sender, e);
                    // '.' marks the final row. Once it is added, AND, OR and END stay disabled
                    // until a delete, a cancel, a clear or another loaded name resets them.
                    ConditionBuild(".", lstCondition.Items.Count);
                    btnAnd.Enabled = false;
                    btnOr.Enabled = false;
                    btnEnd.Enabled = false;
                    btnEnd.Focus();
                    btnEnd.Select();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnEnd_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is called when the OR Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOr_Click(object sender, EventArgs e)
        {
            try
            {

                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        lstOperator_SelectedIndexChanged(sender, e);
                    ConditionBuild("OR", lstCondition.Items.Count);
                }
                btnOr.Focus();
                btnOr.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnOr_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is called when the Clear Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    // Only the working rows on this form are cleared. The stored condition is
                    // untouched until Save or Delete Condition is used.
                    lstCondition.Items.Clear();
                    btnEdit.Visible = true;
                    btnDelete.Visible = true;
                    btnReplace.Visible = false;
                    btnCancel.Visible = false;
                    btnAnd.Enabled = true;
                    btnOr.Enabled = true;
                    btnEnd.Enabled = true;
                    txtUseValue.Text = string.Empty;
                    txtSecondIntegerValue.Text = string.Empty;
                    txtFirstIntegerValue.Text = string.Empty;
                    chkUse.Checked = false;

                    _arrCondition.Clear();
                    _arrKeyCondition.Clear();
                    _arrForEvaluate.Clear();
                    // Resetting the selections to index 0 raises the pane handlers, which rebind
                    // the related values for the first field. If the related list is empty,
                    // setting its index throws after the earlier resets have run, and the
                    // exception is logged.
                    lstLeftPane.SelectedIndex = 0;
                    lstOperator.SelectedIndex = 0;
                    lstRelatedValues.SelectedIndex = 0;
                }
                btnClear.Focus();
                btnClear.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnClear_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is called when the Delete Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    if ((lstCondition.Items.Count > 0) && (lstCondition.SelectedIndex != -1))
                    {
                        // The arrays are trimmed before the list item is removed, because removing
                        // the selected item changes SelectedIndex, which all four removals use.
                        _arrCondition.RemoveAt(lstCondition.SelectedIndex);
                        _arrKeyCondition.RemoveAt(lstCondition.SelectedIndex);
                        _arrForEvaluate.RemoveAt(lstCondition.SelectedIndex);
                        lstCondition.Items.RemoveAt(lstCondition.SelectedIndex);
                        // Deleting the END row re-enables AND, OR and END here.
                        EvaluateAndDisplay();
                        lstRelatedValues.Focus();
                    }
                }
                btnDelete.Focus();
                btnDelete.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnDelete_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// This method is called when the Edit Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    // Edit only swaps Edit and Delete for Replace and Cancel. The selected row was
                    // already loaded into the editors when it was clicked.
                    if (lstCondition.SelectedIndex != -1)
                    {
                        EvaluateAndDisplay();
                        btnEdit.Visible = false;
                        btnDelete.Visible = false;
                        btnReplace.Visible = true;
                        btnCancel.Visible = true;

                        btnEdit.Focus();
                        btnEdit.Select();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Select one Condition", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// This method is called when the Cancel Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            {
                try
                {
                    if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                    {
                        // Cancel restores the buttons without touching the rows, and
                        // EvaluateAndDisplay resets AND, OR and END from the last row.
                        EvaluateAndDisplay();
                        btnEdit.Visible = true;
                        btnDelete.Visible = true;
                        btnReplace.Visible = false;
                        btnCancel.Visible = false;
                    }
                    btnCancel.Focus();
                }
                catch (Exception ex)
                {
                    FileLogger.logMessage("btnCancel_Click " + ex.Message + " : " + ex.StackTrace);
                }
            }
        }


        /// <summary>
        /// This method is called when the Replace Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    if (lstOperator.SelectedItem.Equals(" BET"))
                        lstOperator_SelectedIndexChanged(sender, e);
                    if (lstCondition.SelectedIndex > -1)
                    {
                        int vSindex = lstCondition.SelectedIndex;
                        // The flag is raised only around this build, so AddToConditionPane and
                        // GenerateKeyCondition overwrite index vSindex. The empty operator text
                        // passed here is replaced in ConditionBuild by the joining word read from
                        // the old row.
                        replaceInProgress = 1;
                        ConditionBuild("", vSindex);
                        btnReplace.Visible = false;
                        btnCancel.Visible = false;
                        btnEdit.Visible = true;
                        btnDelete.Visible = true;
                        EvaluateAndDisplay();
                        replaceInProgress = 0;
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Select one Condition", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                btnReplace.Focus();

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnReplace_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// This method is called when the Save Button is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveCondition_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length))
                {
                    // An empty list is refused first and sets _flagDelete, which changes the
                    // message that btnDeleteCondition_Click gives for a name that is not in the
                    // combo.
                    if ((lstCondition.Items.Count == 0 || (cboConditionName.Text.Trim().Length == 0 && lstCondition.Items.Count == 0)))
                    {
                        CommonUtility.ShowMessage("Condition Not Generated", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _flagDelete = 1;
                        btnSaveCondition.Focus();
                        btnSaveCondition.Select();
                        return;
                    }
                    else if (cboConditionName.Text.Trim().Length == 0)
                    {

                        CommonUtility.ShowMessage("Please Enter the Condition Name", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnSaveCondition.Focus();
                        btnSaveCondition.Select();
                        return;
                    }

                    // A list is saved only when its last row ends with '.', the END mark added by
                    // btnEnd_Click.
                    string strLast = lstCondition.Items[(lstCondition.Items.Count - 1)].ToString();
                    if (strLast.EndsWith("."))
                    {
                        SaveFormula();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Condition NOT Properly formatted. END not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnSaveCondition.Focus();
                        btnSaveCondition.Select();
                        return;
                    }
                }
                btnSaveCondition.Focus();
                btnSaveCondition.Select();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one reports a failure through
                // FileLogger.ShowError and passes only the message.
                FileLogger.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// This Method is calles when user want to delete Any Stored Condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteCondition_Click(object sender, EventArgs e)
        {
            //checking whether the condition is set in the file and clicked on save button then again clicked on Delete button
            try
            {

                string strSave = cboConditionName.Text.ToString();
                // FindStringExact searches the combo's items, so -1 means the typed name is
                // neither among the loaded names nor saved during this session.
                int IdeleteIndex = cboConditionName.FindStringExact(cboConditionName.Text.ToString());


                // An empty name, or an unknown name after a refused save, produces a prompt for a
                // name. Any other unknown name is reported as missing from ColumnDefinition.mdb.
                if ((_flagDelete == 1 && cboConditionName.Text.Trim().Length != 0 && IdeleteIndex == -1) || cboConditionName.Text.Trim().Length == 0)
                {
                    CommonUtility.ShowMessage("Please Enter The Condition Name", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnDeleteCondition.Focus();
                    btnDeleteCondition.Select();
                }
                else if (IdeleteIndex == -1)
                {
                    // GetFullPath resolves the file name against the process's current directory.
                    CommonUtility.ShowMessage("Unable to find " + strSave + " in the file " + System.IO.Path.GetFullPath("ColumnDefinition.mdb"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // This also runs the 21-character check, which clears a name that is too long.
                    ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length);
                    btnDeleteCondition.Focus();
                    btnDeleteCondition.Select();
                    _flagDelete = 0;
                }
                else
                {
                    DialogResult MsgResult = CommonUtility.ShowMessage("Delete Condition Stored in " + strSave + " ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);


                    if (MsgResult == DialogResult.Yes)
                    {
                        // After the DAL delete, the name is dropped from the combo, and the rows,
                        // arrays, selections and buttons return to their empty state, as in
                        // btnClear_Click.
                        ConditionGeneratorDAL.DeleteCondition(strSave);
                        cboConditionName.Items.Remove(cboConditionName.Text.ToString());
                        cboConditionName.Text = string.Empty;
                        lstCondition.Items.Clear();
                        lstLeftPane.SelectedIndex = 0;
                        lstOperator.SelectedIndex = 0;
                        lstRelatedValues.SelectedIndex = 0;
                        btnAnd.Enabled = true;
                        btnOr.Enabled = true;
                        btnEnd.Enabled = true;
                        btnEdit.Visible = true;
                        btnDelete.Visible = true;
                        btnReplace.Visible = false;
                        btnCancel.Visible = false;
                        _arrCondition.Clear();
                        _arrKeyCondition.Clear();
                        _arrForEvaluate.Clear();

                    }
                }
                btnDeleteCondition.Focus();
                btnDeleteCondition.Select();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnDeleteCondition_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is called after the form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConditionGenerator_Closed(object sender, EventArgs e)
        {

            try
            {
                // The typed name is passed to each open form named "SelectConditionForm", which is
                // then told to reload its conditions. The cast relies on a form with that name
                // being a SelectConditionForm.
                FormCollection openForms = Application.OpenForms;
                if (openForms.Count > 0)
                {
                    foreach (Form form in openForms)
                    {
                        if (form.Name == "SelectConditionForm")
                        {
                            SelectConditionForm selectConditionForm = (SelectConditionForm)form;
                            selectConditionForm.ConditionName = cboConditionName.Text.Trim();
                            selectConditionForm.LoadConditions();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("ConditionGenerator_Closed " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method calls when selects index of lstrelatedvalues 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRelatedValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting a related value only runs the name-length check.
                ConditionNameCountEvaluate(cboConditionName.Text.Trim().Length);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstRelatedValues_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }
        #endregion "Events"

        #region "Key Handlers"

        /// <summary>
        /// Suppresses the Up and Down keys in the condition list box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCondition_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down are marked as handled in the condition list.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("lstCondition_KeyDown " + ex.Message + " : " + ex.StackTrace);
            }

        }

        ///<summary>
        ///This method is used to Close the ConditionGenerator form 
        ///</summary>     
        private void ConditionGenerator_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so Escape closes the form whichever control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("ConditionGenerator_KeyDown_1 " + ex.Message + " : " + ex.StackTrace);
            }
        }

        #endregion "Key Handlers"

        #region "Public Properties"
        /// <summary>
        /// Public property Condition Name captured from the Current Condition Combo
        /// </summary>
        public string ConditionName
        {
            // Read once in ConditionGenerator_Load to preselect a name, so it must be set before
            // the form loads. The Closed handler passes back the combo text, not this value.
            get
            {
                return _conditionName;
            }
            set
            {
                _conditionName = value;
            }

        }
        #endregion "Public Properties"

        #region "Public Methods"

        ///<summary>
        ///This Method is called when binding listboxes
        ///</summary>
        public List<ConditionField> FindItem(string Category, string Display)
        {
            // The result keeps the order of ConditionUtility.ConditionFields and leaves out the
            // clicked field itself. For example, fields A, B and C in one category give A and C
            // when B is clicked. Both comparisons are case-sensitive.
            List<ConditionField> found = new List<ConditionField>();
            foreach (ConditionField matches in ConditionUtility.ConditionFields)
            {
                if (matches.Category.Equals(Category) && !matches.DisplayText.Equals(Display))
                {
                    found.Add(matches);

                }
            }
            return found;
        }


        /// <summary>
        /// This method is called when Displaying Condition Names in combo box
        /// </summary>
        private void LoadConditionName()
        {
            //Array List variable to collect condition name
            ArrayList arrConditionName = new ArrayList();

            // Load DataTable
            _dtConditionName = ConditionGeneratorDAL.LoadConditionGeneratorValues();

            // Names are appended to the combo, not replaced, so this method runs only at load. The
            // combo is sorted in the designer, so the names display in order.
            if (_dtConditionName.Rows.Count > 0)
            {
                for (int i = 0; i < _dtConditionName.Rows.Count; i++)
                {
                    // Column 0 of each row is taken as the condition name.
                    arrConditionName.Add(_dtConditionName.Rows[i][0].ToString());
                }
                cboConditionName.Items.AddRange(arrConditionName.ToArray());
            }
        }
        #endregion "Public Methods"


        #region "Private Methods"
        /// <summary>
        /// This method is called when the check Use Value is checked
        /// </summary>
        /// <param name="conditionField"></param>
        private void ControlsVisible(ConditionField conditionField)
        {

            // The sixth and seventh categories take only a typed value. Checking and locking Use
            // Value runs chkUse_CheckedChanged, which disables the related list. Other categories
            // start with Use Value off and editable.
            if (conditionField.Category.Equals("sixthCategory") || conditionField.Category.Equals("seventhCategory"))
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

        ///<summary>
        ///This method is called when controls requires evaluation 
        ///</summary>
        private bool ConditionNameCountEvaluate(int Condition)
        {
            // Returns true for names of up to 21 characters. A 22-character name, for example,
            // shows the warning, resets _flagDelete, empties the combo text and returns false, so
            // the caller does nothing.
            if (Condition <= 21)
                return true;

                CommonUtility.ShowMessage("Please enter no more than 21 characters", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _flagDelete = 0;
                cboConditionName.Text = "";
                cboConditionName.Focus();
                return false;
        }

        ///<summary>
        ///This method is used to control the condition of control of given parameter 
        ///</summary>     
        private void CheckForInteger(KeyPressEventArgs e, Control control)
        {
            int iDecimalPosition; // Decimal Position
            int iControlTextLength;// Control Text lenght
            // Every limit below looks at the text already in the box, not at the caret position or
            // a selection.
            iControlTextLength = Convert.ToInt32(control.Text.TrimEnd(null).Length);
            iDecimalPosition = Convert.ToInt32(control.Text.IndexOf('.'));

            // Below 11 characters: with a '.', at most four decimals are allowed ("12.3456" gives
            // 7 - 2 = 5 and blocks every key but backspace), and only digits may follow. Without a
            // '.', a 10-character value takes only '.' or backspace. Codes 48 to 57 are '0' to
            // '9', 46 is '.', and 8 is backspace.
            if (Convert.ToInt32(control.Text.TrimEnd(null).Length) < 11)
            {
                if (iDecimalPosition > -1)
                {
                    if ((iControlTextLength - iDecimalPosition) == 5 & (e.KeyChar != 8))
                    {
                        e.Handled = true;
                        return;
                    }
                    if ((e.KeyChar < 48 | e.KeyChar > 57) & (e.KeyChar != 8))
                    {
                        e.Handled = true;
                        return;
                    }

                }

                else if (Convert.ToInt32(control.Text.Trim().Length) == 10)
                {
                    if (e.KeyChar != 46 & e.KeyChar != 8)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (e.KeyChar == 8)
                    {
                        return;
                    }
                    else if ((e.KeyChar < 48 | e.KeyChar > 57) & (e.KeyChar != 46) & e.KeyChar != 8)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if ((e.KeyChar < 48 | e.KeyChar > 57) & (e.KeyChar != 46) & (e.KeyChar != 8))
                {
                    e.Handled = true;
                    return;
                }
            }

            else if (e.KeyChar != 8)
            {
                e.Handled = true;

            }

        }

        ///<summary>
        ///This method is used to assign for the each operator 
        ///</summary>     
        private string ForTheOperator(string condition)
        {
            string strForTheOperator = string.Empty;
            string[] strDelimiter = new string[] { " " };
            string[] whatAreOperators = new string[] { ">=", "<=", ">", "<", "=", "<>", "BETWEEN" };

            // The row is split on spaces, and the last token equal to an operator is kept, because
            // break leaves only the inner loop. For example, "[Open >= 12.5]\t AND" gives ">=",
            // and a row with no operator token gives an empty string.
            string[] strSubstring = condition.Split(strDelimiter, StringSplitOptions.RemoveEmptyEntries);
            for (int k = 0; k < strSubstring.Length; k++)
            {
                for (int i = 0; i < whatAreOperators.Length; i++)
                {
                    if (strSubstring[k].Trim().Equals(whatAreOperators[i].Trim()))
                    {
                        strForTheOperator = whatAreOperators[i].ToString();
                        break;
                    }

                }
            }
            return strForTheOperator;
        }

        ///<summary>
        ///This method is used to assign for the replce  
        ///</summary>     
        private string ForTheReplaceValue(string condition)
        {
            string strForTheOperator = string.Empty;
            string[] strDelimiter = new string[] { " ", "\t" };
            string[] whatAreOperators = new string[] { "AND", "OR", "." };

            // The row is split on spaces and tabs, and the last AND, OR or '.' token is kept;
            // "[Open >= 12.5]\t AND" gives "AND". The result becomes the joining word of a
            // replacement row.
            string[] strSubstring = condition.Split(strDelimiter, StringSplitOptions.RemoveEmptyEntries);
            for (int k = 0; k < strSubstring.Length; k++)
            {
                for (int i = 0; i < whatAreOperators.Length; i++)
                {
                    if (strSubstring[k].Trim().Equals(whatAreOperators[i].Trim()))
                    {
                        strForTheOperator = whatAreOperators[i].ToString();
                        break;
                    }

                }
            }
            return strForTheOperator;
        }

        ///<summary>
        ///This method is used to for check the assign value characters or not  
        ///</summary>     
        private bool IsNotChar(string test)
        {
            // Returns false as soon as any letter appears. "12.5" and "" give true, while "1e5"
            // gives false, so its callers treat such text as 0.
            char[] valuesToTest = test.ToCharArray();
            for (int i = 0; i < valuesToTest.Length; i++)
            {
                if (Char.IsLetter(valuesToTest[i]))
                {
                    return false;

                }
            }
            return true;
        }

        ///<summary>
        ///This method is used to build the condition and adds to the list box.  
        ///</summary>     
        private void ConditionBuild(string operatorText, int position)
        {
            string lvalueDisplay = lstLeftPane.SelectedItem.ToString();
            string moperatorDisplay;
            ConditionField lSelectedItem = (ConditionField)lstLeftPane.SelectedItem;
            string lvalueKeys = lSelectedItem.Key;
            string rvalueKeys;
            // The operator key drops the leading spaces of the list item, so "  >=" becomes ">=".
            string moperatorKeys = lstOperator.SelectedItem.ToString().TrimStart(null);
            double lowerBound, upperBound, useValueData;


            // The right side is chosen in this order: a selected related field, then a checked Use
            // Value, then an empty related list with a non-BETWEEN operator, and otherwise the two
            // range bounds.
            if (lstRelatedValues.SelectedIndex > -1)
            {
                moperatorDisplay = lstRelatedValues.SelectedItem.ToString();
                rvalueKeys = ((EltaDor.UI.Utility.ConditionField)(lstRelatedValues.SelectedItem)).Key;
            }
            else if (chkUse.Checked == true)
            {
                // Empty text or a lone '.' counts as 0 and is cleared from the box. Text that
                // contains a letter also counts as 0.
                if (txtUseValue.Text.Trim().Length == 0)
                {
                    useValueData = 0.0;
                    txtUseValue.Text = string.Empty;
                }
                else if (!(txtUseValue.Text.Trim().Equals(".")))
                {
                    if (IsNotChar(txtUseValue.Text.ToString()))
                    {
                        useValueData = Convert.ToDouble(txtUseValue.Text.ToString());
                    }
                    else
                    { useValueData = 0.0; }
                }
                else
                {
                    useValueData = 0.0;
                    txtUseValue.Text = string.Empty;
                }

                // The display and the key are the same number text, so 12.5 becomes "12.5" and 0.0
                // becomes "0".
                moperatorDisplay = Convert.ToDecimal(useValueData.ToString()).ToString(); ;
                rvalueKeys = moperatorDisplay;
            }
            else if ((lstRelatedValues.Items.Count == 0) && (!lstOperator.SelectedItem.Equals(" BET")))
            {
                // A field that is alone in its category leaves the related list empty, so its
                // typed value is used even when Use Value is unchecked.
                if (txtUseValue.Text.Trim().Length == 0)
                {
                    useValueData = 0.0;
                    txtUseValue.Text = string.Empty;
                }
                else if (!(txtUseValue.Text.Trim().Equals(".")))
                {
                    if (IsNotChar(txtUseValue.Text.ToString()))
                    {
                        useValueData = Convert.ToDouble(txtUseValue.Text.ToString());
                    }
                    else
                    { useValueData = 0.0; }
                }
                else
                {
                    useValueData = 0.0;
                    txtUseValue.Text = string.Empty;
                }

                moperatorDisplay = Convert.ToDecimal(useValueData.ToString()).ToString(); ;
                rvalueKeys = moperatorDisplay;
            }
            else
            {
                // Range branch: each bound is read like the single value. Clearing a lone '.'
                // matters because GenerateKeyCondition parses these boxes again without that
                // check.
                if (txtFirstIntegerValue.Text.Trim().Length == 0)
                {
                    lowerBound = 0.0;
                    txtFirstIntegerValue.Text = string.Empty;
                }
                else if (!(txtFirstIntegerValue.Text.Trim().Equals(".")))
                {
                    if (IsNotChar(txtFirstIntegerValue.Text.ToString()))
                    {
                        lowerBound = Convert.ToDouble(txtFirstIntegerValue.Text);
                    }
                    else
                    { lowerBound = 0.0; }
                }
                else
                {
                    lowerBound = 0.0;
                    txtFirstIntegerValue.Text = string.Empty;
                }

                if (txtSecondIntegerValue.Text.Trim().Length == 0)
                {
                    upperBound = 0.0;
                    txtSecondIntegerValue.Text = string.Empty;
                }
                else if (!(txtSecondIntegerValue.Text.Trim().Equals(".")))
                {
                    if (IsNotChar(txtSecondIntegerValue.Text.ToString()))
                    {
                        upperBound = Convert.ToDouble(txtSecondIntegerValue.Text);
                    }
                    else
                    { upperBound = 0.0; }
                }

                else
                {
                    upperBound = 0.0;
                    txtSecondIntegerValue.Text = string.Empty;
                }

                // Bounds 1 and 5.5, for example, give "BETWEEN (1 & 5.5)". The operator key is
                // emptied because BETWEEN is carried in the right side.
                moperatorDisplay = "BETWEEN (" + Convert.ToDecimal(lowerBound.ToString()).ToString() + " & " + Convert.ToDecimal(upperBound.ToString()).ToString() + ")";
                rvalueKeys = moperatorDisplay;
                moperatorKeys = string.Empty;
            }
            if (replaceInProgress == 1)//Checks for Replacement Operation
            {
                // During a replace the old row's joining word is kept, so a row that ended with
                // '.' stays the END row.
                string strEvaluate = ForTheReplaceValue(lstCondition.SelectedItem.ToString());

                operatorText = strEvaluate;
            }
            // Both calls get the same position, so the list entry and the three array entries for
            // this row land at one index.
            AddToConditionPane(lvalueDisplay, moperatorKeys, moperatorDisplay, operatorText, position);
            GenerateKeyCondition(lvalueKeys, moperatorKeys, rvalueKeys, operatorText, position);
        }


        ///<summary>
        ///This method is used to add Additions to the Condition Pane.    
        /// </summary>     
        private void AddToConditionPane(string lvalue, string moperator, string rvalue, string operatorText, int position)
        {
            int vSindex = position;
            // For example "[Open >= 12.5]\t AND". The array copy below leaves out the space after
            // the tab.
            string strConditionPane = "[" + lvalue + " " + moperator + " " + rvalue + "]" + "\t " + operatorText;

            if (replaceInProgress == 1)
            {

                // The new row is inserted at position and selected, and then the old row, now at
                // position + 1, is removed. Selecting while the Replace button has focus does not
                // reload the editors.
                lstCondition.Items.Insert(position, strConditionPane);
                lstCondition.SelectedIndex = position;
                lstCondition.Items.RemoveAt(vSindex + 1);

                _arrCondition.Insert(position, "[" + lvalue + " " + moperator + " " + rvalue + "]" + "\t" + operatorText);
                _arrCondition.RemoveAt(vSindex + 1);
            }
            else  //Adding to ConditionPane
            {
                // Without a replace the row is inserted. The AND, OR and END buttons pass the
                // current count, so the row lands at the end.
                lstCondition.Items.Insert(position, strConditionPane);

                //Here Basically the Combination of the Strings..i.e.. Whole Condition is Combined into a string below and added to the arraylist
                _arrCondition.Insert(position, "[" + lvalue + " " + moperator + " " + rvalue + "]" + "\t" + operatorText);
            }
        }


        ///<summary>
        ///This method is used to generate a key condition.    
        /// </summary>     
        private void GenerateKeyCondition(string klvalue, string moperator, string krvalue, string operatortext, int position)
        {
            int vSindex = position;
            double lowerBound, upperBound;
            string KeyEvaluate;
            string Formula;
            // AND and OR become '&' and '@'. The END mark '.' and an empty joiner pass through
            // unchanged.
            switch (operatortext)
            {
                case "AND":
                    operatortext = "&";
                    break;
                case "OR":
                    operatortext = "@";
                    break;
            }
            // The range bounds are read again from the boxes on every call, even when the row is
            // not a range, but they are used only for BETWEEN rows.
            if (txtFirstIntegerValue.Text.Trim().Length == 0)
            {
                lowerBound = 0.0;

            }
            else if (IsNotChar(txtFirstIntegerValue.Text.ToString()))
            {
                lowerBound = Convert.ToDouble(txtFirstIntegerValue.Text);

            }

            else
            {
                lowerBound = 0.0;
            }

            if (txtSecondIntegerValue.Text.Trim().Length == 0)
            {
                upperBound = 0.0;


            }
            else if (IsNotChar(txtSecondIntegerValue.Text.ToString()))
            {
                upperBound = Convert.ToDouble(txtSecondIntegerValue.Text);

            }

            else
            {
                upperBound = 0.0;
            }
            // For example, key K1 with bounds 1 and 5 and joiner '&' gives "[{K1} >= 1:1:0] &
            // [{K1} <=5:1:0] &".
            KeyEvaluate = "[{" + klvalue + "}" + " >= " + Convert.ToDecimal(lowerBound.ToString()).ToString() + ":1:0]" + " & " + "[{" + klvalue + "}" + " <=" + Convert.ToDecimal(upperBound.ToString()).ToString() + ":1:0] " + operatortext;
            if (replaceInProgress == 1)
            {
                if (krvalue.Contains("BETWEEN"))
                {
                    // A range row stores the same text in both arrays. The old entry, pushed to
                    // position + 1 by the insert, is removed.
                    _arrKeyCondition.Insert(position, (KeyEvaluate));
                    _arrKeyCondition.RemoveAt(vSindex + 1);
                    _arrForEvaluate.Insert(position, (KeyEvaluate));
                    _arrForEvaluate.RemoveAt(vSindex + 1);
                    return;
                }
                else
                {
                    // A right side that is a number is written bare, while a field key is wrapped
                    // in braces. Like the add path, the replace path tests the last character.
                    if (char.IsDigit(krvalue, (krvalue.Length - 1)))
                    {
                        Formula = "[{" + klvalue + "} " + moperator + " " + krvalue + ":1:0] " + operatortext;
                    }
                    else
                    {
                        Formula = "[{" + klvalue + "} " + moperator + " {" + krvalue + "}:1:0] " + operatortext;
                    }
                    // Replace path: the new key and formula go in at position, and the old
                    // entries, now at position + 1, are removed.
                    _arrKeyCondition.Insert(position, ("[" + klvalue + " " + moperator + " " + krvalue + "]" + " " + operatortext));
                    _arrKeyCondition.RemoveAt(vSindex + 1);
                    _arrForEvaluate.Insert(position, (Formula));
                    _arrForEvaluate.RemoveAt(vSindex + 1);
                }
            }
            else
            {
                if (krvalue.Contains("BETWEEN"))
                {
                    _arrKeyCondition.Insert(position, (KeyEvaluate));
                    _arrForEvaluate.Insert(position, (KeyEvaluate));
                }
                else
                {
                    // For example, key K1 with ">=", "12.5" and '&' gives "[{K1} >= 12.5:1:0] &",
                    // while a right-side key K2 gives "[{K1} >= {K2}:1:0] &". The key array gets
                    // "[K1 >= 12.5] &".
                    if (char.IsDigit(krvalue, (krvalue.Length - 1)))
                    {
                        Formula = "[{" + klvalue + "} " + moperator + " " + krvalue + ":1:0] " + operatortext;
                    }
                    else
                    {
                        Formula = "[{" + klvalue + "} " + moperator + " {" + krvalue + "}:1:0] " + operatortext;
                    }

                    _arrKeyCondition.Insert(position, ("[" + klvalue + " " + moperator + " " + krvalue + "]" + " " + operatortext));
                    _arrForEvaluate.Insert(position, (Formula));
                }
            }
        }


        ///<summary>
        ///This method is used to Evaluate and Display the Condition Generated   
        ///</summary>     
        private bool EvaluateAndDisplay()
        {
            string strEvaluate;
            // Returns false and disables AND, OR and END when the last row ends with the END mark
            // '.'. An empty list or an open last row enables them and returns true.
            if (lstCondition.Items.Count > 0)
            {
                strEvaluate = lstCondition.Items[(lstCondition.Items.Count - 1)].ToString();
                if (strEvaluate.EndsWith("."))
                {
                    btnAnd.Enabled = false;
                    btnOr.Enabled = false;
                    btnEnd.Enabled = false;
                    return false;

                }
                else
                {
                    btnAnd.Enabled = true;
                    btnOr.Enabled = true;
                    btnEnd.Enabled = true;
                    return true;
                }
            }
            else
            {
                btnAnd.Enabled = true;
                btnOr.Enabled = true;
                btnEnd.Enabled = true;
                return true;
            }

        }

        ///<summary>
        ///This method is used save the ConditionGenerator Values in the ColumnDesign Database    
        /// </summary>     

        private void SaveFormula()
        {

            //Fetching Condition Name in the Combo box
            string CondName = cboConditionName.Text.ToString();
            string strValue = string.Empty;
            string strKeys = string.Empty;
            string sbCompanyName = string.Empty;
            string strForEvaluate = string.Empty;

            bool bStatus;

            //Assigning  ConditionGenerator Values  to Strings i.e.strValue ,strKeys and strEvaluate respectively by seperating with '|'
            for (var i = 0; i < _arrCondition.Count; i++)
            {
                // Each entry is followed by '|', so two rows give "row1|row2|". The loop runs over
                // _arrCondition.Count and reads the other two arrays at the same position.
                strValue = strValue + _arrCondition[i] + '|';
                strKeys = strKeys + _arrKeyCondition[i] + '|';

                strForEvaluate = strForEvaluate + _arrForEvaluate[i] + '|';

            }

            if (cboConditionName.FindStringExact(cboConditionName.Text) != -1)
            {
                // Drops the trailing '|' and the final row's END mark when present, then adds '|'
                // and wraps the whole in '$'. For example, "X .|" becomes "$X |$". Both branches
                // build the same text.
                strForEvaluate = "$" + strForEvaluate.TrimEnd('|').TrimEnd('.') + '|' + '$';
            }
            else
            {
                strForEvaluate = "$" + strForEvaluate.TrimEnd('|').TrimEnd('.') + '|' + '$';
            }

            //Assaigning the customisation Name to Strings respectively then calling to the Dal class by
            //Passing the parameters,there after displaying the appropriate message
            int iOverWriteIndex = cboConditionName.FindStringExact(cboConditionName.Text.Trim().ToString());

            // A name already in the combo is overwritten only after a Yes. Otherwise the DAL is
            // asked whether the name exists before a new save.
            if (iOverWriteIndex != -1)
            {
                DialogResult MsgResult = CommonUtility.ShowMessage("Overwrite Previously Stored Condition in " + CondName + " ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (MsgResult == DialogResult.Yes)
                {
                    bStatus = ConditionGeneratorDAL.UpdateCondition(CondName, strValue, strKeys, strForEvaluate);
                    cboConditionName.SelectedItem = cboConditionName;
                    if (bStatus == true)
                    {
                        CommonUtility.ShowMessage(CondName + ": File Successfully Saved", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // An empty result from GetConditionName means no stored row has this name, so the
                // condition is saved as new.
                sbCompanyName = ConditionGeneratorDAL.GetConditionName(CondName);

                if (String.IsNullOrEmpty(sbCompanyName))
                {
                    bStatus = ConditionGeneratorDAL.SaveCondition(CondName, strValue, strKeys, strForEvaluate);

                    if (bStatus == true)
                    {
                        // Sorting is switched off before the new name is appended at the end of
                        // the items.
                        cboConditionName.Sorted = false;
                        cboConditionName.Items.Insert(cboConditionName.Items.Count, cboConditionName.Text.ToString());
                        CommonUtility.ShowMessage(CondName + ": File Successfully Saved", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
                else
                {
                    MessageBox.Show("Condition name allready exist.!!", "EltaDor", MessageBoxButtons.OK);
                }
            }
        }
        #endregion "Private Methods"

        #region "Dispose Method"
        /// <summary>
        /// Clean up any resources being used.        
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion "Dispose Method"

        #region "Component Designer generated code"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Syncfusion.Windows.Forms.ButtonAdv btnSaveCondition;
        private Syncfusion.Windows.Forms.ButtonAdv btnDeleteCondition;
        /// <summary>
        /// Its items are the six comparisons with two leading spaces and " BET" with one. The
        /// handlers compare against these exact strings.
        /// </summary>
        private ListBox lstOperator;
        private ListBox lstRelatedValues;
        private Syncfusion.Windows.Forms.ButtonAdv btnAnd;
        private Syncfusion.Windows.Forms.ButtonAdv btnOr;
        private Syncfusion.Windows.Forms.ButtonAdv btnEnd;
        private Syncfusion.Windows.Forms.ButtonAdv btnClear;
        private Syncfusion.Windows.Forms.ButtonAdv btnDelete;
        private Syncfusion.Windows.Forms.ButtonAdv btnEdit;
        /// <summary>
        /// Single-value box: Up and Down step it by 0.25, and key presses go through
        /// CheckForInteger.
        /// </summary>
        private TextBoxExt txtUseValue;
        private ListBox lstLeftPane;
        /// <summary>
        /// Holds the two bound boxes and is hidden until BETWEEN is chosen.
        /// </summary>
        private Panel pnlBetweenValue;
        private Label lblAnd;
        private TextBox txtSecondIntegerValue;
        private TextBox txtFirstIntegerValue;
        private Syncfusion.Windows.Forms.ButtonAdv btnReplace;
        private Syncfusion.Windows.Forms.ButtonAdv btnCancel;
        /// <summary>
        /// Shows one built row per line. Its selection drives lstCondition_SelectedIndexChanged,
        /// and Replace and Delete act on the selected index.
        /// </summary>
        private ListBox lstCondition;
        private CheckBox chkUse;
        /// <summary>
        /// Sorted in the designer. SaveFormula turns Sorted off before it appends a new name.
        /// </summary>
        private ComboBox cboConditionName;
        private GroupBox groupBox1;
        private Button btnClose;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSaveCondition = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnDeleteCondition = new Syncfusion.Windows.Forms.ButtonAdv();
            this.lstOperator = new System.Windows.Forms.ListBox();
            this.lstRelatedValues = new System.Windows.Forms.ListBox();
            this.btnAnd = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnOr = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnEnd = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnClear = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnDelete = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnEdit = new Syncfusion.Windows.Forms.ButtonAdv();
            this.txtUseValue = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lstLeftPane = new System.Windows.Forms.ListBox();
            this.pnlBetweenValue = new System.Windows.Forms.Panel();
            this.lblAnd = new System.Windows.Forms.Label();
            this.txtSecondIntegerValue = new System.Windows.Forms.TextBox();
            this.txtFirstIntegerValue = new System.Windows.Forms.TextBox();
            this.btnReplace = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnCancel = new Syncfusion.Windows.Forms.ButtonAdv();
            this.lstCondition = new System.Windows.Forms.ListBox();
            this.chkUse = new System.Windows.Forms.CheckBox();
            this.cboConditionName = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlBetweenValue.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveCondition
            // 
            this.btnSaveCondition.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnSaveCondition.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnSaveCondition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveCondition.IsMouseDown = false;
            this.btnSaveCondition.Location = new System.Drawing.Point(258, 390);
            this.btnSaveCondition.Name = "btnSaveCondition";
            this.btnSaveCondition.Size = new System.Drawing.Size(59, 23);
            this.btnSaveCondition.TabIndex = 14;
            this.btnSaveCondition.Text = "&Save";
            this.btnSaveCondition.UseVisualStyle = false;
            this.btnSaveCondition.Click += new System.EventHandler(this.btnSaveCondition_Click);
            // 
            // btnDeleteCondition
            // 
            this.btnDeleteCondition.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnDeleteCondition.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnDeleteCondition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteCondition.IsMouseDown = false;
            this.btnDeleteCondition.Location = new System.Drawing.Point(140, 17);
            this.btnDeleteCondition.Name = "btnDeleteCondition";
            this.btnDeleteCondition.Size = new System.Drawing.Size(96, 23);
            this.btnDeleteCondition.TabIndex = 15;
            this.btnDeleteCondition.Text = "De&lete Condition";
            this.btnDeleteCondition.UseVisualStyle = false;
            this.btnDeleteCondition.Click += new System.EventHandler(this.btnDeleteCondition_Click);
            // 
            // lstOperator
            // 
            this.lstOperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstOperator.FormattingEnabled = true;
            this.lstOperator.Items.AddRange(new object[] {
            "  >=",
            "  <=",
            "  >",
            "  <",
            "  =",
            "  <>",
            " BET"});
            this.lstOperator.Location = new System.Drawing.Point(246, 66);
            this.lstOperator.Name = "lstOperator";
            this.lstOperator.Size = new System.Drawing.Size(34, 121);
            this.lstOperator.TabIndex = 3;
            this.lstOperator.SelectedIndexChanged += new System.EventHandler(this.lstOperator_SelectedIndexChanged);
            // 
            // lstRelatedValues
            // 
            this.lstRelatedValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstRelatedValues.FormattingEnabled = true;
            this.lstRelatedValues.Location = new System.Drawing.Point(291, 52);
            this.lstRelatedValues.Name = "lstRelatedValues";
            this.lstRelatedValues.Size = new System.Drawing.Size(221, 199);
            this.lstRelatedValues.TabIndex = 4;
            this.lstRelatedValues.SelectedIndexChanged += new System.EventHandler(this.lstRelatedValues_SelectedIndexChanged);
            // 
            // btnAnd
            // 
            this.btnAnd.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnAnd.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnAnd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnd.IsMouseDown = false;
            this.btnAnd.Location = new System.Drawing.Point(240, 190);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(44, 21);
            this.btnAnd.TabIndex = 7;
            this.btnAnd.Text = "&And";
            this.btnAnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAnd.UseVisualStyle = false;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // btnOr
            // 
            this.btnOr.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnOr.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnOr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOr.IsMouseDown = false;
            this.btnOr.Location = new System.Drawing.Point(241, 214);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(44, 21);
            this.btnOr.TabIndex = 8;
            this.btnOr.Text = "&Or";
            this.btnOr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOr.UseVisualStyle = false;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnEnd.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnd.IsMouseDown = false;
            this.btnEnd.Location = new System.Drawing.Point(388, 27);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(59, 22);
            this.btnEnd.TabIndex = 9;
            this.btnEnd.Text = "&End";
            this.btnEnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnd.UseVisualStyle = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnClear
            // 
            this.btnClear.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnClear.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.IsMouseDown = false;
            this.btnClear.Location = new System.Drawing.Point(453, 27);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(59, 22);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "Clea&r";
            this.btnClear.UseVisualStyle = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnDelete.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.IsMouseDown = false;
            this.btnDelete.Location = new System.Drawing.Point(323, 390);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(59, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyle = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnEdit.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.IsMouseDown = false;
            this.btnEdit.Location = new System.Drawing.Point(388, 390);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(59, 23);
            this.btnEdit.TabIndex = 12;
            this.btnEdit.Text = "Edi&t";
            this.btnEdit.UseVisualStyle = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // txtUseValue
            // 
            this.txtUseValue.Location = new System.Drawing.Point(98, 390);
            this.txtUseValue.Name = "txtUseValue";
            this.txtUseValue.OverflowIndicatorToolTipText = null;
            this.txtUseValue.Size = new System.Drawing.Size(116, 20);
            this.txtUseValue.TabIndex = 6;
            this.txtUseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUseValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseValue_KeyDown);
            this.txtUseValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUseValue_KeyPress);
            // 
            // lstLeftPane
            // 
            this.lstLeftPane.FormattingEnabled = true;
            this.lstLeftPane.Location = new System.Drawing.Point(14, 52);
            this.lstLeftPane.Name = "lstLeftPane";
            this.lstLeftPane.Size = new System.Drawing.Size(221, 199);
            this.lstLeftPane.TabIndex = 2;
            this.lstLeftPane.SelectedIndexChanged += new System.EventHandler(this.lstLeftPane_SelectedIndexChanged);
            // 
            // pnlBetweenValue
            // 
            this.pnlBetweenValue.Controls.Add(this.lblAnd);
            this.pnlBetweenValue.Controls.Add(this.txtSecondIntegerValue);
            this.pnlBetweenValue.Controls.Add(this.txtFirstIntegerValue);
            this.pnlBetweenValue.Location = new System.Drawing.Point(302, 90);
            this.pnlBetweenValue.Name = "pnlBetweenValue";
            this.pnlBetweenValue.Size = new System.Drawing.Size(122, 109);
            this.pnlBetweenValue.TabIndex = 4;
            this.pnlBetweenValue.Visible = false;
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(30, 36);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(30, 13);
            this.lblAnd.TabIndex = 2;
            this.lblAnd.Text = "AND";
            // 
            // txtSecondIntegerValue
            // 
            this.txtSecondIntegerValue.Location = new System.Drawing.Point(3, 60);
            this.txtSecondIntegerValue.Name = "txtSecondIntegerValue";
            this.txtSecondIntegerValue.Size = new System.Drawing.Size(100, 20);
            this.txtSecondIntegerValue.TabIndex = 2;
            this.txtSecondIntegerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSecondIntegerValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecondIntegerValue_KeyPress);
            // 
            // txtFirstIntegerValue
            // 
            this.txtFirstIntegerValue.Location = new System.Drawing.Point(3, 13);
            this.txtFirstIntegerValue.Name = "txtFirstIntegerValue";
            this.txtFirstIntegerValue.Size = new System.Drawing.Size(100, 20);
            this.txtFirstIntegerValue.TabIndex = 1;
            this.txtFirstIntegerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFirstIntegerValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirstIntegerValue_KeyPress);
            // 
            // btnReplace
            // 
            this.btnReplace.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnReplace.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplace.IsMouseDown = false;
            this.btnReplace.Location = new System.Drawing.Point(323, 390);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(59, 23);
            this.btnReplace.TabIndex = 12;
            this.btnReplace.Text = "&Replace";
            this.btnReplace.UseVisualStyle = false;
            this.btnReplace.Visible = false;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2000;
            this.btnCancel.ComboEditBackColor = System.Drawing.Color.Empty;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.IsMouseDown = false;
            this.btnCancel.Location = new System.Drawing.Point(388, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyle = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lstCondition
            // 
            this.lstCondition.FormattingEnabled = true;
            this.lstCondition.Location = new System.Drawing.Point(14, 289);
            this.lstCondition.Name = "lstCondition";
            this.lstCondition.Size = new System.Drawing.Size(498, 95);
            this.lstCondition.TabIndex = 13;
            this.lstCondition.SelectedIndexChanged += new System.EventHandler(this.lstCondition_SelectedIndexChanged);
            this.lstCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstCondition_KeyDown);
            // 
            // chkUse
            // 
            this.chkUse.AutoSize = true;
            this.chkUse.Location = new System.Drawing.Point(14, 390);
            this.chkUse.Name = "chkUse";
            this.chkUse.Size = new System.Drawing.Size(75, 17);
            this.chkUse.TabIndex = 5;
            this.chkUse.Text = "&Use Value";
            this.chkUse.UseVisualStyleBackColor = true;
            this.chkUse.CheckedChanged += new System.EventHandler(this.chkUse_CheckedChanged);
            // 
            // cboConditionName
            // 
            this.cboConditionName.FormattingEnabled = true;
            this.cboConditionName.Location = new System.Drawing.Point(14, 19);
            this.cboConditionName.Name = "cboConditionName";
            this.cboConditionName.Size = new System.Drawing.Size(120, 21);
            this.cboConditionName.Sorted = true;
            this.cboConditionName.TabIndex = 1;
            this.cboConditionName.SelectedIndexChanged += new System.EventHandler(this.cboConditionName_SelectedIndexChanged);
            this.cboConditionName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboConditionName_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnReplace);
            this.groupBox1.Controls.Add(this.lstRelatedValues);
            this.groupBox1.Controls.Add(this.cboConditionName);
            this.groupBox1.Controls.Add(this.pnlBetweenValue);
            this.groupBox1.Controls.Add(this.lstCondition);
            this.groupBox1.Controls.Add(this.btnDeleteCondition);
            this.groupBox1.Controls.Add(this.btnSaveCondition);
            this.groupBox1.Controls.Add(this.lstLeftPane);
            this.groupBox1.Controls.Add(this.btnEnd);
            this.groupBox1.Controls.Add(this.chkUse);
            this.groupBox1.Controls.Add(this.btnOr);
            this.groupBox1.Controls.Add(this.btnAnd);
            this.groupBox1.Controls.Add(this.btnEdit);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.txtUseValue);
            this.groupBox1.Controls.Add(this.lstOperator);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(527, 436);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "[ Expression ]";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(453, 390);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // ConditionGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 462);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionGenerator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Condition Builder";
            this.Load += new System.EventHandler(this.ConditionGenerator_Load);
            this.Closed += new System.EventHandler(this.ConditionGenerator_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConditionGenerator_KeyDown_1);
            this.pnlBetweenValue.ResumeLayout(false);
            this.pnlBetweenValue.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Closing runs ConditionGenerator_Closed, which passes the typed name back to any open
        /// SelectConditionForm.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
