/*
 * Copies a snapshot of the watch into a typed DataTable, adds the formula as a computed column and
 * binds the table to the result grid. btnApply_Click checks both fields, calls Evaluate and shows
 * any exception's message in the red label instead of letting it escape. The watch is read once
 * per click, so the grid keeps the values of that moment.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// A formula column over a live watch: the formula is a DataColumn expression over the
    /// watch's columns, named in brackets ("[LTP] * [Volume]"). Apply takes the watch's rows as
    /// they are now (a column whose values are all numbers is a number) and lists them with the
    /// formula's value.
    /// </summary>
    public class CustomizeColumnformula : BaseForm
    {
        /// <summary>
        /// The watch whose rows Evaluate copies; it is read only when Apply is clicked.
        /// </summary>
        private readonly VirtualGridDataView _view;

        private Label lblName;
        private TextBox txtName;
        private Label lblFormula;
        private TextBox txtFormula;
        private Button btnApply;
        private Label lblMessage;
        private DataGridView dgvResult;

        public CustomizeColumnformula(LiveWatchForm liveWatchForm, VirtualGridDataView view)
        {
            _view = view;
            InitializeComponent();
            // The watch form is used only for this caption.
            Text = "Customize Column - " + liveWatchForm.Text;
        }

        /// <summary>
        /// The watch's rows with the formula column added; throws on a formula the expression
        /// syntax rejects or a column the watch does not have.
        /// </summary>
        private DataTable Evaluate(string name, string formula)
        {
            // Row 0 is the header and rows 1 onward hold cell text; a null snapshot gives an empty
            // table, so the grid shows nothing.
            string[][] data = _view.GetData(true);
            DataTable table = new DataTable();
            if (data == null)
                return table;
            string[] header = data[0];
            for (int col = 0; col < header.Length; col++)
            {
                // A column is double only if every non-empty cell parses with the invariant
                // culture, so a column with no data rows or only blanks is double too;
                // NumberStyles.Any accepts thousands separators, so "1,250.5" becomes 1250.5.
                bool numeric = true;
                for (int row = 1; row < data.Length && numeric; row++)
                {
                    double value;
                    string text = data[row][col];
                    numeric = string.IsNullOrEmpty(text) || double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
                }
                table.Columns.Add(header[col], numeric ? typeof(double) : typeof(string));
            }
            for (int row = 1; row < data.Length; row++)
            {
                object[] values = new object[header.Length];
                for (int col = 0; col < header.Length; col++)
                {
                    string text = data[row][col];
                    // Blank cells in a number column become DBNull, which an expression carries as
                    // null rather than zero.
                    if (table.Columns[col].DataType == typeof(double))
                        values[col] = string.IsNullOrEmpty(text) ? (object)DBNull.Value : double.Parse(text, NumberStyles.Any, CultureInfo.InvariantCulture);
                    else
                        values[col] = text;
                }
                table.Rows.Add(values);
            }
            // Added after the rows are filled, typed object so the column keeps whatever type the
            // expression yields, number or text.
            table.Columns.Add(name, typeof(object), formula);
            return table;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Cleared first so an earlier error does not stay beside a new result.
            lblMessage.Text = string.Empty;
            if (txtName.Text.Trim() == string.Empty || txtFormula.Text.Trim() == string.Empty)
            {
                lblMessage.Text = "Enter the column name and its formula";
                return;
            }
            try
            {
                dgvResult.DataSource = Evaluate(txtName.Text.Trim(), txtFormula.Text.Trim());
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFormula = new System.Windows.Forms.Label();
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Column";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(70, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new System.Drawing.Point(12, 41);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Text = "Formula";
            // 
            // txtFormula
            // 
            this.txtFormula.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFormula.Location = new System.Drawing.Point(70, 38);
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.Size = new System.Drawing.Size(420, 20);
            this.txtFormula.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(496, 36);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 64);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(559, 15);
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResult.Location = new System.Drawing.Point(12, 84);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.Size = new System.Drawing.Size(559, 266);
            this.dgvResult.TabIndex = 3;
            // 
            // CustomizeColumnformula
            // 
            this.AcceptButton = this.btnApply;
            this.ClientSize = new System.Drawing.Size(583, 362);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFormula);
            this.Controls.Add(this.txtFormula);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.dgvResult);
            this.Name = "CustomizeColumnformula";
            this.Text = "Customize Column";
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
