namespace EltaDor.UI.Forms.View
{
    partial class VoiceHelp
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gvVoiceHelp = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoiceHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // gvVoiceHelp
            // 
            this.gvVoiceHelp.AllowUserToAddRows = false;
            this.gvVoiceHelp.AllowUserToDeleteRows = false;
            this.gvVoiceHelp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvVoiceHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvVoiceHelp.Location = new System.Drawing.Point(0, 0);
            this.gvVoiceHelp.MultiSelect = false;
            this.gvVoiceHelp.Name = "gvVoiceHelp";
            this.gvVoiceHelp.ReadOnly = true;
            this.gvVoiceHelp.RowHeadersVisible = false;
            this.gvVoiceHelp.Size = new System.Drawing.Size(339, 404);
            this.gvVoiceHelp.TabIndex = 0;
            // 
            // VoiceHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 404);
            this.Controls.Add(this.gvVoiceHelp);
            this.Name = "VoiceHelp";
            this.Text = "Voice Help";
            ((System.ComponentModel.ISupportInitialize)(this.gvVoiceHelp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView gvVoiceHelp;
    }
}
