namespace EltaDor.UI.Forms.Tools
{
    partial class SelectConditionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstConditionName = new System.Windows.Forms.ListBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lstConditionName
            // 
            this.lstConditionName.BackColor = System.Drawing.Color.White;
            this.lstConditionName.FormattingEnabled = true;
            this.lstConditionName.Location = new System.Drawing.Point(6, 9);
            this.lstConditionName.Name = "lstConditionName";
            this.lstConditionName.ScrollAlwaysVisible = true;
            this.lstConditionName.Size = new System.Drawing.Size(106, 108);
            this.lstConditionName.TabIndex = 10;
            this.lstConditionName.SelectedIndexChanged += new System.EventHandler(this.lstConditionName_SelectedIndexChanged);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(20, 120);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(156, 72);
            this.lblNote.TabIndex = 9;
            this.lblNote.Text = "     Select a condition for          Tick/Filter Watch. A    condition can be modified by selecting from the list and clicking Modify";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnModify
            // 
            this.btnModify.Enabled = false;
            this.btnModify.Location = new System.Drawing.Point(127, 89);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(71, 23);
            this.btnModify.TabIndex = 8;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(127, 51);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(127, 13);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(71, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtCondition
            // 
            this.txtCondition.Location = new System.Drawing.Point(6, 195);
            this.txtCondition.Multiline = true;
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.ReadOnly = true;
            this.txtCondition.Size = new System.Drawing.Size(183, 75);
            this.txtCondition.TabIndex = 11;
            this.txtCondition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SelectConditionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(201, 276);
            this.Controls.Add(this.txtCondition);
            this.Controls.Add(this.lstConditionName);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectConditionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Condition";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectConditionForm_KeyDown);
            this.Load += new System.EventHandler(this.SelectConditionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstConditionName;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TextBox txtCondition;
    }
}
