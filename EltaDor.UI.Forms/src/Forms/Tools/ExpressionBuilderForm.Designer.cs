namespace EltaDor.UI.Forms.Tools
{
    partial class ExpressionBuilderForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblFormula = new System.Windows.Forms.Label();
            this.lstFormula = new System.Windows.Forms.ListBox();
            this.lblFormulaName = new System.Windows.Forms.Label();
            this.txtFormulaName = new System.Windows.Forms.TextBox();
            this.lblExpression = new System.Windows.Forms.Label();
            this.txtExpression = new System.Windows.Forms.TextBox();
            this.lblFields = new System.Windows.Forms.Label();
            this.lstFields = new System.Windows.Forms.ListBox();
            this.cboOperator = new System.Windows.Forms.ComboBox();
            this.btnOperator = new System.Windows.Forms.Button();
            this.lblUsedBy = new System.Windows.Forms.Label();
            this.txtUsedBy = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Location = new System.Drawing.Point(12, 9);
            this.lblFormula.Size = new System.Drawing.Size(120, 13);
            this.lblFormula.Text = "Formulas";
            // 
            // lstFormula
            // 
            this.lstFormula.Name = "lstFormula";
            this.lstFormula.Location = new System.Drawing.Point(12, 28);
            this.lstFormula.Size = new System.Drawing.Size(140, 251);
            this.lstFormula.TabIndex = 0;
            this.lstFormula.SelectedIndexChanged += new System.EventHandler(this.lstFormula_SelectedIndexChanged);
            // 
            // lblFormulaName
            // 
            this.lblFormulaName.AutoSize = true;
            this.lblFormulaName.Name = "lblFormulaName";
            this.lblFormulaName.Location = new System.Drawing.Point(165, 12);
            this.lblFormulaName.Size = new System.Drawing.Size(80, 13);
            this.lblFormulaName.Text = "Name";
            // 
            // txtFormulaName
            // 
            this.txtFormulaName.Name = "txtFormulaName";
            this.txtFormulaName.Location = new System.Drawing.Point(250, 9);
            this.txtFormulaName.Size = new System.Drawing.Size(258, 20);
            this.txtFormulaName.TabIndex = 1;
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = true;
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Location = new System.Drawing.Point(165, 38);
            this.lblExpression.Size = new System.Drawing.Size(80, 13);
            this.lblExpression.Text = "Expression";
            // 
            // txtExpression
            // 
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Location = new System.Drawing.Point(165, 56);
            this.txtExpression.Multiline = true;
            this.txtExpression.Size = new System.Drawing.Size(343, 60);
            this.txtExpression.TabIndex = 2;
            // 
            // lblFields
            // 
            this.lblFields.AutoSize = true;
            this.lblFields.Name = "lblFields";
            this.lblFields.Location = new System.Drawing.Point(165, 124);
            this.lblFields.Size = new System.Drawing.Size(160, 13);
            this.lblFields.Text = "Fields (double-click to add)";
            // 
            // lstFields
            // 
            this.lstFields.Name = "lstFields";
            this.lstFields.Location = new System.Drawing.Point(165, 142);
            this.lstFields.Size = new System.Drawing.Size(160, 134);
            this.lstFields.TabIndex = 3;
            this.lstFields.DoubleClick += new System.EventHandler(this.lstFields_DoubleClick);
            // 
            // cboOperator
            // 
            this.cboOperator.Name = "cboOperator";
            this.cboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperator.Location = new System.Drawing.Point(340, 142);
            this.cboOperator.Size = new System.Drawing.Size(60, 21);
            this.cboOperator.TabIndex = 4;
            // 
            // btnOperator
            // 
            this.btnOperator.Name = "btnOperator";
            this.btnOperator.Location = new System.Drawing.Point(406, 141);
            this.btnOperator.Size = new System.Drawing.Size(102, 23);
            this.btnOperator.Text = "&Add Operator";
            this.btnOperator.TabIndex = 5;
            this.btnOperator.Click += new System.EventHandler(this.btnOperator_Click);
            // 
            // lblUsedBy
            // 
            this.lblUsedBy.AutoSize = true;
            this.lblUsedBy.Name = "lblUsedBy";
            this.lblUsedBy.Location = new System.Drawing.Point(340, 180);
            this.lblUsedBy.Size = new System.Drawing.Size(80, 13);
            this.lblUsedBy.Text = "Used By";
            // 
            // txtUsedBy
            // 
            this.txtUsedBy.Name = "txtUsedBy";
            this.txtUsedBy.Location = new System.Drawing.Point(340, 198);
            this.txtUsedBy.ReadOnly = true;
            this.txtUsedBy.Size = new System.Drawing.Size(168, 20);
            this.txtUsedBy.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(271, 295);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "&Save";
            this.btnSave.TabIndex = 7;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Location = new System.Drawing.Point(352, 295);
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(433, 295);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "&Close";
            this.btnClose.TabIndex = 9;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ExpressionBuilderForm
            // 
            this.ClientSize = new System.Drawing.Size(520, 330);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtUsedBy);
            this.Controls.Add(this.lblUsedBy);
            this.Controls.Add(this.btnOperator);
            this.Controls.Add(this.cboOperator);
            this.Controls.Add(this.lstFields);
            this.Controls.Add(this.lblFields);
            this.Controls.Add(this.txtExpression);
            this.Controls.Add(this.lblExpression);
            this.Controls.Add(this.txtFormulaName);
            this.Controls.Add(this.lblFormulaName);
            this.Controls.Add(this.lstFormula);
            this.Controls.Add(this.lblFormula);
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "ExpressionBuilderForm";
            this.Text = "Expression Builder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFormula;
        private System.Windows.Forms.ListBox lstFormula;
        private System.Windows.Forms.Label lblFormulaName;
        private System.Windows.Forms.TextBox txtFormulaName;
        private System.Windows.Forms.Label lblExpression;
        private System.Windows.Forms.TextBox txtExpression;
        private System.Windows.Forms.Label lblFields;
        private System.Windows.Forms.ListBox lstFields;
        private System.Windows.Forms.ComboBox cboOperator;
        private System.Windows.Forms.Button btnOperator;
        private System.Windows.Forms.Label lblUsedBy;
        private System.Windows.Forms.TextBox txtUsedBy;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
