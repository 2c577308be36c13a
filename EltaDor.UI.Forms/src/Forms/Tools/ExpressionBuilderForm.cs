/*
 * Fills the formula list from ExpressionBuilderDAL when constructed, and choosing a name loads its
 * stored expression into the editor. Fields and operators are inserted at the caret of the
 * expression box. Save checks the name and the bracket balance, then inserts a new row or, after
 * confirmation, updates the existing one. Save and Delete both refill the list from the database
 * afterwards.
 */
using System;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Builds, saves and deletes the named formulas (table Formula) that strategy and watch
    /// columns compute. A formula is an arithmetic expression over quote fields; it is stored as
    /// typed (ValueExpression) and in braces for ExpressionEvaluator (KeyExpression).
    /// </summary>
    public partial class ExpressionBuilderForm : BaseForm
    {
        /// <summary>
        /// These names are inserted into the expression verbatim; Validate checks only brackets,
        /// not whether names are in this list.
        /// </summary>
        private static readonly string[] Fields = { "LTP", "Open", "High", "Low", "Close", "LTQ", "TTQ", "TTV", "BidPrice", "BidQty",
            "OfferPrice", "OfferQty", "WeightedAverage", "TotalBuyQty", "TotalSellQty", "NetChange", "StrikePrice", "UnderlyingPrice" };

        public ExpressionBuilderForm()
        {
            InitializeComponent();
            lstFields.Items.AddRange(Fields);
            foreach (string op in new string[] { "+", "-", "*", "/", "(", ")" })
                cboOperator.Items.Add(op);
            // Selecting the first entry keeps cboOperator.Text from being empty, so Add Operator
            // inserts "+" before any choice.
            cboOperator.SelectedIndex = 0;
            LoadFormulaNames();
        }

        /// <summary>
        /// Shows the column the formula is used by when the builder is opened over a watch column.
        /// </summary>
        public void FillUsedByColumnsValue(string usedByColumn)
        {
            txtUsedBy.Text = usedByColumn ?? string.Empty;
        }

        private void LoadFormulaNames()
        {
            // Cleared first so the refill after Save or Delete does not list names twice.
            lstFormula.Items.Clear();
            using (ExpressionBuilderDAL expressionBuilderDAL = new ExpressionBuilderDAL())
            {
                foreach (object name in expressionBuilderDAL.LoadFormulaName())
                    lstFormula.Items.Add(name);
            }
        }

        private void lstFormula_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when no item is selected, for example once the list has been cleared and
            // refilled.
            if (lstFormula.SelectedItem == null)
                return;
            txtFormulaName.Text = lstFormula.SelectedItem.ToString();
            using (ExpressionBuilderDAL expressionBuilderDAL = new ExpressionBuilderDAL())
            {
                System.Data.DataTable expression = expressionBuilderDAL.LoadExpression(txtFormulaName.Text);
                // Only the first matching row is read, and only its ValueExpression; an unknown
                // name leaves the box empty.
                txtExpression.Text = expression.Rows.Count > 0 ? expression.Rows[0]["ValueExpression"].ToString() : string.Empty;
            }
        }

        private void lstFields_DoubleClick(object sender, EventArgs e)
        {
            if (lstFields.SelectedItem != null)
                Insert(lstFields.SelectedItem.ToString());
        }

        private void btnOperator_Click(object sender, EventArgs e)
        {
            // The operator is padded with spaces: with the caret after "LTP", choosing "*" gives
            // "LTP * ".
            Insert(" " + cboOperator.Text + " ");
        }

        private void Insert(string text)
        {
            // Assigning SelectedText replaces any highlighted text, or inserts at the caret when
            // nothing is highlighted; Focus returns the caret there for the next insert.
            txtExpression.SelectedText = text;
            txtExpression.Focus();
        }

        /// <summary>
        /// Empty when the expression can be stored: something typed, brackets balanced.
        /// </summary>
        public static string Validate(string expression)
        {
            if (expression.Trim().Length == 0)
                return "Enter an expression.";
            // Tracks open brackets left to right: "(LTP - Open) / 2" goes 1 then 0 and passes;
            // ")LTP(" drops to -1 at once; "(LTP" ends at 1.
            int depth = 0;
            foreach (char c in expression)
            {
                depth += c == '(' ? 1 : c == ')' ? -1 : 0;
                if (depth < 0)
                    return "A closing bracket has no opening bracket.";
            }
            return depth == 0 ? string.Empty : "A bracket is not closed.";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtFormulaName.Text.Trim(), expression = txtExpression.Text.Trim();
            // The name is checked first; Validate runs only when a name was entered.
            string error = name.Length == 0 ? "Enter a formula name." : Validate(expression);
            if (error.Length > 0)
            {
                CommonUtility.ShowMessage(error, "Expression Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (ExpressionBuilderDAL expressionBuilderDAL = new ExpressionBuilderDAL())
            {
                // A count above zero means the name exists; answering No writes nothing.
                if (expressionBuilderDAL.CheckForFormula(name) > 0)
                {
                    if (CommonUtility.ShowMessage("Formula " + name + " exists. Replace its expression?", "Expression Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    // The key form is the trimmed text in braces: "LTP - Open" is stored as "{LTP
                    // - Open}".
                    expressionBuilderDAL.UpdateValues(name, expression, "{" + expression + "}");
                }
                else
                {
                    expressionBuilderDAL.InsertValues(name, expression, "{" + expression + "}");
                }
            }
            LoadFormulaNames();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string name = txtFormulaName.Text.Trim();
            // With an empty name the confirmation is never shown and nothing is deleted.
            if (name.Length == 0 || CommonUtility.ShowMessage("Delete formula " + name + "?", "Expression Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            using (ExpressionBuilderDAL expressionBuilderDAL = new ExpressionBuilderDAL())
            {
                expressionBuilderDAL.DeleteValues(name);
            }
            txtFormulaName.Text = txtExpression.Text = string.Empty;
            LoadFormulaNames();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
