namespace EltaDor.UI.Forms.View
{
    partial class ProfilePicture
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
            this.pbProfileImage = new System.Windows.Forms.PictureBox();
            this.txtuser = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // pbProfileImage
            // 
            this.pbProfileImage.Name = "pbProfileImage";
            this.pbProfileImage.Location = new System.Drawing.Point(10, 8);
            this.pbProfileImage.Size = new System.Drawing.Size(120, 120);
            this.pbProfileImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbProfileImage.TabStop = false;
            this.pbProfileImage.Visible = false;
            // 
            // txtuser
            // 
            this.txtuser.Name = "txtuser";
            this.txtuser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtuser.Location = new System.Drawing.Point(10, 138);
            this.txtuser.ReadOnly = true;
            this.txtuser.Size = new System.Drawing.Size(120, 13);
            this.txtuser.TabStop = false;
            this.txtuser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ProfilePicture
            // 
            this.ClientSize = new System.Drawing.Size(140, 170);
            this.Controls.Add(this.txtuser);
            this.Controls.Add(this.pbProfileImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.ProfilePicture_Load);
            this.Name = "ProfilePicture";
            this.Text = "Profile";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.PictureBox pbProfileImage;
        internal System.Windows.Forms.TextBox txtuser;
    }
}
