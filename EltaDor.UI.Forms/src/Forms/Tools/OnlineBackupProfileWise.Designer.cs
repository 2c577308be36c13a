namespace EltaDor.UI.Forms.Tools
{
    partial class OnlineBackupProfileWise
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
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnGenerateFile = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Location = new System.Drawing.Point(12, 15);
            this.lblExchange.Size = new System.Drawing.Size(80, 13);
            this.lblExchange.Text = "Exchange";
            // 
            // cboExchange
            // 
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(98, 12);
            this.cboExchange.Size = new System.Drawing.Size(120, 21);
            this.cboExchange.TabIndex = 0;
            // 
            // lblReportType
            // 
            this.lblReportType.AutoSize = true;
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Location = new System.Drawing.Point(12, 42);
            this.lblReportType.Size = new System.Drawing.Size(80, 13);
            this.lblReportType.Text = "Report Type";
            // 
            // cboReportType
            // 
            this.cboReportType.Name = "cboReportType";
            this.cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportType.Location = new System.Drawing.Point(98, 39);
            this.cboReportType.Size = new System.Drawing.Size(120, 21);
            this.cboReportType.TabIndex = 1;
            this.cboReportType.SelectedIndexChanged += new System.EventHandler(this.cboReportType_SelectedIndexChanged);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Location = new System.Drawing.Point(12, 69);
            this.lblFolder.Size = new System.Drawing.Size(80, 13);
            this.lblFolder.Text = "Folder";
            // 
            // txtFolder
            // 
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Location = new System.Drawing.Point(98, 66);
            this.txtFolder.Size = new System.Drawing.Size(310, 20);
            this.txtFolder.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Location = new System.Drawing.Point(12, 96);
            this.lblStatus.Size = new System.Drawing.Size(396, 26);
            // 
            // btnGenerateFile
            // 
            this.btnGenerateFile.Name = "btnGenerateFile";
            this.btnGenerateFile.Location = new System.Drawing.Point(222, 127);
            this.btnGenerateFile.Size = new System.Drawing.Size(105, 23);
            this.btnGenerateFile.Text = "&Generate File";
            this.btnGenerateFile.TabIndex = 3;
            this.btnGenerateFile.Click += new System.EventHandler(this.btnGenerateFile_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(333, 127);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "&Close";
            this.btnClose.TabIndex = 4;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // OnlineBackupProfileWise
            // 
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGenerateFile);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.cboReportType);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblExchange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OnlineBackupProfileWise";
            this.Text = "Online Backup (Profile Wise)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblReportType;
        private System.Windows.Forms.ComboBox cboReportType;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnGenerateFile;
        private System.Windows.Forms.Button btnClose;
    }
}
