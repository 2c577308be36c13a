namespace EltaDor.UI.Forms.Tools
{
    partial class LiveChat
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
            this.lblUsers = new System.Windows.Forms.Label();
            this.lstUsers = new System.Windows.Forms.ListBox();
            this.txtConversation = new System.Windows.Forms.TextBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUsers
            // 
            this.lblUsers.AutoSize = true;
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Location = new System.Drawing.Point(12, 9);
            this.lblUsers.Size = new System.Drawing.Size(120, 13);
            this.lblUsers.Text = "Users On Line";
            // 
            // lstUsers
            // 
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lstUsers.Location = new System.Drawing.Point(12, 28);
            this.lstUsers.Size = new System.Drawing.Size(130, 316);
            this.lstUsers.Sorted = true;
            this.lstUsers.TabIndex = 2;
            // 
            // txtConversation
            // 
            this.txtConversation.Name = "txtConversation";
            this.txtConversation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtConversation.Location = new System.Drawing.Point(152, 9);
            this.txtConversation.Multiline = true;
            this.txtConversation.ReadOnly = true;
            this.txtConversation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConversation.Size = new System.Drawing.Size(356, 300);
            this.txtConversation.TabIndex = 3;
            // 
            // txtMessage
            // 
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMessage.Location = new System.Drawing.Point(152, 322);
            this.txtMessage.Size = new System.Drawing.Size(275, 20);
            this.txtMessage.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Name = "btnSend";
            this.btnSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSend.Location = new System.Drawing.Point(433, 320);
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.Text = "&Send";
            this.btnSend.TabIndex = 1;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // LiveChat
            // 
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.txtConversation);
            this.Controls.Add(this.lstUsers);
            this.Controls.Add(this.lblUsers);
            this.AcceptButton = this.btnSend;
            this.Activated += new System.EventHandler(this.LiveChat_Activated);
            this.Name = "LiveChat";
            this.Text = "Live Chat";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUsers;
        private System.Windows.Forms.ListBox lstUsers;
        private System.Windows.Forms.TextBox txtConversation;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
    }
}
