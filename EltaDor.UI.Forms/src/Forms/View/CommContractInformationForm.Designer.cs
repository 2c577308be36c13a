namespace EltaDor.UI.Forms.View
{
    partial class CommContractInformationForm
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

        private void InitializeComponent()
        {
            this.securityUserControl1 = new EltaDor.UI.CustomControls.SecurityToolbar.SecurityUserControl();
            this.grdCommContract = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdCommContract)).BeginInit();
            this.SuspendLayout();
            // 
            // securityUserControl1
            // 
            this.securityUserControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.securityUserControl1.Location = new System.Drawing.Point(0, 0);
            this.securityUserControl1.Name = "securityUserControl1";
            this.securityUserControl1.Size = new System.Drawing.Size(802, 44);
            this.securityUserControl1.TabIndex = 0;
            // 
            // grdCommContract
            // 
            this.grdCommContract.AllowUserToAddRows = false;
            this.grdCommContract.AllowUserToDeleteRows = false;
            this.grdCommContract.AllowUserToOrderColumns = true;
            this.grdCommContract.AllowUserToResizeColumns = false;
            this.grdCommContract.AllowUserToResizeRows = false;
            this.grdCommContract.BackgroundColor = System.Drawing.Color.White;
            this.grdCommContract.CausesValidation = false;
            this.grdCommContract.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdCommContract.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdCommContract.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdCommContract.ColumnHeadersVisible = false;
            this.grdCommContract.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdCommContract.Location = new System.Drawing.Point(0, 46);
            this.grdCommContract.MultiSelect = false;
            this.grdCommContract.Name = "grdCommContract";
            this.grdCommContract.ReadOnly = true;
            this.grdCommContract.RowHeadersVisible = false;
            this.grdCommContract.RowHeadersWidth = 35;
            this.grdCommContract.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdCommContract.ShowCellErrors = false;
            this.grdCommContract.ShowCellToolTips = false;
            this.grdCommContract.ShowEditingIcon = false;
            this.grdCommContract.ShowRowErrors = false;
            this.grdCommContract.Size = new System.Drawing.Size(802, 0);
            this.grdCommContract.TabIndex = 31;
            this.grdCommContract.TabStop = false;
            // 
            // CommContractInformationForm
            // 
            this.AccessibleDescription = "0";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(804, 47);
            this.Controls.Add(this.securityUserControl1);
            this.Controls.Add(this.grdCommContract);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(10, 10);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(825, 4000);
            this.MinimumSize = new System.Drawing.Size(820, 85);
            this.Name = "CommContractInformationForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Information";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommContractInformationForm_FormClosed);
            this.Load += new System.EventHandler(this.CommContractInformationForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommContractInformationForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grdCommContract)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EltaDor.UI.CustomControls.SecurityToolbar.SecurityUserControl securityUserControl1;
        private System.Windows.Forms.DataGridView grdCommContract;
    }
}
