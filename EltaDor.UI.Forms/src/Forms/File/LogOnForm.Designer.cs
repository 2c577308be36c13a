namespace EltaDor.UI.Forms.File
{
    partial class LogOnForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPasswordII;
        private System.Windows.Forms.TextBox txtPasswordII;
        private System.Windows.Forms.GroupBox grpDownload;
        private System.Windows.Forms.RadioButton rdbFullDownload;
        private System.Windows.Forms.RadioButton rdbIncrementalDownload;
        private System.Windows.Forms.RadioButton rdbNoDownload;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrLogin;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblUserId = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordII = new System.Windows.Forms.Label();
            this.txtPasswordII = new System.Windows.Forms.TextBox();
            this.grpDownload = new System.Windows.Forms.GroupBox();
            this.rdbFullDownload = new System.Windows.Forms.RadioButton();
            this.rdbIncrementalDownload = new System.Windows.Forms.RadioButton();
            this.rdbNoDownload = new System.Windows.Forms.RadioButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrLogin = new System.Windows.Forms.Timer(this.components);
            this.grpDownload.SuspendLayout();
            this.SuspendLayout();
            //
            // lblUserId
            //
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(20, 23);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(43, 13);
            this.lblUserId.Text = "User ID";
            //
            // txtUserId
            //
            this.txtUserId.Location = new System.Drawing.Point(110, 20);
            this.txtUserId.MaxLength = 30;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(170, 20);
            this.txtUserId.TabIndex = 0;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(20, 53);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.Text = "Password";
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(110, 50);
            this.txtPassword.MaxLength = 30;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(170, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            //
            // lblPasswordII
            //
            this.lblPasswordII.AutoSize = true;
            this.lblPasswordII.Location = new System.Drawing.Point(20, 83);
            this.lblPasswordII.Name = "lblPasswordII";
            this.lblPasswordII.Size = new System.Drawing.Size(62, 13);
            this.lblPasswordII.Text = "Password II";
            //
            // txtPasswordII
            //
            this.txtPasswordII.Location = new System.Drawing.Point(110, 80);
            this.txtPasswordII.MaxLength = 30;
            this.txtPasswordII.Name = "txtPasswordII";
            this.txtPasswordII.Size = new System.Drawing.Size(170, 20);
            this.txtPasswordII.TabIndex = 2;
            this.txtPasswordII.UseSystemPasswordChar = true;
            //
            // grpDownload
            //
            this.grpDownload.Controls.Add(this.rdbFullDownload);
            this.grpDownload.Controls.Add(this.rdbIncrementalDownload);
            this.grpDownload.Controls.Add(this.rdbNoDownload);
            this.grpDownload.Location = new System.Drawing.Point(20, 108);
            this.grpDownload.Name = "grpDownload";
            this.grpDownload.Size = new System.Drawing.Size(260, 45);
            this.grpDownload.TabStop = false;
            this.grpDownload.Text = "Reports";
            //
            // rdbFullDownload
            //
            this.rdbFullDownload.AutoSize = true;
            this.rdbFullDownload.Checked = true;
            this.rdbFullDownload.Location = new System.Drawing.Point(10, 19);
            this.rdbFullDownload.Name = "rdbFullDownload";
            this.rdbFullDownload.Size = new System.Drawing.Size(41, 17);
            this.rdbFullDownload.TabIndex = 3;
            this.rdbFullDownload.TabStop = true;
            this.rdbFullDownload.Text = "Full";
            this.rdbFullDownload.UseVisualStyleBackColor = true;
            //
            // rdbIncrementalDownload
            //
            this.rdbIncrementalDownload.AutoSize = true;
            this.rdbIncrementalDownload.Location = new System.Drawing.Point(75, 19);
            this.rdbIncrementalDownload.Name = "rdbIncrementalDownload";
            this.rdbIncrementalDownload.Size = new System.Drawing.Size(78, 17);
            this.rdbIncrementalDownload.TabIndex = 4;
            this.rdbIncrementalDownload.Text = "Incremental";
            this.rdbIncrementalDownload.UseVisualStyleBackColor = true;
            //
            // rdbNoDownload
            //
            this.rdbNoDownload.AutoSize = true;
            this.rdbNoDownload.Location = new System.Drawing.Point(170, 19);
            this.rdbNoDownload.Name = "rdbNoDownload";
            this.rdbNoDownload.Size = new System.Drawing.Size(85, 17);
            this.rdbNoDownload.TabIndex = 5;
            this.rdbNoDownload.Text = "No download";
            this.rdbNoDownload.UseVisualStyleBackColor = true;
            //
            // lblStatus
            //
            this.lblStatus.Location = new System.Drawing.Point(20, 160);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(260, 18);
            //
            // btnLogin
            //
            this.btnLogin.Location = new System.Drawing.Point(124, 185);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 6;
            this.btnLogin.Text = "&Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(205, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // tmrLogin
            //
            this.tmrLogin.Interval = 500;
            this.tmrLogin.Tick += new System.EventHandler(this.tmrLogin_Tick);
            //
            // LogOnForm
            //
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 222);
            this.Controls.Add(this.lblUserId);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPasswordII);
            this.Controls.Add(this.txtPasswordII);
            this.Controls.Add(this.grpDownload);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogOnForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.LogOnForm_Load);
            this.grpDownload.ResumeLayout(false);
            this.grpDownload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
