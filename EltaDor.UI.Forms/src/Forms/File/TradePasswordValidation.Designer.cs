namespace EltaDor.UI.Forms.File
{
    partial class TradePasswordValidation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblExchanges;
        private System.Windows.Forms.Label lblTradePassword;
        private System.Windows.Forms.TextBox txtTradePassword;
        private System.Windows.Forms.Label lblNewTradePassword;
        private System.Windows.Forms.TextBox txtNewTradePassword;
        private System.Windows.Forms.Label lblConfirmTradePassword;
        private System.Windows.Forms.TextBox txtConfirmTradePassword;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrReply;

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
            this.lblUser = new System.Windows.Forms.Label();
            this.lblExchanges = new System.Windows.Forms.Label();
            this.lblTradePassword = new System.Windows.Forms.Label();
            this.txtTradePassword = new System.Windows.Forms.TextBox();
            this.lblNewTradePassword = new System.Windows.Forms.Label();
            this.txtNewTradePassword = new System.Windows.Forms.TextBox();
            this.lblConfirmTradePassword = new System.Windows.Forms.Label();
            this.txtConfirmTradePassword = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrReply = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // lblUser
            //
            this.lblUser.Location = new System.Drawing.Point(20, 15);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(270, 18);
            //
            // lblExchanges
            //
            this.lblExchanges.Location = new System.Drawing.Point(20, 36);
            this.lblExchanges.Name = "lblExchanges";
            this.lblExchanges.Size = new System.Drawing.Size(270, 18);
            //
            // lblTradePassword
            //
            this.lblTradePassword.AutoSize = true;
            this.lblTradePassword.Location = new System.Drawing.Point(20, 66);
            this.lblTradePassword.Name = "lblTradePassword";
            this.lblTradePassword.Size = new System.Drawing.Size(84, 13);
            this.lblTradePassword.Text = "Trade Password";
            //
            // txtTradePassword
            //
            this.txtTradePassword.Location = new System.Drawing.Point(120, 63);
            this.txtTradePassword.MaxLength = 30;
            this.txtTradePassword.Name = "txtTradePassword";
            this.txtTradePassword.Size = new System.Drawing.Size(170, 20);
            this.txtTradePassword.TabIndex = 0;
            this.txtTradePassword.UseSystemPasswordChar = true;
            //
            // lblNewTradePassword
            //
            this.lblNewTradePassword.AutoSize = true;
            this.lblNewTradePassword.Location = new System.Drawing.Point(20, 92);
            this.lblNewTradePassword.Name = "lblNewTradePassword";
            this.lblNewTradePassword.Size = new System.Drawing.Size(84, 13);
            this.lblNewTradePassword.Text = "New Password";
            //
            // txtNewTradePassword
            //
            this.txtNewTradePassword.Location = new System.Drawing.Point(120, 89);
            this.txtNewTradePassword.MaxLength = 30;
            this.txtNewTradePassword.Name = "txtNewTradePassword";
            this.txtNewTradePassword.Size = new System.Drawing.Size(170, 20);
            this.txtNewTradePassword.TabIndex = 1;
            this.txtNewTradePassword.UseSystemPasswordChar = true;
            //
            // lblConfirmTradePassword
            //
            this.lblConfirmTradePassword.AutoSize = true;
            this.lblConfirmTradePassword.Location = new System.Drawing.Point(20, 118);
            this.lblConfirmTradePassword.Name = "lblConfirmTradePassword";
            this.lblConfirmTradePassword.Size = new System.Drawing.Size(91, 13);
            this.lblConfirmTradePassword.Text = "Confirm Password";
            //
            // txtConfirmTradePassword
            //
            this.txtConfirmTradePassword.Location = new System.Drawing.Point(120, 115);
            this.txtConfirmTradePassword.MaxLength = 30;
            this.txtConfirmTradePassword.Name = "txtConfirmTradePassword";
            this.txtConfirmTradePassword.Size = new System.Drawing.Size(170, 20);
            this.txtConfirmTradePassword.TabIndex = 2;
            this.txtConfirmTradePassword.UseSystemPasswordChar = true;
            //
            // lblStatus
            //
            this.lblStatus.Location = new System.Drawing.Point(20, 144);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(270, 18);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(134, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(215, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // tmrReply
            //
            this.tmrReply.Interval = 500;
            this.tmrReply.Tick += new System.EventHandler(this.tmrReply_Tick);
            //
            // TradePasswordValidation
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 204);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblExchanges);
            this.Controls.Add(this.lblTradePassword);
            this.Controls.Add(this.txtTradePassword);
            this.Controls.Add(this.lblNewTradePassword);
            this.Controls.Add(this.txtNewTradePassword);
            this.Controls.Add(this.lblConfirmTradePassword);
            this.Controls.Add(this.txtConfirmTradePassword);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TradePasswordValidation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trade Password";
            this.Load += new System.EventHandler(this.TradePasswordValidation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
