namespace EltaDor.UI.Forms.Tools
{
    partial class OnlineBackupProfiler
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
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblReportType = new System.Windows.Forms.Label();
            this.cboReportType = new System.Windows.Forms.ComboBox();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.txtSeparator = new System.Windows.Forms.TextBox();
            this.grdProfile = new System.Windows.Forms.DataGridView();
            this.colFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeaderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMaxLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTruncateExcess = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDateTimeFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsFixedLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Location = new System.Drawing.Point(12, 15);
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.Text = "Exchange";
            // 
            // cboExchange
            // 
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(70, 12);
            this.cboExchange.Size = new System.Drawing.Size(110, 21);
            this.cboExchange.TabIndex = 0;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.Selection_Changed);
            // 
            // lblReportType
            // 
            this.lblReportType.AutoSize = true;
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Location = new System.Drawing.Point(195, 15);
            this.lblReportType.Size = new System.Drawing.Size(70, 13);
            this.lblReportType.Text = "Report Type";
            // 
            // cboReportType
            // 
            this.cboReportType.Name = "cboReportType";
            this.cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportType.Location = new System.Drawing.Point(268, 12);
            this.cboReportType.Size = new System.Drawing.Size(100, 21);
            this.cboReportType.TabIndex = 1;
            this.cboReportType.SelectedIndexChanged += new System.EventHandler(this.Selection_Changed);
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Location = new System.Drawing.Point(385, 15);
            this.lblSeparator.Size = new System.Drawing.Size(60, 13);
            this.lblSeparator.Text = "Separator";
            // 
            // txtSeparator
            // 
            this.txtSeparator.Name = "txtSeparator";
            this.txtSeparator.Location = new System.Drawing.Point(448, 12);
            this.txtSeparator.MaxLength = 5;
            this.txtSeparator.Size = new System.Drawing.Size(40, 20);
            this.txtSeparator.TabIndex = 2;
            // 
            // grdProfile
            // 
            this.grdProfile.Name = "grdProfile";
            this.grdProfile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdProfile.AutoGenerateColumns = false;
            this.grdProfile.Location = new System.Drawing.Point(12, 42);
            this.grdProfile.Size = new System.Drawing.Size(736, 290);
            this.grdProfile.TabIndex = 3;
            this.grdProfile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colFieldName, this.colHeaderName, this.colDataType, this.colMaxLength, this.colTruncateExcess, this.colDateTimeFormat, this.colDefaultValue, this.colIsFixedLength });
            // 
            // colFieldName
            // 
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.DataPropertyName = "FieldName";
            this.colFieldName.HeaderText = "Field";
            // 
            // colHeaderName
            // 
            this.colHeaderName.Name = "colHeaderName";
            this.colHeaderName.DataPropertyName = "HeaderName";
            this.colHeaderName.HeaderText = "Header";
            // 
            // colDataType
            // 
            this.colDataType.Name = "colDataType";
            this.colDataType.DataPropertyName = "DataType";
            this.colDataType.HeaderText = "Data Type";
            // 
            // colMaxLength
            // 
            this.colMaxLength.Name = "colMaxLength";
            this.colMaxLength.DataPropertyName = "MaxLength";
            this.colMaxLength.HeaderText = "Max Length";
            // 
            // colTruncateExcess
            // 
            this.colTruncateExcess.Name = "colTruncateExcess";
            this.colTruncateExcess.DataPropertyName = "TruncateExcess";
            this.colTruncateExcess.HeaderText = "Truncate Excess";
            // 
            // colDateTimeFormat
            // 
            this.colDateTimeFormat.Name = "colDateTimeFormat";
            this.colDateTimeFormat.DataPropertyName = "DateTimeFormat";
            this.colDateTimeFormat.HeaderText = "Date/Time Format";
            // 
            // colDefaultValue
            // 
            this.colDefaultValue.Name = "colDefaultValue";
            this.colDefaultValue.DataPropertyName = "DefaultValue";
            this.colDefaultValue.HeaderText = "Default";
            // 
            // colIsFixedLength
            // 
            this.colIsFixedLength.Name = "colIsFixedLength";
            this.colIsFixedLength.DataPropertyName = "IsFixedLength";
            this.colIsFixedLength.HeaderText = "Fixed Length";
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(592, 343);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "&Save";
            this.btnSave.TabIndex = 4;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(673, 343);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "&Close";
            this.btnClose.TabIndex = 5;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // OnlineBackupProfiler
            // 
            this.ClientSize = new System.Drawing.Size(760, 380);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grdProfile);
            this.Controls.Add(this.txtSeparator);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.cboReportType);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblExchange);
            this.Name = "OnlineBackupProfiler";
            this.Text = "Online Backup Profiler";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblReportType;
        private System.Windows.Forms.ComboBox cboReportType;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.TextBox txtSeparator;
        private System.Windows.Forms.DataGridView grdProfile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeaderName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTruncateExcess;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDateTimeFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDefaultValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIsFixedLength;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
