using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Adds a column to a spread arbitrage watch, or changes one added before (the same header),
    /// whose value is a formula of the expression builder. OK gives the column in ColDef;
    /// FormulaColumn keeps the header of the column last added, the column the expression builder
    /// shows a formula is used by.
    /// </summary>
    public class AddModifyDynamicColForm : BaseForm
    {
        private static readonly Dictionary<string, int> _columnIds = new Dictionary<string, int>();
        private static int _nextId = 10000;

        public static string FormulaColumn = string.Empty;

        private Label lblHeader;
        private TextBox txtHeader;
        private Label lblFormula;
        private ComboBox cboFormula;
        private Button btnOK;
        private Button btnCancel;

        public AddModifyDynamicColForm()
        {
            InitializeComponent();
            using (ExpressionBuilderDAL expressionBuilderDAL = new ExpressionBuilderDAL())
            {
                foreach (object name in expressionBuilderDAL.LoadFormulaName())
                    cboFormula.Items.Add(name);
            }
            if (cboFormula.Items.Count > 0)
                cboFormula.SelectedIndex = 0;
        }

        public ColumnDefinition ColDef { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string header = txtHeader.Text.Trim();
            if (header == string.Empty || cboFormula.SelectedItem == null)
            {
                CommonUtility.ShowMessage("Enter the column header and choose its formula.");
                return;
            }
            DataTable expression;
            using (ExpressionBuilderDAL expressionBuilderDAL = new ExpressionBuilderDAL())
            {
                expression = expressionBuilderDAL.LoadExpression(cboFormula.SelectedItem.ToString());
            }
            if (expression == null || expression.Rows.Count == 0)
            {
                CommonUtility.ShowMessage("The formula " + cboFormula.SelectedItem + " has no expression.");
                return;
            }
            int id;
            if (!_columnIds.TryGetValue(header, out id))
            {
                id = _nextId++;
                _columnIds[header] = id;
            }
            ColumnDefinition column = new ColumnDefinition();
            column.ID = id;
            column.Key = header;
            column.DisplayText = header;
            column.Expression = expression.Rows[0]["ValueExpression"].ToString();
            column.Calculate = true;
            column.IsDynamic = true;
            column.ColumnType = ColumnType.Double;
            column.Width = 80;
            ColDef = column;
            FormulaColumn = header;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.lblFormula = new System.Windows.Forms.Label();
            this.cboFormula = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 15);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "Column Header";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(100, 12);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(150, 20);
            this.txtHeader.TabIndex = 0;
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new System.Drawing.Point(12, 42);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Text = "Formula";
            // 
            // cboFormula
            // 
            this.cboFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormula.Location = new System.Drawing.Point(100, 39);
            this.cboFormula.Name = "cboFormula";
            this.cboFormula.Size = new System.Drawing.Size(150, 21);
            this.cboFormula.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // AddModifyDynamicColForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 104);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblFormula);
            this.Controls.Add(this.cboFormula);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddModifyDynamicColForm";
            this.Text = "Add / Modify Column";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
