using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.DAL;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Class to Hold SelectConditionForm page deatils
    /// </summary>
    public partial class SelectConditionForm : BaseForm
    {
        #region Variables
        /// <summary>
        /// To hold the selected expression
        /// </summary>
        private string _selectedExpression;

        /// <summary>
        /// To hold the key value
        /// </summary>
        private string _keyValue;

        /// <summary>
        /// To hold the Condition Name from Modify form
        /// </summary>
        private string _conditionName = string.Empty;

        /// <summary>
        /// To hold an error message string
        /// </summary>
        private string strMessageString = "Forms.Forms.Tools.SelectConditionForm.";

        #endregion Variables

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectConditionForm" /> class.
        /// </summary>
        public SelectConditionForm()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Events
        /// <summary>
        /// Triggered when Select Condition Form is loaded
        /// </summary>
        /// <param name="sender">Denotes the object that trigerred the event</param>
        /// <param name="e">Event Args</param>
        private void SelectConditionForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.LoadConditions();
                // Conditions are loaded before the theme is applied. Any failure here is logged
                // under suffix "1" and the form still opens.
                ApplyTheam(Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                // Each handler adds its own numeric suffix to strMessageString so the logged error
                // identifies where it came from.
                ErrorLogger.HandleError("SelectConditionForm_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Triggered when the apply button is clicked
        /// </summary>
        /// <param name="sender">Denotes the object that trigerred the event</param>
        /// <param name="e">Event Args</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// List Conditional name has being selected
        /// </summary>
        /// <param name="sender">Denotes the object that trigerred the event</param>
        /// <param name="e">Event Args</param>
        private void lstConditionName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.DisplayCondition(lstConditionName.Text);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("lstConditionName_SelectedIndexChanged", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Function to display the condition of the string selected in listbox
        /// </summary>
        /// <param name="conditionName">To hold the condition name in string format</param>
        private void DisplayCondition(string conditionName)
        {
            ConditionGeneratorDAL cgDAL = new ConditionGeneratorDAL();

            DataSet ds = cgDAL.GetCondition(conditionName);
            if (!(ds == null) && (ds.Tables.Count > 0))
            {
                // The table is looked up by the name "ConditionGenerator", so the data set must
                // carry a table under exactly that name. Only the first matching row is used.
                if (ds.Tables["ConditionGenerator"].Rows.Count > 0)
                {
                    // The row must have a "ValueCondition" and a "ConditionKeyForEvaluate" column.
                    // A condition with no rows leaves the text box, KeyValue and
                    // SelectedExpression unchanged.
                    string strInputValue = ds.Tables["ConditionGenerator"].Rows[0]["ValueCondition"].ToString();

                    txtCondition.Text = this.ExpressionModified(strInputValue);
                    KeyValue = ds.Tables["ConditionGenerator"].Rows[0]["ConditionKeyForEvaluate"].ToString();
                    // SelectedExpression takes the cleaned text shown in the box, not the stored
                    // value.
                    SelectedExpression = txtCondition.Text;
                }
            }
        }

        /// <summary>
        /// To set unwanted characters
        /// </summary>
        /// <param name="Expression">Condition Expression</param>
        /// <returns></returns>
        private string ExpressionModified(string Expression)
        {
            string retExpression = string.Empty;
            char[] SplitParameters = new char[] { '|', '\t' };
            // A value with no '|' yields an empty string, so the condition box is cleared rather
            // than showing the raw text.
            if (Expression.IndexOf('|') != (-1) && Expression.Trim() != "" && Expression.Length > 1)
            {
                // Splitting on both '|' and tab drops every separator. For "A|B\t|" the pieces are
                // "A", "B", "", "" and the last piece is ignored.
                string[] ExpressionSplit = Expression.Split(SplitParameters);

                // The last piece is skipped because it is whatever follows the final separator.
                for (int iIndex = 0; iIndex < ExpressionSplit.Length - 1; iIndex++)
                {
                    retExpression = retExpression + ExpressionSplit[iIndex];
                }
                if (retExpression.Length > 0)
                {
                    // The last character of the joined text is dropped. For "A|B|C|" the pieces
                    // "A", "B" and "C" join to "ABC", which becomes "AB".
                    retExpression = retExpression.Remove(retExpression.Length - 1, 1);
                }
            }
            return retExpression;
        }

        /// <summary>
        /// Event to modify Condition
        /// </summary>
        /// <param name="sender">Denotes the object that trigerred the event</param>
        /// <param name="e">Event Args</param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor opens on the condition currently selected in the list.
                ConditionGenerator frmConditionGenerator = new ConditionGenerator()
                {
                    ShowInTaskbar = false,
                    ConditionName = lstConditionName.Text
                };

                // Once the editor closes, the list is reloaded so that edits and renames are
                // shown.
                frmConditionGenerator.ShowDialog();
                frmConditionGenerator.Dispose();

                this.LoadConditions();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnModify_Click", ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// Method to close the form
        /// </summary>
        /// <param name="sender">Denotes the object that trigerred the event</param>
        /// <param name="e">Event Args</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", ex, strMessageString + "5");
            }
        }

        /// <summary>
        /// Triggered when any key is pressed
        /// </summary>
        /// <param name="sender">Denotes the object that trigerred the event</param>
        /// <param name="e">Event Args</param>
        private void SelectConditionForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // This handler sees Escape before the focused control does because KeyPreview is
                // on.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SelectConditionForm_KeyDown", ex, strMessageString + "6");
            }
        }
        #endregion Events

        #region Methods
        /// <summary>
        /// To Load Conditions for this form
        /// </summary>
        public void LoadConditions()
        {
            ConditionGeneratorDAL cgDAL = new ConditionGeneratorDAL();
            DataTable dt = cgDAL.LoadConditionGeneratorValues();
            if (dt.Rows.Count > 0)
            {
                // Binding the data source selects the first row, which can raise
                // SelectedIndexChanged and display that condition before the preset name is
                // applied below.
                lstConditionName.DataSource = dt;
                lstConditionName.DisplayMember = "ConditionName";

                // ConditionName must not be null here, because Trim is called on it. Its empty
                // default shows whatever row the list selected instead.
                if (ConditionName.Trim() != "")
                {
                    lstConditionName.Text = ConditionName.Trim();
                    // The untrimmed name is passed to the lookup even though the trimmed name was
                    // used to select the list entry.
                    this.DisplayCondition(ConditionName);
                }
                else
                {
                    this.DisplayCondition(lstConditionName.Text);
                }
                // Apply and Modify start disabled and are enabled only once at least one condition
                // has loaded.
                btnApply.Enabled = true;
                btnModify.Enabled = true;
            }
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Gets or sets the selected expression.
        /// </summary>
        /// <value>The selected expression.</value>
        public string SelectedExpression
        {
            get
            {
                return _selectedExpression;
            }
            set
            {
                _selectedExpression = value;
            }
        }

        /// <summary>
        /// Gets or sets the key value.
        /// </summary>
        /// <value>The key value.</value>
        public string KeyValue
        {
            get
            {
                return _keyValue;
            }
            set
            {
                _keyValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the condition.
        /// </summary>
        /// <value>The name of the condition.</value>
        public string ConditionName
        {
            get { return _conditionName; }
            set { _conditionName = value; }
        }
        #endregion Properties
    }
}
