/*
 * Modal dialog whose OK handler maps the checked radio button to a value in the static
 * SelectedType, which the caller reads after the dialog closes. Because the field is static, it
 * keeps the last choice across instances, and Cancel leaves it unchanged.
 */
using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Asks where a newly chosen security is charted: in a new window, over the current chart
    /// or merged into it for comparison. The choice stays in SelectedType.
    /// </summary>
    public class SecurityOptionForm : BaseForm
    {
        private RadioButton rdbNewWindow;
        private RadioButton rdbOverWrite;
        private RadioButton rdbMerge;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Shared by every instance and by every caller; it starts as a new window until some OK
        /// sets it.
        /// </summary>
        public static StockChartXForm.SecurityOpenOption SelectedType = StockChartXForm.SecurityOpenOption.NewWindowChart;

        /// <param name="caption">Title of the dialog.</param>
        /// <param name="chartType">"I" or "D": an end-of-day chart is not merged.</param>
        public SecurityOptionForm(string caption, string chartType)
        {
            InitializeComponent();
            Text = caption;
            // Only "D" disables merging; any other text, "I" included, leaves it enabled.
            rdbMerge.Enabled = chartType != "D";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The three radio buttons sit on the same form, so one at most is checked; a new
            // window is the fallback.
            if (rdbOverWrite.Checked)
                SelectedType = StockChartXForm.SecurityOpenOption.OverWriteChart;
            else if (rdbMerge.Checked)
                SelectedType = StockChartXForm.SecurityOpenOption.MergingChart;
            else
                SelectedType = StockChartXForm.SecurityOpenOption.NewWindowChart;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.rdbNewWindow = new System.Windows.Forms.RadioButton();
            this.rdbOverWrite = new System.Windows.Forms.RadioButton();
            this.rdbMerge = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdbNewWindow
            // 
            this.rdbNewWindow.AutoSize = true;
            this.rdbNewWindow.Checked = true;
            this.rdbNewWindow.Location = new System.Drawing.Point(15, 12);
            this.rdbNewWindow.Name = "rdbNewWindow";
            this.rdbNewWindow.TabIndex = 0;
            this.rdbNewWindow.Text = "Open in a new window";
            // 
            // rdbOverWrite
            // 
            this.rdbOverWrite.AutoSize = true;
            this.rdbOverWrite.Location = new System.Drawing.Point(15, 35);
            this.rdbOverWrite.Name = "rdbOverWrite";
            this.rdbOverWrite.TabIndex = 1;
            this.rdbOverWrite.Text = "Overwrite the current chart";
            // 
            // rdbMerge
            // 
            this.rdbMerge.AutoSize = true;
            this.rdbMerge.Location = new System.Drawing.Point(15, 58);
            this.rdbMerge.Name = "rdbMerge";
            this.rdbMerge.TabIndex = 2;
            this.rdbMerge.Text = "Merge into the current chart";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(54, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(135, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // SecurityOptionForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 122);
            this.Controls.Add(this.rdbNewWindow);
            this.Controls.Add(this.rdbOverWrite);
            this.Controls.Add(this.rdbMerge);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecurityOptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
