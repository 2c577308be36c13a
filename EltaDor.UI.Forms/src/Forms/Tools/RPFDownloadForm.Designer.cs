namespace EltaDor.UI.Forms.Tools
{
    partial class RPFDownloadForm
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
            this.lblRemote = new System.Windows.Forms.Label();
            this.lblRemoteFolder = new System.Windows.Forms.Label();
            this.lstRemoteFiles = new System.Windows.Forms.ListBox();
            this.lblLocal = new System.Windows.Forms.Label();
            this.lblLocalFolder = new System.Windows.Forms.Label();
            this.lstLocalFiles = new System.Windows.Forms.ListBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnDisplayStatus = new System.Windows.Forms.Button();
            this.btnClearStatus = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblRemote
            // 
            this.lblRemote.AutoSize = true;
            this.lblRemote.Name = "lblRemote";
            this.lblRemote.Location = new System.Drawing.Point(12, 9);
            this.lblRemote.Size = new System.Drawing.Size(80, 13);
            this.lblRemote.Text = "Remote Files";
            // 
            // lblRemoteFolder
            // 
            this.lblRemoteFolder.AutoSize = true;
            this.lblRemoteFolder.Name = "lblRemoteFolder";
            this.lblRemoteFolder.Location = new System.Drawing.Point(95, 9);
            this.lblRemoteFolder.Size = new System.Drawing.Size(170, 13);
            // 
            // lstRemoteFiles
            // 
            this.lstRemoteFiles.Name = "lstRemoteFiles";
            this.lstRemoteFiles.Location = new System.Drawing.Point(12, 28);
            this.lstRemoteFiles.Size = new System.Drawing.Size(253, 199);
            this.lstRemoteFiles.TabIndex = 0;
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Location = new System.Drawing.Point(295, 9);
            this.lblLocal.Size = new System.Drawing.Size(80, 13);
            this.lblLocal.Text = "Local Files";
            // 
            // lblLocalFolder
            // 
            this.lblLocalFolder.AutoSize = true;
            this.lblLocalFolder.Name = "lblLocalFolder";
            this.lblLocalFolder.Location = new System.Drawing.Point(378, 9);
            this.lblLocalFolder.Size = new System.Drawing.Size(170, 13);
            // 
            // lstLocalFiles
            // 
            this.lstLocalFiles.Name = "lstLocalFiles";
            this.lstLocalFiles.Location = new System.Drawing.Point(295, 28);
            this.lstLocalFiles.Size = new System.Drawing.Size(253, 199);
            this.lstLocalFiles.TabIndex = 1;
            // 
            // btnConnect
            // 
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Location = new System.Drawing.Point(12, 236);
            this.btnConnect.Size = new System.Drawing.Size(100, 23);
            this.btnConnect.Text = "&Connect";
            this.btnConnect.TabIndex = 2;
            // 
            // btnDownload
            // 
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Location = new System.Drawing.Point(118, 236);
            this.btnDownload.Size = new System.Drawing.Size(100, 23);
            this.btnDownload.Text = "&Download";
            this.btnDownload.TabIndex = 3;
            // 
            // btnDisplayStatus
            // 
            this.btnDisplayStatus.Name = "btnDisplayStatus";
            this.btnDisplayStatus.Location = new System.Drawing.Point(224, 236);
            this.btnDisplayStatus.Size = new System.Drawing.Size(100, 23);
            this.btnDisplayStatus.Text = "Display &Status";
            this.btnDisplayStatus.TabIndex = 4;
            // 
            // btnClearStatus
            // 
            this.btnClearStatus.Name = "btnClearStatus";
            this.btnClearStatus.Location = new System.Drawing.Point(330, 236);
            this.btnClearStatus.Size = new System.Drawing.Size(100, 23);
            this.btnClearStatus.Text = "C&lear Status";
            this.btnClearStatus.TabIndex = 5;
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Location = new System.Drawing.Point(448, 236);
            this.btnExit.Size = new System.Drawing.Size(100, 23);
            this.btnExit.Text = "E&xit";
            this.btnExit.TabIndex = 6;
            // 
            // txtStatus
            // 
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Location = new System.Drawing.Point(12, 268);
            this.txtStatus.Multiline = true;
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(536, 120);
            this.txtStatus.TabIndex = 7;
            // 
            // RPFDownloadForm
            // 
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnClearStatus);
            this.Controls.Add(this.btnDisplayStatus);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lstLocalFiles);
            this.Controls.Add(this.lblLocalFolder);
            this.Controls.Add(this.lblLocal);
            this.Controls.Add(this.lstRemoteFiles);
            this.Controls.Add(this.lblRemoteFolder);
            this.Controls.Add(this.lblRemote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "RPFDownloadForm";
            this.Text = "RPF Download";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblRemote;
        internal System.Windows.Forms.Label lblRemoteFolder;
        internal System.Windows.Forms.ListBox lstRemoteFiles;
        internal System.Windows.Forms.Label lblLocal;
        internal System.Windows.Forms.Label lblLocalFolder;
        internal System.Windows.Forms.ListBox lstLocalFiles;
        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.Button btnDownload;
        internal System.Windows.Forms.Button btnDisplayStatus;
        internal System.Windows.Forms.Button btnClearStatus;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.TextBox txtStatus;
    }
}
